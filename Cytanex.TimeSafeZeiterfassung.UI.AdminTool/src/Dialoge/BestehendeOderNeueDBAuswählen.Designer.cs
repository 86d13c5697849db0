namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	partial class BestehendeOderNeueDBAuswählen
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BestehendeOderNeueDBAuswählen));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
			this.mButtonAbbruch = new Infragistics.Win.Misc.UltraButton();
			this.mOptionDB = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.mPanelDetails = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this.mOptionDB)).BeginInit();
			this.mPanelDetails.ClientArea.SuspendLayout();
			this.mPanelDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// mButtonOK
			// 
			resources.ApplyResources(this.mButtonOK, "mButtonOK");
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
			// 
			// mButtonAbbruch
			// 
			resources.ApplyResources(this.mButtonAbbruch, "mButtonAbbruch");
			this.mButtonAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonAbbruch.Name = "mButtonAbbruch";
			// 
			// mOptionDB
			// 
			resources.ApplyResources(this.mOptionDB, "mOptionDB");
			resources.ApplyResources(appearance1, "appearance1");
			this.mOptionDB.ItemAppearance = appearance1;
			this.mOptionDB.ItemOrigin = new System.Drawing.Point(15, 10);
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = 0;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = 1;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			this.mOptionDB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
				valueListItem1,
				valueListItem2});
			this.mOptionDB.ItemSpacingVertical = 20;
			this.mOptionDB.Name = "mOptionDB";
			this.mOptionDB.TextIndentation = 8;
			// 
			// mPanelDetails
			// 
			// 
			// mPanelDetails.ClientArea
			// 
			this.mPanelDetails.ClientArea.Controls.Add(this.mButtonOK);
			this.mPanelDetails.ClientArea.Controls.Add(this.mButtonAbbruch);
			this.mPanelDetails.ClientArea.Controls.Add(this.mOptionDB);
			resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
			this.mPanelDetails.Name = "mPanelDetails";
			// 
			// BestehendeOderNeueDBAuswählen
			// 
			this.AcceptButton = this.mButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mButtonAbbruch;
			this.Controls.Add(this.mPanelDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BestehendeOderNeueDBAuswählen";
			((System.ComponentModel.ISupportInitialize)(this.mOptionDB)).EndInit();
			this.mPanelDetails.ClientArea.ResumeLayout(false);
			this.mPanelDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private Infragistics.Win.Misc.UltraButton mButtonOK;
		private Infragistics.Win.Misc.UltraButton mButtonAbbruch;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet mOptionDB;
		private Infragistics.Win.Misc.UltraPanel mPanelDetails;
	}
}
