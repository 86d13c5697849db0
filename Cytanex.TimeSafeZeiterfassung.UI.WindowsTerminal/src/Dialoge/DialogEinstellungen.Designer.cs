namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Dialoge {
    
    partial class DialogEinstellungen {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Die noch verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vom Windows Form-Designer generierter Code
        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogEinstellungen));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.radioButtonOnly = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.radioButtonAuto = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.radioButtonManuell = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonConfigFile = new Infragistics.Win.Misc.UltraButton();
            this.mTextConfigFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextDBVerbindung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelKonfigdateiReadOnly = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelKonfigdatei = new Infragistics.Win.Misc.UltraLabel();
            this.mDropDownFingerprintLeser = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mTextTerminalName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelTerminalName = new Infragistics.Win.Misc.UltraLabel();
            this.mComboTWN3Port = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mLabelRFIDLeser = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelFPLeser = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelDBVerbindung = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonSchliessen = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonManuell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextConfigFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDBVerbindung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextTerminalName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.radioButtonOnly);
            this.ultraPanel1.ClientArea.Controls.Add(this.radioButtonAuto);
            this.ultraPanel1.ClientArea.Controls.Add(this.radioButtonManuell);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.mButtonConfigFile);
            this.ultraPanel1.ClientArea.Controls.Add(this.mTextConfigFile);
            this.ultraPanel1.ClientArea.Controls.Add(this.mTextDBVerbindung);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelKonfigdateiReadOnly);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelKonfigdatei);
            this.ultraPanel1.ClientArea.Controls.Add(this.mDropDownFingerprintLeser);
            this.ultraPanel1.ClientArea.Controls.Add(this.mTextTerminalName);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelTerminalName);
            this.ultraPanel1.ClientArea.Controls.Add(this.mComboTWN3Port);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelRFIDLeser);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelFPLeser);
            this.ultraPanel1.ClientArea.Controls.Add(this.mLabelDBVerbindung);
            this.ultraPanel1.ClientArea.Controls.Add(this.mButtonSchliessen);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // radioButtonOnly
            // 
            resources.ApplyResources(this.radioButtonOnly, "radioButtonOnly");
            this.radioButtonOnly.Name = "radioButtonOnly";
            // 
            // radioButtonAuto
            // 
            resources.ApplyResources(this.radioButtonAuto, "radioButtonAuto");
            this.radioButtonAuto.Name = "radioButtonAuto";
            // 
            // radioButtonManuell
            // 
            resources.ApplyResources(this.radioButtonManuell, "radioButtonManuell");
            this.radioButtonManuell.Name = "radioButtonManuell";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mButtonConfigFile
            // 
            resources.ApplyResources(this.mButtonConfigFile, "mButtonConfigFile");
            this.mButtonConfigFile.Name = "mButtonConfigFile";
            this.mButtonConfigFile.Click += new System.EventHandler(this.mButtonConfigFile_Click);
            // 
            // mTextConfigFile
            // 
            resources.ApplyResources(this.mTextConfigFile, "mTextConfigFile");
            this.mTextConfigFile.Name = "mTextConfigFile";
            this.mTextConfigFile.ReadOnly = true;
            // 
            // mTextDBVerbindung
            // 
            resources.ApplyResources(this.mTextDBVerbindung, "mTextDBVerbindung");
            this.mTextDBVerbindung.Name = "mTextDBVerbindung";
            this.mTextDBVerbindung.ReadOnly = true;
            // 
            // mLabelKonfigdateiReadOnly
            // 
            appearance12.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance12.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance12.ForeColor = System.Drawing.Color.Red;
            this.mLabelKonfigdateiReadOnly.Appearance = appearance12;
            resources.ApplyResources(this.mLabelKonfigdateiReadOnly, "mLabelKonfigdateiReadOnly");
            this.mLabelKonfigdateiReadOnly.Name = "mLabelKonfigdateiReadOnly";
            // 
            // mLabelKonfigdatei
            // 
            resources.ApplyResources(this.mLabelKonfigdatei, "mLabelKonfigdatei");
            this.mLabelKonfigdatei.Name = "mLabelKonfigdatei";
            // 
            // mDropDownFingerprintLeser
            // 
            this.mDropDownFingerprintLeser._NullIstErlaubt = false;
            this.mDropDownFingerprintLeser.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownFingerprintLeser.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownFingerprintLeser.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownFingerprintLeser, "mDropDownFingerprintLeser");
            this.mDropDownFingerprintLeser.Name = "mDropDownFingerprintLeser";
            this.mDropDownFingerprintLeser.Nullable = false;
            // 
            // mTextTerminalName
            // 
            resources.ApplyResources(this.mTextTerminalName, "mTextTerminalName");
            this.mTextTerminalName.Name = "mTextTerminalName";
            // 
            // mLabelTerminalName
            // 
            resources.ApplyResources(this.mLabelTerminalName, "mLabelTerminalName");
            this.mLabelTerminalName.Name = "mLabelTerminalName";
            // 
            // mComboTWN3Port
            // 
            this.mComboTWN3Port._NullIstErlaubt = false;
            this.mComboTWN3Port.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTWN3Port.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTWN3Port.DisplayMember = "";
            this.mComboTWN3Port.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTWN3Port, "mComboTWN3Port");
            this.mComboTWN3Port.Name = "mComboTWN3Port";
            this.mComboTWN3Port.Nullable = false;
            this.mComboTWN3Port.ValueMember = "";
            // 
            // mLabelRFIDLeser
            // 
            resources.ApplyResources(this.mLabelRFIDLeser, "mLabelRFIDLeser");
            this.mLabelRFIDLeser.Name = "mLabelRFIDLeser";
            // 
            // mLabelFPLeser
            // 
            resources.ApplyResources(this.mLabelFPLeser, "mLabelFPLeser");
            this.mLabelFPLeser.Name = "mLabelFPLeser";
            // 
            // mLabelDBVerbindung
            // 
            resources.ApplyResources(this.mLabelDBVerbindung, "mLabelDBVerbindung");
            this.mLabelDBVerbindung.Name = "mLabelDBVerbindung";
            // 
            // mButtonSchliessen
            // 
            resources.ApplyResources(this.mButtonSchliessen, "mButtonSchliessen");
            this.mButtonSchliessen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonSchliessen.Name = "mButtonSchliessen";
            // 
            // DialogEinstellungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogEinstellungen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogEinstellungen_FormClosing);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonAuto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioButtonManuell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextConfigFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDBVerbindung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextTerminalName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).EndInit();
            this.ResumeLayout(false);

        }
        
        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton mButtonSchliessen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;        
        private Infragistics.Win.Misc.UltraButton mButtonConfigFile;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextConfigFile;        
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDBVerbindung;
        private Infragistics.Win.Misc.UltraLabel mLabelKonfigdateiReadOnly;
        private Infragistics.Win.Misc.UltraLabel mLabelKonfigdatei;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFingerprintLeser;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextTerminalName;
        private Infragistics.Win.Misc.UltraLabel mLabelTerminalName;        
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboTWN3Port;
        private Infragistics.Win.Misc.UltraLabel mLabelRFIDLeser;
        private Infragistics.Win.Misc.UltraLabel mLabelFPLeser;
        private Infragistics.Win.Misc.UltraLabel mLabelDBVerbindung;
        private Infragistics.Win.UltraWinEditors.UltraRadioButton radioButtonManuell;
        private Infragistics.Win.UltraWinEditors.UltraRadioButton radioButtonOnly;
        private Infragistics.Win.UltraWinEditors.UltraRadioButton radioButtonAuto;
    }
}
