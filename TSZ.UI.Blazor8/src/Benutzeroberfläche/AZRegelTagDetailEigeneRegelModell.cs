using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für eigene Regeln im TTagespprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailEigeneRegelModell
    {
        private IDialogService mDialogService;
        private TSZStrings mStrings;

        /// <summary>
        /// Das Ereignis wird aufgerufen, wenn im Detail etwas an den Werten geändert wird
        /// </summary>
        public Action? Geändert { get; set; }
        /// <summary>
        /// Referenz auf den Regelparmeter des Regeltag
        /// </summary>
        public TPParameter RegelParameter { get; private set; }

        /// <summary>
        /// Konsturktor
        /// </summary>
        public AZRegelTagDetailEigeneRegelModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel)
        {
            mStrings = pStrings;
            mDialogService = pDialogService;
            RegelParameter = pArbeitszeitRegel._TPParameter;
        }

        /// <summary>
        /// Befüllt den Code mit dem Standard Code
        /// </summary>
        public async void ErstelleNeueEigeneRegel()
        {
            // The reset overwrites the whole code field, so it runs only after the user confirms;
            // a cancelled dialog leaves the code untouched.
            var vDialogResultat = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["EigeneRegelMeldung"], mStrings["Abbrechen"], mStrings["Ok"], MudBlazor.Color.Success);

            if (vDialogResultat.Canceled)
                return;

            // Copies the standard code into the field; listeners are told through Geändert only
            // after this assignment.
            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeStandard;

            Geändert?.Invoke();
        }

        /// <summary>
        /// Entfernt doppelte Zeilenumbrüche im Code.
        /// </summary>
        public void EntferneDoppelteZeilenumbrüche()
        {
            // Each "\n" is swapped for a marker first, so removing every "\r" next cannot break a
            // line; "\r\n" and lone "\n" both end up as one Environment.NewLine. A lone "\r" is
            // dropped and joins its two lines.
            string vWert = RegelParameter.KundenspezRegelCode.Replace("\n", "#####NEWLINE#####");
            vWert = vWert.Replace("\r", "");
            // Example: "a\r\n\r\nb" becomes "a" + NewLine + NewLine + "b"; only the carriage
            // returns go, no empty lines are removed.
            vWert = vWert.Replace("#####NEWLINE#####", Environment.NewLine);

            RegelParameter.KundenspezRegelCode = vWert;
        }

        /// <summary>
        /// Löscht den Inhalt des Codes
        /// </summary>
        public void LöscheEigeneRegel()
        {
            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeLeer;
        }

        /// <summary>
        /// Überprüft den Code im Code-Feld.
        /// </summary>
        public async void PrüfeEigeneRegel()
        {
            try
            {
                // Reading KundenspezRegel is what checks the code; the value is unused, and any
                // exception it throws is shown as the error message below.
                var vIRegel = RegelParameter.KundenspezRegel;

                _ = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["Code ist ok"], mStrings["Abbrechen"], mStrings["Ok"], MudBlazor.Color.Success, false);
            }
            catch (Exception ex)
            {
                // The exception text is appended straight after the localized prefix, so the
                // prefix string carries its own separator.
                _ = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["Fehler im Code"] + ex.Message, mStrings["Abbrechen"], mStrings["Ok"], MudBlazor.Color.Error, false);
            }
        }
    }
}
