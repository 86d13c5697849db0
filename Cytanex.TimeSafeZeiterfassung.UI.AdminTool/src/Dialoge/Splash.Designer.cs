namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class Splash
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Die einzige Instanz der Form
        /// </summary>
        private static Splash mSplash = new Splash();

        /// <summary>
        /// Bereinigende Ressourcen, falls erforderlich, auf false setzen.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.mLabelVersion = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mTimerAbschalten = new System.Windows.Forms.Timer(this.components);
            this.mLabelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mLabelVersion
            // 
            this.mLabelVersion.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
            this.mLabelVersion.ForeColor = System.Drawing.Color.Black;
            this.mLabelVersion.Name = "mLabelVersion";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // mTimerAbschalten
            // 
            this.mTimerAbschalten.Tick += new System.EventHandler(this.mTimerAbschalten_Tick);
            // 
            // mLabelStatus
            // 
            this.mLabelStatus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.mLabelStatus, "mLabelStatus");
            this.mLabelStatus.ForeColor = System.Drawing.Color.Black;
            this.mLabelStatus.Name = "mLabelStatus";
            // 
            // Splash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.TimeSafeSplash;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.mLabelStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mLabelVersion);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Splash_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label mLabelVersion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer mTimerAbschalten;
        private System.Windows.Forms.Label mLabelStatus;



    }
}
