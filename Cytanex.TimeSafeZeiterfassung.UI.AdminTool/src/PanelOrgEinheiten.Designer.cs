namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

    public class PanelOrgEinheiten : PanelBasis
    {
        /// <summary>Der Standard-Logger des jeweiligen Formulars.</summary>
        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private BindingSource mBindOrgEinheiten;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridOrgEinheiten;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz des <see cref="PanelOrgEinheiten"/> Formulars.
        /// </summary>
        public PanelOrgEinheiten ()
        {
            InitializeComponent();

            this.mBindOrgEinheiten.DataSource = new System.Collections.Generic.List<TOrgEinheit>();

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridOrgEinheiten);

            this.mToolbarManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);
        }

        #endregion

        #region Methoden

        /// <summary>Wird aufgerufen, wenn das Panel aktiviert wird.</summary>
        public override void Aktivieren ()
        {
            base.Aktivieren();

            this.mGridOrgEinheiten._LayoutLaden();
        }

        /// <summary>Wird aufgerufen, wenn das Panel deaktiviert wird.</summary>
        public override void DeAktivieren ()
        {
            this.mGridOrgEinheiten._LayoutSpeichern();

            base.DeAktivieren();
        }

        /// <summary>Lädt alle benötigte Daten neu.</summary>
        protected override void DatenAktualisieren ()
        {
            this.mGridOrgEinheiten.DisplayLayout.Bands[0].Columns["VaterOrgEinheitID"].ValueList = this.ErzeugeValueListe(TSZDB.tOrgEinheit.ToList());
            FormHilfsfunktionen.SetzeDaten<TOrgEinheit>(this.mBindOrgEinheiten, TSZDBEx.SucheOrgEinheiten(TSZDB, null, null));
        }

        /// <summary>
        /// Speichert die gemachten Änderungen, sobald die Eingaben in einer Zeile abgeschlossen sind.
        /// </summary>
        private void mGrid_AfterRowUpdate (object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            this.Speichern();
        }

        /// <summary>
        /// Behandelt Ausnahmefehler adäquat, wenn es zu Fehlern in der Datenbindung des Grids kommt.
        /// </summary>
        private void mGrid_Error (object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        /// <summary>
        /// Aktiviert automatisch die Bearbeitung einer Zellein dem Grid mit OrgEinheiten.
        /// </summary>
        private void mGrid_Click (object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((Infragistics.Win.UltraWinGrid.UltraGrid)sender, (MouseEventArgs)e);
        }

        /// <summary>
        /// Reagiert auf das <typeparamref name="BeforeRowActivate"/> Event, da aktualisiert dann die aktuelle Zeile neu geladen wird.
        /// </summary>
        private void mGridOrgEinheiten_BeforeRowActivate (
            object sender,
            Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
        }

        /// <summary>
        /// Verarbeitet Klicks auf Schaltflächen der Werkzeugsammlung
        /// </summary>
        /// <param name="sender">Die UltraToolbarsManager-Steuerung, die das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ein Objekt, das Ereignisdaten enthält.</param>
        private void mToolbarManager_ToolClick (object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    this.DatenAktualisieren();
                    break;
                case "Neu":
                    this.ErstelleNeueOrgEinheit();
                    break;
                case "Bearbeiten":
                    this.BearbeiteOrgEinheit();
                    break;
                case "Löschen":
                    this.LöscheOrgEinheit();
                    break;
            }
        }

        /// <summary>
        /// Erstellt eine neue Organisationseinheit und fügt sie in das Grid ein.
        /// </summary>
        private void ErstelleNeueOrgEinheit ()
        {
            TOrgEinheit lOrgEinheit = BcOrgEinheiten.NeueOrgEinheit(TSZDB);
            lOrgEinheit.Name = Properties.Resources.Neu;
            var index = this.mBindOrgEinheiten.Add(lOrgEinheit);
            this.mGridOrgEinheiten.ActiveRow = this.mGridOrgEinheiten.Rows[index];
            GridAktualisieren(this.mGridOrgEinheiten);

            // Speichert die neue Zeile sofort.
            Speichern();
            this.mGridOrgEinheiten.ActiveCell = this.mGridOrgEinheiten.ActiveRow.Cells["Name"];
            this.mGridOrgEinheiten.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Ruft den Bearbeiten-Modus der Organisationseinheit auf.
        /// </summary>
        private void BearbeiteOrgEinheit ()
        {
            if (FormHilfsfunktionen.DatenObjektAusZeile<TOrgEinheit>(this.mGridOrgEinheiten.ActiveRow) != null)
            {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(this.mGridOrgEinheiten);
                this.mGridOrgEinheiten.ActiveCell = this.mGridOrgEinheiten.ActiveRow.Cells["Name"];
                this.mGridOrgEinheiten.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Löscht die Organisationseinheit.
        /// </summary>
        private void LöscheOrgEinheit ()
        {
            TOrgEinheit lOrgEinheit = FormHilfsfunktionen.DatenObjektAusZeile<TOrgEinheit>(this.mGridOrgEinheiten.ActiveRow);
            if (lOrgEinheit == null)
            {
                return;
            }

            if (BcOrgEinheiten.WirdOrgEinheitGebraucht(lOrgEinheit))
            {
                string lFehlermeldung = string.Format(Properties.Resources.WirdNochGebrauchtNichtLoeschen, lOrgEinheit.Name);

                Meldungen.ZeigeMeldungAn(this.ParentForm, lFehlermeldung, Properties.Resources.LoeschenNichtMoeglich, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            if (!Meldungen.WirklichLöschen(lOrgEinheit.Name))
            {
                return;
            }

            BcOrgEinheiten.Lösche(this.TSZDB, lOrgEinheit);
            Speichern();
            DatenAktualisieren();
            GridInitialisieren(this.mGridOrgEinheiten);
        }

        /// <summary>
        /// Bestimmt vor dem Bearbeiten die möglichen Vater-Org.Einheiten der aktiven Zeile.
        /// </summary>
        private void mGridOrgEinheiten_BeforeEnterEditMode (object sender, CancelEventArgs e)
        {
            TOrgEinheit lOrgEinheit = this.mGridOrgEinheiten.ActiveRow.ListObject as TOrgEinheit;

            this.BestimmeMöglicheVaterOrgEinheiten(lOrgEinheit);
        }

        /// <summary>
        /// Bestimmt alle möglichen Vater-Org.Einheiten für eine Org.Einheit und sorgt dafür, dass nur diese
        /// selektiert werden können.
        /// </summary>
        private void BestimmeMöglicheVaterOrgEinheiten (TOrgEinheit pOrgEinheit)
        {
            if (pOrgEinheit != null)
            {
                var lOrgEinheiten = BcOrgEinheiten.BestimmeMöglicheVäter(TSZDB, pOrgEinheit);
                Infragistics.Win.ValueList lVLOrgeinheiten = this.ErzeugeValueListe(lOrgEinheiten);
                this.mGridOrgEinheiten.ActiveRow.Cells["VaterOrgEinheitID"].ValueList = lVLOrgeinheiten;
            }
        }

        /// <summary>
        /// Erzeugt eine ValueList für die Orgeinheiten.
        /// </summary>
        /// <param name="pOrgEinheiten">Die Orgeinheiten.</param>
        /// <returns>Die ValueList.</returns>
        private Infragistics.Win.ValueList ErzeugeValueListe (List<TOrgEinheit> pOrgEinheiten)
        {
            Infragistics.Win.ValueList lVLOrgeinheiten = new Infragistics.Win.ValueList();
            lVLOrgeinheiten.ValueListItems.Add(null, Resx.String("KeinVater"));
            pOrgEinheiten.ForEach(o => lVLOrgeinheiten.ValueListItems.Add(o.Id, o.Name));
            return lVLOrgeinheiten;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// Bereinigen aller verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// Ist true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.
        /// </param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (this.components != null))
            {
                foreach (System.ComponentModel.Component comp in this.components.Components)
                {
                    try
                    {
                        comp.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelOrgEinheiten));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TOrgEinheit", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pfad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NameEingerückt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VaterOrgEinheit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VaterOrgEinheitID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tPlantagStamm");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheiten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mitarbeiter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerAlsWeitereOrgeinheit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinToolbars.UltraToolbar mToolbar_Funktionen = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool Aktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool Neu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool Löschen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance Infragistics_Win_Appearance_1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool BtnAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance Infragistics_Win_Appearance_5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool BtnNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance Infragistics_Win_Appearance_6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool BtnBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool BtnLösche = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance Infragistics_Win_Appearance_7 = new Infragistics.Win.Appearance();
            this.mGridOrgEinheiten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindOrgEinheiten = new BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularEtched;
            this.Details.Controls.Add(this.mGridOrgEinheiten);
            // 
            // mGridOrgEinheiten
            // 
            resources.ApplyResources(this.mGridOrgEinheiten, "mGridOrgEinheiten");
            this.mGridOrgEinheiten.DataSource = this.mBindOrgEinheiten;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Nullable = Infragistics.Win.UltraWinGrid.Nullable.SetDefaultValue;
            ultraGridColumn9.Width = 20;
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.MinWidth = 180;
            ultraGridColumn20.Nullable = Infragistics.Win.UltraWinGrid.Nullable.SetDefaultValue;
            ultraGridColumn20.Width = 364;
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 265;
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Hidden = true;
            resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn30.Header");
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 172;
            ultraGridColumn30.ForceApplyResources = "Header";
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn31.Header, "ultraGridColumn31.Header");
            ultraGridColumn31.Header.VisiblePosition = 5;
            ultraGridColumn31.MinWidth = 100;
            ultraGridColumn31.Nullable = Infragistics.Win.UltraWinGrid.Nullable.SetDefaultValue;
            ultraGridColumn31.Width = 403;
            ultraGridColumn31.ForceApplyResources = "Header";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 11;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 7;
            ultraGridColumn18.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn20,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            ultraGridBand2.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand2.HeaderVisible = true;
            ultraGridBand2.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrgEinheiten.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.mGridOrgEinheiten.DisplayLayout.InterBandSpacing = 10;
            this.mGridOrgEinheiten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridOrgEinheiten.DisplayLayout.MaxBandDepth = 1;
            this.mGridOrgEinheiten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridOrgEinheiten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridOrgEinheiten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridOrgEinheiten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridOrgEinheiten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridOrgEinheiten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrgEinheiten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.mGridOrgEinheiten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DisplayText;
            this.mGridOrgEinheiten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridOrgEinheiten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridOrgEinheiten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridOrgEinheiten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridOrgEinheiten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridOrgEinheiten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridOrgEinheiten.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridOrgEinheiten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridOrgEinheiten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridOrgEinheiten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridOrgEinheiten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridOrgEinheiten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridOrgEinheiten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridOrgEinheiten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridOrgEinheiten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridOrgEinheiten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridOrgEinheiten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridOrgEinheiten.Name = "mGridOrgEinheiten";
            this.mGridOrgEinheiten.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGridOrgEinheiten.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridOrgEinheiten_BeforeRowActivate);
            this.mGridOrgEinheiten.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGridOrgEinheiten_BeforeEnterEditMode);
            this.mGridOrgEinheiten.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridOrgEinheiten.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindOrgEinheiten
            // 
            this.mBindOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            mToolbar_Funktionen.DockedColumn = 0;
            mToolbar_Funktionen.DockedRow = 0;
            mToolbar_Funktionen.IsMainMenuBar = true;
            mToolbar_Funktionen.IsStockToolbar = false;
            resources.ApplyResources(mToolbar_Funktionen, "ultraToolbar1");
            Neu.InstanceProps.IsFirstInGroup = true;
            mToolbar_Funktionen.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Aktualisieren,
            Neu,
            Löschen});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mToolbar_Funktionen});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(Infragistics_Win_Appearance_1, "appearance1");
            Infragistics_Win_Appearance_1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            this.mToolbarManager.ToolbarSettings.Appearance = Infragistics_Win_Appearance_1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.AboveImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnRight;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            Infragistics_Win_Appearance_5.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            resources.ApplyResources(Infragistics_Win_Appearance_5, "appearance2");
            BtnAktualisieren.SharedPropsInternal.AppearancesLarge.Appearance = Infragistics_Win_Appearance_5;
            resources.ApplyResources(BtnAktualisieren.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            BtnAktualisieren.ForceApplyResources = "SharedPropsInternal";
            Infragistics_Win_Appearance_6.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            resources.ApplyResources(Infragistics_Win_Appearance_6, "appearance3");
            BtnNeu.SharedPropsInternal.AppearancesLarge.Appearance = Infragistics_Win_Appearance_6;
            resources.ApplyResources(BtnNeu.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            BtnNeu.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(BtnBearbeiten.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            BtnBearbeiten.ForceApplyResources = "SharedPropsInternal";
            Infragistics_Win_Appearance_7.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources(Infragistics_Win_Appearance_7, "appearance4");
            BtnLösche.SharedPropsInternal.AppearancesLarge.Appearance = Infragistics_Win_Appearance_7;
            resources.ApplyResources(BtnLösche.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            BtnLösche.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            BtnAktualisieren,
            BtnNeu,
            BtnBearbeiten,
            BtnLösche});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelOrgEinheiten";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
