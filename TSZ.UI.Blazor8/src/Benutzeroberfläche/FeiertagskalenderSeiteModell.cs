/*
 * Backs the holiday calendar list page. It keeps its own context, which is replaced wholesale on
 * each refresh, and loads every calendar, which the view narrows through SucheFilter. The detail
 * and duplicate dialogs build their own model with a separate edit context, so after a confirmed
 * dialog the page reloads to see what was saved. Deletion needs a confirmation and is refused
 * while a user working-time model references the calendar. Geändert asks the view to redraw, and
 * Dispose releases the current context.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FeiertagskalenderSeiteModell: IDisposable
    {
        private readonly TSZ.UI.Blazor8.Logik.TSZKontext mKontext;
        private TSZ.UI.Blazor8.Logik.TSZStrings Strings;
        private IDialogService mDialogService;
        private TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt.FortschrittService mFortschrittService;

        public event Action Geändert;

        public List<TFeiertagsKalender> Feiertagskalender { get; private set; } = new();

        public string SucheText { get; set; } = string.Empty;

        /// <summary>
        /// Replaced on every reload, so the entities held in Feiertagskalender belong to whichever
        /// context is current.
        /// </summary>
        private TSZDB mDB;

        public FeiertagskalenderSeiteModell(TSZ.UI.Blazor8.Logik.TSZKontext pKontext, TSZ.UI.Blazor8.Logik.TSZStrings pStrings, IDialogService pDialogService,
            TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt.FortschrittService pFortschrittService)
        {
            // AktualisiereFeiertagskalender disposes this context right away and opens a new one.
            mDB = TSZ.UI.Blazor8.Logik.TSZDBFunktionen.NeueDBZumÄndern();
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            AktualisiereFeiertagskalender();
        }

        public void ButtonAktualisieren()
        {
            AktualisiereFeiertagskalender();
            // Permissions are refreshed with the context that was just recreated.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereFeiertagskalender()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            // The old context is disposed before it is replaced. The fresh context queries again
            // and picks up changes saved by the dialogs' own contexts.
            mDB?.Dispose();
            mDB = TSZ.UI.Blazor8.Logik.TSZDBFunktionen.NeueDBZumÄndern();
            Feiertagskalender = TSZDBEx.SucheFeiertagskalender(mDB, null);
            Geändert?.Invoke();
        }

        public async void FeiertagskalenderDetailDialogAnzeigen(TFeiertagsKalender? pFeiertagskalender = null)
        {
            // Without a calendar the id is null, and the dialog model creates a new calendar.
            var nModell = new FeiertagskalenderDetailDialogModell(mKontext, Strings, mDialogService, pFeiertagskalender?.Id);
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ÖffneDialog<TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender.FeiertagskalenderDetailDialog, FeiertagskalenderDetailDialogModell>(mDialogService, x =>
                x.Modell, nModell);

            if (nResultat.Canceled)
            {
                return;
            }
            // The dialog saved through its own context, so this page reloads only after a
            // confirmed dialog.
            AktualisiereFeiertagskalender();

            return;
        }

        public async void FeiertagskalenderDuplizieren(TFeiertagsKalender pFeiertagskalender)
        {
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["FeiertagskalenderDuplizierenFrage"], Strings["Abbrechen"],
                Strings["Duplizieren"], Color.Error, true, null);
            if (nResultat.Canceled)
            {
                return;
            }
            // The true argument makes the detail model create a copy named with " 2" appended.
            var nModell = new FeiertagskalenderDetailDialogModell(mKontext, Strings, mDialogService, pFeiertagskalender?.Id, true);
            nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ÖffneDialog<TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender.FeiertagskalenderDetailDialog, FeiertagskalenderDetailDialogModell>(mDialogService, x =>
                x.Modell, nModell);

            if (nResultat.Canceled)
            {
                return;
            }
            AktualisiereFeiertagskalender();
            return;
        }

        /// <summary>
        /// Deletes the calendar and saves at once through mDB. The caller reloads afterwards.
        /// </summary>
        private void FeiertagskalenderLöschen(TFeiertagsKalender pFeiertagskalender)
        {
            using (TSZ.UI.Blazor8.Logik.TSZDBFunktionen.NeueDBZumÄndern())
            {
                BcFeiertage.Lösche(mDB, pFeiertagskalender);
                BcTSZDB.Speichere(mDB, mKontext.GD, true);
            }
        }
        public async void LöscheFeiertagskalender(TFeiertagsKalender pAZFeiertagskalender)
        {
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["FeiertagskalenderLöschenFrage"], Strings["Abbrechen"],
                              Strings["Löschen"], Color.Error, true, null);

            if (nResultat.Canceled)
            {
                return;
            }
            // Any user working-time model that points at this calendar blocks the deletion.
            var nBenutzerArbeitszeitModell = mDB.tBenutzerArbeitszeitModell.FirstOrDefault(az => az.FeiertagsKalenderID == pAZFeiertagskalender.Id);
            if (nBenutzerArbeitszeitModell == null)
            {
                FeiertagskalenderLöschen(pAZFeiertagskalender);
                AktualisiereFeiertagskalender();
                Geändert?.Invoke();
            }
            else
            {
                // This dialog only informs the user; its result is ignored and nothing is deleted.
                await TSZ.UI.Blazor8.Logik.Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["FeiertagskalenderInGebrauch"], Strings["Abbrechen"],
                                             Strings["Ok"], Color.Error, false, null);
            }
        }

        /// <summary>
        /// Null entries are hidden and a blank search matches everything. Otherwise the name must
        /// contain the text, ignoring case: "ost" matches "Ostern".
        /// </summary>
        internal bool SucheFilter(TFeiertagsKalender pAZRegel)
        {
            if (pAZRegel == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(SucheText))
            {
                return true;
            }

            if (pAZRegel.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Releases the context that is current at the time of disposal.
        /// </summary>
        public void Dispose()
        {
            mDB?.Dispose();
        }
    }
}
