/*
 * Implements the sign-in panel: the user types a login name and a password, then presses Return in
 * either text box or clicks the sign-in button, and both routes run Identifiziere. That method
 * first requires a non-blank login name. It then checks the credentials against the database
 * through BcMitarbeiter.PrüfeAnmeldung and rejects an employee who has left as of the current
 * time. On success both boxes are cleared and MitarbeiterIdentifiziert carries the employee to
 * subscribers; on failure a message appears in the inherited status label.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using System;
    using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

    public class PanelStart : PanelBasis
    {
        public PanelStart()
        {
            InitializeComponent();
            // Replaces the designer placeholder "Version: 0.0.0" and empties the inherited status
            // label, which would otherwise show its default text "Status".
            this.mLabelVersion.Text = string.Format("Version: {0}", BcSystemeinstellungen.ProgrammVersionMitBeta);
            mLabelStatus.Text = string.Empty;
        }

        /// <summary>
        /// Setzt den Fokus ins Benutzerfeld und markiert den gesamten Text
        /// </summary>
        public override void Aktivieren()
        {
            base.Aktivieren();
            // The box gets focus first and then all its text is selected, so a login name left
            // over from before is highlighted and replaced by typing; the password box is emptied
            // on every activation.
            this.mTextboxBenutzer.Focus();
            this.mTextboxBenutzer.SelectAll();
            this.mTextboxPasswort.Text = string.Empty;
        }

        public override void DeAktivieren()
        {
            // Clears any leftover failure message so it does not reappear the next time the panel
            // is activated.
            this.SetzeStatus(string.Empty);
            base.DeAktivieren();
        }

        /// <summary>
        /// Identifiziert einen Mitarbeiter anhand von Login und Passwort
        /// </summary>
        private bool IdentifiziereÜberLogin(out TBenutzer pMitarbeiter)
        {
            string lLogin = this.mTextboxBenutzer.Text;
            string lPasswort = this.mTextboxPasswort.Text;

            // The current database from the global program data is passed in; a null result counts
            // as a failed sign-in.
            pMitarbeiter = BcMitarbeiter.PrüfeAnmeldung(Programm.GlobaleDaten.NeueTSZDB, lLogin, lPasswort, false);

            if (pMitarbeiter == null) return false;
            // An employee who is found but has left as of now is rejected, yet the out parameter
            // still holds that employee, so callers must go by the return value alone.
            if (pMitarbeiter.IstAusgetreten(DateTime.Now)) return false;
            return true;
        }

        public class MitarbeiterIdentifiziertEventArgs : EventArgs
        {
            public TBenutzer Mitarbeiter { get; set; }
        }

        public event MitarbeiterIdentifiziertEventHandler MitarbeiterIdentifiziert;
        /// <summary>
        /// Raised only when a handler is attached; a new args object carries the identified
        /// employee to it.
        /// </summary>
        protected virtual void OnMitarbeiterIdentifiziert(TBenutzer pMitarbeiter)
        {
            if (MitarbeiterIdentifiziert != null)
            {
                MitarbeiterIdentifiziertEventArgs e = new MitarbeiterIdentifiziertEventArgs();
                e.Mitarbeiter = pMitarbeiter;
                MitarbeiterIdentifiziert(this, e);
            }
        }

        public delegate void MitarbeiterIdentifiziertEventHandler(PanelStart pQuelle, MitarbeiterIdentifiziertEventArgs pArgumente);

        /// <summary>
        /// Startet die Mitarbeiter-Identifikation
        /// </summary>
        private void Identifiziere()
        {
            // Only the login name is checked here, so an empty password still goes on to the
            // database check.
            if (IstLoginOk())
            {
                TBenutzer lMitarbeiter;

                if (IdentifiziereÜberLogin(out lMitarbeiter))
                {
                    // Both boxes are emptied before the event is raised, so handlers already see
                    // an empty form.
                    this.mTextboxBenutzer.Text = "";
                    this.mTextboxPasswort.Text = "";
                    OnMitarbeiterIdentifiziert(lMitarbeiter);
                }
                else
                {
                    this.SetzeStatus("Identifikation fehlgeschlagen");
                }
            }
            else
            {
                this.SetzeStatus("Anmeldeinformationen sind unvollständig - bitte überprüfen");
            }
        }

        /// <summary>
        /// True: Loginfelder sind ausgefüllt
        /// </summary>
        private bool IstLoginOk()
        {
            //Benutzer muss eingetragen sein.
            if (string.IsNullOrWhiteSpace(this.mTextboxBenutzer.Text)) { return false; }
            // Any login name with at least one non-whitespace character passes, e.g. " a" passes
            // while "  " fails.
            return true;
        }

        private void mButtonAnmelden_Click(object sender, EventArgs e)
        {
            this.Identifiziere();
        }

        #region Tastenhandler

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Both text boxes wire their KeyDown to this handler, so Return starts the sign-in
            // from either field; other keys are ignored.
            if (e.KeyCode == Keys.Return)
            {
                this.Identifiziere();
            }
        }


        #region Überschreiben Enter-Verhalten in Textfeldern für Anzeigen "ausgewählt"
        /// <summary>
        /// Text aller Elemente beim Betreten auswählen
        /// </summary>
        private void UltraTextEditor_Enter(object sender, EventArgs e)
        {
            ((UltraTextEditor)sender).SelectAll();
        }
        #endregion
        #endregion
        #region Vom Komponenten-Designer generierter Code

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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary> 
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextboxBenutzer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextboxPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mButtonAnmelden = new Infragistics.Win.Misc.UltraButton();
            this.mLabelVersion = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mTextboxBenutzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextboxPasswort)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelStatus
            // 
            this.mLabelStatus.Location = new System.Drawing.Point(430, 224);
            this.mLabelStatus.Margin = new System.Windows.Forms.Padding(2);
            // 
            // ultraLabel2
            // 
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.info_48;
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel2.Location = new System.Drawing.Point(63, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(783, 46);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Bitte identifizieren Sie sich über Benutzername und Passwort oder alternativ über einen RFID- oder Fingerprint-Leser.";
            // 
            // mTextboxBenutzer
            // 
            this.mTextboxBenutzer.Location = new System.Drawing.Point(172, 88);
            this.mTextboxBenutzer.Name = "mTextboxBenutzer";
            this.mTextboxBenutzer.Size = new System.Drawing.Size(226, 21);
            this.mTextboxBenutzer.TabIndex = 0;
            this.mTextboxBenutzer.Enter += new System.EventHandler(this.UltraTextEditor_Enter);
            this.mTextboxBenutzer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            // 
            // ultraLabel3
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance3;
            this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel3.Location = new System.Drawing.Point(63, 88);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel3.TabIndex = 5;
            this.ultraLabel3.Text = "Benutzername:";
            // 
            // ultraLabel4
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel4.Location = new System.Drawing.Point(63, 115);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(88, 21);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Passwort:";
            // 
            // mTextboxPasswort
            // 
            this.mTextboxPasswort.Location = new System.Drawing.Point(172, 115);
            this.mTextboxPasswort.Name = "mTextboxPasswort";
            this.mTextboxPasswort.PasswordChar = '*';
            this.mTextboxPasswort.Size = new System.Drawing.Size(226, 21);
            this.mTextboxPasswort.TabIndex = 1;
            this.mTextboxPasswort.Enter += new System.EventHandler(this.UltraTextEditor_Enter);
            this.mTextboxPasswort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownHandler);
            // 
            // mButtonAnmelden
            // 
            this.mButtonAnmelden.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mButtonAnmelden.ImageSize = new System.Drawing.Size(24, 24);
            this.mButtonAnmelden.Location = new System.Drawing.Point(172, 141);
            this.mButtonAnmelden.Name = "mButtonAnmelden";
            this.mButtonAnmelden.Size = new System.Drawing.Size(100, 28);
            this.mButtonAnmelden.TabIndex = 2;
            this.mButtonAnmelden.Text = "Anmelden";
            this.mButtonAnmelden.Click += new System.EventHandler(this.mButtonAnmelden_Click);
            // 
            // mLabelVersion
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Bottom";
            this.mLabelVersion.Appearance = appearance5;
            this.mLabelVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.mLabelVersion.Location = new System.Drawing.Point(4, 221);
            this.mLabelVersion.Name = "mLabelVersion";
            this.mLabelVersion.Size = new System.Drawing.Size(147, 23);
            this.mLabelVersion.TabIndex = 8;
            this.mLabelVersion.Text = "Version: 0.0.0";
            // 
            // PanelStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mLabelVersion);
            this.Controls.Add(this.mButtonAnmelden);
            this.Controls.Add(this.mTextboxPasswort);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.mTextboxBenutzer);
            this.Controls.Add(this.ultraLabel2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PanelStart";
            this.Size = new System.Drawing.Size(864, 247);
            this.Controls.SetChildIndex(this.ultraLabel2, 0);
            this.Controls.SetChildIndex(this.mTextboxBenutzer, 0);
            this.Controls.SetChildIndex(this.ultraLabel3, 0);
            this.Controls.SetChildIndex(this.ultraLabel4, 0);
            this.Controls.SetChildIndex(this.mTextboxPasswort, 0);
            this.Controls.SetChildIndex(this.mButtonAnmelden, 0);
            this.Controls.SetChildIndex(this.mLabelVersion, 0);
            this.Controls.SetChildIndex(this.mLabelStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mTextboxBenutzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextboxPasswort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private UltraLabel ultraLabel2;
        /// <summary>
        /// Keeps its text across activations; only a successful sign-in empties it.
        /// </summary>
        private UltraTextEditor mTextboxBenutzer;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel4;
        /// <summary>
        /// Masked with '*'; emptied on each activation and after each successful sign-in.
        /// </summary>
        private UltraTextEditor mTextboxPasswort;
        private UltraButton mButtonAnmelden;
        private UltraLabel mLabelVersion;
        #endregion
    }
}
