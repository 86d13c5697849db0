namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    partial class InformationsFeld
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Infragistics Formular-Designer generierter Code

        /// <summary> 
        /// Clean up any resources being used.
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationsFeld));
            this.mGruppe = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppe)).BeginInit();
            this.mGruppe.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGruppe
            // 
            this.mGruppe.ContentPadding.Left = 4;
            this.mGruppe.ContentPadding.Right = 2;
            this.mGruppe.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.mGruppe, "mGruppe");
            this.mGruppe.Name = "mGruppe";
            // 
            // ultraLabel1
            // 
            appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.info_32;
            this.ultraLabel1.Appearance = appearance1;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // InformationsFeld
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGruppe);
            this.Name = "InformationsFeld";
            ((System.ComponentModel.ISupportInitialize)(this.mGruppe)).EndInit();
            this.mGruppe.ResumeLayout(false);
            this.mGruppe.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Infragistics.Win.Misc.UltraGroupBox mGruppe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
