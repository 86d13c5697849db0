namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class AuswahlOrganisatonseinheiten
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuswahlOrganisatonseinheiten));
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mPanelOrgeinheiten = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.mGridOrgEinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.GridZugriffAufOrganisationsheiten();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).BeginInit();
            this.mPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelOrgeinheiten)).BeginInit();
            this.mPanelOrgeinheiten.SuspendLayout();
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
            // mPanelOrgeinheiten
            // 
            this.mPanelOrgeinheiten.Controls.Add(this.mGridOrgEinheiten);
            resources.ApplyResources(this.mPanelOrgeinheiten, "mPanelOrgeinheiten");
            this.mPanelOrgeinheiten.Name = "mPanelOrgeinheiten";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // mGridOrgEinheiten
            // 
            resources.ApplyResources(this.mGridOrgEinheiten, "mGridOrgEinheiten");
            this.mGridOrgEinheiten.Name = "mGridOrgEinheiten";
            // 
            // AuswahlOrganisatonseinheiten
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelOrgeinheiten);
            this.Controls.Add(this.mPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuswahlOrganisatonseinheiten";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).EndInit();
            this.mPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPanelOrgeinheiten)).EndInit();
            this.mPanelOrgeinheiten.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraGroupBox mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.Misc.UltraGroupBox mPanelOrgeinheiten;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private GridZugriffAufOrganisationsheiten mGridOrgEinheiten;
    }
}
