namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls
{
    partial class StempelFunktion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StempelFunktion));
            this.mButton = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // mButton
            // 
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.lock_close_24;
            this.mButton.Appearance = appearance1;
            this.mButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mButton, "mButton");
            this.mButton.ImageSize = new System.Drawing.Size(24, 24);
            this.mButton.Name = "mButton";
            this.mButton.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.mButton.Click += new System.EventHandler(this.mButton_Click);
            // 
            // StempelFunktion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mButton);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "StempelFunktion";
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton mButton;
    }
}
