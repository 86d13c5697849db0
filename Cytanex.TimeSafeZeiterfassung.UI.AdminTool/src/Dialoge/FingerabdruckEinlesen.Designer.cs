namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class FingerabdruckEinlesen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FingerabdruckEinlesen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mPanelFPLesen = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.mBildAktuellerFP = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.label29 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelBesteProzentzahl = new Infragistics.Win.Misc.UltraLabel();
            this.mBildBesterFP = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.mLabelAktuelleProzentzahl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mTimerFPLeser = new System.Windows.Forms.Timer(this.components);
            this.mPanelFPLesen.ClientArea.SuspendLayout();
            this.mPanelFPLesen.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPanelFPLesen
            // 
            this.mPanelFPLesen.ClientArea.Controls.Add(this.ultraLabel12);
            this.mPanelFPLesen.ClientArea.Controls.Add(this.mBildAktuellerFP);
            this.mPanelFPLesen.ClientArea.Controls.Add(this.label29);
            this.mPanelFPLesen.ClientArea.Controls.Add(this.mLabelBesteProzentzahl);
            this.mPanelFPLesen.ClientArea.Controls.Add(this.mBildBesterFP);
            this.mPanelFPLesen.ClientArea.Controls.Add(this.mLabelAktuelleProzentzahl);
            resources.ApplyResources(this.mPanelFPLesen, "mPanelFPLesen");
            this.mPanelFPLesen.Name = "mPanelFPLesen";
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // mBildAktuellerFP
            // 
            this.mBildAktuellerFP.BorderShadowColor = System.Drawing.Color.Empty;
            this.mBildAktuellerFP.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.mBildAktuellerFP.Image = resources.GetObject("mBildAktuellerFP.Image");
            resources.ApplyResources(this.mBildAktuellerFP, "mBildAktuellerFP");
            this.mBildAktuellerFP.Name = "mBildAktuellerFP";
            this.mBildAktuellerFP.DoubleClick += new System.EventHandler(this.mBildFP_DoubleClick);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // mLabelBesteProzentzahl
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mLabelBesteProzentzahl.Appearance = appearance1;
            resources.ApplyResources(this.mLabelBesteProzentzahl, "mLabelBesteProzentzahl");
            this.mLabelBesteProzentzahl.Name = "mLabelBesteProzentzahl";
            // 
            // mBildBesterFP
            // 
            this.mBildBesterFP.BorderShadowColor = System.Drawing.Color.Empty;
            this.mBildBesterFP.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.mBildBesterFP.Image = resources.GetObject("mBildBesterFP.Image");
            resources.ApplyResources(this.mBildBesterFP, "mBildBesterFP");
            this.mBildBesterFP.Name = "mBildBesterFP";
            this.mBildBesterFP.Click += new System.EventHandler(this.mBildBesterFP_Click);
            // 
            // mLabelAktuelleProzentzahl
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mLabelAktuelleProzentzahl.Appearance = appearance2;
            resources.ApplyResources(this.mLabelAktuelleProzentzahl, "mLabelAktuelleProzentzahl");
            this.mLabelAktuelleProzentzahl.Name = "mLabelAktuelleProzentzahl";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mPanelButtons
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
            // mTimerFPLeser
            // 
            this.mTimerFPLeser.Interval = 10;
            this.mTimerFPLeser.Tick += new System.EventHandler(this.mTimerFPLeser_Tick);
            // 
            // FingerabdruckEinlesen
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelFPLesen);
            this.Controls.Add(this.mPanelButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FingerabdruckEinlesen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FingerabdruckEinleseb_Load);
            this.mPanelFPLesen.ClientArea.ResumeLayout(false);
            this.mPanelFPLesen.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox mBildAktuellerFP;
        private Infragistics.Win.Misc.UltraGroupBox groupBox4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraLabel label29;
        private System.Windows.Forms.Timer mTimerFPLeser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox mBildBesterFP;
        private Infragistics.Win.Misc.UltraLabel mLabelAktuelleProzentzahl;
        private Infragistics.Win.Misc.UltraLabel mLabelBesteProzentzahl;
        private Infragistics.Win.Misc.UltraPanel mPanelFPLesen;
    }
}
