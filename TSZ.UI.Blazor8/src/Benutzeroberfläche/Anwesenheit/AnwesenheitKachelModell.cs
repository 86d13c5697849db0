using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anwesenheit
{
    /// <summary>
    /// Eine Kachel der Anwesenheitsübersicht: Mitarbeiter, anwesend oder nicht, seit wann und (je nach
    /// den gewählten Details) Buchungsart als Text und Farbe.
    /// </summary>
    public class AnwesenheitKachelModell
    {
        private readonly TSZStrings mStrings;
        private readonly List<DetailsAnwesenheitsübersichtWert> mDetails;

        public AnwesenheitKachelModell(TAnwesenheit pAnwesenheit, List<DetailsAnwesenheitsübersichtWert> pDetails, TSZKontext pKontext, TSZStrings pStrings)
        {
            Anwesenheit = pAnwesenheit;
            mDetails = pDetails ?? new List<DetailsAnwesenheitsübersichtWert>();
            mStrings = pStrings;
        }

        public TAnwesenheit Anwesenheit { get; }

        public string Name => Anwesenheit.Mitarbeiter?._Name;

        public bool Anwesend => Anwesenheit.Anwesend;

        public string Status => Anwesend ? mStrings["Anwesend"] : mStrings["Abwesend"];

        public string Zeitpunkt => Anwesenheit.Zeitpunkt.HasValue ? Anwesenheit.Zeitpunkt.Value.ToString("dd.MM. HH:mm") : string.Empty;

        /// <summary>
        /// Buchungsart bzw. Stempelfunktion, nur wenn das Detail "Text" gewählt ist.
        /// </summary>
        public string DetailText
        {
            get
            {
                if (!mDetails.Contains(DetailsAnwesenheitsübersichtWert.Text))
                {
                    return string.Empty;
                }
                string lText = Anwesenheit.Buchungsart?.Name ?? Anwesenheit.Funktion?.BezeichnungDB ?? string.Empty;
                if (Anwesenheit.AntragVon.HasValue)
                {
                    lText += $" ({Anwesenheit.AntragVon.Value:dd.MM.}" + (Anwesenheit.AntragBis.HasValue ? $" - {Anwesenheit.AntragBis.Value:dd.MM.})" : ")");
                }
                return lText;
            }
        }

        /// <summary>
        /// Randfarbe der Kachel: die Farbe der Buchungsart, wenn das Detail "Buchungsfarbe" gewählt ist,
        /// sonst grün/grau für anwesend/abwesend.
        /// </summary>
        public string Farbe
        {
            get
            {
                if (mDetails.Contains(DetailsAnwesenheitsübersichtWert.Buchungsfarbe) && Anwesenheit.Buchungsart != null)
                {
                    return IconLogik.KonvertiereArgbToHtmlFarbcode(Anwesenheit.Buchungsart.FarbCode);
                }
                return Anwesend ? "#2e7d32" : "#9e9e9e";
            }
        }
    }
}
