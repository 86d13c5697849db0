namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls
{
    partial class SollZeitHHMMProz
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SollZeitHHMMProz));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.mLabelSollZeitText = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelProz = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelSollZeit = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // mLabelSollZeitText
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mLabelSollZeitText.Appearance = appearance1;
            resources.ApplyResources(this.mLabelSollZeitText, "mLabelSollZeitText");
            this.mLabelSollZeitText.Name = "mLabelSollZeitText";
            // 
            // mLabelProz
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mLabelProz.Appearance = appearance2;
            resources.ApplyResources(this.mLabelProz, "mLabelProz");
            this.mLabelProz.Name = "mLabelProz";
            // 
            // mLabelSollZeit
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.mLabelSollZeit.Appearance = appearance3;
            resources.ApplyResources(this.mLabelSollZeit, "mLabelSollZeit");
            this.mLabelSollZeit.Name = "mLabelSollZeit";
            // 
            // SollZeitHHMMProz
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mLabelSollZeit);
            this.Controls.Add(this.mLabelProz);
            this.Controls.Add(this.mLabelSollZeitText);
            this.Name = "SollZeitHHMMProz";
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel mLabelSollZeitText;
        private Infragistics.Win.Misc.UltraLabel mLabelProz;
        private Infragistics.Win.Misc.UltraLabel mLabelSollZeit;
    }
}
