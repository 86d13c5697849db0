/*
 * Backs the substitution grid in the employee dialog. It lists the employee's substitutions as the
 * one being substituted, newest start first. It opens the detail dialog, asks before deleting, and
 * duplicates entries, all against the dialog's shared context. Every change raises Geändert so the
 * view can re-read Stellvertretungen; saving happens only through the employee dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    /// <summary>
    /// Stellvertretungen eines Mitarbeiters (als Vertretener) im Mitarbeiterdialog; Änderungen gehen in
    /// den Datenbankkontext des Dialogs und werden mit ihm gespeichert.
    /// </summary>
    public class StellvertretungenDataGridModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private readonly IDialogService mDialogService;
        private readonly TSZDB mDB;

        public StellvertretungenDataGridModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TSZDB pDB, TBenutzer pMitarbeiter)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mDB = pDB;
            Mitarbeiter = pMitarbeiter;
        }

        public Action Geändert { get; set; }

        public TBenutzer Mitarbeiter { get; }

        /// <summary>
        /// A null collection shows as an empty grid. The list is rebuilt and re-sorted on every
        /// read.
        /// </summary>
        public List<TStellvertretung> Stellvertretungen =>
            (Mitarbeiter.StellvertretungenAlsVertretener ?? new List<TStellvertretung>()).OrderByDescending(s => s.Von).ToList();

        public async void StellvertretungDetailDialogAnzeigen(TStellvertretung pStellvertretung)
        {
            var lModell = new StellvertretungDetailDialogModell(mKontext, Strings, mDB, Mitarbeiter, pStellvertretung);
            var lResultat = await mDialogService.ÖffneDialog<StellvertretungDetailDialog, StellvertretungDetailDialogModell>(x => x.DetailModell, lModell);
            // Geändert is raised only when the dialog was confirmed.
            if (!lResultat.Canceled)
            {
                Geändert?.Invoke();
            }
        }

        public async void StellvertretungLöschen(TStellvertretung pStellvertretung)
        {
            // Cancelling the confirmation leaves the entry untouched.
            var lResultat = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["StellvertretungLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"], Color.Error);
            if (lResultat.Canceled)
            {
                return;
            }
            BcStellvertretungen.Lösche(mDB, pStellvertretung);
            Geändert?.Invoke();
        }

        public void StellvertretungDuplizieren(TStellvertretung pStellvertretung)
        {
            // The copy is made with the current time from the context's clock. Unlike a new entry
            // from the detail dialog, it joins the employee's collection at once.
            TStellvertretung lKopie = BcStellvertretungen.DupliziereStellvertretung(mDB, pStellvertretung, mKontext.GD.Uhr.AktuelleZeit);
            Mitarbeiter.StellvertretungenAlsVertretener.Add(lKopie);
            Geändert?.Invoke();
        }
    }
}
