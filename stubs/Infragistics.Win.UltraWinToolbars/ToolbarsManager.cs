// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinToolbars), built on
// System.Windows.Forms: the toolbars manager and its dock areas. Each toolbar becomes a ToolStrip
// in the dock area of its docked position; popup menu tools become drop-down buttons and context
// menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Edge area of the container that holds docked toolbars.</summary>
    public partial class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager mManager;
        private DockedPosition mPosition;
        public UltraToolbarsDockArea() { SetStyle(ControlStyles.Selectable, false); TabStop = false; AutoSize = true; }
        public UltraToolbarsManager ToolbarsManager
        {
            get { return mManager; }
            set { mManager = value; mManager?.MeldeDockArea(this); }
        }
        public DockedPosition DockedPosition
        {
            get { return mPosition; }
            set
            {
                mPosition = value;
                Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
                mManager?.Geändert();
            }
        }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        private int mHöhe = -1;
        /// <summary>Undocked controls below a top area move with its lower edge (docked ones are laid out anew).</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            int d = Height - mHöhe;
            if (mHöhe < 0 || d == 0 || mPosition != DockedPosition.Top || Parent == null) return;
            // they still stand as laid out for the container's size of its last layout: the container's resize in
            // this layout is added as their anchors ask, so the bounds set keep their anchoring
            int lB = mJetzt.Width - mVorher.Width, lH = mJetzt.Height - mVorher.Height;
            foreach (Control c in Parent.Controls)
                if (c.Dock == DockStyle.None && c.Top >= Top + mHöhe) c.SetBounds(c.Left, c.Top + d, (c.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right) ? c.Width + lB : c.Width, (c.Anchor & AnchorStyles.Bottom) != 0 ? c.Height - d + lH : c.Height);
            mHöhe = Height;
        }
        private Size mVorher, mJetzt;
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null) return;
            mJetzt = mVorher = Parent.ClientSize;
            Parent.Layout += (s, a) => { mVorher = mJetzt; mJetzt = ((Control)s).ClientSize; };
        }
        /// <summary>A top or bottom area is as high as its toolbars' rows at the width its container lays it out with
        /// (each toolbar a row of its own, the main menu bar wrapped onto as many as its tools need).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) return Size;
            return new Size(proposedSize.Width, Controls.OfType<ToolStrip>().Sum(s => s.GetPreferredSize(new Size(proposedSize.Width, 0)).Height));
        }
        internal void Zeige(List<ToolStrip> pLeisten)
        {
            SuspendLayout();
            Controls.Clear();
            bool lVertikal = mPosition == DockedPosition.Left || mPosition == DockedPosition.Right;
            int lGrösse = 0;
            for (int i = pLeisten.Count - 1; i >= 0; i--)
            {
                var s = pLeisten[i];
                s.Dock = lVertikal ? DockStyle.Left : DockStyle.Top;
                if (lVertikal) s.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                Controls.Add(s);
                lGrösse += lVertikal ? s.PreferredSize.Width : s.PreferredSize.Height;
            }
            if (lVertikal) Width = lGrösse;
            // the container's controls below a top area stand for one row of toolbars and move by the rows it grows by
            else if (mHöhe < 0) mHöhe = lGrösse;
            ResumeLayout();
            Parent?.PerformLayout();
        }
    }

    /// <summary>Manages the toolbars, menus and tools of a container.</summary>
    public partial class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<UltraToolbarsDockArea> mDockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<KeyValuePair<ToolStripItem, ToolBase>> mEinträge = new List<KeyValuePair<ToolStripItem, ToolBase>>();
        private bool mInInit;
        private bool mBaut;
        private Control mContainer;

        public UltraToolbarsManager() { Tools = new ToolsCollection(this); Toolbars = new ToolbarsCollection(this); }
        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }

        public ToolsCollection Tools { get; private set; }
        public ToolbarsCollection Toolbars { get; private set; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public Control DockWithinContainer
        {
            get { return mContainer; }
            set
            {
                if (mContainer != null) mContainer.ParentChanged -= BeiContainerParent;
                mContainer = value;
                if (mContainer != null) { mContainer.ParentChanged += BeiContainerParent; BeiContainerParent(mContainer, EventArgs.Empty); }
                Geändert();
            }
        }

        // ---- shortcuts: the form of the container previews its keys for the tools' shortcuts ----
        private Form mForm;
        private void BeiContainerParent(object sender, EventArgs e)
        {
            var lForm = (mContainer as Form) ?? mContainer?.FindForm();
            if (mForm != null && (lForm != mForm || !HatKürzel)) { mForm.KeyDown -= BeiFormKeyDown; mForm = null; }
            if (mForm == null && lForm != null && HatKürzel)
            {
                mForm = lForm;
                mForm.KeyPreview = true;
                mForm.KeyDown += BeiFormKeyDown;
            }
            // The container may sit in a control that joins a form later.
            for (var p = mContainer?.Parent; p != null && mForm == null; p = p.Parent) { p.ParentChanged -= BeiContainerParent; p.ParentChanged += BeiContainerParent; }
        }
        private bool HatKürzel { get { return Tools.Any(t => t.SharedPropsInternal.Shortcut != Shortcut.None); } }
        private void BeiFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || !Enabled || !mVisible || mContainer == null || !mContainer.Visible) return;
            var lTool = Tools.FirstOrDefault(t => t.SharedProps.Shortcut != Shortcut.None && (Keys)t.SharedProps.Shortcut == e.KeyData && t.SharedProps.Enabled && t.SharedProps.Visible);
            if (lTool == null) return;
            e.Handled = true;
            lTool.Klick();
        }
        /// <summary>
        /// This property, and LockToolbars through Style below apart from Enabled, is only stored.
        /// ShowQuickCustomizeButton is merely passed on to BeforeToolbarListDropdown, so toolbars
        /// are neither locked, themed nor styled by these settings, whereas the library applies
        /// them.
        /// </summary>
        public Type DockWithinContainerBaseType { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public bool LockToolbars { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public int DesignerFlags { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ToolbarStyle Style { get; set; }
        public bool Enabled { get; set; } = true;
        private bool mVisible = true;
        /// <summary>Shows or hides all toolbars of this manager.</summary>
        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; foreach (var a in mDockAreas) a.Visible = value; }
        }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event BeforeToolbarListDropdownEventHandler BeforeToolbarListDropdown;
        public event ToolEventHandler AfterToolCloseup;
        protected virtual void OnToolClick(ToolClickEventArgs e) { ToolClick?.Invoke(this, e); }

        public void BeginInit() { mInInit = true; }
        public void EndInit() { mInInit = false; Baue(); BeiContainerParent(this, EventArgs.Empty); }

        internal void MeldeDockArea(UltraToolbarsDockArea a) { if (!mDockAreas.Contains(a)) mDockAreas.Add(a); Geändert(); }
        internal void Geändert() { if (!mInInit && !mBaut) Baue(); }
        internal void MeldeKlick(ToolBase t) { if (Enabled) OnToolClick(new ToolClickEventArgs(t, null)); }
        internal void MeldeWertGeändert(ToolBase t) { ToolValueChanged?.Invoke(this, new ToolEventArgs(t)); }

        private bool Gross(UltraToolbar t)
        {
            var v = t?.Settings.UseLargeImages ?? DefaultableBoolean.Default;
            if (v == DefaultableBoolean.Default) v = ToolbarSettings.UseLargeImages;
            return v == DefaultableBoolean.True;
        }

        /// <summary>Builds the ToolStrips of all toolbars into the dock areas.</summary>
        private void Baue()
        {
            if (mDockAreas.Count == 0 && mContainer == null) return;
            mBaut = true;
            try
            {
                mEinträge.Clear();
                var lProBereich = new Dictionary<DockedPosition, List<ToolStrip>>();
                foreach (var tb in Toolbars.Where(t => t.Visible).OrderBy(t => t.DockedRow).ThenBy(t => t.DockedColumn))
                {
                    var lLeiste = tb.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                    lLeiste.GripStyle = ToolStripGripStyle.Hidden;
                    lLeiste.ShowItemToolTips = true;
                    lLeiste.Tag = tb;
                    lLeiste.MouseUp += (s, e) =>
                    {
                        // The toolbar list of a right click is raised as an event; the stand-in has no list of its own to show.
                        if (e.Button == MouseButtons.Right) BeforeToolbarListDropdown?.Invoke(this, new BeforeToolbarListDropdownEventArgs(true, ShowQuickCustomizeButton));
                    };
                    lLeiste.CanOverflow = true;
                    // The main menu bar keeps all its tools visible: they wrap onto further lines.
                    if (tb.IsMainMenuBar) lLeiste.LayoutStyle = ToolStripLayoutStyle.Flow;
                    bool lGross = Gross(tb);
                    if (lGross) lLeiste.ImageScalingSize = new Size(32, 32);
                    foreach (var t in tb.Tools)
                    {
                        if (t.InstanceProps.IsFirstInGroup && lLeiste.Items.Count > 0) lLeiste.Items.Add(new ToolStripSeparator());
                        var e = ErzeugeEintrag(t, false, lGross, tb);
                        if (e != null) lLeiste.Items.Add(e);
                    }
                    List<ToolStrip> l;
                    if (!lProBereich.TryGetValue(tb.DockedPosition, out l)) lProBereich[tb.DockedPosition] = l = new List<ToolStrip>();
                    l.Add(lLeiste);
                }
                foreach (DockedPosition p in Enum.GetValues(typeof(DockedPosition)))
                {
                    var lBereich = mDockAreas.FirstOrDefault(a => a.DockedPosition == p);
                    List<ToolStrip> l;
                    if (!lProBereich.TryGetValue(p, out l)) l = new List<ToolStrip>();
                    if (lBereich == null && l.Count > 0 && mContainer != null)
                    {
                        lBereich = new UltraToolbarsDockArea { Name = "_Toolbars_Dock_Area_" + p };
                        lBereich.DockedPosition = p;
                        mDockAreas.Add(lBereich);
                        lBereich.ToolbarsManager = this;
                        mContainer.Controls.Add(lBereich);
                    }
                    lBereich?.Zeige(l);
                }
            }
            finally { mBaut = false; }
        }

        private ToolStripItem ErzeugeEintrag(ToolBase t, bool pImMenü, bool pGross, UltraToolbar pLeiste)
        {
            ToolStripItem e;
            if (t.mManager == null) t.mManager = this;
            var sp = t.SharedProps;
            if (t is PopupMenuTool pm)
            {
                ToolStripDropDownItem d = pImMenü ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                // The menu's tools are those of the root tool unless this instance has its own.
                var lQuelle = pm.Tools.Count > 0 ? pm : Tools.OfType<PopupMenuTool>().FirstOrDefault(x => x.Key == pm.Key) ?? pm;
                foreach (var k in lQuelle.Tools)
                {
                    if (k.InstanceProps.IsFirstInGroup && d.DropDownItems.Count > 0) d.DropDownItems.Add(new ToolStripSeparator());
                    var ke = ErzeugeEintrag(k, true, false, pLeiste);
                    if (ke != null) d.DropDownItems.Add(ke);
                }
                d.DropDownClosed += (s, a) => AfterToolCloseup?.Invoke(this, new ToolEventArgs(t));
                e = d;
            }
            else if (t is ControlContainerTool cc)
            {
                var c = cc.Control;
                if (c == null) return null;
                var w = t.InstanceProps.Width > 0 ? t.InstanceProps.Width : sp.Width > 0 ? sp.Width : c.Width;
                c.Width = w;
                e = new ToolStripControlHost(c) { AutoSize = false, Size = new Size(w, Math.Max(c.Height, 22)) };
            }
            else if (t is ComboBoxTool cb)
            {
                // DropDownStyle of the ComboBoxTool is ignored and the box is always a drop-down
                // list that cannot be typed into, whereas the library honours the tool's
                // DropDownStyle.
                var lCombo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                if (sp.Width > 0) lCombo.Width = sp.Width;
                lCombo.SelectedIndexChanged += (s, a) =>
                {
                    if (mBaut) return;
                    var i = lCombo.SelectedItem as ValueListItem;
                    foreach (var x in GleicheTools(t).OfType<ComboBoxTool>()) x.SetzeAusAuswahl(i?.DataValue);
                };
                e = lCombo;
            }
            else if (t is LabelTool)
            {
                e = new ToolStripLabel();
            }
            else if (t is TextBoxTool)
            {
                e = new ToolStripTextBox();
            }
            else
            {
                var b = pImMenü ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                b.Click += (s, a) => t.Klick();
                e = b;
            }
            e.Tag = t;
            e.Name = t.Key;
            mEinträge.Add(new KeyValuePair<ToolStripItem, ToolBase>(e, t));
            Übernehme(e, t, pImMenü, pGross, pLeiste);
            return e;
        }

        private IEnumerable<ToolBase> GleicheTools(ToolBase t)
        {
            return Tools.Where(x => x.Key == t.Key).Concat(mEinträge.Where(p => p.Value.Key == t.Key).Select(p => p.Value)).Distinct();
        }

        /// <summary>Brings an item up to date with its tool's shared and instance properties.</summary>
        private void Übernehme(ToolStripItem e, ToolBase t, bool pImMenü, bool pGross, UltraToolbar pLeiste)
        {
            var sp = t.SharedProps;
            string lText = t.CaptionResolved;
            if (!(e is ToolStripControlHost) || e is ToolStripComboBox || e is ToolStripTextBox)
            {
                if (!(e is ToolStripComboBox) && !(e is ToolStripTextBox)) e.Text = lText;
            }
            e.ToolTipText = sp.ToolTipText ?? lText;
            e.Enabled = sp.Enabled && Enabled;
            e.Visible = t.VisibleResolved;
            var lApp = pGross ? sp.AppearancesLarge.Appearance : sp.AppearancesSmall.Appearance;
            var lInstanz = pGross ? t.InstanceProps.AppearancesLarge.Appearance : t.InstanceProps.AppearancesSmall.Appearance;
            if (lInstanz.Image != null) lApp = lInstanz;
            var lBild = (lApp.Image ?? (pGross ? sp.AppearancesSmall.Appearance.Image : sp.AppearancesLarge.Appearance.Image)) as Image;
            if (lBild == null && lApp.Image is int lIndex)
            {
                var il = pGross ? ImageListLarge : ImageListSmall;
                if (il != null && lIndex >= 0 && lIndex < il.Images.Count) lBild = il.Images[lIndex];
            }
            if (!(e is ToolStripControlHost)) e.Image = lBild;
            // The instance's own InstanceProps.DisplayStyle is never consulted, only the shared
            // one and then the toolbar's and the manager's settings, whereas in the library an
            // instance's display style overrides the shared one.
            var lStil = sp.DisplayStyle != ToolDisplayStyle.Default ? sp.DisplayStyle : (pLeiste != null && pLeiste.Settings.ToolDisplayStyle != ToolDisplayStyle.Default ? pLeiste.Settings.ToolDisplayStyle : ToolbarSettings.ToolDisplayStyle);
            if (!pImMenü && !(e is ToolStripControlHost))
            {
                switch (lStil)
                {
                    // The images are blank placeholders that look alike (the real ones are missing): a tool shows its
                    // caption, as the library shows a tool without an image.
                    case ToolDisplayStyle.ImageOnlyOnToolbars: e.DisplayStyle = ToolStripItemDisplayStyle.Text; break;
                    case ToolDisplayStyle.TextOnlyAlways:
                    case ToolDisplayStyle.TextOnlyInMenus: e.DisplayStyle = ToolStripItemDisplayStyle.Text; break;
                    // on the main menu bar (a top-level menu) the library shows the text only
                    default: e.DisplayStyle = pLeiste != null && pLeiste.IsMainMenuBar ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText; break;
                }
                var lPlatz = pLeiste != null && pLeiste.Settings.CaptionPlacement != TextPlacement.Default ? pLeiste.Settings.CaptionPlacement : ToolbarSettings.CaptionPlacement;
                if (lStil == ToolDisplayStyle.ImageAndTextOnRight || lPlatz == TextPlacement.Right || lPlatz == TextPlacement.RightOfImage) e.TextImageRelation = TextImageRelation.ImageBeforeText;
                else if (lStil == ToolDisplayStyle.ImageAndTextOnLeft || lPlatz == TextPlacement.Left) e.TextImageRelation = TextImageRelation.TextBeforeImage;
                else if (pGross || lPlatz == TextPlacement.BelowImage || lPlatz == TextPlacement.Below || lPlatz == TextPlacement.Bottom) e.TextImageRelation = TextImageRelation.ImageAboveText;
                if (pGross) e.ImageScaling = ToolStripItemImageScaling.None;
            }
            if (e is ToolStripMenuItem mi)
            {
                // MenuDisplayStyle is not consulted, so a state button in a menu always shows a
                // check mark, whereas the library shows the tool's image instead under
                // DisplayToolImage.
                if (t is StateButtonTool sb) mi.Checked = sb.Checked;
                if (sp.Shortcut != Shortcut.None) try { mi.ShortcutKeys = (Keys)sp.Shortcut; } catch (Exception) { }
            }
            if (e is ToolStripButton tb && t is StateButtonTool sb2) { tb.CheckOnClick = false; tb.Checked = sb2.Checked; }
            if (e is ToolStripComboBox cmb && t is ComboBoxTool ct)
            {
                bool alt = mBaut; mBaut = true;
                try
                {
                    cmb.Items.Clear();
                    foreach (var i in ct.ValueList.SortierteEinträge()) cmb.Items.Add(i);
                    var sel = ct.SelectedItem ?? (mEinträge.Select(p => p.Value).OfType<ComboBoxTool>().FirstOrDefault(x => x.Key == t.Key && x.Value != null)?.SelectedItem);
                    cmb.SelectedItem = sel;
                }
                finally { mBaut = alt; }
            }
        }

        /// <summary>Updates the items of all tools with this key.</summary>
        internal void AktualisiereEinträge(string pKey)
        {
            foreach (var p in mEinträge.Where(p => string.Equals(p.Value.Key, pKey, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                var lLeiste = p.Value.OwningToolbar;
                bool lMenü = p.Key.IsOnDropDown;
                Übernehme(p.Key, p.Value, lMenü, !lMenü && Gross(lLeiste), lLeiste);
            }
        }

        internal ContextMenuStrip ErzeugeMenü(PopupMenuTool pTool)
        {
            var lMenü = new ContextMenuStrip { ShowImageMargin = true };
            var lQuelle = pTool.Tools.Count > 0 ? pTool : Tools.OfType<PopupMenuTool>().FirstOrDefault(x => x.Key == pTool.Key) ?? pTool;
            foreach (var k in lQuelle.Tools)
            {
                if (k.InstanceProps.IsFirstInGroup && lMenü.Items.Count > 0) lMenü.Items.Add(new ToolStripSeparator());
                var e = ErzeugeEintrag(k, true, false, null);
                if (e != null) lMenü.Items.Add(e);
            }
            lMenü.Closed += (s, a) => AfterToolCloseup?.Invoke(this, new ToolEventArgs(pTool));
            return lMenü;
        }

        private readonly Dictionary<Control, string> mKontextMenüs = new Dictionary<Control, string>();
        /// <summary>Shows the popup menu tool with this key as the control's context menu.</summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            if (control == null) return;
            mKontextMenüs[control] = popupMenuKey;
            if (string.IsNullOrEmpty(popupMenuKey)) { control.ContextMenuStrip = null; return; }
            var lTool = Tools.OfType<PopupMenuTool>().FirstOrDefault(x => x.Key == popupMenuKey);
            if (lTool == null) return;
            var lMenü = ErzeugeMenü(lTool);
            lMenü.Opening += (s, a) => { foreach (ToolStripItem i in lMenü.Items) if (i.Tag is ToolBase tb) Übernehme(i, tb, true, false, null); };
            control.ContextMenuStrip = lMenü;
        }
        public string GetContextMenuUltra(Control control) { string k; return mKontextMenüs.TryGetValue(control, out k) ? k : null; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var p in mEinträge) (p.Key as ToolStripControlHost)?.Control?.Parent?.Controls.Remove(((ToolStripControlHost)p.Key).Control);
            base.Dispose(disposing);
        }
    }

    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, Office2010, Office2013 }
}
