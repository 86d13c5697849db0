/*
 * Shows the organisational units from the database in an Infragistics grid with a checkbox column,
 * and keeps a caller-supplied list of selected unit IDs in step with those checkboxes.
 * SetzeOrgeinheiten stores that list, removes IDs no longer on the server, can add the own-units
 * entry, sorts the units by Pfad and binds them. InitializeRow then sets each checkbox from the
 * list, and CellChange adds or removes the row's ID when the user toggles it. The list is changed
 * in place, so the caller sees the selection without reading it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Grid mit Organisationseinheiten.
    /// </summary>
    public class GridZugriffAufOrganisationsheiten : UserControl
    {
        // Enthält die Organisationeneinheitn-IDs
        private List<Guid> mOrgEinheitIDs;

        /// <summary>
        /// Erstellt eine neue Instanz von <see cref="GridZugriffAufOrganisationsheiten"/>.
        /// </summary>
        public GridZugriffAufOrganisationsheiten()
        {
            InitializeComponent();
            // The grid starts with an empty typed list, so no rows exist and InitializeRow, which
            // needs mOrgEinheitIDs, cannot run before SetzeOrgeinheiten has assigned it.
            mBindungOrgEinheiten.DataSource = new List<TOrgEinheit>();
        }

        /// <summary>
        /// Setzt die Organisationseinheiten.
        /// </summary>
        /// <param name="pDB">Die Datenbank, aus der alle Organisationseinheiten gelesen werden.</param>
        /// <param name="pListe">Liste an schon selektierten Organisationseinheiten.</param>
        /// <param name="pMitEintragEigene"><see langword="true"/>, wenn auch der Eintrag für eigenen Organisationseinheiten im Grid angezegit werden soll.</param>
        public void SetzeOrgeinheiten(TSZDB pDB, List<Guid> pListe, bool pMitEintragEigene = true)
        {
            List<TOrgEinheit> alleOrgeinheiten = pDB.SucheOrgEinheiten(null, null);
            // The caller's list object is kept rather than copied, so every later add or remove is
            // visible to the caller. It must be assigned before binding, because binding raises
            // InitializeRow, which reads it.
            mOrgEinheitIDs = pListe;

            EntferneNichtMehrVorhandeneOrgeinheiten(alleOrgeinheiten);
            if (pMitEintragEigene)
            {
                // The final position comes from the Pfad sort below, not from this insert at index
                // 0.
                alleOrgeinheiten.Insert(0, BcOrgEinheiten.LiefereOrgEinheitEintrag(Resx.String("EigeneOrgEinheit")));
            }

            var sortiert = from o in alleOrgeinheiten
                           orderby o.Pfad
                           select o;

            FormHilfsfunktionen.SetzeDaten(mBindungOrgEinheiten, sortiert.ToList());
            mGridOrganisationseinheiten._AktiviereZeilenfilter();
        }

        /// <summary>
        /// Entfernt nicht mehr Vorhandene Orgeinheiten aus der lokalen <see cref="List{T}"/>.
        /// </summary>
        /// <param name="pAlleOrgeinheiten">Alle auf dem Server vohandene Orgeinheiten.</param>
        private void EntferneNichtMehrVorhandeneOrgeinheiten(List<TOrgEinheit> pAlleOrgeinheiten)
        {
            // The loop runs over a copy because removing from the list being enumerated would
            // throw.
            foreach (Guid lID in new List<Guid>(mOrgEinheitIDs))
            {
                // Guid.Empty is skipped because no server unit has that ID, and the grid treats a
                // row with an empty ID as the own-units entry. Example: list {A, Empty, X} with
                // only A on the server becomes {A, Empty}.
                if (lID != Guid.Empty)
                {
                    if (!pAlleOrgeinheiten.Exists(o => o.Id == lID))
                    {
                        mOrgEinheitIDs.Remove(lID);
                    }
                }
            }
        }

        private void mGridOrganisationseinheiten_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "ColSelektiert")
            {
                TOrgEinheit orgEinheit = FormHilfsfunktionen.DatenObjektAusZeile<TOrgEinheit>(e.Cell.Row);
                if (orgEinheit != null)
                {
                    // During CellChange the edit is still pending, so Value holds the state before
                    // the click. True therefore means the box is being cleared, and the ID is
                    // removed.
                    if ((bool)e.Cell.Value)
                    {
                        Entferne(mOrgEinheitIDs, orgEinheit);
                    }
                    else
                    {
                        OrgEinheitHinzufügen(mOrgEinheitIDs, orgEinheit);
                    }
                }
            }
            // Commits the pending cell edit to the data source. This runs for changes in every
            // column, not only the checkbox column.
            mGridOrganisationseinheiten.UpdateData();
        }

        private void mGridOrganisationseinheiten_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            TOrgEinheit orgEinheit = FormHilfsfunktionen.DatenObjektAusZeile<TOrgEinheit>(e.Row);
            if (orgEinheit != null)
            {
                // The empty ID marks the own-units entry, which is shown in italics with its own
                // tooltip.
                if (orgEinheit.Id == Guid.Empty)
                {
                    e.Row.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                    e.Row.ToolTipText = Resx.String("EigeneOrgEinheitTooltip");
                }
                // Runs for each row as it is bound, so the checkboxes always reflect
                // mOrgEinheitIDs at the time of binding.
                e.Row.Cells["ColSelektiert"].Value = mOrgEinheitIDs.Contains(orgEinheit.Id);
            }
        }

        /// <summary>
        /// Fügt dass Objekt der Liste hinzu.
        /// </summary>
        /// <param name="pListe">Die liste, wo das Oebjekt hinzugfügen werden soll.</param>
        /// <param name="pOrgEinheit">Das Objekt.</param>
        private void OrgEinheitHinzufügen(List<Guid> pListe, TOrgEinheit pOrgEinheit)
        {
            // Removing first keeps each ID in the list at most once, even if the box was already
            // counted as checked.
            Entferne(pListe, pOrgEinheit);
            pListe.Add(pOrgEinheit.Id);
        }

        /// <summary>
        /// Entfernt dass Objekt aus der Liste.
        /// </summary>
        /// <param name="pListe">Die liste, wenn das Oebjekt entfenrt werden soll.</param>
        /// <param name="pOrgEinheit">Das Objekt.</param>
        private void Entferne(List<Guid> pListe, TOrgEinheit pOrgEinheit)
        {
            if (pListe.Contains(pOrgEinheit.Id))
            {
                // Remove deletes only the first match. Because OrgEinheitHinzufügen never adds
                // duplicates, that is enough.
                pListe.Remove(pOrgEinheit.Id);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TOrgEinheit", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridZugriffAufOrganisationsheiten));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pfad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameEingerückt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VaterOrgEinheit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VaterOrgEinheitID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tPlantagStamm");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheiten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mitarbeiter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColSelektiert", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.mBindungOrgEinheiten = new System.Windows.Forms.BindingSource(this.components);
            this.mGridOrganisationseinheiten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridOrganisationseinheiten)).BeginInit();
            this.SuspendLayout();
            // 
            // mBindungOrgEinheiten
            // 
            this.mBindungOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
            // 
            // mGridOrganisationseinheiten
            // 
            this.mGridOrganisationseinheiten.DataSource = this.mBindungOrgEinheiten;
            this.mGridOrganisationseinheiten.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Width = 65;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 431;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 127;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 985;
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 274;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 431;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 41;
            ultraGridColumn16.Header.VisiblePosition = 9;
            ultraGridColumn17.Header.VisiblePosition = 11;
            ultraGridColumn18.Header.VisiblePosition = 12;
            ultraGridColumn19.Header.VisiblePosition = 10;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 46;
            ultraGridColumn20.Header.VisiblePosition = 7;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn20.Width = 42;
            ultraGridColumn21.DataType = typeof(bool);
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn21.Header.Appearance = appearance1;
            resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn7.Header");
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 67;
            ultraGridColumn21.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn3,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrganisationseinheiten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridOrganisationseinheiten.DisplayLayout.InterBandSpacing = 10;
            this.mGridOrganisationseinheiten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridOrganisationseinheiten.DisplayLayout.MaxBandDepth = 1;
            this.mGridOrganisationseinheiten.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridOrganisationseinheiten.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridOrganisationseinheiten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridOrganisationseinheiten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridOrganisationseinheiten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridOrganisationseinheiten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridOrganisationseinheiten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridOrganisationseinheiten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridOrganisationseinheiten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridOrganisationseinheiten, "mGridOrganisationseinheiten");
            this.mGridOrganisationseinheiten.Name = "mGridOrganisationseinheiten";
            this.mGridOrganisationseinheiten.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridOrganisationseinheiten_InitializeRow);
            this.mGridOrganisationseinheiten.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGridOrganisationseinheiten_CellChange);
            // 
            // GridZugriffAufOrganisationsheiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGridOrganisationseinheiten);
            this.Name = "GridZugriffAufOrganisationsheiten";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridOrganisationseinheiten)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the BindingSource created in InitializeComponent. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridOrganisationseinheiten;
        private BindingSource mBindungOrgEinheiten;
    }
}
