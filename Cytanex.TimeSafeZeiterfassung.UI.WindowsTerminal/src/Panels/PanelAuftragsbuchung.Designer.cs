namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels
{
    partial class PanelAuftragsbuchung
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TZeiteintrag", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitpunkt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FunktionDB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GerätID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BuchungsID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitsschrittID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstelleID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalInfo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Geodaten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Geodaten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TArbeitsschritt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAuftrag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBuchung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TGeraet");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TKostenstelle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Funktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Funktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Terminal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Mitarbeiter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_OrgEinheit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Gerät");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Auftrag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kostenstelle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Arbeitsschritt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeoDatenAdresse");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            this.mButtonLöschen = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboArbeitsschritte = new Controls.DropDown();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboKostenstellen = new Controls.DropDown();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboAufträge = new Controls.DropDown();
            this.mGroupboxMeineBuchungen = new Infragistics.Win.Misc.UltraGroupBox();
            this.mGridZeiteinträge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindingSourceZeiteinträge = new System.Windows.Forms.BindingSource(this.components);
            this.mGroupboxInformationen = new Infragistics.Win.Misc.UltraGroupBox();
            this.mButtonAbmelden = new Infragistics.Win.Misc.UltraButton();
            this.mLabelResturlaub = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelAbwesendSeit = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelAnwesendSeit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelUrlaubWert = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelZK3Wert = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelGleitzeitWert = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelDifferenzWert = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelSollzeitWert = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelGZ = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelIstzeitWert = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelZK3 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelFerien = new Infragistics.Win.Misc.UltraLabel();
            this.mGroupBoxStempelfunktionen = new Infragistics.Win.Misc.UltraGroupBox();
            this.mStempelFunktionen = new Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls.StempelFunktionen();
            this.mLabelStempelfunktionErfasst = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelUnten = new Infragistics.Win.Misc.UltraPanel();
            this.mTimerFokus = new System.Windows.Forms.Timer(this.components);
            this.mTimerRefresh = new System.Windows.Forms.Timer(this.components);
            this.mPanelAufträge = new Infragistics.Win.Misc.UltraPanel();
            this.mPanelArbeitsschritte = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.mPanelKostenstellen = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.mGruppeAuftragsdaten = new Infragistics.Win.Misc.UltraGroupBox();
            this.mButtonEinstellungen = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.mComboArbeitsschritte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboAufträge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupboxMeineBuchungen)).BeginInit();
            this.mGroupboxMeineBuchungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridZeiteinträge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceZeiteinträge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupboxInformationen)).BeginInit();
            this.mGroupboxInformationen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupBoxStempelfunktionen)).BeginInit();
            this.mGroupBoxStempelfunktionen.SuspendLayout();
            this.mPanelUnten.ClientArea.SuspendLayout();
            this.mPanelUnten.SuspendLayout();
            this.mPanelAufträge.ClientArea.SuspendLayout();
            this.mPanelAufträge.SuspendLayout();
            this.mPanelArbeitsschritte.ClientArea.SuspendLayout();
            this.mPanelArbeitsschritte.SuspendLayout();
            this.mPanelKostenstellen.ClientArea.SuspendLayout();
            this.mPanelKostenstellen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeAuftragsdaten)).BeginInit();
            this.mGruppeAuftragsdaten.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabelStatus
            // 
            this.mLabelStatus.Location = new System.Drawing.Point(657, 569);
            this.mLabelStatus.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.mLabelStatus.Size = new System.Drawing.Size(496, 24);
            this.mLabelStatus.TabIndex = 4;
            this.mLabelStatus.Visible = false;
            // 
            // mButtonLöschen
            // 
            this.mButtonLöschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.del_16;
            this.mButtonLöschen.Appearance = appearance1;
            this.mButtonLöschen.Cursor = System.Windows.Forms.Cursors.Default;
            this.mButtonLöschen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mButtonLöschen.Location = new System.Drawing.Point(802, 2);
            this.mButtonLöschen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mButtonLöschen.Name = "mButtonLöschen";
            this.mButtonLöschen.Size = new System.Drawing.Size(120, 25);
            this.mButtonLöschen.TabIndex = 3;
            this.mButtonLöschen.Text = "Löschen";
            this.mButtonLöschen.Click += new System.EventHandler(this.mButtonLöschen_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(13, 2);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(133, 21);
            this.ultraLabel5.TabIndex = 28;
            this.ultraLabel5.Text = "Arbeitsschritt:";
            // 
            // mComboArbeitsschritte
            // 
            this.mComboArbeitsschritte._SelektiererEintrag = null;
            this.mComboArbeitsschritte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboArbeitsschritte.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboArbeitsschritte.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboArbeitsschritte.DisplayMember = "ListenBezeichnung";
            this.mComboArbeitsschritte.DropDownListWidth = -1;
            this.mComboArbeitsschritte.LimitToList = true;
            this.mComboArbeitsschritte.Location = new System.Drawing.Point(151, 2);
            this.mComboArbeitsschritte.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mComboArbeitsschritte.Name = "mComboArbeitsschritte";
            this.mComboArbeitsschritte.Size = new System.Drawing.Size(647, 21);
            this.mComboArbeitsschritte.TabIndex = 1;
            this.mComboArbeitsschritte.ValueMember = "Instanz";
            this.mComboArbeitsschritte._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls.DropDown._SelektionGeändertEventHandler(this.mComboArbeitsschritte__SelektionGeändert);
            this.mComboArbeitsschritte.ValueChanged += new System.EventHandler(this.mCombo_ValueChanged);
            this.mComboArbeitsschritte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MCombo_KeyDown);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(13, 2);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(133, 21);
            this.ultraLabel4.TabIndex = 27;
            this.ultraLabel4.Text = "Kostenstelle:";
            // 
            // mComboKostenstellen
            // 
            this.mComboKostenstellen._SelektiererEintrag = null;
            this.mComboKostenstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboKostenstellen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboKostenstellen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboKostenstellen.DisplayMember = "ListenBezeichnung";
            this.mComboKostenstellen.DropDownListWidth = -1;
            this.mComboKostenstellen.LimitToList = true;
            this.mComboKostenstellen.Location = new System.Drawing.Point(151, 2);
            this.mComboKostenstellen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mComboKostenstellen.Name = "mComboKostenstellen";
            this.mComboKostenstellen.Size = new System.Drawing.Size(647, 21);
            this.mComboKostenstellen.TabIndex = 2;
            this.mComboKostenstellen.ValueMember = "Instanz";
            this.mComboKostenstellen._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls.DropDown._SelektionGeändertEventHandler(this.mComboKostenstellen__SelektionGeändert);
            this.mComboKostenstellen.ValueChanged += new System.EventHandler(this.mCombo_ValueChanged);
            this.mComboKostenstellen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MCombo_KeyDown);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(13, 4);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(133, 21);
            this.ultraLabel3.TabIndex = 26;
            this.ultraLabel3.Text = "Auftrag:";
            // 
            // mComboAufträge
            // 
            this.mComboAufträge._SelektiererEintrag = null;
            this.mComboAufträge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mComboAufträge.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboAufträge.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboAufträge.DisplayMember = "";
            this.mComboAufträge.DropDownListWidth = -1;
            this.mComboAufträge.KeyboardSearchInterval = 1;
            this.mComboAufträge.LimitToList = true;
            this.mComboAufträge.Location = new System.Drawing.Point(151, 4);
            this.mComboAufträge.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mComboAufträge.Name = "mComboAufträge";
            this.mComboAufträge.Size = new System.Drawing.Size(647, 21);
            this.mComboAufträge.TabIndex = 0;
            this.mComboAufträge.ValueMember = "Instanz";
            this.mComboAufträge._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls.DropDown._SelektionGeändertEventHandler(this.mComboAufträge__SelektionGeändert);
            this.mComboAufträge.ValueChanged += new System.EventHandler(this.mCombo_ValueChanged);
            this.mComboAufträge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MCombo_KeyDown);
            // 
            // mGroupboxMeineBuchungen
            // 
            appearance3.FontData.BoldAsString = "True";
            this.mGroupboxMeineBuchungen.Appearance = appearance3;
            this.mGroupboxMeineBuchungen.ContentPadding.Bottom = 2;
            this.mGroupboxMeineBuchungen.ContentPadding.Left = 10;
            this.mGroupboxMeineBuchungen.ContentPadding.Right = 10;
            this.mGroupboxMeineBuchungen.ContentPadding.Top = 2;
            this.mGroupboxMeineBuchungen.Controls.Add(this.mGridZeiteinträge);
            this.mGroupboxMeineBuchungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mGroupboxMeineBuchungen.Location = new System.Drawing.Point(0, 140);
            this.mGroupboxMeineBuchungen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mGroupboxMeineBuchungen.Name = "mGroupboxMeineBuchungen";
            this.mGroupboxMeineBuchungen.Size = new System.Drawing.Size(936, 193);
            this.mGroupboxMeineBuchungen.TabIndex = 3;
            this.mGroupboxMeineBuchungen.Text = "Zeiteinträge heute";
            // 
            // mGridZeiteinträge
            // 
            appearance4.BackColor = System.Drawing.Color.LightGray;
            appearance4.BackColor2 = System.Drawing.Color.LightGray;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.mGridZeiteinträge.DataSource = this.mBindingSourceZeiteinträge;
            this.mGridZeiteinträge.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.AddButtonCaption = "Auftragsbuchungen";
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Header.VisiblePosition = 19;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 130;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Format = "ddd, dd.MM.yyyy HH:mm:ss";
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.MinWidth = 140;
            ultraGridColumn2.Width = 168;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 10;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 14;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 16;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn13.Header.VisiblePosition = 27;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn14.Header.VisiblePosition = 25;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn15.Header.Caption = "TMitarbeiter";
            ultraGridColumn15.Header.VisiblePosition = 22;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn17.Header.VisiblePosition = 18;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn18.Header.VisiblePosition = 26;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn19.Header.VisiblePosition = 17;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn20.Header.Caption = "Funktion";
            ultraGridColumn20.Header.VisiblePosition = 1;
            ultraGridColumn20.MinWidth = 120;
            ultraGridColumn20.Width = 120;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn21.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn21.Header.Caption = "Terminal";
            ultraGridColumn21.Header.VisiblePosition = 15;
            ultraGridColumn21.Width = 70;
            ultraGridColumn22.Header.VisiblePosition = 28;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 23;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn24.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn24.Header.VisiblePosition = 13;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.MinWidth = 120;
            ultraGridColumn24.Width = 125;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn25.Header.VisiblePosition = 3;
            ultraGridColumn25.MinWidth = 120;
            ultraGridColumn25.Width = 197;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn26.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn26.Header.VisiblePosition = 9;
            ultraGridColumn26.MinWidth = 120;
            ultraGridColumn26.Width = 133;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn27.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn27.Header.VisiblePosition = 5;
            ultraGridColumn27.MinWidth = 120;
            ultraGridColumn27.Width = 194;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn28.Header.VisiblePosition = 24;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn29.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn29.Header.Caption = "Letzte Änderung";
            ultraGridColumn29.Header.VisiblePosition = 21;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.MinWidth = 100;
            ultraGridColumn29.Nullable = Infragistics.Win.UltraWinGrid.Nullable.DBNull;
            ultraGridColumn30.Header.VisiblePosition = 29;
            ultraGridColumn30.Hidden = true;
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
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30});
            ultraGridBand1.Header.Caption = "Auftragsbuchungen";
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZeiteinträge.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridZeiteinträge.DisplayLayout.InterBandSpacing = 10;
            this.mGridZeiteinträge.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridZeiteinträge.DisplayLayout.MaxBandDepth = 1;
            this.mGridZeiteinträge.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridZeiteinträge.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridZeiteinträge.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridZeiteinträge.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridZeiteinträge.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.mGridZeiteinträge.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridZeiteinträge.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZeiteinträge.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZeiteinträge.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZeiteinträge.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridZeiteinträge.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.mGridZeiteinträge.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.StartsWith;
            this.mGridZeiteinträge.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridZeiteinträge.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridZeiteinträge.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridZeiteinträge.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridZeiteinträge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZeiteinträge.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridZeiteinträge.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridZeiteinträge.DisplayLayout.Override.SelectedRowAppearance = appearance4;
            this.mGridZeiteinträge.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.mGridZeiteinträge.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            this.mGridZeiteinträge.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridZeiteinträge.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridZeiteinträge.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridZeiteinträge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridZeiteinträge.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridZeiteinträge.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridZeiteinträge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mGridZeiteinträge.Location = new System.Drawing.Point(13, 18);
            this.mGridZeiteinträge.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mGridZeiteinträge.Name = "mGridZeiteinträge";
            this.mGridZeiteinträge.Size = new System.Drawing.Size(910, 170);
            this.mGridZeiteinträge.TabIndex = 0;
            // 
            // mBindingSourceZeiteinträge
            // 
            this.mBindingSourceZeiteinträge.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TZeiteintrag);
            // 
            // mGroupboxInformationen
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.TextHAlignAsString = "Right";
            this.mGroupboxInformationen.Appearance = appearance5;
            this.mGroupboxInformationen.Controls.Add(this.mButtonEinstellungen);
            this.mGroupboxInformationen.Controls.Add(this.mButtonAbmelden);
            this.mGroupboxInformationen.Controls.Add(this.mLabelResturlaub);
            this.mGroupboxInformationen.Controls.Add(this.mLabelAbwesendSeit);
            this.mGroupboxInformationen.Controls.Add(this.mLabelAnwesendSeit);
            this.mGroupboxInformationen.Controls.Add(this.ultraLabel2);
            this.mGroupboxInformationen.Controls.Add(this.mLabelUrlaubWert);
            this.mGroupboxInformationen.Controls.Add(this.ultraLabel1);
            this.mGroupboxInformationen.Controls.Add(this.mLabelZK3Wert);
            this.mGroupboxInformationen.Controls.Add(this.ultraLabel8);
            this.mGroupboxInformationen.Controls.Add(this.mLabelGleitzeitWert);
            this.mGroupboxInformationen.Controls.Add(this.ultraLabel9);
            this.mGroupboxInformationen.Controls.Add(this.mLabelDifferenzWert);
            this.mGroupboxInformationen.Controls.Add(this.ultraLabel10);
            this.mGroupboxInformationen.Controls.Add(this.mLabelSollzeitWert);
            this.mGroupboxInformationen.Controls.Add(this.mLabelGZ);
            this.mGroupboxInformationen.Controls.Add(this.mLabelIstzeitWert);
            this.mGroupboxInformationen.Controls.Add(this.mLabelZK3);
            this.mGroupboxInformationen.Controls.Add(this.mLabelFerien);
            this.mGroupboxInformationen.Dock = System.Windows.Forms.DockStyle.Top;
            this.mGroupboxInformationen.Location = new System.Drawing.Point(2, 2);
            this.mGroupboxInformationen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mGroupboxInformationen.Name = "mGroupboxInformationen";
            this.mGroupboxInformationen.Size = new System.Drawing.Size(936, 128);
            this.mGroupboxInformationen.TabIndex = 0;
            this.mGroupboxInformationen.Text = "Informationen";
            // 
            // mButtonAbmelden
            // 
            this.mButtonAbmelden.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.lock_24;
            this.mButtonAbmelden.Appearance = appearance6;
            this.mButtonAbmelden.Cursor = System.Windows.Forms.Cursors.Default;
            this.mButtonAbmelden.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mButtonAbmelden.ImageSize = new System.Drawing.Size(24, 24);
            this.mButtonAbmelden.Location = new System.Drawing.Point(808, 19);
            this.mButtonAbmelden.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mButtonAbmelden.Name = "mButtonAbmelden";
            this.mButtonAbmelden.Size = new System.Drawing.Size(120, 34);
            this.mButtonAbmelden.TabIndex = 0;
            this.mButtonAbmelden.Text = "Abmelden";
            this.mButtonAbmelden.Click += new System.EventHandler(this.mButtonAbmelden_Click);
            // 
            // mLabelResturlaub
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.mLabelResturlaub.Appearance = appearance7;
            this.mLabelResturlaub.AutoSize = true;
            this.mLabelResturlaub.Location = new System.Drawing.Point(405, 86);
            this.mLabelResturlaub.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelResturlaub.Name = "mLabelResturlaub";
            this.mLabelResturlaub.Size = new System.Drawing.Size(102, 14);
            this.mLabelResturlaub.TabIndex = 73;
            this.mLabelResturlaub.Text = "(offen 0.0 x hh:mm)";
            // 
            // mLabelAbwesendSeit
            // 
            appearance8.FontData.BoldAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.Red;
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.mLabelAbwesendSeit.Appearance = appearance8;
            this.mLabelAbwesendSeit.Location = new System.Drawing.Point(17, 19);
            this.mLabelAbwesendSeit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelAbwesendSeit.Name = "mLabelAbwesendSeit";
            this.mLabelAbwesendSeit.Size = new System.Drawing.Size(491, 24);
            this.mLabelAbwesendSeit.TabIndex = 72;
            this.mLabelAbwesendSeit.Text = "Abwesend seit {0}";
            this.mLabelAbwesendSeit.Visible = false;
            // 
            // mLabelAnwesendSeit
            // 
            appearance9.FontData.BoldAsString = "True";
            appearance9.ForeColor = System.Drawing.Color.Green;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.mLabelAnwesendSeit.Appearance = appearance9;
            this.mLabelAnwesendSeit.Location = new System.Drawing.Point(17, 19);
            this.mLabelAnwesendSeit.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelAnwesendSeit.Name = "mLabelAnwesendSeit";
            this.mLabelAnwesendSeit.Size = new System.Drawing.Size(298, 24);
            this.mLabelAnwesendSeit.TabIndex = 71;
            this.mLabelAnwesendSeit.Text = "Anwesend seit {0}";
            this.mLabelAnwesendSeit.Visible = false;
            // 
            // ultraLabel2
            // 
            appearance10.FontData.BoldAsString = "True";
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance10;
            this.ultraLabel2.Location = new System.Drawing.Point(230, 48);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(278, 15);
            this.ultraLabel2.TabIndex = 61;
            this.ultraLabel2.Text = "Saldo per Gestern:";
            // 
            // mLabelUrlaubWert
            // 
            appearance11.TextHAlignAsString = "Right";
            appearance11.TextVAlignAsString = "Middle";
            this.mLabelUrlaubWert.Appearance = appearance11;
            this.mLabelUrlaubWert.Location = new System.Drawing.Point(291, 86);
            this.mLabelUrlaubWert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelUrlaubWert.Name = "mLabelUrlaubWert";
            this.mLabelUrlaubWert.Size = new System.Drawing.Size(86, 14);
            this.mLabelUrlaubWert.TabIndex = 70;
            this.mLabelUrlaubWert.Text = "0,0 x hh:mm";
            // 
            // ultraLabel1
            // 
            appearance12.FontData.BoldAsString = "True";
            appearance12.TextHAlignAsString = "Left";
            appearance12.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance12;
            this.ultraLabel1.Location = new System.Drawing.Point(17, 48);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(129, 15);
            this.ultraLabel1.TabIndex = 57;
            this.ultraLabel1.Text = "Heute:";
            // 
            // mLabelZK3Wert
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.mLabelZK3Wert.Appearance = appearance13;
            this.mLabelZK3Wert.Location = new System.Drawing.Point(291, 105);
            this.mLabelZK3Wert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelZK3Wert.Name = "mLabelZK3Wert";
            this.mLabelZK3Wert.Size = new System.Drawing.Size(86, 14);
            this.mLabelZK3Wert.TabIndex = 69;
            this.mLabelZK3Wert.Text = "hh:mm";
            // 
            // ultraLabel8
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance14;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(17, 67);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel8.TabIndex = 58;
            this.ultraLabel8.Text = "Ist-Zeit:";
            // 
            // mLabelGleitzeitWert
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.mLabelGleitzeitWert.Appearance = appearance15;
            this.mLabelGleitzeitWert.Location = new System.Drawing.Point(291, 67);
            this.mLabelGleitzeitWert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelGleitzeitWert.Name = "mLabelGleitzeitWert";
            this.mLabelGleitzeitWert.Size = new System.Drawing.Size(86, 14);
            this.mLabelGleitzeitWert.TabIndex = 68;
            this.mLabelGleitzeitWert.Text = "hh:mm";
            // 
            // ultraLabel9
            // 
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance16;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(17, 86);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel9.TabIndex = 59;
            this.ultraLabel9.Text = "Soll-Zeit:";
            // 
            // mLabelDifferenzWert
            // 
            appearance17.TextHAlignAsString = "Right";
            appearance17.TextVAlignAsString = "Middle";
            this.mLabelDifferenzWert.Appearance = appearance17;
            this.mLabelDifferenzWert.Location = new System.Drawing.Point(94, 105);
            this.mLabelDifferenzWert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelDifferenzWert.Name = "mLabelDifferenzWert";
            this.mLabelDifferenzWert.Size = new System.Drawing.Size(52, 14);
            this.mLabelDifferenzWert.TabIndex = 67;
            this.mLabelDifferenzWert.Text = "hh:mm";
            // 
            // ultraLabel10
            // 
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance18;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(17, 105);
            this.ultraLabel10.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel10.TabIndex = 60;
            this.ultraLabel10.Text = "Differenz:";
            // 
            // mLabelSollzeitWert
            // 
            appearance19.TextHAlignAsString = "Right";
            appearance19.TextVAlignAsString = "Middle";
            this.mLabelSollzeitWert.Appearance = appearance19;
            this.mLabelSollzeitWert.Location = new System.Drawing.Point(94, 86);
            this.mLabelSollzeitWert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelSollzeitWert.Name = "mLabelSollzeitWert";
            this.mLabelSollzeitWert.Size = new System.Drawing.Size(52, 14);
            this.mLabelSollzeitWert.TabIndex = 66;
            this.mLabelSollzeitWert.Text = "hh:mm";
            // 
            // mLabelGZ
            // 
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            this.mLabelGZ.Appearance = appearance20;
            this.mLabelGZ.AutoSize = true;
            this.mLabelGZ.Location = new System.Drawing.Point(229, 67);
            this.mLabelGZ.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelGZ.Name = "mLabelGZ";
            this.mLabelGZ.Size = new System.Drawing.Size(48, 14);
            this.mLabelGZ.TabIndex = 62;
            this.mLabelGZ.Text = "Gleitzeit:";
            // 
            // mLabelIstzeitWert
            // 
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            this.mLabelIstzeitWert.Appearance = appearance21;
            this.mLabelIstzeitWert.Location = new System.Drawing.Point(94, 67);
            this.mLabelIstzeitWert.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelIstzeitWert.Name = "mLabelIstzeitWert";
            this.mLabelIstzeitWert.Size = new System.Drawing.Size(52, 14);
            this.mLabelIstzeitWert.TabIndex = 65;
            this.mLabelIstzeitWert.Text = "hh:mm";
            // 
            // mLabelZK3
            // 
            appearance22.TextHAlignAsString = "Left";
            appearance22.TextVAlignAsString = "Middle";
            this.mLabelZK3.Appearance = appearance22;
            this.mLabelZK3.AutoSize = true;
            this.mLabelZK3.Location = new System.Drawing.Point(229, 105);
            this.mLabelZK3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelZK3.Name = "mLabelZK3";
            this.mLabelZK3.Size = new System.Drawing.Size(28, 14);
            this.mLabelZK3.TabIndex = 63;
            this.mLabelZK3.Text = "ZK3:";
            // 
            // mLabelFerien
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextVAlignAsString = "Middle";
            this.mLabelFerien.Appearance = appearance23;
            this.mLabelFerien.AutoSize = true;
            this.mLabelFerien.Location = new System.Drawing.Point(229, 86);
            this.mLabelFerien.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelFerien.Name = "mLabelFerien";
            this.mLabelFerien.Size = new System.Drawing.Size(41, 14);
            this.mLabelFerien.TabIndex = 64;
            this.mLabelFerien.Text = "Urlaub:";
            // 
            // mGroupBoxStempelfunktionen
            // 
            appearance24.FontData.BoldAsString = "True";
            this.mGroupBoxStempelfunktionen.Appearance = appearance24;
            this.mGroupBoxStempelfunktionen.ContentPadding.Bottom = 2;
            this.mGroupBoxStempelfunktionen.ContentPadding.Left = 10;
            this.mGroupBoxStempelfunktionen.ContentPadding.Right = 6;
            this.mGroupBoxStempelfunktionen.ContentPadding.Top = 2;
            this.mGroupBoxStempelfunktionen.Controls.Add(this.mStempelFunktionen);
            this.mGroupBoxStempelfunktionen.Controls.Add(this.mLabelStempelfunktionErfasst);
            this.mGroupBoxStempelfunktionen.Dock = System.Windows.Forms.DockStyle.Top;
            this.mGroupBoxStempelfunktionen.Location = new System.Drawing.Point(0, 0);
            this.mGroupBoxStempelfunktionen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mGroupBoxStempelfunktionen.Name = "mGroupBoxStempelfunktionen";
            this.mGroupBoxStempelfunktionen.Size = new System.Drawing.Size(936, 140);
            this.mGroupBoxStempelfunktionen.TabIndex = 2;
            this.mGroupBoxStempelfunktionen.Text = "Stempelfunktionen";
            // 
            // mStempelFunktionen
            // 
            this.mStempelFunktionen.AutoScroll = true;
            this.mStempelFunktionen.BackColor = System.Drawing.Color.White;
            this.mStempelFunktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mStempelFunktionen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.mStempelFunktionen.Location = new System.Drawing.Point(13, 42);
            this.mStempelFunktionen.Margin = new System.Windows.Forms.Padding(0);
            this.mStempelFunktionen.Name = "mStempelFunktionen";
            this.mStempelFunktionen.Size = new System.Drawing.Size(914, 93);
            this.mStempelFunktionen.TabIndex = 1;
            this.mStempelFunktionen.StempelFunktionBetätigt += new Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls.StempelFunktionen.StempelFunktionBetätigtEventHandler(this.mStempelFunktionen_StempelFunktionBetätigt);
            // 
            // mLabelStempelfunktionErfasst
            // 
            appearance25.FontData.BoldAsString = "True";
            appearance25.FontData.SizeInPoints = 10F;
            appearance25.ForeColor = System.Drawing.Color.Black;
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextVAlignAsString = "Middle";
            this.mLabelStempelfunktionErfasst.Appearance = appearance25;
            this.mLabelStempelfunktionErfasst.Dock = System.Windows.Forms.DockStyle.Top;
            this.mLabelStempelfunktionErfasst.Location = new System.Drawing.Point(13, 18);
            this.mLabelStempelfunktionErfasst.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mLabelStempelfunktionErfasst.Name = "mLabelStempelfunktionErfasst";
            this.mLabelStempelfunktionErfasst.Size = new System.Drawing.Size(914, 24);
            this.mLabelStempelfunktionErfasst.TabIndex = 0;
            this.mLabelStempelfunktionErfasst.Text = "\'{0}\' HH:mm erfasst!";
            // 
            // mPanelUnten
            // 
            // 
            // mPanelUnten.ClientArea
            // 
            this.mPanelUnten.ClientArea.Controls.Add(this.mGroupboxMeineBuchungen);
            this.mPanelUnten.ClientArea.Controls.Add(this.mGroupBoxStempelfunktionen);
            this.mPanelUnten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelUnten.Location = new System.Drawing.Point(2, 235);
            this.mPanelUnten.Name = "mPanelUnten";
            this.mPanelUnten.Size = new System.Drawing.Size(936, 333);
            this.mPanelUnten.TabIndex = 2;
            // 
            // mTimerFokus
            // 
            this.mTimerFokus.Interval = 10;
            this.mTimerFokus.Tick += new System.EventHandler(this.mTimerFokus_Tick);
            // 
            // mTimerRefresh
            // 
            this.mTimerRefresh.Interval = 10000;
            this.mTimerRefresh.Tick += new System.EventHandler(this.mTimerRefresh_Tick);
            // 
            // mPanelAufträge
            // 
            // 
            // mPanelAufträge.ClientArea
            // 
            this.mPanelAufträge.ClientArea.Controls.Add(this.mButtonLöschen);
            this.mPanelAufträge.ClientArea.Controls.Add(this.ultraLabel3);
            this.mPanelAufträge.ClientArea.Controls.Add(this.mComboAufträge);
            this.mPanelAufträge.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelAufträge.Location = new System.Drawing.Point(3, 16);
            this.mPanelAufträge.Name = "mPanelAufträge";
            this.mPanelAufträge.Size = new System.Drawing.Size(930, 30);
            this.mPanelAufträge.TabIndex = 29;
            // 
            // mPanelArbeitsschritte
            // 
            // 
            // mPanelArbeitsschritte.ClientArea
            // 
            this.mPanelArbeitsschritte.ClientArea.Controls.Add(this.ultraButton1);
            this.mPanelArbeitsschritte.ClientArea.Controls.Add(this.ultraLabel5);
            this.mPanelArbeitsschritte.ClientArea.Controls.Add(this.mComboArbeitsschritte);
            this.mPanelArbeitsschritte.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelArbeitsschritte.Location = new System.Drawing.Point(3, 46);
            this.mPanelArbeitsschritte.Name = "mPanelArbeitsschritte";
            this.mPanelArbeitsschritte.Size = new System.Drawing.Size(930, 30);
            this.mPanelArbeitsschritte.TabIndex = 30;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.del_16;
            this.ultraButton1.Appearance = appearance2;
            this.ultraButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraButton1.Location = new System.Drawing.Point(802, 0);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(120, 25);
            this.ultraButton1.TabIndex = 29;
            this.ultraButton1.Text = "Löschen";
            this.ultraButton1.Click += new System.EventHandler(this.mButtonLöschen_Click);
            // 
            // mPanelKostenstellen
            // 
            // 
            // mPanelKostenstellen.ClientArea
            // 
            this.mPanelKostenstellen.ClientArea.Controls.Add(this.ultraButton2);
            this.mPanelKostenstellen.ClientArea.Controls.Add(this.ultraLabel4);
            this.mPanelKostenstellen.ClientArea.Controls.Add(this.mComboKostenstellen);
            this.mPanelKostenstellen.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelKostenstellen.Location = new System.Drawing.Point(3, 76);
            this.mPanelKostenstellen.Name = "mPanelKostenstellen";
            this.mPanelKostenstellen.Size = new System.Drawing.Size(930, 30);
            this.mPanelKostenstellen.TabIndex = 30;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.del_16;
            this.ultraButton2.Appearance = appearance27;
            this.ultraButton2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraButton2.Location = new System.Drawing.Point(802, 0);
            this.ultraButton2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(120, 25);
            this.ultraButton2.TabIndex = 28;
            this.ultraButton2.Text = "Löschen";
            this.ultraButton2.Click += new System.EventHandler(this.mButtonLöschen_Click);
            // 
            // mGruppeAuftragsdaten
            // 
            appearance26.FontData.BoldAsString = "True";
            this.mGruppeAuftragsdaten.Appearance = appearance26;
            this.mGruppeAuftragsdaten.Controls.Add(this.mPanelKostenstellen);
            this.mGruppeAuftragsdaten.Controls.Add(this.mPanelArbeitsschritte);
            this.mGruppeAuftragsdaten.Controls.Add(this.mPanelAufträge);
            this.mGruppeAuftragsdaten.Dock = System.Windows.Forms.DockStyle.Top;
            this.mGruppeAuftragsdaten.Location = new System.Drawing.Point(2, 130);
            this.mGruppeAuftragsdaten.Name = "mGruppeAuftragsdaten";
            this.mGruppeAuftragsdaten.Size = new System.Drawing.Size(936, 105);
            this.mGruppeAuftragsdaten.TabIndex = 74;
            this.mGruppeAuftragsdaten.Text = "Auftragsdaten";
            this.mGruppeAuftragsdaten.Visible = false;
            // 
            // mButtonEinstellungen
            // 
            this.mButtonEinstellungen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance28.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.stempelfunktion14;
            this.mButtonEinstellungen.Appearance = appearance28;
            this.mButtonEinstellungen.Cursor = System.Windows.Forms.Cursors.Default;
            this.mButtonEinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mButtonEinstellungen.ImageSize = new System.Drawing.Size(24, 24);
            this.mButtonEinstellungen.Location = new System.Drawing.Point(808, 57);
            this.mButtonEinstellungen.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.mButtonEinstellungen.Name = "mButtonEinstellungen";
            this.mButtonEinstellungen.Size = new System.Drawing.Size(120, 34);
            this.mButtonEinstellungen.TabIndex = 74;
            this.mButtonEinstellungen.Text = "Einstellung";
            this.mButtonEinstellungen.Click += new System.EventHandler(this.mButtonEinstellungen_Click);
            // 
            // PanelAuftragsbuchung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelUnten);
            this.Controls.Add(this.mGruppeAuftragsdaten);
            this.Controls.Add(this.mGroupboxInformationen);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "PanelAuftragsbuchung";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Size = new System.Drawing.Size(940, 570);
            this.Controls.SetChildIndex(this.mGroupboxInformationen, 0);
            this.Controls.SetChildIndex(this.mGruppeAuftragsdaten, 0);
            this.Controls.SetChildIndex(this.mLabelStatus, 0);
            this.Controls.SetChildIndex(this.mPanelUnten, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mComboArbeitsschritte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboAufträge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupboxMeineBuchungen)).EndInit();
            this.mGroupboxMeineBuchungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridZeiteinträge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceZeiteinträge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupboxInformationen)).EndInit();
            this.mGroupboxInformationen.ResumeLayout(false);
            this.mGroupboxInformationen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupBoxStempelfunktionen)).EndInit();
            this.mGroupBoxStempelfunktionen.ResumeLayout(false);
            this.mPanelUnten.ClientArea.ResumeLayout(false);
            this.mPanelUnten.ResumeLayout(false);
            this.mPanelAufträge.ClientArea.ResumeLayout(false);
            this.mPanelAufträge.ClientArea.PerformLayout();
            this.mPanelAufträge.ResumeLayout(false);
            this.mPanelArbeitsschritte.ClientArea.ResumeLayout(false);
            this.mPanelArbeitsschritte.ClientArea.PerformLayout();
            this.mPanelArbeitsschritte.ResumeLayout(false);
            this.mPanelKostenstellen.ClientArea.ResumeLayout(false);
            this.mPanelKostenstellen.ClientArea.PerformLayout();
            this.mPanelKostenstellen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeAuftragsdaten)).EndInit();
            this.mGruppeAuftragsdaten.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Controls.DropDown mComboArbeitsschritte;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Controls.DropDown mComboKostenstellen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Controls.DropDown mComboAufträge;
        private Infragistics.Win.Misc.UltraGroupBox mGroupboxMeineBuchungen;
        private System.Windows.Forms.BindingSource mBindingSourceZeiteinträge;
        private Infragistics.Win.Misc.UltraGroupBox mGroupboxInformationen;
        private Infragistics.Win.Misc.UltraLabel mLabelResturlaub;
        private Infragistics.Win.Misc.UltraLabel mLabelAbwesendSeit;
        private Infragistics.Win.Misc.UltraLabel mLabelAnwesendSeit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel mLabelUrlaubWert;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel mLabelZK3Wert;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel mLabelGleitzeitWert;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel mLabelDifferenzWert;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel mLabelSollzeitWert;
        private Infragistics.Win.Misc.UltraLabel mLabelGZ;
        private Infragistics.Win.Misc.UltraLabel mLabelIstzeitWert;
        private Infragistics.Win.Misc.UltraLabel mLabelZK3;
        private Infragistics.Win.Misc.UltraLabel mLabelFerien;
        private Infragistics.Win.Misc.UltraGroupBox mGroupBoxStempelfunktionen;
        private Controls.StempelFunktionen mStempelFunktionen;
        private Infragistics.Win.Misc.UltraLabel mLabelStempelfunktionErfasst;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridZeiteinträge;
        private Infragistics.Win.Misc.UltraButton mButtonAbmelden;
        private Infragistics.Win.Misc.UltraButton mButtonLöschen;
        private Infragistics.Win.Misc.UltraPanel mPanelUnten;
        private System.Windows.Forms.Timer mTimerFokus;
        private System.Windows.Forms.Timer mTimerRefresh;
        private Infragistics.Win.Misc.UltraPanel mPanelAufträge;
        private Infragistics.Win.Misc.UltraPanel mPanelArbeitsschritte;
        private Infragistics.Win.Misc.UltraPanel mPanelKostenstellen;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeAuftragsdaten;
        private Infragistics.Win.Misc.UltraButton mButtonEinstellungen;
    }
}
