/*
 * Shows one employee's daily total for one date in a dialog. It owns a grid model on the caller's
 * context and fills it from BcTagessummen for that single day. It reloads whenever the grid
 * reports changed employee data. Geändert tells the view to redraw after each load.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.TagessummenDialog
{
    /// <summary>
    /// Die Tagessumme eines Mitarbeiters an einem Tag, mit ihren Buchungen, im Dialog.
    /// </summary>
    public class TagessummenDialogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZDB mDB;
        private readonly DateTime mDatum;
        private readonly Guid mBenutzerID;
        private bool mAufgeklappt;

        public TagessummenDialogModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB, IDialogService pDialogService, DateTime pDatum, Guid pBenutzerID)
        {
            mKontext = pKontext;
            mDB = pDB;
            // The time part is dropped; the same date is then passed as both start and end of the
            // search.
            mDatum = pDatum.Date;
            mBenutzerID = pBenutzerID;
            TSDGModell = new TagessummenDataGridModell(pKontext, pStrings, pDB, pDialogService);
            // The handler is subscribed before the first load, so later edits in the grid always
            // refresh this day. Its argument is ignored.
            TSDGModell.MitarbeiterDatenGeändert += b => LadeTagessumme();
            LadeTagessumme();
        }

        public Action Geändert { get; set; }

        public TagessummenDataGridModell TSDGModell { get; }

        private void LadeTagessumme()
        {
            var lTagessummen = BcTagessummen.SucheTagessummen(mDB, new List<Guid> { mBenutzerID }, mDatum, mDatum, mKontext.GD, false, out BcTagessummen.TSStatus _);
            // Replaces the grid's list contents with the fresh results rather than assigning a new
            // list.
            TagessummenUILogik.ErsetzeTagessummen(lTagessummen.ToList(), TSDGModell.Tagessummen, true);
            Geändert?.Invoke();
        }

        /// <summary>
        /// Klappt beim ersten Anzeigen die Buchungen des Tages auf.
        /// </summary>
        public async Task KlappeBuchungenAuf()
        {
            // Runs at most once. A call before the grid reference is set does nothing and leaves
            // mAufgeklappt false, so a later call still expands the grid.
            if (mAufgeklappt || TSDGModell.Grid == null)
            {
                return;
            }
            mAufgeklappt = true;
            await TSDGModell.Grid.ExpandAllHierarchy();
        }
    }
}
