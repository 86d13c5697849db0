/*
 * Holds the inputs of the close-out dialog and decides whether they may be saved. The constructor
 * clamps the proposed date to today. The computed flags check the date and a non-blank
 * description. ValidierungIstOk turns on the display of validation errors before it returns the
 * combined result.
 */
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen
{
    /// <summary>
    /// Eingaben des Dialogs "Abschluss erzeugen": Datum (höchstens heute) und Beschreibung.
    /// </summary>
    public class AbschlussErzeugenDialogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings mStrings;

        public AbschlussErzeugenDialogModell(TSZKontext pKontext, TSZStrings pStrings, DateTime? pAbschlussDatum)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            // A missing or future date becomes today. A past date keeps only its day part, so
            // yesterday at 15:30 becomes yesterday at 00:00.
            AbschlussDatum = pAbschlussDatum.HasValue && pAbschlussDatum.Value.Date <= MaxAbschlussDatum ? pAbschlussDatum.Value.Date : MaxAbschlussDatum;
        }

        public Action Geändert { get; set; }

        public DateTime? AbschlussDatum { get; set; }

        public string Beschreibung { get; set; } = string.Empty;

        /// <summary>
        /// Ein Abschluss kann nicht in der Zukunft liegen.
        /// </summary>
        public DateTime MaxAbschlussDatum => DateTime.Today;

        public bool ValidierungsfehlerAnzeigen { get; set; }

        public bool IstDatumGültig => AbschlussDatum.HasValue && AbschlussDatum.Value.Date <= MaxAbschlussDatum;

        public bool IstBezeichnungGültig => !string.IsNullOrWhiteSpace(Beschreibung);

        /// <summary>
        /// Depends on the date alone. A blank description is caught only when ValidierungIstOk
        /// runs.
        /// </summary>
        public bool IstSpeichernButtonDisabled => !IstDatumGültig;

        public bool ValidierungIstOk()
        {
            // Set before the check, so the view shows the error markers from the first save
            // attempt on. Nothing in this class resets it to false.
            ValidierungsfehlerAnzeigen = true;
            return IstDatumGültig && IstBezeichnungGültig;
        }
    }
}
