/*
 * Shows the day, week and month time-model panels on three fixed-width tabs inside the inherited
 * Details box. Aktivieren and DeAktivieren pass straight through to all three child panels in the
 * same order, and DatenAktualisieren does nothing at this level.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class PanelArbeitszeitregeln : PanelBasis
    {
        private IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mTabs;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private PanelTagesZeitModelleIG mPanelTagesZeitModelle;
        private PanelWochenZeitModelleIG mPanelWochenZeitModelle;
        private PanelMonatsZeitModelleIG mPanelMonatsZeitModelle;

        public PanelArbeitszeitregeln()
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because mTabs is only created there and would
            // still be null before it.
            this.mTabs.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
        }

        /// <summary>
        /// Each child is activated even if it is not on the selected tab.
        /// </summary>
        public override void Aktivieren()
        {
            this.mPanelTagesZeitModelle.Aktivieren();
            this.mPanelWochenZeitModelle.Aktivieren();
            this.mPanelMonatsZeitModelle.Aktivieren();
        }

        protected override void DatenAktualisieren()
        {
        }

        public override void DeAktivieren()
        {
            this.mPanelTagesZeitModelle.DeAktivieren();
            this.mPanelWochenZeitModelle.DeAktivieren();
            this.mPanelMonatsZeitModelle.DeAktivieren();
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PanelArbeitszeitregeln));
            Infragistics.Win.UltraWinTabControl.UltraTab tab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab tab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mPanelTagesZeitModelle = new PanelTagesZeitModelleIG();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mPanelWochenZeitModelle = new PanelWochenZeitModelleIG();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mPanelMonatsZeitModelle = new PanelMonatsZeitModelleIG();
            this.mTabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((ISupportInitialize) this.Details).BeginInit();
            this.Details.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((ISupportInitialize) this.mTabs).BeginInit();
            this.mTabs.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSquare;
            this.Details.Controls.Add(this.mTabs);
            manager.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.mPanelTagesZeitModelle);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            manager.ApplyResources(this.mPanelTagesZeitModelle, "mPanelTagesZeitModelle");
            this.mPanelTagesZeitModelle.Name = "mPanelTagesZeitModelle";
            manager.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.mPanelWochenZeitModelle);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            manager.ApplyResources(this.mPanelWochenZeitModelle, "mPanelWochenZeitModelle");
            this.mPanelWochenZeitModelle.Name = "mPanelWochenZeitModelle";
            manager.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.ultraTabPageControl3.Controls.Add(this.mPanelMonatsZeitModelle);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            manager.ApplyResources(this.mPanelMonatsZeitModelle, "mPanelMonatsZeitModelle");
            this.mPanelMonatsZeitModelle.Name = "mPanelMonatsZeitModelle";
            manager.ApplyResources(this.mTabs, "mTabs");
            this.mTabs.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mTabs.Controls.Add(this.ultraTabPageControl1);
            this.mTabs.Controls.Add(this.ultraTabPageControl2);
            this.mTabs.Controls.Add(this.ultraTabPageControl3);
            this.mTabs.MaxVisibleTabRows = 1;
            this.mTabs.Name = "mTabs";
            this.mTabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mTabs.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            this.mTabs.TabPadding = new System.Drawing.Size(10, 11);
            appearance.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            manager.ApplyResources(appearance, "appearance1");
            tab.Appearance = appearance;
            tab.FixedWidth = 250;
            tab.TabPage = this.ultraTabPageControl1;
            manager.ApplyResources(tab, "ultraTab1");
            tab.ForceApplyResources = "";
            appearance2.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.system_32;
            manager.ApplyResources(appearance2, "appearance2");
            tab2.Appearance = appearance2;
            tab2.FixedWidth = 250;
            tab2.TabPage = this.ultraTabPageControl2;
            manager.ApplyResources(tab2, "ultraTab2");
            tab2.ForceApplyResources = "";
            appearance3.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.window_32;
            manager.ApplyResources(appearance3, "appearance3");
            tab3.Appearance = appearance3;
            tab3.FixedWidth = 250;
            tab3.TabPage = this.ultraTabPageControl3;
            manager.ApplyResources(tab3, "ultraTab3");
            tab3.ForceApplyResources = "";
            this.mTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { tab, tab2, tab3 });
            manager.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "PanelArbeitszeitregeln";
            ((ISupportInitialize) this.Details).EndInit();
            this.Details.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((ISupportInitialize) this.mTabs).EndInit();
            this.mTabs.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
