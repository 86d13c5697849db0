namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class LizenzDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LizenzDialog));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Fügen Sie hier den Produkt-Schlüssel ein, den Sie erhalten haben.\r\nVerwenden Sie Kopieren / Einfügen um Tippfehler zu vermeiden!", Infragistics.Win.ToolTipImage.Default, "Neuer Produktschlüssel", Infragistics.Win.DefaultableBoolean.Default);
            this.LabelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.buttonOk = new Infragistics.Win.Misc.UltraButton();
            this.mTextProduktSchlüssel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelBeispiel = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mTextAktLizenz = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.linkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.mGruppeNeuerSchlüssel = new Infragistics.Win.Misc.UltraGroupBox();
            this.mHintergrund = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.mTextProduktSchlüssel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextAktLizenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeNeuerSchlüssel)).BeginInit();
            this.mGruppeNeuerSchlüssel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mHintergrund)).BeginInit();
            this.mHintergrund.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            resources.ApplyResources(this.LabelTitle, "LabelTitle");
            this.LabelTitle.Name = "LabelTitle";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // mTextProduktSchlüssel
            // 
            resources.ApplyResources(this.mTextProduktSchlüssel, "mTextProduktSchlüssel");
            this.mTextProduktSchlüssel.MaxLength = 250;
            this.mTextProduktSchlüssel.Name = "mTextProduktSchlüssel";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.mToolTipManager.SetUltraToolTip(this.mTextProduktSchlüssel, ultraToolTipInfo1);
            // 
            // mLabelBeispiel
            // 
            resources.ApplyResources(this.mLabelBeispiel, "mLabelBeispiel");
            this.mLabelBeispiel.Name = "mLabelBeispiel";
            // 
            // groupBox1
            // 
            this.groupBox1.ContentPadding.Bottom = 4;
            this.groupBox1.ContentPadding.Left = 4;
            this.groupBox1.ContentPadding.Right = 4;
            this.groupBox1.ContentPadding.Top = 4;
            this.groupBox1.Controls.Add(this.mTextAktLizenz);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // mTextAktLizenz
            // 
            resources.ApplyResources(this.mTextAktLizenz, "mTextAktLizenz");
            this.mTextAktLizenz.Name = "mTextAktLizenz";
            this.mTextAktLizenz.ReadOnly = true;
            this.mTextAktLizenz.WordWrap = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.logo_timesafe_ohne_claim;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // mToolTipManager
            // 
            this.mToolTipManager.AutoPopDelay = 25000;
            this.mToolTipManager.ContainingControl = this;
            this.mToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            this.mToolTipManager.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.URL;
            this.linkLabel1.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // mGruppeNeuerSchlüssel
            // 
            this.mGruppeNeuerSchlüssel.ContentPadding.Bottom = 4;
            this.mGruppeNeuerSchlüssel.ContentPadding.Left = 4;
            this.mGruppeNeuerSchlüssel.ContentPadding.Right = 4;
            this.mGruppeNeuerSchlüssel.ContentPadding.Top = 4;
            this.mGruppeNeuerSchlüssel.Controls.Add(this.mLabelBeispiel);
            this.mGruppeNeuerSchlüssel.Controls.Add(this.mTextProduktSchlüssel);
            resources.ApplyResources(this.mGruppeNeuerSchlüssel, "mGruppeNeuerSchlüssel");
            this.mGruppeNeuerSchlüssel.Name = "mGruppeNeuerSchlüssel";
            // 
            // mHintergrund
            // 
            this.mHintergrund.ContentPadding.Bottom = 10;
            this.mHintergrund.ContentPadding.Left = 10;
            this.mHintergrund.ContentPadding.Right = 10;
            this.mHintergrund.ContentPadding.Top = 10;
            this.mHintergrund.Controls.Add(this.mGruppeNeuerSchlüssel);
            this.mHintergrund.Controls.Add(this.groupBox1);
            this.mHintergrund.Controls.Add(this.LabelTitle);
            this.mHintergrund.Controls.Add(this.pictureBox1);
            this.mHintergrund.Controls.Add(this.buttonOk);
            this.mHintergrund.Controls.Add(this.linkLabel1);
            resources.ApplyResources(this.mHintergrund, "mHintergrund");
            this.mHintergrund.Name = "mHintergrund";
            // 
            // LizenzDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mHintergrund);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LizenzDialog";
            this.Load += new System.EventHandler(this.LizenzDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mTextProduktSchlüssel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextAktLizenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeNeuerSchlüssel)).EndInit();
            this.mGruppeNeuerSchlüssel.ResumeLayout(false);
            this.mGruppeNeuerSchlüssel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mHintergrund)).EndInit();
            this.mHintergrund.ResumeLayout(false);
            this.mHintergrund.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel LabelTitle;
        private Infragistics.Win.Misc.UltraButton buttonOk;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextProduktSchlüssel;
        private Infragistics.Win.Misc.UltraLabel mLabelBeispiel;
        private Infragistics.Win.Misc.UltraGroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextAktLizenz;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mToolTipManager;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linkLabel1;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeNeuerSchlüssel;
        private Infragistics.Win.Misc.UltraGroupBox mHintergrund;
    }
}
