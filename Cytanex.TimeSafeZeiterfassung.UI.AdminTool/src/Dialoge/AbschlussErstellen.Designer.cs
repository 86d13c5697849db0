namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	partial class AbschlussErstellen
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbschlussErstellen));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
			this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
			this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.mComboDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.mBindungOrgEinheiten = new System.Windows.Forms.BindingSource(this.components);
			this.panel1 = new Infragistics.Win.Misc.UltraPanel();
			this.mTextBezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label4 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.mBindungBenutzer = new System.Windows.Forms.BindingSource(this.components);
			this.mPanelButtons.ClientArea.SuspendLayout();
			this.mPanelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mComboDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).BeginInit();
			this.panel1.ClientArea.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonAbbrechen
			// 
			resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
			this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonAbbrechen.Name = "mButtonAbbrechen";
			// 
			// mPanelButtons
			// 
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
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mComboDatum
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.mComboDatum.Appearance = appearance1;
			this.mComboDatum.BackColor = System.Drawing.SystemColors.Window;
			this.mComboDatum.FormatString = "ddd, dd.MM.yy";
			resources.ApplyResources(this.mComboDatum, "mComboDatum");
			this.mComboDatum.Name = "mComboDatum";
			this.mComboDatum.Nullable = false;
			this.mComboDatum.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
			this.mComboDatum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.mComboDatum.SpinWrapBehavior = default(Infragistics.Win.UltraWinEditors.SpinWrapBehavior);
			// 
			// mBindungOrgEinheiten
			// 
			this.mBindungOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
			// 
			// panel1
			// 
			// 
			// panel1.ClientArea
			// 
			this.panel1.ClientArea.Controls.Add(this.mTextBezeichnung);
			this.panel1.ClientArea.Controls.Add(this.label4);
			this.panel1.ClientArea.Controls.Add(this.label1);
			this.panel1.ClientArea.Controls.Add(this.mComboDatum);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// mTextBezeichnung
			// 
			resources.ApplyResources(this.mTextBezeichnung, "mTextBezeichnung");
			this.mTextBezeichnung.MaxLength = 50;
			this.mTextBezeichnung.Name = "mTextBezeichnung";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mBindungBenutzer
			// 
			this.mBindungBenutzer.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
			this.mBindungBenutzer.Filter = "";
			// 
			// AbschlussErstellen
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
			this.Name = "AbschlussErstellen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.mPanelButtons.ClientArea.ResumeLayout(false);
			this.mPanelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mComboDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).EndInit();
			this.panel1.ClientArea.ResumeLayout(false);
			this.panel1.ClientArea.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
		private Infragistics.Win.Misc.UltraPanel mPanelButtons;
		private Infragistics.Win.Misc.UltraButton mButtonOK;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboDatum;
		private System.Windows.Forms.BindingSource mBindungBenutzer;
		private Infragistics.Win.Misc.UltraPanel panel1;
		private Infragistics.Win.Misc.UltraLabel label1;
		private System.Windows.Forms.BindingSource mBindungOrgEinheiten;
		private Infragistics.Win.Misc.UltraLabel label4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBezeichnung;
	}
}
