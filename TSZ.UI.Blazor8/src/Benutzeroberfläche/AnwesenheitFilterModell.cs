/*
 * Holds the selected attendance filter (all, present, absent) for a page, together with the list
 * of choices and their localised labels. Setting SelektierterFilterwert always raises
 * Aktualisiere, even when the value is unchanged, so that subscribers reload.
 */
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AnwesenheitFilterModell : IDisposable
    {
        public ICollection<AnwesenheitFilterWert> AlleFilterwerte { get; } = new List<AnwesenheitFilterWert> {
            AnwesenheitFilterWert.Alle,
            AnwesenheitFilterWert.Anwesend,
            AnwesenheitFilterWert.Abwesend
        };

        public AnwesenheitFilterModell(TSZStrings pStrings)
        {
            mStrings = pStrings;
        }

        /// <summary>
        /// Starts as Alle, the enum's first member and thus its default value.
        /// </summary>
        AnwesenheitFilterWert mSelektierterFilterwert;
        TSZStrings mStrings;

        public AnwesenheitFilterWert SelektierterFilterwert
        {
            get=> mSelektierterFilterwert;
            set
            {
                mSelektierterFilterwert = value;
                Aktualisiere?.Invoke();
            }
        }

        public string Übersetze(AnwesenheitFilterWert pWert)
        {
            switch (pWert)
            {
                case AnwesenheitFilterWert.Alle:
                    return mStrings["<Alle>"];
                case AnwesenheitFilterWert.Anwesend:
                    return mStrings["Anwesend"];
                case AnwesenheitFilterWert.Abwesend:
                    return mStrings["Abwesend"];
                default:
                    // Thrown for any value outside the three enum members, for example an integer
                    // cast to the enum.
                    throw new NotSupportedException();
            }
        }

        public event Action? Aktualisiere;

        public void Dispose()
        {
        }

        public enum AnwesenheitFilterWert
        {
            Alle,
            Anwesend,
            Abwesend
        }
    }
}
