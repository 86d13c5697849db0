// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinToolbars), built on
// System.Windows.Forms: the toolbars manager shows its toolbars as ToolStrips in its dock areas;
// tools share their properties by key, and clicks raise ToolClick with the tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool, object listToolItem) { Tool = tool; ListToolItem = listToolItem; }
        public ToolBase Tool { get; private set; }
        public object ListToolItem { get; private set; }
    }
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public class BeforeToolbarListDropdownEventArgs : CancelEventArgs
    {
        public BeforeToolbarListDropdownEventArgs(bool showToolbarList, bool showQuickCustomize) { ShowToolbarList = showToolbarList; ShowQuickCustomizeMenu = showQuickCustomize; }
        public bool ShowToolbarList { get; set; }
        public bool ShowQuickCustomizeMenu { get; set; }
    }
    public delegate void BeforeToolbarListDropdownEventHandler(object sender, BeforeToolbarListDropdownEventArgs e);

    /// <summary>Large and small appearance of a tool.</summary>
    public partial class AppearancesHolder
    {
        internal Action Geändert;
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance { get { return mAppearance ?? (mAppearance = new Appearance()); } set { mAppearance = value; Geändert?.Invoke(); } }
    }

    /// <summary>Properties all instances of a tool share (by key).</summary>
    public partial class SharedProps
    {
        internal event Action Geändert;
        private void Melde() { Geändert?.Invoke(); }
        private string mCaption;
        private bool mEnabled = true, mVisible = true;
        private string mToolTipText;
        public SharedProps() { AppearancesLarge.Geändert = Melde; AppearancesSmall.Geändert = Melde; }
        public string Caption { get { return mCaption; } set { mCaption = value; Melde(); } }
        public bool Enabled { get { return mEnabled; } set { if (mEnabled == value) return; mEnabled = value; Melde(); } }
        public bool Visible { get { return mVisible; } set { if (mVisible == value) return; mVisible = value; Melde(); } }
        public string ToolTipText { get { return mToolTipText; } set { mToolTipText = value; Melde(); } }
        /// <summary>
        /// The properties from ToolTipTitle to Spring raise no change notification, so changing
        /// them after the toolbars are built shows only when the manager builds them again, whereas
        /// the library applies such changes to the displayed tools at once.
        /// </summary>
        public string ToolTipTitle { get; set; }
        public string StatusText { get; set; }
        public string Category { get; set; }
        public string CustomizerCaption { get; set; }
        public string CustomizerDescription { get; set; }
        public string DescriptionOnMenu { get; set; }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int MergeOrder { get; set; }
        public bool Spring { get; set; }
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
    }

    /// <summary>Properties of one tool instance on a toolbar or menu.</summary>
    public partial class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
        public DefaultableBoolean Visible { get; set; }
        public int Width { get; set; }
        public string Caption { get; set; }
        public bool RecentlyUsed { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public int MinimumWidth { get; set; }
        public Appearance Appearance { get; set; }
        public AppearancesHolder AppearancesLarge { get; } = new AppearancesHolder();
        public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
    }

    /// <summary>Base of all tools.</summary>
    public abstract partial class ToolBase : KeyedSubObjectBase
    {
        private readonly SharedProps mEigene = new SharedProps();
        protected ToolBase(string key) : base(key) { }
        internal UltraToolbarsManager mManager;
        internal bool mIstWurzel;
        public UltraToolbarsManager ToolbarsManager { get { return mManager; } }
        public UltraToolbar OwningToolbar { get; internal set; }
        /// <summary>The designer's own properties of this (root) tool.</summary>
        public SharedProps SharedPropsInternal { get { return mEigene; } }
        /// <summary>The properties shared by all tools with this key (those of the root tool).</summary>
        public SharedProps SharedProps
        {
            get
            {
                if (mIstWurzel || mManager == null) return mEigene;
                var lWurzel = mManager.Tools.FirstOrDefault(t => string.Equals(t.Key, Key, StringComparison.OrdinalIgnoreCase));
                return lWurzel == null ? mEigene : lWurzel.mEigene;
            }
        }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public bool IsRootTool { get { return mIstWurzel; } }
        public bool EnabledResolved { get { return SharedProps.Enabled; } }
        public bool VisibleResolved { get { return SharedProps.Visible && InstanceProps.Visible != DefaultableBoolean.False; } }
        public string CaptionResolved { get { return InstanceProps.Caption ?? SharedProps.Caption ?? Key; } }
        internal virtual void Klick() { mManager?.MeldeKlick(this); }
        internal virtual ToolStripItem ErzeugeEintrag(bool pImMenü, bool pGroß) { return null; }
    }

    public partial class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public partial class StateButtonTool : ButtonTool
    {
        public StateButtonTool(string key) : base(key) { }
        private bool mChecked;
        public bool Checked { get { return mChecked; } set { if (mChecked == value) return; mChecked = value; mManager?.AktualisiereEinträge(Key); } }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
        /// <summary>
        /// OptionSetKey is only stored here: checking one state button does not uncheck the others
        /// with the same key, whereas in the library the buttons of an option set are checked one
        /// at a time.
        /// </summary>
        public string OptionSetKey { get; set; }
        internal override void Klick() { Checked = !Checked; base.Klick(); }
    }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }

    public partial class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
    }

    public partial class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }
        public ToolsCollection Tools { get; private set; }
        public PopupMenuSettings Settings { get; } = new PopupMenuSettings();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool IsOpen { get { return mOffen != null && mOffen.Visible; } }
        internal ToolStripDropDown mOffen;
        /// <summary>Opens the menu (at the mouse position when it is not on a toolbar).</summary>
        public void DropDown() { DropDown(Cursor.Position); }
        public void DropDown(Point screenLocation)
        {
            var lMenü = mManager?.ErzeugeMenü(this) ?? new ContextMenuStrip();
            mOffen = lMenü;
            lMenü.Show(screenLocation);
        }
    }
    public partial class PopupMenuSettings
    {
        public DefaultableBoolean ShowToolTips { get; set; }
        public Appearance Appearance { get; set; }
    }

    public partial class ComboBoxTool : ToolBase
    {
        public ComboBoxTool(string key) : base(key) { }
        private ValueList mValueList = new ValueList();
        public ValueList ValueList { get { return mValueList; } set { mValueList = value ?? new ValueList(); mManager?.AktualisiereEinträge(Key); } }
        private object mValue;
        public object Value
        {
            get { return mValue; }
            set { mValue = value; mManager?.AktualisiereEinträge(Key); }
        }
        public int SelectedIndex
        {
            get { var i = mValueList.FindByDataValue(mValue); return i == null ? -1 : mValueList.ValueListItems.IndexOf(i); }
            set { Value = value < 0 || value >= mValueList.ValueListItems.Count ? null : mValueList.ValueListItems[value].DataValue; }
        }
        public ValueListItem SelectedItem { get { return mValueList.FindByDataValue(mValue); } set { Value = value?.DataValue; } }
        public string Text { get { return SelectedItem?.DisplayText ?? mValue?.ToString() ?? ""; } set { var i = mValueList.FindStringExact(value); Value = i != null ? i.DataValue : value; } }
        public DropDownStyle DropDownStyle { get; set; }
        internal void SetzeAusAuswahl(object v) { mValue = v; mManager?.MeldeWertGeändert(this); }
    }

    public partial class TextBoxTool : ToolBase
    {
        public TextBoxTool(string key) : base(key) { }
        /// <summary>
        /// Text is a plain property in this stub: the ToolStripTextBox built for this tool never
        /// receives it, and typing into that box never changes it, whereas in the library Text is
        /// the text the tool's box shows and edits.
        /// </summary>
        public string Text { get; set; }
    }

    /// <summary>Tool that hosts a control of the container (found by <see cref="ControlName"/>).</summary>
    public partial class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        private Control mControl;
        public string ControlName { get; set; }
        public Control Control
        {
            get
            {
                if (mControl == null && !string.IsNullOrEmpty(ControlName) && mManager?.DockWithinContainer != null)
                    mControl = mManager.DockWithinContainer.Controls.Find(ControlName, true).FirstOrDefault();
                if (mControl == null && !mIstWurzel && mManager != null)
                {
                    var w = mManager.Tools.FirstOrDefault(t => t.Key == Key) as ControlContainerTool;
                    if (w != null && w != this) return w.Control;
                }
                return mControl;
            }
            set { mControl = value; ControlName = value?.Name; }
        }
    }

    /// <summary>Settings of all toolbars of a manager, or of one toolbar.</summary>
    public partial class ToolbarSettings
    {
        /// <summary>
        /// Of these settings, the manager reads only UseLargeImages, ToolDisplayStyle and
        /// CaptionPlacement. The allow-dock, floating, hiding, padding, spacing and appearance
        /// settings are stored but never applied, whereas the library applies them to its toolbars.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public Appearance Appearance { get; set; }
        public TextPlacement CaptionPlacement { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public int ToolSpacing { get; set; }
        public DefaultableBoolean UseLargeImages { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public Appearance DockedAppearance { get; set; }
        public Appearance ToolAppearance { get; set; }
        public Appearance HotTrackAppearance { get; set; }
        public Appearance PressedAppearance { get; set; }
    }

    public partial class ToolsCollection : SubObjectsCollection<ToolBase>
    {
        private readonly object mBesitzer;
        internal ToolsCollection(object pBesitzer) { mBesitzer = pBesitzer; }
        internal UltraToolbarsManager Manager
        {
            get
            {
                if (mBesitzer is UltraToolbarsManager m) return m;
                if (mBesitzer is UltraToolbar t) return t.mManager;
                if (mBesitzer is ToolBase b) return b.mManager;
                return null;
            }
        }
        protected override void OnItemAdded(ToolBase item)
        {
            if (mBesitzer is UltraToolbarsManager m) { item.mIstWurzel = true; item.mManager = m; item.SharedPropsInternal.Geändert += () => m.AktualisiereEinträge(item.Key); }
            else { item.mManager = Manager; if (mBesitzer is UltraToolbar tb) item.OwningToolbar = tb; }
            Manager?.Geändert();
        }
        protected override void OnItemRemoved(ToolBase item) { Manager?.Geändert(); }
        public void AddRange(ToolBase[] tools) { foreach (var t in tools) Add(t); }
        /// <summary>Adds an instance of the root tool with this key.</summary>
        public ToolBase AddTool(string key)
        {
            var w = Manager?.Tools.FirstOrDefault(t => t.Key == key);
            ToolBase lNeu = w is StateButtonTool ? new StateButtonTool(key) : w is PopupMenuTool ? new PopupMenuTool(key) : w is ComboBoxTool ? new ComboBoxTool(key) : w is ControlContainerTool ? new ControlContainerTool(key) : (ToolBase)new ButtonTool(key);
            Add(lNeu);
            return lNeu;
        }
        public void AddToolRange(string[] keys) { foreach (var k in keys) AddTool(k); }
    }

    /// <summary>A toolbar of the manager.</summary>
    public partial class UltraToolbar : KeyedSubObjectBase
    {
        internal UltraToolbarsManager mManager;
        public UltraToolbar(string key) : base(key) { Tools = new ToolsCollection(this); NonInheritedTools = Tools; }
        public ToolsCollection Tools { get; private set; }
        public ToolsCollection NonInheritedTools { get; private set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public DockedPosition DockedPosition { get; set; } = DockedPosition.Top;
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public bool IsStockToolbar { get; set; }
        public string Text { get; set; }
        private bool mVisible = true;
        public bool Visible { get { return mVisible; } set { mVisible = value; mManager?.Geändert(); } }
        public UltraToolbarsManager ToolbarsManager { get { return mManager; } }
    }

    public partial class ToolbarsCollection : SubObjectsCollection<UltraToolbar>
    {
        private readonly UltraToolbarsManager mManager;
        internal ToolbarsCollection(UltraToolbarsManager m) { mManager = m; }
        protected override void OnItemAdded(UltraToolbar item)
        {
            item.mManager = mManager;
            foreach (var t in item.Tools) t.mManager = mManager;
            mManager.Geändert();
        }
        public void AddRange(UltraToolbar[] toolbars) { foreach (var t in toolbars) Add(t); }
    }
}
