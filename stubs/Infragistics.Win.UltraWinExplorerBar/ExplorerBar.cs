// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinExplorerBar), built on
// System.Windows.Forms: an explorer bar of stacked groups whose headers expand and collapse them and
// whose items raise ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
        public UltraExplorerBarItem Item { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; private set; }
    }
    public delegate void GroupExpandedEventHandler(object sender, GroupEventArgs e);

    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
        public UltraExplorerBarGroup Group { get; private set; }
    }
    public delegate void GroupExpandingEventHandler(object sender, CancelableGroupEventArgs e);

    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableContextMenuInitializingEventArgs(ContextMenuStrip menu) { ContextMenuStrip = menu; }
        public ContextMenuStrip ContextMenuStrip { get; private set; }
    }
    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);

    public class CancelableNavigationContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableNavigationContextMenuInitializingEventArgs(ContextMenuStrip menu) { ContextMenuStrip = menu; }
        public ContextMenuStrip ContextMenuStrip { get; private set; }
    }
    public delegate void NavigationContextMenuInitializingEventHandler(object sender, CancelableNavigationContextMenuInitializingEventArgs e);

    public class CancelableNavigationOptionsDialogDisplayingEventArgs : CancelEventArgs { }
    public delegate void NavigationOptionsDialogDisplayingEventHandler(object sender, CancelableNavigationOptionsDialogDisplayingEventArgs e);

    public partial class ExplorerBarAppearances
    {
        /// <summary>
        /// Appearances, margins and the group and item settings flags are only stored in this stub.
        /// Its layout reads nothing from them but the header and item images, whereas the library
        /// draws the bar with them.
        /// </summary>
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveAppearance { get; set; } = new Appearance();
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        public AppearanceBase ItemAreaAppearance { get; set; } = new Appearance();
    }

    public partial class ExplorerBarMargins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public partial class UltraExplorerBarItemSettings
    {
        public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
        public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
        public DefaultableBoolean HotTracking { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
    }

    public partial class UltraExplorerBarGroupSettings
    {
        public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
        public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
        public DefaultableBoolean AllowDrag { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean AllowItemDrop { get; set; }
        public DefaultableBoolean AllowItemUncheck { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public ExplorerBarMargins ItemAreaInnerMargins { get; } = new ExplorerBarMargins();
        public ExplorerBarMargins ItemAreaOuterMargins { get; } = new ExplorerBarMargins();
        public GroupStyle Style { get; set; }
    }

    /// <summary>One item of a group.</summary>
    public partial class UltraExplorerBarItem : KeyedSubObjectBase
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) : base(key) { }
        internal UltraExplorerBar mBar;
        private string mText;
        private bool mVisible = true;
        public string Text { get { return mText; } set { mText = value; mBar?.Baue(); } }
        /// <summary>
        /// ToolTipText is only stored here and no tooltip is ever shown, unlike the library.
        /// </summary>
        public string ToolTipText { get; set; }
        public bool Visible { get { return mVisible; } set { mVisible = value; mBar?.Baue(); } }
        /// <summary>
        /// Enabled is read only when the buttons are rebuilt, and Checked is never read. Changing
        /// either later shows nothing in this stub, whereas the library redraws the item.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public UltraExplorerBarItemSettings Settings { get; } = new UltraExplorerBarItemSettings();
        public UltraExplorerBarGroup Group { get; internal set; }
        public bool Active { get { return mBar != null && mBar.ActiveItem == this; } set { if (mBar != null) mBar.ActiveItem = value ? this : null; } }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
    }

    public partial class UltraExplorerBarItemsCollection : SubObjectsCollection<UltraExplorerBarItem>
    {
        private readonly UltraExplorerBarGroup mGroup;
        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup g) { mGroup = g; }
        protected override void OnItemAdded(UltraExplorerBarItem item) { item.Group = mGroup; item.mBar = mGroup.mBar; mGroup.mBar?.Baue(); }
        protected override void OnItemRemoved(UltraExplorerBarItem item) { mGroup.mBar?.Baue(); }
        public void AddRange(UltraExplorerBarItem[] items) { foreach (var i in items) Add(i); }
        public UltraExplorerBarItem Add(string key, string text) { var i = new UltraExplorerBarItem(key) { Text = text }; Add(i); return i; }
    }

    /// <summary>A group of the explorer bar.</summary>
    public partial class UltraExplorerBarGroup : KeyedSubObjectBase
    {
        internal UltraExplorerBar mBar;
        private bool mVisible = true, mExpanded = true;
        private string mText;
        public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
        public UltraExplorerBarGroup(string key) : this() { Key = key; }
        public UltraExplorerBarItemsCollection Items { get; private set; }
        public string Text { get { return mText; } set { mText = value; mBar?.Baue(); } }
        public string ToolTipText { get; set; }
        public bool Visible { get { return mVisible; } set { mVisible = value; mBar?.Baue(); } }
        public bool Enabled { get; set; } = true;
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value) return;
                if (mBar != null && !mBar.ÄndereAufklappung(this, value)) return;
                mExpanded = value;
            }
        }
        internal void SetzeAufgeklappt(bool v) { mExpanded = v; }
        public UltraExplorerBarGroupSettings Settings { get; } = new UltraExplorerBarGroupSettings();
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        public bool Selected { get { return mBar != null && mBar.SelectedGroup == this; } set { if (mBar != null && value) mBar.SelectedGroup = this; } }
        public bool Active { get { return mBar != null && mBar.ActiveGroup == this; } }
        public int Index { get { return mBar == null ? -1 : mBar.Groups.IndexOf(this); } }
        public void EnsureGroupInView() { mBar?.ZeigeGruppe(this); }
    }

    public partial class UltraExplorerBarGroupsCollection : SubObjectsCollection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar mBar;
        internal UltraExplorerBarGroupsCollection(UltraExplorerBar b) { mBar = b; }
        protected override void OnItemAdded(UltraExplorerBarGroup item)
        {
            item.mBar = mBar;
            foreach (var i in item.Items) i.mBar = mBar;
            mBar.Baue();
        }
        protected override void OnItemRemoved(UltraExplorerBarGroup item) { mBar.Baue(); }
        public void AddRange(UltraExplorerBarGroup[] groups) { foreach (var g in groups) Add(g); }
        public UltraExplorerBarGroup Add(string key, string text) { var g = new UltraExplorerBarGroup(key) { Text = text }; Add(g); return g; }
    }

    /// <summary>Explorer bar: groups with item lists; built on a scrolling panel of WinForms buttons.</summary>
    public partial class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly Panel mFläche;
        private UltraExplorerBarItem mActiveItem;
        private UltraExplorerBarGroup mActiveGroup;
        private bool mInInit;
        private readonly Dictionary<UltraExplorerBarGroup, Control> mKöpfe = new Dictionary<UltraExplorerBarGroup, Control>();
        private readonly Dictionary<UltraExplorerBarItem, Button> mKnöpfe = new Dictionary<UltraExplorerBarItem, Button>();

        public UltraExplorerBar()
        {
            mFläche = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(mFläche);
            Groups = new UltraExplorerBarGroupsCollection(this);
            Size = new Size(180, 300);
            mFläche.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var a = new CancelableContextMenuInitializingEventArgs(ContextMenuStrip);
                ContextMenuInitializing?.Invoke(this, a);
                if (!a.Cancel) a.ContextMenuStrip?.Show(mFläche, e.Location);
            };
        }
        public UltraExplorerBarGroupsCollection Groups { get; private set; }
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        public ExplorerBarMargins Margins { get; } = new ExplorerBarMargins();
        public UltraExplorerBarItemSettings ItemSettings { get; } = new UltraExplorerBarItemSettings();
        /// <summary>
        /// ViewStyle, Style, AnimationSpeed, the navigation settings, spacing, theming flags,
        /// ShowDefaultContextMenu and DrawFilter are stored only. Every style is laid out as one
        /// plain vertical list of buttons in this stub, unlike the library.
        /// </summary>
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public DefaultableBoolean AcceptsFocus { get; set; }
        public int ColumnSpacing { get; set; }
        public int GroupSpacing { get; set; }
        public bool NavigationAllowGroupReorder { get; set; }
        public bool NavigationCurrentGroupAreaHeaderVisible { get; set; }
        public int NavigationCurrentGroupAreaMinHeight { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }

        public event ItemClickEventHandler ItemClick;
        public event GroupExpandingEventHandler GroupExpanding;
        public event GroupExpandedEventHandler GroupExpanded;
        public event ContextMenuInitializingEventHandler ContextMenuInitializing;
        // Raised by the navigation-pane style only, which the stand-in does not draw.
        public event NavigationContextMenuInitializingEventHandler NavigationContextMenuInitializing { add { } remove { } }
        public event NavigationOptionsDialogDisplayingEventHandler NavigationOptionsDialogDisplaying { add { } remove { } }

        public UltraExplorerBarItem ActiveItem
        {
            get { return mActiveItem; }
            set { mActiveItem = value; if (value != null) mActiveGroup = value.Group; Markiere(); }
        }
        public UltraExplorerBarGroup ActiveGroup { get { return mActiveGroup; } set { mActiveGroup = value; Markiere(); } }
        /// <summary>
        /// In this stub SelectedGroup reads and writes the same field as ActiveGroup, and setting
        /// it also expands the group. In the library the selected and active groups are separate
        /// properties.
        /// </summary>
        public UltraExplorerBarGroup SelectedGroup { get { return mActiveGroup; } set { ActiveGroup = value; if (value != null) value.Expanded = true; } }

        public void BeginInit() { mInInit = true; }
        public void EndInit() { mInInit = false; Baue(); }

        internal bool ÄndereAufklappung(UltraExplorerBarGroup g, bool pAuf)
        {
            if (pAuf)
            {
                var a = new CancelableGroupEventArgs(g);
                GroupExpanding?.Invoke(this, a);
                if (a.Cancel) return false;
            }
            g.SetzeAufgeklappt(pAuf);
            Baue();
            if (pAuf) GroupExpanded?.Invoke(this, new GroupEventArgs(g));
            return false;
        }
        internal void ZeigeGruppe(UltraExplorerBarGroup g)
        {
            Control k;
            if (mKöpfe.TryGetValue(g, out k)) mFläche.ScrollControlIntoView(k);
        }

        /// <summary>Lays the visible groups and their items out, top to bottom.</summary>
        internal void Baue()
        {
            // No rebuild runs between BeginInit and EndInit. Otherwise each change to text,
            // visibility, expansion or the collections disposes and recreates every button,
            // whereas the library draws its groups and items itself.
            if (mInInit) return;
            mFläche.SuspendLayout();
            // A header clicked holds the focus: disposed with it, the window was left without one, which Mono gives a control
            // clicked then (a date picker, a check box) not back (Tab and typed keys went nowhere). The bar takes it first.
            if (mFläche.ContainsFocus) Focus();
            foreach (Control c in mFläche.Controls.Cast<Control>().ToList()) c.Dispose();
            mFläche.Controls.Clear();
            mKöpfe.Clear(); mKnöpfe.Clear();
            var lZeilen = new List<Control>();
            foreach (var g in Groups.Where(x => x.Visible))
            {
                var lGruppe = g;
                var lKopf = new Button
                {
                    Text = (g.Expanded ? "▾ " : "▸ ") + (g.Text ?? g.Key),
                    TextAlign = ContentAlignment.MiddleLeft,
                    FlatStyle = FlatStyle.Flat,
                    Height = 26,
                    Dock = DockStyle.Top,
                    BackColor = SystemColors.ControlDark,
                    ForeColor = SystemColors.ControlLightLight,
                    Font = new Font(Font, FontStyle.Bold),
                    TabStop = false,
                };
                var lKopfBild = g.Settings.AppearancesLarge.HeaderAppearance.Image as Image ?? g.Settings.AppearancesSmall.HeaderAppearance.Image as Image;
                if (lKopfBild != null) { lKopf.Image = new Bitmap(lKopfBild, 16, 16); lKopf.ImageAlign = ContentAlignment.MiddleRight; }
                lKopf.Click += (s, e) => lGruppe.Expanded = !lGruppe.Expanded;
                mKöpfe[g] = lKopf;
                lZeilen.Add(lKopf);
                if (!g.Expanded) continue;
                foreach (var i in g.Items.Where(x => x.Visible))
                {
                    var lItem = i;
                    var b = new Button
                    {
                        Text = i.Text ?? i.Key,
                        TextAlign = ContentAlignment.MiddleLeft,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.ImageBeforeText,
                        FlatStyle = FlatStyle.Flat,
                        Height = 36,
                        Dock = DockStyle.Top,
                        Enabled = i.Enabled,
                        TabStop = false,
                        Tag = i,
                    };
                    b.FlatAppearance.BorderSize = 0;
                    var lBild = (i.Settings.AppearancesLarge.Appearance.Image ?? g.ItemSettings.AppearancesLarge.Appearance.Image ?? i.Settings.AppearancesSmall.Appearance.Image) as Image;
                    if (lBild != null) b.Image = lBild.Width > 32 || lBild.Height > 32 ? new Bitmap(lBild, 32, 32) : lBild;
                    b.Click += (s, e) => { ActiveItem = lItem; ItemClick?.Invoke(this, new ItemEventArgs(lItem)); };
                    mKnöpfe[i] = b;
                    lZeilen.Add(b);
                }
                lZeilen.Add(new Panel { Height = Math.Max(2, GroupSpacing), Dock = DockStyle.Top });
            }
            // Docked top in reverse order so the first row ends up on top.
            for (int i = lZeilen.Count - 1; i >= 0; i--) mFläche.Controls.Add(lZeilen[i]);
            mFläche.ResumeLayout();
            Markiere();
        }
        /// <summary>
        /// Only the active item is highlighted. The active group's header gets no marking and there
        /// is no hot tracking, unlike the library.
        /// </summary>
        private void Markiere()
        {
            foreach (var p in mKnöpfe)
                p.Value.BackColor = p.Key == mActiveItem ? SystemColors.Highlight : SystemColors.Control;
            foreach (var p in mKnöpfe)
                p.Value.ForeColor = p.Key == mActiveItem ? SystemColors.HighlightText : SystemColors.ControlText;
        }
    }

    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
}
