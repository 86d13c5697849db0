/*
 * Wraps MudBlazor's IDialogService so pages can open a dialog and await its result in one call.
 * ÖffneDialog passes a model to any dialog component through the parameter that a property
 * expression selects. The ZeigeBestätigungDialog overloads all funnel into Zeige, which fills the
 * parameters of BestätigungDialog, opens it with small width and maps a missing result to Cancel.
 * DialogeErweiterungen repeats the two common entry points as extension methods on IDialogService.
 */
using System.Linq.Expressions;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Öffnet die Dialoge der Oberfläche und wartet auf ihr Ergebnis.
    /// </summary>
    public static class Dialoge
    {
        /// <summary>
        /// Shared options for ÖffneDialog only: Escape closes the dialog, a click on the backdrop
        /// does not. Zeige builds its own options so it can set the width.
        /// </summary>
        private static readonly DialogOptions mOptionen = new()
        {
            CloseOnEscapeKey = true,
            BackdropClick = false,
            MaxWidth = MaxWidth.Medium,
            FullWidth = true
        };

        /// <summary>
        /// Öffnet den Dialog TDialog, übergibt ihm das Modell über den Parameter, den pParameter nennt,
        /// und liefert sein Ergebnis (Canceled, wenn er abgebrochen wurde).
        /// </summary>
        public static async Task<DialogResult> ÖffneDialog<TDialog, TModell>(IDialogService pDialogService,
                                                                             Expression<Func<TDialog, TModell>> pParameter,
                                                                             TModell pModell)
            where TDialog : Microsoft.AspNetCore.Components.IComponent
        {
            // The expression, for example x => x.Modell, names the dialog parameter that receives
            // pModell. This gives compile-time checking of the parameter name and type.
            var lParameter = new DialogParameters<TDialog> { { pParameter, pModell } };
            // An empty title is passed, so each dialog draws its own heading.
            IDialogReference lDialog = await pDialogService.ShowAsync<TDialog>(string.Empty, lParameter, mOptionen);
            // A null result is treated as a cancellation, so callers can always test Canceled
            // without a null check.
            return await lDialog.Result ?? DialogResult.Cancel();
        }

        /// <summary>
        /// Zeigt eine Meldung mit Abbrechen- und OK-Knopf; Canceled ist true, wenn nicht OK gewählt wurde.
        /// Ein leerer Abbrechen-Text blendet den Abbrechen-Knopf aus. pDetails erscheint unter der Meldung.
        /// </summary>
        public static Task<DialogResult> ZeigeBestätigungDialog(IDialogService pDialogService, string pText,
                                                                string pAbbrechenTest = null, string pOKText = null,
                                                                Color pOKColor = Color.Primary, bool pIstEineWarnung = true,
                                                                string pDetails = null)
        {
            // Passes the caller's warning flag and details. There is no delete symbol and the
            // dialog has small width.
            return Zeige(pDialogService, pText, pAbbrechenTest, pOKText, pOKColor, pIstEineWarnung, pDetails, false, MaxWidth.Small);
        }

        /// <summary>
        /// Wie oben; pIstCancel zeigt den Abbrechen-Knopf auch bei leerem Text.
        /// </summary>
        public static Task<DialogResult> ZeigeBestätigungDialog(IDialogService pDialogService, string pText,
                                                                string pAbbrechenBtnText, string pBestätigenBtnText,
                                                                Color pBestätigenBtnFarbe, bool pIstCancel)
        {
            // The warning flag is fixed to true and no details are passed. pIstCancel becomes
            // pAbbrechenImmer in Zeige.
            return Zeige(pDialogService, pText, pAbbrechenBtnText, pBestätigenBtnText, pBestätigenBtnFarbe, true, null, false, MaxWidth.Small, pIstCancel);
        }

        /// <summary>
        /// Wie oben, mit den Beschriftungen aus Sicht der Frage: Bestätigung = zurück, Ablehnung = ausführen.
        /// </summary>
        public static Task<DialogResult> ZeigeBestätigungDialog(IDialogService pDialogService, string pText,
                                                                string pBestätigungButtonBeschriftung,
                                                                string pAblehnungButtonBeschriftung, Color pAblehnungFarbe)
        {
            // The confirmation label fills the cancel slot and the rejection label fills the OK
            // slot. Choosing the rejection button therefore yields a result that is not Canceled.
            return Zeige(pDialogService, pText, pBestätigungButtonBeschriftung, pAblehnungButtonBeschriftung, pAblehnungFarbe, true, null, false, MaxWidth.Small);
        }

        /// <summary>
        /// Wie oben; zeigeDelete setzt das Löschen-Symbol auf den OK-Knopf, angezeigtAlsError zeigt die
        /// Meldung als Fehler statt als Warnung.
        /// </summary>
        public static Task<DialogResult> ZeigeBestätigungDialog(IDialogService pDialogService, string pText,
                                                                string pAbbrechenTest, string pOKText, Color pOKColor,
                                                                bool? zeigeDelete = null, bool? angezeigtAlsError = null)
        {
            // The nullable flags count only when they are explicitly true, so null and false
            // behave the same.
            return Zeige(pDialogService, pText, pAbbrechenTest, pOKText, pOKColor, true, null, zeigeDelete == true, MaxWidth.Small, false, angezeigtAlsError == true);
        }

        private static async Task<DialogResult> Zeige(IDialogService pDialogService, string pText, string pAbbrechenText,
                                                      string pOKText, Color pOKFarbe, bool pIstEineWarnung, string pDetails,
                                                      bool pLöschenSymbol, MaxWidth pBreite, bool pAbbrechenImmer = false,
                                                      bool pAlsFehler = false)
        {
            // The same dialog serves every overload. Only the parameters set here differ.
            var lParameter = new DialogParameters<BestätigungDialog>
            {
                { x => x.Text, pText },
                { x => x.Details, pDetails },
                { x => x.AbbrechenText, string.IsNullOrEmpty(pAbbrechenText) && pAbbrechenImmer ? "Abbrechen" : pAbbrechenText },
                { x => x.OKText, string.IsNullOrEmpty(pOKText) ? "OK" : pOKText },
                { x => x.OKFarbe, pOKFarbe },
                { x => x.IstEineWarnung, pIstEineWarnung },
                { x => x.AlsFehler, pAlsFehler },
                { x => x.LöschenSymbol, pLöschenSymbol }
            };
            // Same closing behaviour as mOptionen, but with the width the caller chose. All shown
            // callers pass MaxWidth.Small.
            var lOptionen = new DialogOptions { CloseOnEscapeKey = true, BackdropClick = false, MaxWidth = pBreite, FullWidth = true };
            IDialogReference lDialog = await pDialogService.ShowAsync<BestätigungDialog>(string.Empty, lParameter, lOptionen);
            // Same null-to-Cancel mapping as ÖffneDialog, so every overload returns a non-null
            // DialogResult.
            return await lDialog.Result ?? DialogResult.Cancel();
        }
    }

    /// <summary>
    /// Die Dialoge auch als Aufruf am IDialogService (mDialogService.ÖffneDialog&lt;...&gt;(...)).
    /// </summary>
    public static class DialogeErweiterungen
    {
        public static Task<DialogResult> ÖffneDialog<TDialog, TModell>(this IDialogService pDialogService,
                                                                      Expression<Func<TDialog, TModell>> pParameter,
                                                                      TModell pModell)
            where TDialog : Microsoft.AspNetCore.Components.IComponent
        {
            // Only forwards, so the static form and the extension form behave identically.
            return Dialoge.ÖffneDialog(pDialogService, pParameter, pModell);
        }

        public static Task<DialogResult> ZeigeBestätigungDialog(this IDialogService pDialogService, string pText,
                                                                string pAbbrechenTest = null, string pOKText = null,
                                                                Color pOKColor = Color.Primary, bool pIstEineWarnung = true,
                                                                string pDetails = null)
        {
            // Maps to the overload with optional parameters, so the same defaults apply: warning
            // look, OK in primary colour, no details unless they are given.
            return Dialoge.ZeigeBestätigungDialog(pDialogService, pText, pAbbrechenTest, pOKText, pOKColor, pIstEineWarnung, pDetails);
        }
    }
}
