/*
 * Edits the subject and body of a mail template in a modal dialog, beside a read-only list of
 * placeholders taken from a given enum type. The private constructor leaves _Anzeigen as the way
 * in. It gives the dialog a copy of the template and the enum type, and ShowDialog runs OnLoad,
 * which fills the editors from them. Only when the dialog closes with OK are the editor texts
 * copied back into the caller's template.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;


namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Dialog zum Bearbeiten einer Mail-Vorlage (Betreff und Text)
    /// </summary>
    public class MailVorlageBearbeitenDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Working copy read by OnLoad; it is not updated while editing, since the result is taken
        /// from the editors instead.
        /// </summary>
        MailVorlage mVorlage;
        /// <summary>
        /// Enum whose member names are shown as placeholders; it must be set before the form loads,
        /// because Enum.GetNames throws on null.
        /// </summary>
        Type mPlatzhalterEnum ;

        /// <summary>
        /// Pflicht-Ctor (f체r VS)
        /// </summary>
        private MailVorlageBearbeitenDialog()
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
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBetreff;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBoxPlatzhalter;
        private Infragistics.Win.Misc.UltraPanel mPanelForm;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailVorlageBearbeitenDialog));
            this.buttonOk = new Infragistics.Win.Misc.UltraButton();
            this.mToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.button1 = new Infragistics.Win.Misc.UltraButton();
            this.mTextBetreff = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextInhalt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextBoxPlatzhalter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mPanelForm = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBetreff)).BeginInit();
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
            // mTextBetreff
            // 
            resources.ApplyResources(this.mTextBetreff, "mTextBetreff");
            this.mTextBetreff.Name = "mTextBetreff";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mTextInhalt
            // 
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
            this.mTextBoxPlatzhalter.AcceptsReturn = true;
            resources.ApplyResources(this.mTextBoxPlatzhalter, "mTextBoxPlatzhalter");
            this.mTextBoxPlatzhalter.AlwaysInEditMode = true;
            this.mTextBoxPlatzhalter.Name = "mTextBoxPlatzhalter";
            this.mTextBoxPlatzhalter.ReadOnly = true;
            this.mTextBoxPlatzhalter.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            // 
            // mPanelForm
            // 
            resources.ApplyResources(this.mPanelForm, "mPanelForm");
            // 
            // mPanelForm.ClientArea
            // 
            resources.ApplyResources(this.mPanelForm.ClientArea, "mPanelForm.ClientArea");
            this.mPanelForm.ClientArea.Controls.Add(this.button1);
            this.mPanelForm.ClientArea.Controls.Add(this.label2);
            this.mPanelForm.ClientArea.Controls.Add(this.label3);
            this.mPanelForm.ClientArea.Controls.Add(this.mTextInhalt);
            this.mPanelForm.ClientArea.Controls.Add(this.label1);
            this.mPanelForm.ClientArea.Controls.Add(this.mTextBoxPlatzhalter);
            this.mPanelForm.ClientArea.Controls.Add(this.mTextBetreff);
            this.mPanelForm.ClientArea.Controls.Add(this.buttonOk);
            this.mPanelForm.Name = "mPanelForm";
            // 
            // MailVorlageBearbeitenDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelForm);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailVorlageBearbeitenDialog";
            ((System.ComponentModel.ISupportInitialize)(this.mTextBetreff)).EndInit();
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
        public static DialogResult _Anzeigen(ref MailVorlage pVorlage, Type pPlatzahlterEnum)
        {
            DialogResult ret = System.Windows.Forms.DialogResult.Cancel;
            using (MailVorlageBearbeitenDialog obj = new MailVorlageBearbeitenDialog())
            {
                // A copy, so the caller's template stays unchanged when the dialog is cancelled.
                obj.mVorlage = new MailVorlage(pVorlage.Betreff, pVorlage.Text);
                obj.mPlatzhalterEnum = pPlatzahlterEnum;
                // Both fields must be assigned before this call, because OnLoad runs during it and
                // reads them.
                obj.ShowDialog();
                // buttonOk yields OK and button1 yields Cancel through their DialogResult
                // properties; closing the window any other way yields Cancel.
                ret = obj.DialogResult;
                if (ret == DialogResult.OK)
                {
                    pVorlage.Betreff = obj.mTextBetreff.Text;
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

            mTextBetreff.Text = mVorlage.Betreff;
            mTextInhalt.Text = mVorlage.Text;
            // Cleared first so the box lists only this enum's names.
            mTextBoxPlatzhalter.Text = "";
            foreach (string text in Enum.GetNames(mPlatzhalterEnum))
            {
                // Each name is wrapped in braces on its own line, e.g. members A and B give "{A}",
                // newline, "{B}", newline.
                mTextBoxPlatzhalter.Text += ("{" + text + "}" + Environment.NewLine);
            }
        }

        #endregion
    }
}
