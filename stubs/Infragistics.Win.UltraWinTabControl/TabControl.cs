// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinTabControl), built on
// System.Windows.Forms: a tab control whose tab headers are a row of toggle buttons and whose pages
// are the UltraTabPageControls the designer adds; the selected tab's page is shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab) { PreviousSelectedTab = previousSelectedTab; Tab = tab; }
        public UltraTab PreviousSelectedTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

    /// <summary>Page of one tab.</summary>
    public partial class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Page of controls shown on every tab.</summary>
    public partial class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    /// <summary>One tab.</summary>
    public partial class UltraTab : KeyedSubObjectBase
    {
        internal UltraTabControl mControl;
        private string mText;
        private bool mVisible = true, mEnabled = true;
        private UltraTabPageControl mPage;
        public UltraTab() { }
        public UltraTab(string key) : base(key) { }
        public UltraTab(bool designerCreated) { }
        public UltraTab(string key, string text) : base(key) { mText = text; }
        public string Text { get { return mText; } set { mText = value; mControl?.BaueKöpfe(); } }
        public string ToolTipText { get; set; }
        public bool Visible { get { return mVisible; } set { mVisible = value; mControl?.SichtbarkeitGeändert(this); } }
        public bool Enabled { get { return mEnabled; } set { mEnabled = value; mControl?.BaueKöpfe(); } }
        /// <summary>
        /// These three appearances are only stored, and nothing in this stub reads them when the
        /// header buttons are built. The library draws each tab with its appearances.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase ActiveAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedAppearance { get; set; } = new Appearance();
        public UltraTabPageControl TabPage { get { return mPage; } set { mPage = value; if (value != null) value.Tab = this; } }
        public int Index { get { return mControl == null ? -1 : mControl.Tabs.IndexOf(this); } }
        public int VisibleIndex { get { return mControl == null ? -1 : mControl.Tabs.Where(t => t.Visible).ToList().IndexOf(this); } }
        public bool Selected { get { return mControl != null && mControl.SelectedTab == this; } set { if (value && mControl != null) mControl.SelectedTab = this; } }
        public bool Active { get { return Selected; } }
        public int FixedWidth { get; set; }
        public UltraTabControl TabControl { get { return mControl; } }
    }

    public partial class UltraTabsCollection : SubObjectsCollection<UltraTab>
    {
        private readonly UltraTabControl mControl;
        internal UltraTabsCollection(UltraTabControl c) { mControl = c; }
        protected override void OnItemAdded(UltraTab item) { item.mControl = mControl; mControl.TabsGeändert(); }
        protected override void OnItemRemoved(UltraTab item) { mControl.TabsGeändert(); }
        public void AddRange(UltraTab[] tabs) { foreach (var t in tabs) Add(t); }
        public UltraTab Add(string key, string text)
        {
            var t = new UltraTab(key, text) { TabPage = new UltraTabPageControl() };
            mControl.Controls.Add(t.TabPage);
            Add(t);
            return t;
        }
        public UltraTab Add(string key) { return Add(key, key); }
    }

    /// <summary>Tab control; tab headers are a FlowLayoutPanel of toggle buttons.</summary>
    public partial class UltraTabControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel mKopfLeiste;
        private UltraTab mSelected;
        private bool mInInit;
        private readonly ToolTip mToolTip = new ToolTip();

        public UltraTabControl()
        {
            mKopfLeiste = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(2, 2, 2, 0) };
            Controls.Add(mKopfLeiste);
            Tabs = new UltraTabsCollection(this);
            Size = new Size(300, 200);
        }
        public UltraTabsCollection Tabs { get; private set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// Everything from Appearance down to DrawFilter is only stored and never applied in this
        /// stub. The library uses these settings to size, arrange and paint its tabs. Here the
        /// headers are always a single non-wrapping row of plain toggle buttons, bold when
        /// selected.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase ClientAreaAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveTabAppearance { get; set; } = new Appearance();
        public AppearanceBase SelectedTabAppearance { get; set; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public int MaxVisibleTabRows { get; set; }
        public int TabsPerRow { get; set; }
        public DefaultableBoolean ShowPartialTabs { get; set; }
        public Size TabPadding { get; set; }
        public Size TabSize { get; set; }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;

        public UltraTab SelectedTab
        {
            get { return mSelected; }
            set
            {
                if (value == mSelected) return;
                if (value != null && (!value.Visible)) return;
                var a = new SelectedTabChangingEventArgs(value);
                if (!mInInit) SelectedTabChanging?.Invoke(this, a);
                if (a.Cancel) return;
                var lAlt = mSelected;
                mSelected = value;
                ZeigeSeite();
                if (!mInInit) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(lAlt, value));
            }
        }
        public UltraTab ActiveTab { get { return mSelected; } set { SelectedTab = value; } }

        public void BeginInit() { mInInit = true; }
        public void EndInit()
        {
            mInInit = false;
            if (mSelected == null) mSelected = Tabs.FirstOrDefault(t => t.Visible);
            BaueKöpfe();
            ZeigeSeite();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage s) { SharedControlsPage = s; s.Visible = false; return; }
            if (e.Control is UltraTabPageControl p)
            {
                p.Dock = DockStyle.Fill;
                p.BringToFront();
                p.Visible = p.Tab != null && p.Tab == mSelected;
            }
        }

        internal void TabsGeändert()
        {
            if (mSelected == null || !Tabs.Contains(mSelected)) mSelected = Tabs.FirstOrDefault(t => t.Visible);
            if (!mInInit) { BaueKöpfe(); ZeigeSeite(); }
        }
        internal void SichtbarkeitGeändert(UltraTab t)
        {
            if (t == mSelected && !t.Visible) SelectedTab = Tabs.FirstOrDefault(x => x.Visible);
            BaueKöpfe();
        }
        internal void BaueKöpfe()
        {
            if (mInInit) return;
            mKopfLeiste.SuspendLayout();
            foreach (Control c in mKopfLeiste.Controls.Cast<Control>().ToList()) c.Dispose();
            mKopfLeiste.Controls.Clear();
            foreach (var t in Tabs.Where(x => x.Visible))
            {
                var lTab = t;
                var b = new CheckBox
                {
                    Appearance = System.Windows.Forms.Appearance.Button,
                    Text = t.Text ?? t.Key,
                    AutoSize = true,
                    Checked = t == mSelected,
                    Enabled = t.Enabled,
                    TabStop = false,
                    Margin = new Padding(0, 0, 1, 0),
                    FlatStyle = FlatStyle.Standard,
                    Tag = t,
                };
                if (t.FixedWidth > 0) { b.AutoSize = false; b.Width = t.FixedWidth; }
                if (!string.IsNullOrEmpty(t.ToolTipText)) mToolTip.SetToolTip(b, t.ToolTipText);
                b.Click += (s, e) => { SelectedTab = lTab; b.Checked = lTab == mSelected; };
                mKopfLeiste.Controls.Add(b);
            }
            mKopfLeiste.ResumeLayout();
            ZeigeSeite();
        }
        private void ZeigeSeite()
        {
            foreach (var t in Tabs)
                if (t.TabPage != null) t.TabPage.Visible = t == mSelected;
            foreach (Control c in mKopfLeiste.Controls)
                if (c is CheckBox b)
                {
                    b.Checked = b.Tag == mSelected;
                    b.BackColor = b.Checked ? SystemColors.Window : SystemColors.Control;
                    b.Font = new Font(Font, b.Checked ? FontStyle.Bold : FontStyle.Regular);
                }
        }
    }
}
