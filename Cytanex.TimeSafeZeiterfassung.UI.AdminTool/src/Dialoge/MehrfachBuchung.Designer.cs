namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	partial class MehrfachBuchung
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MehrfachBuchung));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
			this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new Infragistics.Win.Misc.UltraPanel();
			this.mCheckSo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckSa = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckFr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckDo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckMi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckDi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckMo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.mLinkLabelMitarbeiter = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.mEditorProzentSollarbeitszeit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.mTextMitarbeiter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label5 = new Infragistics.Win.Misc.UltraLabel();
			this.label7 = new Infragistics.Win.Misc.UltraLabel();
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextKommentar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label4 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextDauer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mComboDatumVom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.mComboDatumBisUndMit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.mCheckBoxNurAnTagenMitSollzeit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.label6 = new Infragistics.Win.Misc.UltraLabel();
			this.mOptionen = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.mBindungBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
			this.mBindungBenutzer = new System.Windows.Forms.BindingSource(this.components);
			this.mBindungOrgEinheiten = new System.Windows.Forms.BindingSource(this.components);
			this.mBindungMehrfachbuchung = new System.Windows.Forms.BindingSource(this.components);
			this.mDropDownBuchungsart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mTextVon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextBis = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mPanelButtons.ClientArea.SuspendLayout();
			this.mPanelButtons.SuspendLayout();
			this.panel1.ClientArea.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckSo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckSa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckFr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckDo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckMi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckDi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckMo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditorProzentSollarbeitszeit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboDatumVom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboDatumBisUndMit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckBoxNurAnTagenMitSollzeit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptionen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungMehrfachbuchung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextBis)).BeginInit();
			this.SuspendLayout();
			// 
			// mPanelButtons.ClientArea
			// 
			this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
			this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
			resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
			this.mPanelButtons.Name = "mPanelButtons";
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
			// panel1.ClientArea
			// 
			this.panel1.ClientArea.Controls.Add(this.mTextVon);
			this.panel1.ClientArea.Controls.Add(this.mTextBis);
			this.panel1.ClientArea.Controls.Add(this.mCheckSo);
			this.panel1.ClientArea.Controls.Add(this.mCheckSa);
			this.panel1.ClientArea.Controls.Add(this.mCheckFr);
			this.panel1.ClientArea.Controls.Add(this.mCheckDo);
			this.panel1.ClientArea.Controls.Add(this.mCheckMi);
			this.panel1.ClientArea.Controls.Add(this.mCheckDi);
			this.panel1.ClientArea.Controls.Add(this.mCheckMo);
			this.panel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.panel1.ClientArea.Controls.Add(this.mLinkLabelMitarbeiter);
			this.panel1.ClientArea.Controls.Add(this.mDropDownBuchungsart);
			this.panel1.ClientArea.Controls.Add(this.mEditorProzentSollarbeitszeit);
			this.panel1.ClientArea.Controls.Add(this.mTextMitarbeiter);
			this.panel1.ClientArea.Controls.Add(this.label5);
			this.panel1.ClientArea.Controls.Add(this.label7);
			this.panel1.ClientArea.Controls.Add(this.label3);
			this.panel1.ClientArea.Controls.Add(this.mTextKommentar);
			this.panel1.ClientArea.Controls.Add(this.label4);
			this.panel1.ClientArea.Controls.Add(this.mTextDauer);
			this.panel1.ClientArea.Controls.Add(this.mComboDatumVom);
			this.panel1.ClientArea.Controls.Add(this.label1);
			this.panel1.ClientArea.Controls.Add(this.mComboDatumBisUndMit);
			this.panel1.ClientArea.Controls.Add(this.mCheckBoxNurAnTagenMitSollzeit);
			this.panel1.ClientArea.Controls.Add(this.label6);
			this.panel1.ClientArea.Controls.Add(this.mOptionen);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// mCheckSo
			// 
			this.mCheckSo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckSo.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckSo.Checked = true;
			this.mCheckSo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckSo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagSo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckSo, "mCheckSo");
			this.mCheckSo.Name = "mCheckSo";
			// 
			// mCheckSa
			// 
			resources.ApplyResources(appearance3, "appearance3");
			this.mCheckSa.Appearance = appearance3;
			this.mCheckSa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckSa.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckSa.Checked = true;
			this.mCheckSa.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckSa.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagSa", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckSa, "mCheckSa");
			this.mCheckSa.Name = "mCheckSa";
			// 
			// mCheckFr
			// 
			resources.ApplyResources(appearance4, "appearance4");
			this.mCheckFr.Appearance = appearance4;
			this.mCheckFr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFr.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFr.Checked = true;
			this.mCheckFr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckFr.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagFr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckFr, "mCheckFr");
			this.mCheckFr.Name = "mCheckFr";
			// 
			// mCheckDo
			// 
			resources.ApplyResources(appearance5, "appearance5");
			this.mCheckDo.Appearance = appearance5;
			this.mCheckDo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckDo.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckDo.Checked = true;
			this.mCheckDo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckDo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagDo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckDo, "mCheckDo");
			this.mCheckDo.Name = "mCheckDo";
			// 
			// mCheckMi
			// 
			resources.ApplyResources(appearance6, "appearance6");
			this.mCheckMi.Appearance = appearance6;
			this.mCheckMi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMi.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMi.Checked = true;
			this.mCheckMi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckMi.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagMi", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckMi, "mCheckMi");
			this.mCheckMi.Name = "mCheckMi";
			// 
			// mCheckDi
			// 
			resources.ApplyResources(appearance7, "appearance7");
			this.mCheckDi.Appearance = appearance7;
			this.mCheckDi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckDi.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckDi.Checked = true;
			this.mCheckDi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckDi.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagDi", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckDi, "mCheckDi");
			this.mCheckDi.Name = "mCheckDi";
			// 
			// mCheckMo
			// 
			this.mCheckMo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMo.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMo.Checked = true;
			this.mCheckMo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckMo.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungMehrfachbuchung, "WochentagMo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckMo, "mCheckMo");
			this.mCheckMo.Name = "mCheckMo";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(appearance8, "appearance8");
			this.ultraLabel1.Appearance = appearance8;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// mLinkLabelMitarbeiter
			// 
			resources.ApplyResources(appearance9, "appearance9");
			this.mLinkLabelMitarbeiter.Appearance = appearance9;
			this.mLinkLabelMitarbeiter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.mLinkLabelMitarbeiter, "mLinkLabelMitarbeiter");
			this.mLinkLabelMitarbeiter.Name = "mLinkLabelMitarbeiter";
			this.mLinkLabelMitarbeiter.TabStop = true;
			this.mLinkLabelMitarbeiter.Click += new System.EventHandler(this.mLinkLabelMitarbeiter_Click);
			// 
			// mEditorProzentSollarbeitszeit
			// 
			resources.ApplyResources(appearance10, "appearance10");
			this.mEditorProzentSollarbeitszeit.Appearance = appearance10;
			this.mEditorProzentSollarbeitszeit.BackColor = System.Drawing.Color.White;
			this.mEditorProzentSollarbeitszeit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungMehrfachbuchung, "_AnteilInProzent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mEditorProzentSollarbeitszeit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungMehrfachbuchung, "_Prozentual", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mEditorProzentSollarbeitszeit, "mEditorProzentSollarbeitszeit");
			this.mEditorProzentSollarbeitszeit.MaskInput = "nnnn";
			this.mEditorProzentSollarbeitszeit.MaxValue = 9999;
			this.mEditorProzentSollarbeitszeit.MinValue = 0;
			this.mEditorProzentSollarbeitszeit.Name = "mEditorProzentSollarbeitszeit";
			this.mEditorProzentSollarbeitszeit.PromptChar = ' ';
			// 
			// mTextMitarbeiter
			// 
			resources.ApplyResources(this.mTextMitarbeiter, "mTextMitarbeiter");
			this.mTextMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungMehrfachbuchung, "_Mitarbeiter", true));
			this.mTextMitarbeiter.Name = "mTextMitarbeiter";
			this.mTextMitarbeiter.ReadOnly = true;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label7
			// 
			resources.ApplyResources(appearance11, "appearance11");
			this.label7.Appearance = appearance11;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// mTextKommentar
			// 
			resources.ApplyResources(this.mTextKommentar, "mTextKommentar");
			this.mTextKommentar.MaxLength = 250;
			this.mTextKommentar.Name = "mTextKommentar";
			// 
			// label4
			// 
			resources.ApplyResources(appearance12, "appearance12");
			this.label4.Appearance = appearance12;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// mTextDauer
			// 
			resources.ApplyResources(appearance13, "appearance13");
			this.mTextDauer.Appearance = appearance13;
			this.mTextDauer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungMehrfachbuchung, "_Dauer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextDauer.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungMehrfachbuchung, "_FixeDauer", true));
			resources.ApplyResources(this.mTextDauer, "mTextDauer");
			this.mTextDauer.MaxLength = 50;
			this.mTextDauer.Name = "mTextDauer";
			this.mTextDauer.Validating += new System.ComponentModel.CancelEventHandler(this.mTextDauer_Validating);
			// 
			// mComboDatumVom
			// 
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance14, "appearance14");
			this.mComboDatumVom.Appearance = appearance14;
			this.mComboDatumVom.BackColor = System.Drawing.SystemColors.Window;
			this.mComboDatumVom.FormatString = "ddd, dd.MM.yy";
			resources.ApplyResources(this.mComboDatumVom, "mComboDatumVom");
			this.mComboDatumVom.Name = "mComboDatumVom";
			this.mComboDatumVom.Nullable = false;
			this.mComboDatumVom.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
			this.mComboDatumVom.Enter += new System.EventHandler(this.mComboDatum_Enter);
			this.mComboDatumVom.Validated += new System.EventHandler(this.mComboDatumVom_Validated);
			// 
			// label1
			// 
			resources.ApplyResources(appearance15, "appearance15");
			this.label1.Appearance = appearance15;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mComboDatumBisUndMit
			// 
			appearance16.BackColor = System.Drawing.SystemColors.Window;
			this.mComboDatumBisUndMit.Appearance = appearance16;
			this.mComboDatumBisUndMit.BackColor = System.Drawing.SystemColors.Window;
			this.mComboDatumBisUndMit.FormatString = "ddd, dd.MM.yy";
			resources.ApplyResources(this.mComboDatumBisUndMit, "mComboDatumBisUndMit");
			this.mComboDatumBisUndMit.Name = "mComboDatumBisUndMit";
			this.mComboDatumBisUndMit.Nullable = false;
			this.mComboDatumBisUndMit.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
			this.mComboDatumBisUndMit.Enter += new System.EventHandler(this.mComboDatum_Enter);
			this.mComboDatumBisUndMit.Validated += new System.EventHandler(this.mComboDatumBisUndMit_Validated);
			// 
			// mCheckBoxNurAnTagenMitSollzeit
			// 
			this.mCheckBoxNurAnTagenMitSollzeit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckBoxNurAnTagenMitSollzeit.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckBoxNurAnTagenMitSollzeit.Checked = true;
			this.mCheckBoxNurAnTagenMitSollzeit.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.mCheckBoxNurAnTagenMitSollzeit, "mCheckBoxNurAnTagenMitSollzeit");
			this.mCheckBoxNurAnTagenMitSollzeit.Name = "mCheckBoxNurAnTagenMitSollzeit";
			// 
			// label6
			// 
			resources.ApplyResources(appearance17, "appearance17");
			this.label6.Appearance = appearance17;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// mOptionen
			// 
			this.mOptionen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mOptionen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mOptionen.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungMehrfachbuchung, "_OptionsWert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			valueListItem1.DataValue = 1;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = 0;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			valueListItem3.DataValue = 2;
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			this.mOptionen.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.mOptionen.ItemSpacingVertical = 7;
			resources.ApplyResources(this.mOptionen, "mOptionen");
			this.mOptionen.Name = "mOptionen";
			this.mOptionen.TextIndentation = 1;
			// 
			// mBindungBuchungsarten
			// 
			this.mBindungBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
			// 
			// mBindungBenutzer
			// 
			this.mBindungBenutzer.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
			// 
			// mBindungOrgEinheiten
			// 
			this.mBindungOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
			// 
			// mBindungMehrfachbuchung
			// 
			this.mBindungMehrfachbuchung.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.MehrfachBuchung);
			// 
			// mDropDownBuchungsart
			// 
			this.mDropDownBuchungsart._NullIstErlaubt = false;
			resources.ApplyResources(this.mDropDownBuchungsart, "mDropDownBuchungsart");
			this.mDropDownBuchungsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownBuchungsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownBuchungsart.DataSource = this.mBindungBuchungsarten;
			this.mDropDownBuchungsart.DisplayMember = "_Name";
			this.mDropDownBuchungsart.DropDownListWidth = -1;
			this.mDropDownBuchungsart.Name = "mDropDownBuchungsart";
			this.mDropDownBuchungsart.Nullable = false;
			this.mDropDownBuchungsart.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.mDropDownBuchungsart.ValueMember = "Instanz";
			// 
			// mTextVon
			// 
			resources.ApplyResources(appearance1, "appearance1");
			this.mTextVon.Appearance = appearance1;
			this.mTextVon.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungMehrfachbuchung, "_Von", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextVon.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungMehrfachbuchung, "_VonBis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mTextVon, "mTextVon");
			this.mTextVon.MaxLength = 50;
			this.mTextVon.Name = "mTextVon";
			this.mTextVon.WordWrap = false;
			this.mTextVon.Validating += new System.ComponentModel.CancelEventHandler(this.mTextDauer_Validating);
			// 
			// mTextBis
			// 
			resources.ApplyResources(appearance2, "appearance2");
			this.mTextBis.Appearance = appearance2;
			this.mTextBis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungMehrfachbuchung, "_Bis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextBis.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungMehrfachbuchung, "_VonBis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mTextBis, "mTextBis");
			this.mTextBis.MaxLength = 50;
			this.mTextBis.Name = "mTextBis";
			this.mTextBis.Validating += new System.ComponentModel.CancelEventHandler(this.mTextDauer_Validating);
			// 
			// MehrfachBuchung
			// 
			this.AcceptButton = this.mButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mButtonAbbrechen;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mPanelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MehrfachBuchung";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MehrfachBuchung_FormClosing);
			this.Load += new System.EventHandler(this.BuchungsDetail_Load);
			this.Shown += new System.EventHandler(this.MehrfachBuchung_Shown);
			this.mPanelButtons.ClientArea.ResumeLayout(false);
			this.mPanelButtons.ResumeLayout(false);
			this.panel1.ClientArea.ResumeLayout(false);
			this.panel1.ClientArea.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCheckSo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckSa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckFr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckDo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckMi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckDi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckMo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditorProzentSollarbeitszeit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboDatumVom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboDatumBisUndMit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckBoxNurAnTagenMitSollzeit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptionen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungMehrfachbuchung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextBis)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
		private Infragistics.Win.Misc.UltraPanel mPanelButtons;
		private Infragistics.Win.Misc.UltraButton mButtonOK;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboDatumVom;
		private System.Windows.Forms.BindingSource mBindungBenutzer;
		private Infragistics.Win.Misc.UltraPanel panel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDauer;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextKommentar;
		private Infragistics.Win.Misc.UltraLabel label1;
		private Infragistics.Win.Misc.UltraLabel label7;
		private Infragistics.Win.Misc.UltraLabel label6;
		private System.Windows.Forms.BindingSource mBindungBuchungsarten;
		private System.Windows.Forms.BindingSource mBindungOrgEinheiten;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboDatumBisUndMit;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBoxNurAnTagenMitSollzeit;
		private Infragistics.Win.Misc.UltraLabel label3;
		private Infragistics.Win.Misc.UltraLabel label4;
		private Infragistics.Win.Misc.UltraLabel label5;
		private System.Windows.Forms.BindingSource mBindungMehrfachbuchung;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextMitarbeiter;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor mEditorProzentSollarbeitszeit;
		private Controls.DropDown mDropDownBuchungsart;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel mLinkLabelMitarbeiter;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet mOptionen;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckSo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckSa;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckFr;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckDo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckMi;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckDi;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckMo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextVon;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBis;
	}
}
