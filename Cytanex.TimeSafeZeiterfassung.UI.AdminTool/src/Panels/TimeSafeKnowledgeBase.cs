/*
 * A small clickable image with a hand cursor that opens a knowledge base address built from a
 * search term. The term is kept in a field that the _SuchbegriffInKB property reads and writes
 * without checks.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using Cytanex.TimeSafeZeiterfassung.Common;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class TimeSafeKnowledgeBase : UserControl
    {
        private IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox mWebInfoKartenanzeige;
        private string m_SuchbegriffInKB;

        public TimeSafeKnowledgeBase()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TimeSafeKnowledgeBase));
            this.mWebInfoKartenanzeige = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            base.SuspendLayout();
            this.mWebInfoKartenanzeige.BorderShadowColor = System.Drawing.Color.Empty;
            this.mWebInfoKartenanzeige.Dock = DockStyle.Fill;
            this.mWebInfoKartenanzeige.Image = manager.GetObject("mWebInfoKartenanzeige.Image");
            this.mWebInfoKartenanzeige.ImeMode = ImeMode.NoControl;
            this.mWebInfoKartenanzeige.Location = new System.Drawing.Point(0, 0);
            this.mWebInfoKartenanzeige.Name = "mWebInfoKartenanzeige";
            this.mWebInfoKartenanzeige.Size = new System.Drawing.Size(0x18, 0x18);
            this.mWebInfoKartenanzeige.TabIndex = 0x16;
            this.mWebInfoKartenanzeige.Click += new EventHandler(this.mWebInfoKartenanzeige_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.mWebInfoKartenanzeige);
            base.Cursor = Cursors.Hand;
            base.Name = "TimeSafeKnowledgeBase";
            base.Size = new System.Drawing.Size(0x18, 0x18);
            base.ResumeLayout(false);
        }

        private void mWebInfoKartenanzeige_Click(object sender, EventArgs e)
        {
            // Inserts the search term into the Konstanten.URLKnowledgeBase format string and hands
            // the result to FormHilfsfunktionen.StarteProgrammZuDatei. If the term was never set
            // it is null, and string.Format puts nothing in its place.
            FormHilfsfunktionen.StarteProgrammZuDatei(string.Format(Konstanten.URLKnowledgeBase, this.m_SuchbegriffInKB));
        }

        public string _SuchbegriffInKB
        {
            get
            {
                return this.m_SuchbegriffInKB;
            }
            set
            {
                this.m_SuchbegriffInKB = value;
            }
        }
    }
}
