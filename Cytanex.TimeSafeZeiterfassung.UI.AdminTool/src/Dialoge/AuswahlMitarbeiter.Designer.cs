namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	partial class AuswahlMitarbeiter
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlMitarbeiter));
			this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
			this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
			this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new Infragistics.Win.Misc.UltraPanel();
			this.mBaumAnsicht = new System.Windows.Forms.TreeView();
			this.label7 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelButtons.ClientArea.SuspendLayout();
			this.mPanelButtons.SuspendLayout();
			this.panel1.ClientArea.SuspendLayout();
			this.panel1.SuspendLayout();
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
			this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mButtonOK.Name = "mButtonOK";
			// 
			// panel1
			// 
			// 
			// panel1.ClientArea
			// 
			this.panel1.ClientArea.Controls.Add(this.mBaumAnsicht);
			this.panel1.ClientArea.Controls.Add(this.label7);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// mBaumAnsicht
			// 
			resources.ApplyResources(this.mBaumAnsicht, "mBaumAnsicht");
			this.mBaumAnsicht.CheckBoxes = true;
			this.mBaumAnsicht.FullRowSelect = true;
			this.mBaumAnsicht.Name = "mBaumAnsicht";
			this.mBaumAnsicht.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				((System.Windows.Forms.TreeNode)(resources.GetObject("mBaumAnsicht.Nodes")))});
			this.mBaumAnsicht.ShowNodeToolTips = true;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// AuswahlMitarbeiter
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
			this.Name = "AuswahlMitarbeiter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AuswahlMitarbeiter_Load);
			this.mPanelButtons.ClientArea.ResumeLayout(false);
			this.mPanelButtons.ResumeLayout(false);
			this.panel1.ClientArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
		private Infragistics.Win.Misc.UltraPanel mPanelButtons;
		private Infragistics.Win.Misc.UltraButton mButtonOK;
		private Infragistics.Win.Misc.UltraPanel panel1;
		private Infragistics.Win.Misc.UltraLabel label7;
		private System.Windows.Forms.TreeView mBaumAnsicht;
	}
}
