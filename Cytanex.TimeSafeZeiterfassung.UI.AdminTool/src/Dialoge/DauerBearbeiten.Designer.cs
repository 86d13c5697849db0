namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class DauerBearbeiten
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DauerBearbeiten));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mEditAnzTage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.mBindeModell = new System.Windows.Forms.BindingSource(this.components);
            this.mTextDauerUrlaubstag = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextDauerTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mGruppeOben = new Infragistics.Win.Misc.UltraGroupBox();
            this.mLabelInfo2 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelInfo1 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mGruppeUnten = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.mEditAnzTage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeModell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerUrlaubstag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeOben)).BeginInit();
            this.mGruppeOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeUnten)).BeginInit();
            this.mGruppeUnten.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mEditAnzTage
            // 
            resources.ApplyResources(this.mEditAnzTage, "mEditAnzTage");
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(appearance2, "appearance2");
            this.mEditAnzTage.Appearance = appearance2;
            this.mEditAnzTage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mEditAnzTage.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeModell, "AnzahlTage", true));
            this.mEditAnzTage.FormatString = "0.0##";
            this.mEditAnzTage.MaskInput = "{double:-3.3}";
            this.mEditAnzTage.Name = "mEditAnzTage";
            this.mEditAnzTage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.mEditAnzTage.PromptChar = ' ';
            this.mEditAnzTage.Value = 999.9;
            this.mEditAnzTage.Enter += new System.EventHandler(this.mEditAnzTage_Enter);
            this.mEditAnzTage.Validated += new System.EventHandler(this.mEditor_Validated);
            // 
            // mBindeModell
            // 
            this.mBindeModell.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.DauerBearbeiten.Modell);
            // 
            // mTextDauerUrlaubstag
            // 
            resources.ApplyResources(this.mTextDauerUrlaubstag, "mTextDauerUrlaubstag");
            resources.ApplyResources(appearance3, "appearance3");
            this.mTextDauerUrlaubstag.Appearance = appearance3;
            this.mTextDauerUrlaubstag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeModell, "_DauerEinesUrlaubstages", true));
            this.mTextDauerUrlaubstag.MaxLength = 50;
            this.mTextDauerUrlaubstag.Name = "mTextDauerUrlaubstag";
            this.mTextDauerUrlaubstag.Enter += new System.EventHandler(this.mEditor_Enter);
            this.mTextDauerUrlaubstag.Validated += new System.EventHandler(this.mEditor_Validated);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // mTextDauerTotal
            // 
            resources.ApplyResources(this.mTextDauerTotal, "mTextDauerTotal");
            resources.ApplyResources(appearance5, "appearance5");
            this.mTextDauerTotal.Appearance = appearance5;
            this.mTextDauerTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeModell, "_Dauer", true));
            this.mTextDauerTotal.MaxLength = 50;
            this.mTextDauerTotal.Name = "mTextDauerTotal";
            this.mTextDauerTotal.Enter += new System.EventHandler(this.mEditor_Enter);
            this.mTextDauerTotal.Validated += new System.EventHandler(this.mEditor_Validated);
            // 
            // mGruppeOben
            // 
            resources.ApplyResources(this.mGruppeOben, "mGruppeOben");
            this.mGruppeOben.Controls.Add(this.mLabelInfo2);
            this.mGruppeOben.Controls.Add(this.mLabelInfo1);
            this.mGruppeOben.Controls.Add(this.mTextDauerTotal);
            this.mGruppeOben.Controls.Add(this.ultraLabel1);
            this.mGruppeOben.Controls.Add(this.ultraLabel2);
            this.mGruppeOben.Controls.Add(this.mEditAnzTage);
            this.mGruppeOben.Controls.Add(this.mTextDauerUrlaubstag);
            this.mGruppeOben.Name = "mGruppeOben";
            // 
            // mLabelInfo2
            // 
            resources.ApplyResources(this.mLabelInfo2, "mLabelInfo2");
            appearance6.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(appearance6, "appearance6");
            this.mLabelInfo2.Appearance = appearance6;
            this.mLabelInfo2.Name = "mLabelInfo2";
            // 
            // mLabelInfo1
            // 
            resources.ApplyResources(this.mLabelInfo1, "mLabelInfo1");
            appearance7.ForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(appearance7, "appearance7");
            this.mLabelInfo1.Appearance = appearance7;
            this.mLabelInfo1.Name = "mLabelInfo1";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mGruppeUnten
            // 
            resources.ApplyResources(this.mGruppeUnten, "mGruppeUnten");
            this.mGruppeUnten.Controls.Add(this.mButtonAbbrechen);
            this.mGruppeUnten.Controls.Add(this.mButtonOK);
            this.mGruppeUnten.Name = "mGruppeUnten";
            // 
            // DauerBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGruppeOben);
            this.Controls.Add(this.mGruppeUnten);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DauerBearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.mEditAnzTage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeModell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerUrlaubstag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauerTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeOben)).EndInit();
            this.mGruppeOben.ResumeLayout(false);
            this.mGruppeOben.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeUnten)).EndInit();
            this.mGruppeUnten.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor mEditAnzTage;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDauerUrlaubstag;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDauerTotal;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeOben;
        private System.Windows.Forms.BindingSource mBindeModell;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeUnten;
        private Infragistics.Win.Misc.UltraLabel mLabelInfo2;
        private Infragistics.Win.Misc.UltraLabel mLabelInfo1;
    }
}
