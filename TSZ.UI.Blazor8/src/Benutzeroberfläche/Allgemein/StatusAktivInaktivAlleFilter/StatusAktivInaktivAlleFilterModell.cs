/*
 * Holds the active, inactive or all choice of a list filter, starting at Aktive. Setting a
 * different value raises Aktualisiere; setting the same value raises nothing, so the list is not
 * reloaded needlessly. Labels come from the strings table, keyed by the enum member's name.
 */
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Auswahl "Aktive / Inaktive / Alle" eines Listenfilters; eine Änderung löst Aktualisiere aus.
    /// </summary>
    public class StatusAktivInaktivAlleFilterModell
    {
        private readonly TSZStrings mStrings;
        private AktivInaktivAlleStatus mSelektierterStatus = AktivInaktivAlleStatus.Aktive;

        public StatusAktivInaktivAlleFilterModell(TSZStrings pStrings)
        {
            mStrings = pStrings;
        }

        public event Action Aktualisiere;

        public AktivInaktivAlleStatus SelektierterStatus
        {
            get => mSelektierterStatus;
            set
            {
                if (mSelektierterStatus == value)
                {
                    return;
                }
                mSelektierterStatus = value;
                Aktualisiere?.Invoke();
            }
        }

        public List<AktivInaktivAlleStatus> LiefereStatusListe()
        {
            // The list is fixed in the order Aktive, Inaktive, Alle, which is the order the
            // choices are offered in.
            return new List<AktivInaktivAlleStatus> { AktivInaktivAlleStatus.Aktive, AktivInaktivAlleStatus.Inaktive, AktivInaktivAlleStatus.Alle };
        }

        public string ÜbersetzeStatus(AktivInaktivAlleStatus pStatus)
        {
            // Enum ToString gives the member name, so Inaktive is looked up under the key
            // "Inaktive".
            return mStrings[pStatus.ToString()];
        }
    }
}
