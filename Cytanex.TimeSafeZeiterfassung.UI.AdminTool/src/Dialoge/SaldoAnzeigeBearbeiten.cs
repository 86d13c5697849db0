/*
 * Edits the text of a SaldoAnzeige template in a modal dialog, next to a read-only list of the
 * placeholder names defined by SaldoAnzeige.PlatzhalteWerte. _Anzeigen creates the dialog through
 * the private constructor and hands it a copy of the template. OnLoad, which runs inside
 * ShowDialog, fills the editor and the placeholder list. Only an OK result writes the edited text
 * back into the caller's template.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;


namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Dialog zum Bearbeiten der Vorlage für die Saldoanzeige
    /// </summary>
    public class SaldoAnzeigeBearbeiten : System.Windows.Forms.Form
    {
        /// <summary>
        /// Copy of the caller's template that OnLoad shows; edits are read from mTextInhalt, not
        /// stored here.
        /// </summary>
        SaldoAnzeige mVorlage;

        /// <summary>
        /// Pflicht-Ctor (f체r VS)
        /// </summary>
        private SaldoAnzeigeBearbeiten()
        {
            //
            // Erforderlich f체r die Windows Form-Designerunterst체tzung
            //
            InitializeComponent();
        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton buttonOk;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mToolTipManager;
        private Infragistics.Win.Misc.UltraButton button1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextInhalt;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBoxPlatzhalter;
        private Infragistics.Win.Misc.UltraPanel mPanelForm;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// Alle aktuell verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gel철scht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode f체r die Designerunterst체tzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge채ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaldoAnzeigeBearbeiten));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.buttonOk = new Infragistics.Win.Misc.UltraButton();
            this.mToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.button1 = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextInhalt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextBoxPlatzhalter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mPanelForm = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mTextInhalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBoxPlatzhalter)).BeginInit();
            this.mPanelForm.ClientArea.SuspendLayout();
            this.mPanelForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Name = "buttonOk";
            // 
            // mToolTipManager
            // 
            this.mToolTipManager.AutoPopDelay = 25000;
            this.mToolTipManager.ContainingControl = this;
            this.mToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
            this.mToolTipManager.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Name = "button1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mTextInhalt
            // 
            this.mTextInhalt.AllowDrop = true;
            resources.ApplyResources(this.mTextInhalt, "mTextInhalt");
            this.mTextInhalt.Name = "mTextInhalt";
            this.mTextInhalt.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.mTextInhalt.WordWrap = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mTextBoxPlatzhalter
            // 
            resources.ApplyResources(this.mTextBoxPlatzhalter, "mTextBoxPlatzhalter");
            this.mTextBoxPlatzhalter.Name = "mTextBoxPlatzhalter";
            this.mTextBoxPlatzhalter.ReadOnly = true;
            // 
            // mPanelForm.ClientArea
            // 
            this.mPanelForm.ClientArea.Controls.Add(this.ultraLabel1);
            this.mPanelForm.ClientArea.Controls.Add(this.button1);
            this.mPanelForm.ClientArea.Controls.Add(this.label2);
            this.mPanelForm.ClientArea.Controls.Add(this.label3);
            this.mPanelForm.ClientArea.Controls.Add(this.mTextInhalt);
            this.mPanelForm.ClientArea.Controls.Add(this.mTextBoxPlatzhalter);
            this.mPanelForm.ClientArea.Controls.Add(this.buttonOk);
            // 
            // mPanelForm
            // 
            resources.ApplyResources(this.mPanelForm, "mPanelForm");
            this.mPanelForm.Name = "mPanelForm";
            // 
            // ultraLabel1
            // 
            appearance12.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            this.ultraLabel1.Appearance = appearance12;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // SaldoAnzeigeBearbeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaldoAnzeigeBearbeiten";
            ((System.ComponentModel.ISupportInitialize)(this.mTextInhalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBoxPlatzhalter)).EndInit();
            this.mPanelForm.ClientArea.ResumeLayout(false);
            this.mPanelForm.ClientArea.PerformLayout();
            this.mPanelForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 횜ffentliche Methoden

        /// <summary>
        /// Anzeigen
        /// </summary>
        public static DialogResult _Anzeigen(ref SaldoAnzeige pVorlage)
        {
            // Needs no initial value, because it is always assigned inside the using block before
            // the return.
            DialogResult ret ;
            using (SaldoAnzeigeBearbeiten obj = new SaldoAnzeigeBearbeiten())
            {
                // A copy, so Cancel leaves the caller's text as it was.
                obj.mVorlage = new SaldoAnzeige(pVorlage.Text);
                obj.ShowDialog();
                // OK comes from buttonOk, Cancel from button1 or from closing the window.
                ret = obj.DialogResult;
                if (ret == DialogResult.OK)
                {
                    // Only Text is carried back; this template has no subject.
                    pVorlage.Text = obj.mTextInhalt.Text;
                }
            }
            return ret;
        }

        #endregion

        #region Protected Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            mTextInhalt.Text = mVorlage.Text;
            // Cleared first; each enum name is then appended in braces with a trailing newline, so
            // a member X shows as "{X}".
            mTextBoxPlatzhalter.Text = "";
            foreach (string text in Enum.GetNames(typeof(SaldoAnzeige.PlatzhalteWerte)))
            {
                mTextBoxPlatzhalter.Text += ("{" + text + "}" + Environment.NewLine);
            }
        }

        #endregion
    }
}
