/*
 * Lists the monthly working-time rules in a grid bound through mBindeAZRegelnMonat and lets the
 * user refresh, create, duplicate, edit and delete them from the toolbar. DatenAktualisieren
 * replaces the binding's list with a database query, and InitializeRow then fills two display-only
 * columns from each rule's parameters. Create, edit and duplicate call Speichern, open
 * AZRegelMonatDetail, and then either call Speichern and refresh the grid on OK or call
 * TSZDB.VerwerfeÄnderungen. Direct grid edits are passed to Speichern after each row update, and
 * the grid layout is loaded on activation and saved on deactivation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelMonatsZeitModelleIG : PanelBasis
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public PanelMonatsZeitModelleIG()
        {
            InitializeComponent();

            // Binds an empty typed list so the grid has a list to show before DatenAktualisieren
            // supplies real data.
            mBindeAZRegelnMonat.DataSource = new List<TAZRegelMonat>();

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGrid);
            UltraGridExtensions._AktiviereZeilenfilter(mGrid);
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        public override void Aktivieren()
        {
            // Loads the saved layout before the base activation runs.
            UltraGridExtensions._LayoutLaden(mGrid);

            base.Aktivieren();
        }

        public override void DeAktivieren()
        {
            base.DeAktivieren();
            // Saves the layout after the base deactivation has run.
            UltraGridExtensions._LayoutSpeichern(mGrid);
        }

        protected override void DatenAktualisieren()
        {
            // Replaces the whole list, so InitializeRow runs again for every row.
            mBindeAZRegelnMonat.DataSource = TSZDBEx.SucheAZRegelnMonat(TSZDB, null);
        }


        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Each row edit committed in the grid is handed to Speichern straight away.
            Speichern();
        }

        private void mGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            BearbeiteMonatsArbeitszeitRegel();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // ColSaldoLimits and ColEigeneRegel are display-only columns, so they are recomputed
            // here from the rule's parameters for every row.
            AZRegelMonatParameter param = ((TAZRegelMonat)e.Row.ListObject)._Parameter;

            if (param.GZSaldoMinimumPrüfen || param.GZSaldoMaximumPrüfen)
            {
                // A side whose limit is not checked keeps the column's NullText. For example, if
                // only the maximum is checked, the cell reads "NullText/maximum".
                var min = e.Row.Cells["ColSaldoLimits"].Column.NullText;
                var max = min;
                if (param.GZSaldoMaximumPrüfen)
                {
                    max = param.GZSaldoMaximum;
                }
                if (param.GZSaldoMinimumPrüfen)
                {
                    min = param.GZSaldoMinimum;
                }
                e.Row.Cells["ColSaldoLimits"].Value = string.Format("{0}/{1}", min, max);
            }
            else
            {
                // When neither limit is checked, the cell is left empty.
                e.Row.Cells["ColSaldoLimits"].Value = null;
            }

            if (string.IsNullOrEmpty(param.KundenspezRegelCode))
            {
                e.Row.Cells["ColEigeneRegel"].Value = null;
            }
            else
            {
                // Any non-empty rule code marks the row with the localized Ja text.
                e.Row.Cells["ColEigeneRegel"].Value = Properties.Resources.Ja;
            }
        }

        private void mGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Passes the row's rule to TSZDBEx.Aktualisiere each time before the row becomes
            // active.
            TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
        }

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys are the ButtonTool keys set in the designer; any other key does nothing.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // Clears the cache first so the reload does not reuse cached values.
                    LöscheCache();
                    DatenAktualisieren();
                    break;
                case "Neu":
                    ErstelleMonatsArbeitszeitRegel();
                    break;
                case "Duplizieren":
                    DupliziereMonatsArbeitszeitRegel();
                    break;
                case "Bearbeiten":
                    BearbeiteMonatsArbeitszeitRegel();
                    break;
                case "Löschen":
                    LöscheMonatsArbeitszeitRegel();
                    break;
            }
        }


        private void ErstelleMonatsArbeitszeitRegel()
        {
            // Calls Speichern before the dialog opens, so the VerwerfeÄnderungen call on cancel
            // does not also discard earlier pending edits.
            Speichern();

            TAZRegelMonat modell = BcAZRegelnMonat.ErzeugeNeueAZRegelMonat(TSZDB);
            modell.Name = Properties.Resources.Neu;
            var result = AZRegelMonatDetail.Zeige(ParentForm, TSZDB, modell);
            if (result == DialogResult.OK)
            {
                Speichern();
                // Add returns the list index of the new rule, which is used to activate its grid
                // row.
                var rowIndex = mBindeAZRegelnMonat.Add(modell);
                mGrid.ActiveRow = mGrid.Rows[rowIndex];
                GridAktualisieren(mGrid);
            }
            else
            {
                // On cancel, the new rule is discarded along with any other pending changes.
                TSZDB.VerwerfeÄnderungen();
            }
        }

        private void BearbeiteMonatsArbeitszeitRegel()
        {
            TAZRegelMonat modell = FormHilfsfunktionen.DatenObjektAusZeile<TAZRegelMonat>(mGrid.ActiveRow);
            if (modell != null)
            {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
                Speichern();

                var result = AZRegelMonatDetail.Zeige(ParentForm, TSZDB, modell);
                if (result == DialogResult.OK)
                {
                    Speichern();
                    GridAktualisieren(mGrid);
                }
                else
                {
                    TSZDB.VerwerfeÄnderungen();
                    // Also clears the rule's own cache after its changes are discarded.
                    modell.LöscheCache();
                }
            }
        }

        private void LöscheMonatsArbeitszeitRegel()
        {
            TAZRegelMonat modell = FormHilfsfunktionen.DatenObjektAusZeile<TAZRegelMonat>(mGrid.ActiveRow);
            if (modell == null)
                return;

            // A rule that any tBenutzerArbeitszeitModell entry still refers to is not deleted, and
            // the method returns without a message.
            if (modell.tBenutzerArbeitszeitModell.Any())
                return;

            if (Meldungen.WirklichLöschen(modell.Name, null))
            {
                BcWochenprogramme.Lösche(TSZDB, modell);
                Speichern();
                DatenAktualisieren();
                // Reloads the list and re-initialises the grid instead of removing the single row.
                GridInitialisieren(mGrid);
            }
        }

        private void DupliziereMonatsArbeitszeitRegel()
        {
            Speichern();
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);

            TAZRegelMonat original = FormHilfsfunktionen.DatenObjektAusZeile<TAZRegelMonat>(mGrid.ActiveRow);
            if (original != null)
            {
                // The copy exists only as a pending change until the dialog returns OK; on cancel,
                // VerwerfeÄnderungen drops it.
                TAZRegelMonat modell = BcAZRegelnMonat.DupliziereAZRegelMonat(TSZDB, original);
                var result = AZRegelMonatDetail.Zeige(ParentForm, TSZDB, modell);
                if (result == DialogResult.OK)
                {
                    Speichern();
                    var rowIndex = mBindeAZRegelnMonat.Add(modell);
                    mGrid.ActiveRow = mGrid.Rows[rowIndex];
                    GridAktualisieren(mGrid);
                }
                else
                {
                    TSZDB.VerwerfeÄnderungen();
                }
            }
        }

    }
}
