using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	partial class DienstplanDetail
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designer-Unterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DienstplanDetail));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.mBindeDienstplan = new System.Windows.Forms.BindingSource(this.components);
			this.mButtonFarbeAuswählen = new Infragistics.Win.Misc.UltraButton();
			this.mLabelBuchungsartVerwenden = new Infragistics.Win.Misc.UltraLabel();
			this.label9 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextSollzeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
			this.mPanelButtons = new Infragistics.Win.Misc.UltraGroupBox();
			this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.mPanelName = new Infragistics.Win.Misc.UltraGroupBox();
			this.mCheckTransparent = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckAktiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownTagesAZRegel = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextKürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mComboOrgEinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.mFarbDialog = new System.Windows.Forms.ColorDialog();
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.mBindeDienstplan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSollzeit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).BeginInit();
			this.mPanelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPanelName)).BeginInit();
			this.mPanelName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckTransparent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAktiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownTagesAZRegel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextKürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboOrgEinheiten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
			this.SuspendLayout();
			// 
			// mBindeDienstplan
			// 
			this.mBindeDienstplan.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TPlantagStamm);
			// 
			// mButtonFarbeAuswählen
			// 
			this.mButtonFarbeAuswählen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			resources.ApplyResources(this.mButtonFarbeAuswählen, "mButtonFarbeAuswählen");
			this.mButtonFarbeAuswählen.Name = "mButtonFarbeAuswählen";
			this.mButtonFarbeAuswählen.Click += new System.EventHandler(this.mPanelFarbe_Click);
			// 
			// mLabelBuchungsartVerwenden
			// 
			resources.ApplyResources(this.mLabelBuchungsartVerwenden, "mLabelBuchungsartVerwenden");
			this.mLabelBuchungsartVerwenden.Name = "mLabelBuchungsartVerwenden";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// mTextSollzeit
			// 
			this.mTextSollzeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeDienstplan, "_PlanSollzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextSollzeit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			resources.ApplyResources(this.mTextSollzeit, "mTextSollzeit");
			this.mTextSollzeit.MaxLength = 50;
			this.mTextSollzeit.Name = "mTextSollzeit";
			this.mTextSollzeit.Leave += new System.EventHandler(this.mTextSollzeit_Leave);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mButtonAbbrechen
			// 
			resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
			this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonAbbrechen.Name = "mButtonAbbrechen";
			// 
			// mPanelButtons
			// 
			this.mPanelButtons.Controls.Add(this.mButtonOK);
			this.mPanelButtons.Controls.Add(this.mButtonAbbrechen);
			resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
			this.mPanelButtons.Name = "mPanelButtons";
			// 
			// mButtonOK
			// 
			resources.ApplyResources(this.mButtonOK, "mButtonOK");
			this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonOK.Name = "mButtonOK";
			// 
			// mPanelName
			// 
			this.mPanelName.Controls.Add(this.mCheckTransparent);
			this.mPanelName.Controls.Add(this.ultraLabel3);
			this.mPanelName.Controls.Add(this.ultraCheckEditor1);
			this.mPanelName.Controls.Add(this.ultraLabel2);
			this.mPanelName.Controls.Add(this.mCheckAktiv);
			this.mPanelName.Controls.Add(this.ultraLabel1);
			this.mPanelName.Controls.Add(this.ultraLabel5);
			this.mPanelName.Controls.Add(this.mDropDownTagesAZRegel);
			this.mPanelName.Controls.Add(this.ultraLabel4);
			this.mPanelName.Controls.Add(this.mTextKürzel);
			this.mPanelName.Controls.Add(this.label9);
			this.mPanelName.Controls.Add(this.mLabelBuchungsartVerwenden);
			this.mPanelName.Controls.Add(this.mTextSollzeit);
			this.mPanelName.Controls.Add(this.mComboOrgEinheiten);
			this.mPanelName.Controls.Add(this.label1);
			this.mPanelName.Controls.Add(this.label3);
			this.mPanelName.Controls.Add(this.mButtonFarbeAuswählen);
			this.mPanelName.Controls.Add(this.mTextName);
			resources.ApplyResources(this.mPanelName, "mPanelName");
			this.mPanelName.Name = "mPanelName";
			// 
			// mCheckTransparent
			// 
			resources.ApplyResources(this.mCheckTransparent, "mCheckTransparent");
			this.mCheckTransparent.Name = "mCheckTransparent";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// mCheckAktiv
			// 
			this.mCheckAktiv.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeDienstplan, "Aktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mCheckAktiv, "mCheckAktiv");
			this.mCheckAktiv.Name = "mCheckAktiv";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// mDropDownTagesAZRegel
			// 
			this.mDropDownTagesAZRegel.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownTagesAZRegel.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownTagesAZRegel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeDienstplan, "TagesAZRegelID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mDropDownTagesAZRegel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			this.mDropDownTagesAZRegel.DisplayMember = "_Name";
			this.mDropDownTagesAZRegel.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownTagesAZRegel, "mDropDownTagesAZRegel");
			this.mDropDownTagesAZRegel.Name = "mDropDownTagesAZRegel";
			this.mDropDownTagesAZRegel.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.mDropDownTagesAZRegel.ValueMember = "Id";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// mTextKürzel
			// 
			resources.ApplyResources(this.mTextKürzel, "mTextKürzel");
			resources.ApplyResources(appearance1, "appearance1");
			this.mTextKürzel.Appearance = appearance1;
			this.mTextKürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeDienstplan, "Kürzel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextKürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			this.mTextKürzel.MaxLength = 50;
			this.mTextKürzel.Name = "mTextKürzel";
			// 
			// mComboOrgEinheiten
			// 
			this.mComboOrgEinheiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mComboOrgEinheiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mComboOrgEinheiten.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeDienstplan, "OrgEinheitID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mComboOrgEinheiten.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			this.mComboOrgEinheiten.DisplayMember = "";
			this.mComboOrgEinheiten.DropDownListWidth = -1;
			resources.ApplyResources(this.mComboOrgEinheiten, "mComboOrgEinheiten");
			this.mComboOrgEinheiten.Name = "mComboOrgEinheiten";
			this.mComboOrgEinheiten.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			this.mComboOrgEinheiten.ValueMember = "Id";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// mTextName
			// 
			resources.ApplyResources(this.mTextName, "mTextName");
			this.mTextName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeDienstplan, "Bezeichnung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mTextName.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeDienstplan, "Aktiv", true));
			this.mTextName.MaxLength = 50;
			this.mTextName.Name = "mTextName";
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			// 
			// mFarbDialog
			// 
			this.mFarbDialog.AnyColor = true;
			// 
			// ultraCheckEditor1
			// 
			this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeDienstplan, "PlanSollzeitBeiMehrfachbuchungVerwenden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraCheckEditor1, "ultraCheckEditor1");
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// DienstplanDetail
			// 
			this.AcceptButton = this.mButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mButtonAbbrechen;
			this.Controls.Add(this.mPanelName);
			this.Controls.Add(this.mPanelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DienstplanDetail";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DienstplanDetail_FormClosing);
			this.Load += new System.EventHandler(this.Form_Load);
			((System.ComponentModel.ISupportInitialize)(this.mBindeDienstplan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSollzeit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).EndInit();
			this.mPanelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mPanelName)).EndInit();
			this.mPanelName.ResumeLayout(false);
			this.mPanelName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckTransparent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAktiv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownTagesAZRegel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextKürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboOrgEinheiten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		private UltraButton mButtonAbbrechen;
		private UltraGroupBox mPanelButtons;
		private UltraButton mButtonOK;
		private UltraLabel label9;
		private UltraGroupBox mPanelName;
		private UltraLabel label3;
		private UltraTextEditor mTextName;
		private UltraTextEditor mTextSollzeit;
		private UltraLabel label1;
		private UltraLabel mLabelBuchungsartVerwenden;
		private DropDown mComboOrgEinheiten;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private UltraButton mButtonFarbeAuswählen;
		private ColorDialog mFarbDialog;
		private UltraLabel ultraLabel5;
		private DropDown mDropDownTagesAZRegel;
		private UltraLabel ultraLabel4;
		private UltraTextEditor mTextKürzel;
		private BindingSource mBindeDienstplan;
		private UltraLabel ultraLabel1;
		private UltraCheckEditor mCheckAktiv;
		private UltraLabel ultraLabel2;
		private UltraCheckEditor mCheckTransparent;
		private UltraLabel ultraLabel3;
		private UltraCheckEditor ultraCheckEditor1;
	}
}
