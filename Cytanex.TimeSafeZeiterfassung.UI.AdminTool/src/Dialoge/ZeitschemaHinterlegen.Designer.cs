namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class ZeitschemaHinterlegen
    {
        /// <summary>
        //  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        //  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        //  Required method for Designer support - do not modify
        //  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZeitschemaHinterlegen));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Funktionen", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StempelfunktionNummer", -1, null, 1847061397, 0, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MontagVon", -1, null, 1847061376, 0, 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MontagBis", -1, null, 1847061376, 1, 0);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DienstagVon", -1, null, 1847061391, 0, 0);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DienstagBis", -1, null, 1847061391, 1, 0);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MittwochVon", -1, null, 1847061392, 0, 0);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MittwochBis", -1, null, 1847061392, 1, 0);
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DonnerstagVon", -1, null, 1847061393, 0, 0);
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DonnerstagBis", -1, null, 1847061393, 1, 0);
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FreitagVon", -1, null, 1847061394, 0, 0);
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FreitagBis", -1, null, 1847061394, 1, 0);
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SamstagVon", -1, null, 1847061395, 0, 0);
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SamstagBis", -1, null, 1847061395, 1, 0);
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SonntagVon", -1, null, 1847061396, 0, 0);
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SonntagBis", -1, null, 1847061396, 1, 0);
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Montag", 1847061376);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Dienstag", 1847061391);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Mittwoch", 1847061392);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Donnerstag", 1847061393);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Freitag", 1847061394);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Samstag", 1847061395);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Sonntag", 1847061396);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup7", 1847061397);
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mGridZeitschema = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx();
            this.mBindingSourceZeitschema = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mGridZeitschema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceZeitschema)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mGridZeitschema
            // 
            this.mGridZeitschema.DataSource = this.mBindingSourceZeitschema;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn1.Header");
            ultraGridColumn1.ForceApplyResources = "Header";
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn2.CellAppearance = appearance1;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn2.CellButtonAppearance = appearance2;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn2.FilterCellAppearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn2.FilterOperatorAppearance = appearance4;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn2.FormulaErrorAppearance = appearance5;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn2.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn2.GroupByRowConnectorAppearance = appearance7;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn2.Header.Appearance = appearance8;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.LockedWidth = true;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn2.MaskLiteralsAppearance = appearance9;
            ultraGridColumn2.MaxWidth = 45;
            ultraGridColumn2.MinWidth = 45;
            ultraGridColumn2.Width = 45;
            ultraGridColumn2.ForceApplyResources = "Header";
            resources.ApplyResources(appearance10, "appearance10");
            ultraGridColumn3.CellAppearance = appearance10;
            resources.ApplyResources(appearance11, "appearance11");
            ultraGridColumn3.CellButtonAppearance = appearance11;
            resources.ApplyResources(appearance12, "appearance12");
            ultraGridColumn3.FilterCellAppearance = appearance12;
            resources.ApplyResources(appearance13, "appearance13");
            ultraGridColumn3.FilterOperatorAppearance = appearance13;
            resources.ApplyResources(appearance14, "appearance14");
            ultraGridColumn3.FormulaErrorAppearance = appearance14;
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn3.GroupByRowAppearance = appearance15;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGridColumn3.GroupByRowConnectorAppearance = appearance16;
            resources.ApplyResources(appearance17, "appearance17");
            ultraGridColumn3.Header.Appearance = appearance17;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.LockedWidth = true;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGridColumn3.MaskLiteralsAppearance = appearance18;
            ultraGridColumn3.MaxWidth = 45;
            ultraGridColumn3.MinWidth = 45;
            ultraGridColumn3.Width = 45;
            ultraGridColumn3.ForceApplyResources = "Header";
            resources.ApplyResources(appearance19, "appearance19");
            ultraGridColumn4.CellAppearance = appearance19;
            resources.ApplyResources(appearance20, "appearance20");
            ultraGridColumn4.CellButtonAppearance = appearance20;
            resources.ApplyResources(appearance21, "appearance21");
            ultraGridColumn4.FilterCellAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            ultraGridColumn4.FilterOperatorAppearance = appearance22;
            resources.ApplyResources(appearance23, "appearance23");
            ultraGridColumn4.FormulaErrorAppearance = appearance23;
            resources.ApplyResources(appearance24, "appearance24");
            ultraGridColumn4.GroupByRowAppearance = appearance24;
            resources.ApplyResources(appearance25, "appearance25");
            ultraGridColumn4.GroupByRowConnectorAppearance = appearance25;
            resources.ApplyResources(appearance26, "appearance26");
            ultraGridColumn4.Header.Appearance = appearance26;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.LockedWidth = true;
            resources.ApplyResources(appearance27, "appearance27");
            ultraGridColumn4.MaskLiteralsAppearance = appearance27;
            ultraGridColumn4.MaxWidth = 45;
            ultraGridColumn4.MinWidth = 45;
            ultraGridColumn4.Width = 45;
            ultraGridColumn4.ForceApplyResources = "Header";
            resources.ApplyResources(appearance28, "appearance28");
            ultraGridColumn5.CellAppearance = appearance28;
            resources.ApplyResources(appearance29, "appearance29");
            ultraGridColumn5.CellButtonAppearance = appearance29;
            resources.ApplyResources(appearance30, "appearance30");
            ultraGridColumn5.FilterCellAppearance = appearance30;
            resources.ApplyResources(appearance31, "appearance31");
            ultraGridColumn5.FilterOperatorAppearance = appearance31;
            resources.ApplyResources(appearance32, "appearance32");
            ultraGridColumn5.FormulaErrorAppearance = appearance32;
            resources.ApplyResources(appearance33, "appearance33");
            ultraGridColumn5.GroupByRowAppearance = appearance33;
            resources.ApplyResources(appearance34, "appearance34");
            ultraGridColumn5.GroupByRowConnectorAppearance = appearance34;
            resources.ApplyResources(appearance35, "appearance35");
            ultraGridColumn5.Header.Appearance = appearance35;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.LockedWidth = true;
            resources.ApplyResources(appearance36, "appearance36");
            ultraGridColumn5.MaskLiteralsAppearance = appearance36;
            ultraGridColumn5.MaxWidth = 45;
            ultraGridColumn5.MinWidth = 45;
            ultraGridColumn5.Width = 45;
            ultraGridColumn5.ForceApplyResources = "Header";
            resources.ApplyResources(appearance37, "appearance37");
            ultraGridColumn6.CellAppearance = appearance37;
            resources.ApplyResources(appearance38, "appearance38");
            ultraGridColumn6.CellButtonAppearance = appearance38;
            resources.ApplyResources(appearance39, "appearance39");
            ultraGridColumn6.FilterCellAppearance = appearance39;
            resources.ApplyResources(appearance40, "appearance40");
            ultraGridColumn6.FilterOperatorAppearance = appearance40;
            resources.ApplyResources(appearance41, "appearance41");
            ultraGridColumn6.FormulaErrorAppearance = appearance41;
            resources.ApplyResources(appearance42, "appearance42");
            ultraGridColumn6.GroupByRowAppearance = appearance42;
            resources.ApplyResources(appearance43, "appearance43");
            ultraGridColumn6.GroupByRowConnectorAppearance = appearance43;
            resources.ApplyResources(appearance44, "appearance44");
            ultraGridColumn6.Header.Appearance = appearance44;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn6.Header");
            ultraGridColumn6.LockedWidth = true;
            resources.ApplyResources(appearance45, "appearance45");
            ultraGridColumn6.MaskLiteralsAppearance = appearance45;
            ultraGridColumn6.MaxWidth = 45;
            ultraGridColumn6.MinWidth = 45;
            ultraGridColumn6.Width = 45;
            ultraGridColumn6.ForceApplyResources = "Header";
            resources.ApplyResources(appearance46, "appearance46");
            ultraGridColumn7.CellAppearance = appearance46;
            resources.ApplyResources(appearance47, "appearance47");
            ultraGridColumn7.CellButtonAppearance = appearance47;
            resources.ApplyResources(appearance48, "appearance48");
            ultraGridColumn7.FilterCellAppearance = appearance48;
            resources.ApplyResources(appearance49, "appearance49");
            ultraGridColumn7.FilterOperatorAppearance = appearance49;
            resources.ApplyResources(appearance50, "appearance50");
            ultraGridColumn7.FormulaErrorAppearance = appearance50;
            resources.ApplyResources(appearance51, "appearance51");
            ultraGridColumn7.GroupByRowAppearance = appearance51;
            resources.ApplyResources(appearance52, "appearance52");
            ultraGridColumn7.GroupByRowConnectorAppearance = appearance52;
            resources.ApplyResources(appearance53, "appearance53");
            ultraGridColumn7.Header.Appearance = appearance53;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.LockedWidth = true;
            resources.ApplyResources(appearance54, "appearance54");
            ultraGridColumn7.MaskLiteralsAppearance = appearance54;
            ultraGridColumn7.MaxWidth = 45;
            ultraGridColumn7.MinWidth = 45;
            ultraGridColumn7.Width = 45;
            ultraGridColumn7.ForceApplyResources = "Header";
            resources.ApplyResources(appearance55, "appearance55");
            ultraGridColumn8.CellAppearance = appearance55;
            resources.ApplyResources(appearance56, "appearance56");
            ultraGridColumn8.CellButtonAppearance = appearance56;
            resources.ApplyResources(appearance57, "appearance57");
            ultraGridColumn8.FilterCellAppearance = appearance57;
            resources.ApplyResources(appearance58, "appearance58");
            ultraGridColumn8.FilterOperatorAppearance = appearance58;
            resources.ApplyResources(appearance59, "appearance59");
            ultraGridColumn8.FormulaErrorAppearance = appearance59;
            resources.ApplyResources(appearance60, "appearance60");
            ultraGridColumn8.GroupByRowAppearance = appearance60;
            resources.ApplyResources(appearance61, "appearance61");
            ultraGridColumn8.GroupByRowConnectorAppearance = appearance61;
            resources.ApplyResources(appearance62, "appearance62");
            ultraGridColumn8.Header.Appearance = appearance62;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.LockedWidth = true;
            resources.ApplyResources(appearance63, "appearance63");
            ultraGridColumn8.MaskLiteralsAppearance = appearance63;
            ultraGridColumn8.MaxWidth = 45;
            ultraGridColumn8.MinWidth = 45;
            ultraGridColumn8.Width = 45;
            ultraGridColumn8.ForceApplyResources = "Header";
            resources.ApplyResources(appearance64, "appearance64");
            ultraGridColumn9.CellAppearance = appearance64;
            resources.ApplyResources(appearance65, "appearance65");
            ultraGridColumn9.CellButtonAppearance = appearance65;
            resources.ApplyResources(appearance66, "appearance66");
            ultraGridColumn9.FilterCellAppearance = appearance66;
            resources.ApplyResources(appearance67, "appearance67");
            ultraGridColumn9.FilterOperatorAppearance = appearance67;
            resources.ApplyResources(appearance68, "appearance68");
            ultraGridColumn9.FormulaErrorAppearance = appearance68;
            resources.ApplyResources(appearance69, "appearance69");
            ultraGridColumn9.GroupByRowAppearance = appearance69;
            resources.ApplyResources(appearance70, "appearance70");
            ultraGridColumn9.GroupByRowConnectorAppearance = appearance70;
            resources.ApplyResources(appearance71, "appearance71");
            ultraGridColumn9.Header.Appearance = appearance71;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.LockedWidth = true;
            resources.ApplyResources(appearance72, "appearance72");
            ultraGridColumn9.MaskLiteralsAppearance = appearance72;
            ultraGridColumn9.MaxWidth = 45;
            ultraGridColumn9.MinWidth = 45;
            ultraGridColumn9.Width = 45;
            ultraGridColumn9.ForceApplyResources = "Header";
            resources.ApplyResources(appearance73, "appearance73");
            ultraGridColumn10.CellAppearance = appearance73;
            resources.ApplyResources(appearance74, "appearance74");
            ultraGridColumn10.CellButtonAppearance = appearance74;
            resources.ApplyResources(appearance75, "appearance75");
            ultraGridColumn10.FilterCellAppearance = appearance75;
            resources.ApplyResources(appearance76, "appearance76");
            ultraGridColumn10.FilterOperatorAppearance = appearance76;
            resources.ApplyResources(appearance77, "appearance77");
            ultraGridColumn10.FormulaErrorAppearance = appearance77;
            resources.ApplyResources(appearance78, "appearance78");
            ultraGridColumn10.GroupByRowAppearance = appearance78;
            resources.ApplyResources(appearance79, "appearance79");
            ultraGridColumn10.GroupByRowConnectorAppearance = appearance79;
            resources.ApplyResources(appearance80, "appearance80");
            ultraGridColumn10.Header.Appearance = appearance80;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.LockedWidth = true;
            resources.ApplyResources(appearance81, "appearance81");
            ultraGridColumn10.MaskLiteralsAppearance = appearance81;
            ultraGridColumn10.MaxWidth = 45;
            ultraGridColumn10.MinWidth = 45;
            ultraGridColumn10.Width = 45;
            ultraGridColumn10.ForceApplyResources = "Header";
            resources.ApplyResources(appearance82, "appearance82");
            ultraGridColumn11.CellAppearance = appearance82;
            resources.ApplyResources(appearance83, "appearance83");
            ultraGridColumn11.CellButtonAppearance = appearance83;
            resources.ApplyResources(appearance84, "appearance84");
            ultraGridColumn11.FilterCellAppearance = appearance84;
            resources.ApplyResources(appearance85, "appearance85");
            ultraGridColumn11.FilterOperatorAppearance = appearance85;
            resources.ApplyResources(appearance86, "appearance86");
            ultraGridColumn11.FormulaErrorAppearance = appearance86;
            resources.ApplyResources(appearance87, "appearance87");
            ultraGridColumn11.GroupByRowAppearance = appearance87;
            resources.ApplyResources(appearance88, "appearance88");
            ultraGridColumn11.GroupByRowConnectorAppearance = appearance88;
            resources.ApplyResources(appearance89, "appearance89");
            ultraGridColumn11.Header.Appearance = appearance89;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.LockedWidth = true;
            resources.ApplyResources(appearance90, "appearance90");
            ultraGridColumn11.MaskLiteralsAppearance = appearance90;
            ultraGridColumn11.MaxWidth = 45;
            ultraGridColumn11.MinWidth = 45;
            ultraGridColumn11.Width = 45;
            ultraGridColumn11.ForceApplyResources = "Header";
            resources.ApplyResources(appearance91, "appearance91");
            ultraGridColumn12.CellAppearance = appearance91;
            resources.ApplyResources(appearance92, "appearance92");
            ultraGridColumn12.CellButtonAppearance = appearance92;
            resources.ApplyResources(appearance93, "appearance93");
            ultraGridColumn12.FilterCellAppearance = appearance93;
            resources.ApplyResources(appearance94, "appearance94");
            ultraGridColumn12.FilterOperatorAppearance = appearance94;
            resources.ApplyResources(appearance95, "appearance95");
            ultraGridColumn12.FormulaErrorAppearance = appearance95;
            resources.ApplyResources(appearance96, "appearance96");
            ultraGridColumn12.GroupByRowAppearance = appearance96;
            resources.ApplyResources(appearance97, "appearance97");
            ultraGridColumn12.GroupByRowConnectorAppearance = appearance97;
            resources.ApplyResources(appearance98, "appearance98");
            ultraGridColumn12.Header.Appearance = appearance98;
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.LockedWidth = true;
            resources.ApplyResources(appearance99, "appearance99");
            ultraGridColumn12.MaskLiteralsAppearance = appearance99;
            ultraGridColumn12.MaxWidth = 45;
            ultraGridColumn12.MinWidth = 45;
            ultraGridColumn12.Width = 45;
            ultraGridColumn12.ForceApplyResources = "Header";
            resources.ApplyResources(appearance100, "appearance100");
            ultraGridColumn13.CellAppearance = appearance100;
            resources.ApplyResources(appearance101, "appearance101");
            ultraGridColumn13.CellButtonAppearance = appearance101;
            resources.ApplyResources(appearance102, "appearance102");
            ultraGridColumn13.FilterCellAppearance = appearance102;
            resources.ApplyResources(appearance103, "appearance103");
            ultraGridColumn13.FilterOperatorAppearance = appearance103;
            resources.ApplyResources(appearance104, "appearance104");
            ultraGridColumn13.FormulaErrorAppearance = appearance104;
            resources.ApplyResources(appearance105, "appearance105");
            ultraGridColumn13.GroupByRowAppearance = appearance105;
            resources.ApplyResources(appearance106, "appearance106");
            ultraGridColumn13.GroupByRowConnectorAppearance = appearance106;
            resources.ApplyResources(appearance107, "appearance107");
            ultraGridColumn13.Header.Appearance = appearance107;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn13.Header");
            ultraGridColumn13.LockedWidth = true;
            resources.ApplyResources(appearance108, "appearance108");
            ultraGridColumn13.MaskLiteralsAppearance = appearance108;
            ultraGridColumn13.MaxWidth = 45;
            ultraGridColumn13.MinWidth = 45;
            ultraGridColumn13.Width = 45;
            ultraGridColumn13.ForceApplyResources = "Header";
            resources.ApplyResources(appearance109, "appearance109");
            ultraGridColumn14.CellAppearance = appearance109;
            resources.ApplyResources(appearance110, "appearance110");
            ultraGridColumn14.CellButtonAppearance = appearance110;
            resources.ApplyResources(appearance111, "appearance111");
            ultraGridColumn14.FilterCellAppearance = appearance111;
            resources.ApplyResources(appearance112, "appearance112");
            ultraGridColumn14.FilterOperatorAppearance = appearance112;
            resources.ApplyResources(appearance113, "appearance113");
            ultraGridColumn14.FormulaErrorAppearance = appearance113;
            resources.ApplyResources(appearance114, "appearance114");
            ultraGridColumn14.GroupByRowAppearance = appearance114;
            resources.ApplyResources(appearance115, "appearance115");
            ultraGridColumn14.GroupByRowConnectorAppearance = appearance115;
            resources.ApplyResources(appearance116, "appearance116");
            ultraGridColumn14.Header.Appearance = appearance116;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.LockedWidth = true;
            resources.ApplyResources(appearance117, "appearance117");
            ultraGridColumn14.MaskLiteralsAppearance = appearance117;
            ultraGridColumn14.MaxWidth = 45;
            ultraGridColumn14.MinWidth = 45;
            ultraGridColumn14.Width = 45;
            ultraGridColumn14.ForceApplyResources = "Header";
            resources.ApplyResources(appearance118, "appearance118");
            ultraGridColumn15.CellAppearance = appearance118;
            resources.ApplyResources(appearance119, "appearance119");
            ultraGridColumn15.CellButtonAppearance = appearance119;
            resources.ApplyResources(appearance120, "appearance120");
            ultraGridColumn15.FilterCellAppearance = appearance120;
            resources.ApplyResources(appearance121, "appearance121");
            ultraGridColumn15.FilterOperatorAppearance = appearance121;
            resources.ApplyResources(appearance122, "appearance122");
            ultraGridColumn15.FormulaErrorAppearance = appearance122;
            resources.ApplyResources(appearance123, "appearance123");
            ultraGridColumn15.GroupByRowAppearance = appearance123;
            resources.ApplyResources(appearance124, "appearance124");
            ultraGridColumn15.GroupByRowConnectorAppearance = appearance124;
            resources.ApplyResources(appearance125, "appearance125");
            ultraGridColumn15.Header.Appearance = appearance125;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn15.Header");
            ultraGridColumn15.LockedWidth = true;
            resources.ApplyResources(appearance126, "appearance126");
            ultraGridColumn15.MaskLiteralsAppearance = appearance126;
            ultraGridColumn15.MaxWidth = 45;
            ultraGridColumn15.MinWidth = 45;
            ultraGridColumn15.Width = 45;
            ultraGridColumn15.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            ultraGridGroup1.Header.VisiblePosition = 1;
            ultraGridGroup1.Key = "Montag";
            ultraGridGroup2.Header.VisiblePosition = 2;
            ultraGridGroup2.Key = "Dienstag";
            ultraGridGroup3.Header.VisiblePosition = 3;
            ultraGridGroup3.Key = "Mittwoch";
            ultraGridGroup4.Header.VisiblePosition = 4;
            ultraGridGroup4.Key = "Donnerstag";
            ultraGridGroup5.Header.VisiblePosition = 5;
            ultraGridGroup5.Key = "Freitag";
            ultraGridGroup6.Header.VisiblePosition = 6;
            ultraGridGroup6.Key = "Samstag";
            ultraGridGroup7.Header.VisiblePosition = 7;
            ultraGridGroup7.Key = "Sonntag";
            ultraGridGroup8.Header.Caption = resources.GetString("resource.Caption");
            ultraGridGroup8.Header.VisiblePosition = 0;
            ultraGridGroup8.Key = "NewGroup7";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7,
            ultraGridGroup8});
            this.mGridZeitschema.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridZeitschema.DisplayLayout.InterBandSpacing = 10;
            this.mGridZeitschema.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridZeitschema.DisplayLayout.MaxBandDepth = 1;
            this.mGridZeitschema.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridZeitschema.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridZeitschema.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridZeitschema.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridZeitschema.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridZeitschema.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridZeitschema.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZeitschema.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZeitschema.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZeitschema.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridZeitschema.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.mGridZeitschema.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridZeitschema.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridZeitschema.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridZeitschema.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridZeitschema.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.mGridZeitschema.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.mGridZeitschema.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridZeitschema.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZeitschema.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridZeitschema.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.mGridZeitschema.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridZeitschema.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridZeitschema.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            this.mGridZeitschema.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridZeitschema.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridZeitschema.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridZeitschema.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridZeitschema.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridZeitschema.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridZeitschema, "mGridZeitschema");
            this.mGridZeitschema.Name = "mGridZeitschema";
            // 
            // mBindingSourceZeitschema
            // 
            this.mBindingSourceZeitschema.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Zeitschema);
            // 
            // ZeitschemaHinterlegen
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonAbbrechen);
            this.Controls.Add(this.mGridZeitschema);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZeitschemaHinterlegen";
            ((System.ComponentModel.ISupportInitialize)(this.mGridZeitschema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceZeitschema)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Panels.UltraGridEx mGridZeitschema;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private System.Windows.Forms.BindingSource mBindingSourceZeitschema;
    }
}
