/*
 * Provides one reusable, non-modal window around a PanelAbgleichLog with a close button. Zeige
 * creates the instance on first use in a static field, then shows or restores it, activates the
 * panel and brings it forward. Closing is cancelled and turned into hiding, which deactivates the
 * panel, so later Zeige calls reuse the same instance.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	using System;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTabControl;
	using System.ComponentModel;
	using System.Drawing;
	using System.Security.Cryptography;
	using System.Windows.Forms;

	public class AbgleichLog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The one dialog instance; it is never reset to null here, because closing only hides it.
		/// </summary>
		private static AbgleichLog lDialog = null;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonSchliessen;
        private System.Windows.Forms.Panel panel1;
        private PanelAbgleichLog mPanelAbgleichLog;

        /// <summary>
        /// Private so that instances come only through Zeige.
        /// </summary>
        private AbgleichLog()
		{
			InitializeComponent();
		}

        internal static void Zeige(Form pBesitzer)
        {
            if (lDialog == null)            
                lDialog = new AbgleichLog();
            
            if (lDialog.Visible == false)            
                lDialog.Show();

            if (lDialog.WindowState == FormWindowState.Minimized)
                lDialog.WindowState = FormWindowState.Normal;

            // Runs on every Zeige call, even when the window was already visible; it pairs with
            // DeAktivieren in OnClosing.
            lDialog.mPanelAbgleichLog.Aktivieren();
            lDialog.BringToFront();
        }

        private void mButtonSchliessen_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
      
        /// <summary>
        /// Handles the button's Close call the same way as other close requests.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Programm.Hauptfenster.BringToFront();

            // verhindert das tatsächliche Schließen des Fensters
            e.Cancel = true;

            // versteckt den Dialog
            this.Hide();
            mPanelAbgleichLog.DeAktivieren();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Vom Designer hinzugefügter Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbgleichLog));
            this.mPanelButtons = new System.Windows.Forms.Panel();
            this.mButtonSchliessen = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mPanelAbgleichLog = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.PanelAbgleichLog();
            this.mPanelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanelButtons.Controls.Add(this.mButtonSchliessen);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonSchliessen
            // 
            resources.ApplyResources(this.mButtonSchliessen, "mButtonSchliessen");
            this.mButtonSchliessen.Name = "mButtonSchliessen";
            this.mButtonSchliessen.Click += new System.EventHandler(this.mButtonSchliessen_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mPanelAbgleichLog);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mPanelAbgleichLog
            // 
            this.mPanelAbgleichLog.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.mPanelAbgleichLog, "mPanelAbgleichLog");
            this.mPanelAbgleichLog.Name = "mPanelAbgleichLog";
            // 
            // AbgleichLog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mPanelButtons);
            this.Name = "AbgleichLog";
            this.mPanelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
