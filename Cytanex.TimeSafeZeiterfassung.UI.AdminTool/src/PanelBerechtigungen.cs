/*
 * Shows TBerechtigung records in a grid bound to mBindBerechtigungen and lets the user refresh,
 * create, duplicate, edit and delete them from toolbar buttons. DatenAktualisieren fills the
 * binding source from TSZDBEx.SucheBerechtigungen. Create, duplicate and edit open the
 * BerechtigungDetail dialog: on OK the record is kept and the grid row is activated or refreshed,
 * on cancel the change is undone. Speichern is called around each of these actions, and also after
 * every committed grid row edit. The grid layout is loaded on activation and saved on
 * deactivation.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Infragistics.Win.UltraWinGrid;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelBerechtigungen : PanelBasis
    {
        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public PanelBerechtigungen()
        {
            InitializeComponent();

            // The designer sets only the item type, so an empty typed list is assigned here before
            // any data is loaded.
            mBindBerechtigungen.DataSource = new List<TBerechtigung>();

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridBerechtigungen);
            
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        public override void Aktivieren()
        {
            base.Aktivieren();
            // The layout is loaded after base activation and saved before base deactivation,
            // mirroring each other.
            mGridBerechtigungen._LayoutLaden();
        }

        public override void DeAktivieren()
        {
            mGridBerechtigungen._LayoutSpeichern();
            base.DeAktivieren();
        }

        protected override void DatenAktualisieren()
        {
            FormHilfsfunktionen.SetzeDaten<TBerechtigung>(mBindBerechtigungen, TSZDBEx.SucheBerechtigungen(TSZDB));
        }

        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Every row edit committed in the grid is saved at once.
            Speichern();
        }

        private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (System.Windows.Forms.MouseEventArgs)e);
        }

        private void mGridBerechtigungen_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            BearbeiteBerechtigungsgruppe();
        }

        private void mGridBerechtigungen_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Runs on each row change, so the row about to become active has its TBerechtigung
            // passed through TSZDBEx.Aktualisiere first.
            var bnd = FormHilfsfunktionen.DatenObjektAusZeile<TBerechtigung>(e.Row);
            TSZDBEx.Aktualisiere(TSZDB, bnd);
        }

        private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Cases must match the tool keys set in the designer; any other key does nothing.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // LöscheCache runs before the reload.
                    LöscheCache();
                    DatenAktualisieren();
                    break;

                case "Neu":
                    ErstelleNeueBerechtigungsgruppe();
                    break;

                case "Bearbeiten":
                    BearbeiteBerechtigungsgruppe();
                    break;

                case "Löschen":
                    LöscheBerechtigungsgruppe();
                    break;

                case "Duplizieren":
                    DupliziereBerechtigungsgruppe();
                    break;
            }
        }

        private void DupliziereBerechtigungsgruppe()
        {
            Speichern();

            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridBerechtigungen);
            var bnd = FormHilfsfunktionen.DatenObjektAusZeile<TBerechtigung>(mGridBerechtigungen.ActiveRow);

            // DatenAktualisieren returns null here when no row is active, and then nothing is
            // duplicated.
            if (bnd == null)
                return;

            // The copy is created in TSZDB before the dialog opens, so the cancel branch must
            // delete it explicitly, and the final Speichern persists that deletion.
            var ngrp = BcBerechtigungen.DupliziereBerechtigung(TSZDB, bnd);

            if (BerechtigungDetail._Anzeigen(this.ParentForm, TSZDB, ngrp) == System.Windows.Forms.DialogResult.OK)
            {
                // Add returns the list index, and GetRowWithListIndex maps it to the grid row,
                // whose visible position can differ once the grid is sorted.
                var pos = mBindBerechtigungen.Add(ngrp);
                mGridBerechtigungen.ActiveRow = mGridBerechtigungen.Rows.GetRowWithListIndex(pos);
                GridAktualisieren(mGridBerechtigungen);
            }
            else
            {
                BcBerechtigungen.Lösche(TSZDB, ngrp);
            }

            Speichern();
        }

        private void ErstelleNeueBerechtigungsgruppe()
        {
            Speichern();

            var bnd = BcBerechtigungen.NeueBerechtigung(TSZDB);
            bnd.Name = Properties.Resources.Neu;

            if (BerechtigungDetail._Anzeigen(this.ParentForm, TSZDB, bnd) == System.Windows.Forms.DialogResult.OK)
            {
                var pos = mBindBerechtigungen.Add(bnd);
                mGridBerechtigungen.ActiveRow = mGridBerechtigungen.Rows.GetRowWithListIndex(pos);
                GridAktualisieren(mGridBerechtigungen);
            }
            else
            {
                // A new record is undone by discarding pending changes, unlike the duplicate path,
                // which deletes its copy.
                TSZDB.VerwerfeÄnderungen();
            }

            Speichern();
        }

        private void BearbeiteBerechtigungsgruppe()
        {
            var bnd = FormHilfsfunktionen.DatenObjektAusZeile<TBerechtigung>(mGridBerechtigungen.ActiveRow);

            // Without an active row the edit request is ignored.
            if (bnd != null)
            {
                Speichern();

                TSZDBEx.Aktualisiere(TSZDB, bnd);

                if (BerechtigungDetail._Anzeigen(ParentForm, TSZDB, bnd) == System.Windows.Forms.DialogResult.OK)
                {
                    Speichern();
                    GridAktualisieren(mGridBerechtigungen);
                }
                else
                {
                    // Cancel reverts TSZDB changes and clears this object's cache, while the same
                    // object stays in the binding source.
                    TSZDB.VerwerfeÄnderungen();
                    bnd.LöscheCache();
                }
            }
        }

        private void LöscheBerechtigungsgruppe()
        {
            var bnd = FormHilfsfunktionen.DatenObjektAusZeile<TBerechtigung>(mGridBerechtigungen.ActiveRow);

            if (bnd != null)
            {
                TSZDBEx.Aktualisiere(TSZDB, bnd);

                // Deletion happens only after the user confirms for this record name.
                if (Meldungen.WirklichLöschen(bnd.Name))
                {
                    BcBerechtigungen.Lösche(TSZDB, bnd);
                    Speichern();

                    // After a delete the whole list is reloaded and the grid reinitialised,
                    // instead of removing the single item from the binding source.
                    DatenAktualisieren();
                    GridInitialisieren(mGridBerechtigungen);
                }
            }
        }
    }
}
