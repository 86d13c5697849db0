#pragma warning disable CS1591

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    partial class PanelBuchungsArten
    {
        /// <summary> 
        /// Erforderlicher Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Bereinigung evtl. verwendeter Ressourcen
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                foreach (System.ComponentModel.Component lComp in components.Components)
                {
                    try
                    {
                        lComp.Dispose();
                    }
                    catch (System.Exception)
                    {
                        // Verbundene Bulidin nicht freigegeben -> nichts zu tun
                    }
                }
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBuchungsArt", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnteilProz");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemEintrag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GleitzeitFaktor");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK3Faktor");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK4Faktor");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK5Faktor");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK6Faktor");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK7Faktor");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienFaktor");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kuerzel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sichtbarimwebbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SichtbarImWeb");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDSerialisiert");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Orgeinheiten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("istzeitbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IstZeit");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigenByte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigen");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FarbCode");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LohnartID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLohnart");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntragsArt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kürzel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mAlsAnwesendAnzeigen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlsAnwesendAnzeigen");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinToolbars.UltraToolbar Funktionen = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool NeuButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool BearbeitenButtom = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool LöschenButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlContainerToolAktiveAnzeigen = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolAktualisieren_UTP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool NeuButton_UTP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool BearbeitenButtom_UTP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool LöschenButton_UTP = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ControlContainerToolAktiveAnzeigen_UTP = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBuchungsArten));
            this.mGridBuchungsArten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindBuchungsArten = new System.Windows.Forms.BindingSource(this.components);
            this.mFarbDialog = new System.Windows.Forms.ColorDialog();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownAktiveAnzeigen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDonOrgeinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl();
            ((System.ComponentModel.ISupportInitialize) Details).BeginInit();
            Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.mGridBuchungsArten).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.mBindBuchungsArten).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.mToolbarManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.mDropDownAktiveAnzeigen).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.mDropDonOrgeinheiten).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded;
            Details.Controls.Add(this.mDropDonOrgeinheiten);
            Details.Controls.Add(this.mDropDownAktiveAnzeigen);
            Details.Controls.Add(this.mGridBuchungsArten);
            resources.ApplyResources(Details, "Details");
            // 
            // mGridBuchungsArten
            // 
            this.mGridBuchungsArten.DataSource = this.mBindBuchungsArten;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn7.Width = 8;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.MinWidth = 150;
            ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn8.Width = 289;
            ultraGridColumn8.ForceApplyResources = "Header";
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn2.CellAppearance = appearance1;
            resources.ApplyResources(ultraGridColumn2, "ultraGridColumn2");
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn2.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 24;
            ultraGridColumn2.MaxWidth = 80;
            ultraGridColumn2.MinWidth = 80;
            ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn2.Width = 80;
            ultraGridColumn2.ForceApplyResources = "|Header";
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn11.Width = 17;
            ultraGridColumn11.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn7_2.Header, "ultraGridColumn7.Header");
            ultraGridColumn7_2.Header.VisiblePosition = 26;
            ultraGridColumn7_2.ForceApplyResources = "Header";
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn5.CellAppearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn5.Header.Appearance = appearance4;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.MinWidth = 80;
            ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn5.Width = 80;
            ultraGridColumn5.ForceApplyResources = "Header";
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn12.CellAppearance = appearance5;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn12.Header.Appearance = appearance6;
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.MinWidth = 80;
            ultraGridColumn12.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn12.ForceApplyResources = "Header";
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn25.CellAppearance = appearance7;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn25.Header.Appearance = appearance8;
            resources.ApplyResources(ultraGridColumn25.Header, "ultraGridColumn25.Header");
            ultraGridColumn25.Header.VisiblePosition = 11;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.MinWidth = 80;
            ultraGridColumn25.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn25.ForceApplyResources = "Header";
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn26.CellAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            ultraGridColumn26.Header.Appearance = appearance10;
            resources.ApplyResources(ultraGridColumn26.Header, "ultraGridColumn26.Header");
            ultraGridColumn26.Header.VisiblePosition = 12;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.MinWidth = 80;
            ultraGridColumn26.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn26.ForceApplyResources = "Header";
            resources.ApplyResources(appearance11, "appearance11");
            ultraGridColumn27.CellAppearance = appearance11;
            resources.ApplyResources(appearance12, "appearance12");
            ultraGridColumn27.Header.Appearance = appearance12;
            resources.ApplyResources(ultraGridColumn27.Header, "ultraGridColumn27.Header");
            ultraGridColumn27.Header.VisiblePosition = 13;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.MinWidth = 80;
            ultraGridColumn27.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn27.ForceApplyResources = "Header";
            resources.ApplyResources(appearance13, "appearance13");
            ultraGridColumn28.CellAppearance = appearance13;
            resources.ApplyResources(appearance14, "appearance14");
            ultraGridColumn28.Header.Appearance = appearance14;
            resources.ApplyResources(ultraGridColumn28.Header, "ultraGridColumn28.Header");
            ultraGridColumn28.Header.VisiblePosition = 14;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.MinWidth = 80;
            ultraGridColumn28.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn28.ForceApplyResources = "Header";
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn4.CellAppearance = appearance15;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGridColumn4.Header.Appearance = appearance16;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 9;
            ultraGridColumn4.MinWidth = 80;
            ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn4.Width = 80;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Hidden = true;
            resources.ApplyResources(appearance17, "appearance17");
            ultraGridColumn14.Header.Appearance = appearance17;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.Header.VisiblePosition = 23;
            ultraGridColumn14.MinWidth = 40;
            ultraGridColumn14.Width = 100;
            ultraGridColumn14.ForceApplyResources = "Header";
            ultraGridColumn15.Header.VisiblePosition = 15;
            ultraGridColumn15.Hidden = true;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn34.Header");
            ultraGridColumn16.Header.VisiblePosition = 22;
            ultraGridColumn16.Width = 240;
            ultraGridColumn16.ForceApplyResources = "Header";
            ultraGridColumn17.Header.VisiblePosition = 31;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.Hidden = true;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGridColumn6_2.Header.Appearance = appearance18;
            resources.ApplyResources(ultraGridColumn6_2.Header, "ultraGridColumn6.Header");
            ultraGridColumn6_2.Header.VisiblePosition = 4;
            ultraGridColumn6_2.MinWidth = 40;
            ultraGridColumn6_2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn6_2.Width = 100;
            ultraGridColumn6_2.ForceApplyResources = "Header";
            ultraGridColumn19.Header.VisiblePosition = 17;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.MaxWidth = 80;
            ultraGridColumn19.MinWidth = 80;
            resources.ApplyResources(appearance19, "appearance19");
            ultraGridColumn20.Header.Appearance = appearance19;
            resources.ApplyResources(ultraGridColumn20.Header, "ultraGridColumn30.Header");
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.MinWidth = 40;
            ultraGridColumn20.Width = 208;
            ultraGridColumn20.ForceApplyResources = "Header";
            resources.ApplyResources(appearance20, "appearance20");
            ultraGridColumn3.Header.Appearance = appearance20;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 18;
            resources.ApplyResources(ultraGridColumn3, "ultraGridColumn3");
            ultraGridColumn3.MaxWidth = 50;
            ultraGridColumn3.MinWidth = 50;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn3.Width = 50;
            ultraGridColumn3.ForceApplyResources = "Header|";
            ultraGridColumn21.Header.VisiblePosition = 28;
            ultraGridColumn21.Hidden = true;
            resources.ApplyResources(appearance21, "appearance21");
            ultraGridColumn2_2.Header.Appearance = appearance21;
            ultraGridColumn2_2.Header.VisiblePosition = 0;
            ultraGridColumn2_2.Hidden = true;
            ultraGridColumn2_2.MaxWidth = 50;
            ultraGridColumn2_2.MinWidth = 50;
            ultraGridColumn2_2.Width = 50;
            ultraGridColumn22.Header.VisiblePosition = 27;
            ultraGridColumn22.Hidden = true;
            resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn24.Header");
            ultraGridColumn24.Header.VisiblePosition = 19;
            ultraGridColumn24.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn24.Width = 180;
            ultraGridColumn24.ForceApplyResources = "Header";
            ultraGridColumn23.Header.VisiblePosition = 32;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 33;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.Header.VisiblePosition = 34;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 25;
            ultraGridColumn31.Hidden = true;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn10.Width = 83;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn32.Header.VisiblePosition = 30;
            ultraGridColumn32.Hidden = true;
            resources.ApplyResources(appearance22, "appearance22");
            ultraGridColumn31_2.Header.Appearance = appearance22;
            resources.ApplyResources(ultraGridColumn31_2.Header, "ultraGridColumn31.Header");
            ultraGridColumn31_2.Header.VisiblePosition = 21;
            ultraGridColumn31_2.ForceApplyResources = "Header";
            ultraGridColumn33.Header.VisiblePosition = 29;
            ultraGridColumn33.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn2,
            ultraGridColumn11,
            ultraGridColumn7_2,
            ultraGridColumn5,
            ultraGridColumn12,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn4,
            ultraGridColumn13,
            ultraGridColumn6,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn6_2,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn3,
            ultraGridColumn21,
            ultraGridColumn2_2,
            ultraGridColumn22,
            ultraGridColumn24,
            ultraGridColumn23,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn10,
            ultraGridColumn32,
            ultraGridColumn31_2,
            ultraGridColumn33});
            ultraGridBand1.Header.Caption = ((string)(resources.GetObject("resource.Caption")));
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBuchungsArten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridBuchungsArten.DisplayLayout.InterBandSpacing = 10;
            this.mGridBuchungsArten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridBuchungsArten.DisplayLayout.MaxBandDepth = 1;
            this.mGridBuchungsArten.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridBuchungsArten.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridBuchungsArten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridBuchungsArten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridBuchungsArten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.mGridBuchungsArten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridBuchungsArten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridBuchungsArten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBuchungsArten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridBuchungsArten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
            this.mGridBuchungsArten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridBuchungsArten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridBuchungsArten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridBuchungsArten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridBuchungsArten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridBuchungsArten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBuchungsArten.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridBuchungsArten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridBuchungsArten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridBuchungsArten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridBuchungsArten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
            this.mGridBuchungsArten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridBuchungsArten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridBuchungsArten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridBuchungsArten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridBuchungsArten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridBuchungsArten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridBuchungsArten, "mGridBuchungsArten");
            this.mGridBuchungsArten.Name = "mGridBuchungsArten";
            this.mGridBuchungsArten.AfterCellActivate += new System.EventHandler(this.mGridBuchungsArten_AfterCellActivate);
            this.mGridBuchungsArten.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGridBuchungsArten_AfterCellUpdate);
            this.mGridBuchungsArten.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridBuchungsArten_InitializeRow);
            this.mGridBuchungsArten.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGridBuchungsArten.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridBuchungsArten_BeforeRowActivate);
            this.mGridBuchungsArten.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
            this.mGridBuchungsArten.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridBuchungsArten.DoubleClickRow += mGrid_DoubleClickRow;
            this.mGridBuchungsArten.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindBuchungsArten
            // 
            this.mBindBuchungsArten.DataSource = typeof(Common.Daten.TBuchungsArt);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            Funktionen.DockedColumn = 0;
            Funktionen.DockedRow = 0;
            Funktionen.IsMainMenuBar = true;
            Funktionen.IsStockToolbar = false;
            NeuButton.InstanceProps.IsFirstInGroup = true;
            ControlContainerToolAktiveAnzeigen.ControlName = "mDropDownAktiveAnzeigen";
            ControlContainerToolAktiveAnzeigen.InstanceProps.IsFirstInGroup = true;
            Funktionen.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonToolAktualisieren,
            NeuButton,
            BearbeitenButtom,
            LöschenButton,
            ControlContainerToolAktiveAnzeigen});
            resources.ApplyResources(Funktionen, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            Funktionen});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance23;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Hidden;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance24.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            ButtonToolAktualisieren_UTP.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            resources.ApplyResources(ButtonToolAktualisieren_UTP.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            ButtonToolAktualisieren_UTP.ForceApplyResources = "SharedPropsInternal";
            appearance25.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            NeuButton_UTP.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            resources.ApplyResources(NeuButton_UTP.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            NeuButton_UTP.ForceApplyResources = "SharedPropsInternal";
            appearance26.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            BearbeitenButtom_UTP.SharedPropsInternal.AppearancesLarge.Appearance = appearance26;
            resources.ApplyResources(BearbeitenButtom_UTP.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            BearbeitenButtom_UTP.ForceApplyResources = "SharedPropsInternal";
            appearance27.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            LöschenButton_UTP.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            resources.ApplyResources(LöschenButton_UTP.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            LöschenButton_UTP.ForceApplyResources = "SharedPropsInternal";
            ControlContainerToolAktiveAnzeigen_UTP.ControlName = "mDropDownAktiveAnzeigen";
            resources.ApplyResources(ControlContainerToolAktiveAnzeigen_UTP.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            ControlContainerToolAktiveAnzeigen_UTP.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonToolAktualisieren_UTP,
            NeuButton_UTP,
            BearbeitenButtom_UTP,
            LöschenButton_UTP,
            ControlContainerToolAktiveAnzeigen_UTP});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // mDropDownAktiveAnzeigen
            // 
            this.mDropDownAktiveAnzeigen._NullIstErlaubt = false;
            this.mDropDownAktiveAnzeigen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAktiveAnzeigen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAktiveAnzeigen.DropDownListWidth = -1;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.mDropDownAktiveAnzeigen.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.mDropDownAktiveAnzeigen, "mDropDownAktiveAnzeigen");
            this.mDropDownAktiveAnzeigen.Name = "mDropDownAktiveAnzeigen";
            this.mDropDownAktiveAnzeigen.Nullable = false;
            // 
            // mDropDonOrgeinheiten
            // 
            this.mDropDonOrgeinheiten._MarkierteEinträge = ((System.Collections.Generic.List<object>)(resources.GetObject("mDropDonOrgeinheiten._MarkierteEinträge")));
            this.mDropDonOrgeinheiten._Trennzeichen = "";
            this.mDropDonOrgeinheiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDonOrgeinheiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDonOrgeinheiten.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mDropDonOrgeinheiten.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.mDropDonOrgeinheiten.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.mDropDonOrgeinheiten.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.mDropDonOrgeinheiten.DisplayMember = "";
            this.mDropDonOrgeinheiten.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDonOrgeinheiten, "mDropDonOrgeinheiten");
            this.mDropDonOrgeinheiten.Name = "mDropDonOrgeinheiten";
            this.mDropDonOrgeinheiten.ValueMember = "";
            // 
            // PanelBuchungsArten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelBuchungsArten";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(Details, 0);
            ((System.ComponentModel.ISupportInitialize) Details).EndInit();
            Details.ResumeLayout(false);
            Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.mGridBuchungsArten).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.mBindBuchungsArten).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.mToolbarManager).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.mDropDownAktiveAnzeigen).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.mDropDonOrgeinheiten).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource mBindBuchungsArten;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridBuchungsArten;
        private System.Windows.Forms.ColorDialog mFarbDialog;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAktiveAnzeigen;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl mDropDonOrgeinheiten;
    }
}
#pragma warning restore CS1591
