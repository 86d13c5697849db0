/*
 * Provides the common base for the terminal's panels: a UserControl with a red, bold status label
 * anchored bottom-right, which derived panels fill through SetzeStatus. Derived panels report to
 * their host through two events, TimeoutAufgeschoben and Abmelden, which they raise via the
 * protected On methods. Aktivieren and DeAktivieren are empty virtual hooks that derived panels
 * override to prepare or tidy themselves when a host calls them.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels
{
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;

    public class PanelBasis : UserControl
    {
        public PanelBasis()
        {
            InitializeComponent();
        }

        public event TimeoutAufgeschobenEventHandler TimeoutAufgeschoben;
        /// <summary>
        /// Raises TimeoutAufgeschoben only when at least one handler is attached, and always passes
        /// the single shared Empty instance as arguments.
        /// </summary>
        protected virtual void OnTimeoutAufgeschoben()
        {
            if (TimeoutAufgeschoben != null)
            {
                TimeoutAufgeschoben(this, TimeoutAufgeschobenEventArgs.Empty);
            }
        }

        public delegate void TimeoutAufgeschobenEventHandler(PanelBasis pQuelle, TimeoutAufgeschobenEventArgs pArgumente);
        public class TimeoutAufgeschobenEventArgs : EventArgs
        {
            /// <summary>
            /// The constructor is private, so Empty is the only instance that can ever exist.
            /// </summary>
            private TimeoutAufgeschobenEventArgs()
            {
            }

            /// <summary>
            /// The new modifier hides EventArgs.Empty, so this field has the derived type the
            /// delegate expects.
            /// </summary>
            public static readonly new TimeoutAufgeschobenEventArgs Empty = new TimeoutAufgeschobenEventArgs();
        }

        public event AbmeldenEventHandler Abmelden;
        /// <summary>
        /// Unlike the timeout event, this builds a fresh AbmeldenEventArgs for each raise, and only
        /// when a handler is attached.
        /// </summary>
        protected virtual void OnAbmelden()
        {
            if (Abmelden != null)
            {
                Abmelden(this, new AbmeldenEventArgs());
            }
        }

        public delegate void AbmeldenEventHandler(PanelBasis pQuelle, AbmeldenEventArgs pArgumente);
        public class AbmeldenEventArgs : EventArgs
        {
        }

        /// <summary>
        /// Setzt den Status-Text
        /// </summary>
        public void SetzeStatus(string pStatus)
        {
            mLabelStatus.Text = pStatus;
        }

        /// <summary>
        /// Der aktuell angemeldete Benutzer
        /// </summary>
        protected TBenutzer Mitarbeiter
        {
            // Reads the global program data on every access, so the result follows whoever is
            // signed in at that moment.
            get
            {
                return Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The flag is static, so once any panel instance loads in design mode, every later
            // load in the same process also skips base.OnLoad and raises no Load event.
            mDesignModusAktiv = mDesignModusAktiv || DesignMode;

            if (!mDesignModusAktiv)
            {
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Shared across all panel instances; it is set only in OnLoad and is never reset.
        /// </summary>
        private static bool mDesignModusAktiv;

        public virtual void Aktivieren()
        {

        }

        public virtual void DeAktivieren()
        {
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary> 
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mLabelStatus = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // mLabelStatus
            // 
            appearance2.ForeColor = System.Drawing.Color.Red;
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Bottom";
            this.mLabelStatus.Appearance = appearance2;
            this.mLabelStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mLabelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLabelStatus.Location = new System.Drawing.Point(117, 133);
            this.mLabelStatus.Name = "mLabelStatus";
            this.mLabelStatus.Size = new System.Drawing.Size(434, 23);
            this.mLabelStatus.TabIndex = 8;
            this.mLabelStatus.Text = "Status";
            // 
            // PanelBasis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mLabelStatus);
            this.Name = "PanelBasis";
            this.Size = new System.Drawing.Size(551, 156);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Protected so derived panels can move the label and write to it directly; PanelStart
        /// repositions it and empties its text.
        /// </summary>
        protected UltraLabel mLabelStatus;

        #endregion
    }
}
