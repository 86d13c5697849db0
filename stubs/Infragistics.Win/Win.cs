// Stand-in for the WinForms control library (namespace Infragistics.Win), built on System.Windows.Forms:
// appearances, value lists, UI elements and draw filters as the programs use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>Font settings of an appearance.</summary>
    public partial class FontData
    {
        public DefaultableBoolean Bold { get; set; }
        public DefaultableBoolean Italic { get; set; }
        public DefaultableBoolean Underline { get; set; }
        public DefaultableBoolean Strikeout { get; set; }
        public string Name { get; set; }
        public float SizeInPoints { get; set; }
        public void Reset() { Bold = Italic = Underline = Strikeout = DefaultableBoolean.Default; Name = null; SizeInPoints = 0; }

        /// <summary>The font these settings make of a base font.</summary>
        public Font ToFont(Font pBasis)
        {
            if (pBasis == null) return null;
            FontStyle lStil = pBasis.Style;
            lStil = Setze(lStil, FontStyle.Bold, Bold);
            lStil = Setze(lStil, FontStyle.Italic, Italic);
            lStil = Setze(lStil, FontStyle.Underline, Underline);
            lStil = Setze(lStil, FontStyle.Strikeout, Strikeout);
            string lName = string.IsNullOrEmpty(Name) ? pBasis.FontFamily.Name : Name;
            float lGrösse = SizeInPoints > 0 ? SizeInPoints : pBasis.SizeInPoints;
            if (lStil == pBasis.Style && lName == pBasis.FontFamily.Name && lGrösse == pBasis.SizeInPoints) return pBasis;
            return new Font(lName, lGrösse, lStil);
        }
        private static FontStyle Setze(FontStyle s, FontStyle f, DefaultableBoolean b)
        {
            if (b == DefaultableBoolean.True) return s | f;
            if (b == DefaultableBoolean.False) return s & ~f;
            return s;
        }
    }

    public abstract partial class AppearanceBase : KeyedSubObjectBase
    {
        protected AppearanceBase() { }
        protected AppearanceBase(string key) : base(key) { }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public Color ForeColor { get; set; }
        public Color ForeColorDisabled { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3DBase { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public BackHatchStyle BackHatchStyle { get; set; }
        public short AlphaLevel { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public Alpha ImageBackgroundAlpha { get; set; }
        public Alpha BorderAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        private FontData mFontData;
        public FontData FontData { get { return mFontData ?? (mFontData = new FontData()); } }
        public object Image { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Cursor Cursor { get; set; }
        /// <summary>
        /// Leaves BackColorDisabled2, BorderColor2, BorderColor3DBase, gradient alignment, hatch
        /// style, AlphaLevel, the Alpha settings, image background style, image alignment, trimming
        /// and cursor as they are, whereas the library's Reset returns every property to its
        /// default.
        /// </summary>
        public virtual void Reset()
        {
            BackColor = BackColor2 = ForeColor = BorderColor = BackColorDisabled = ForeColorDisabled = Color.Empty;
            BackGradientStyle = GradientStyle.None; Image = null; ImageBackground = null;
            mFontData?.Reset(); TextHAlign = HAlign.Default; TextVAlign = VAlign.Default;
        }
        /// <summary>A copy with the same settings (its own font data).</summary>
        public AppearanceBase Clone()
        {
            var a = (AppearanceBase)MemberwiseClone();
            a.mFontData = null;
            if (mFontData != null) { a.FontData.Bold = mFontData.Bold; a.FontData.Italic = mFontData.Italic; a.FontData.Underline = mFontData.Underline; a.FontData.Strikeout = mFontData.Strikeout; a.FontData.Name = mFontData.Name; a.FontData.SizeInPoints = mFontData.SizeInPoints; }
            return a;
        }
        /// <summary>Applies colours and font of this appearance to a WinForms control.</summary>
        public void WendeAn(Control pControl)
        {
            // Only back colour, fore colour and font reach the control here, while the library's
            // own painting also draws the gradients, images, borders and alpha settings of an
            // appearance.
            if (pControl == null) return;
            if (!BackColor.IsEmpty) pControl.BackColor = BackColor;
            if (!ForeColor.IsEmpty) pControl.ForeColor = ForeColor;
            var lFont = FontData.ToFont(pControl.Font);
            if (lFont != null && lFont != pControl.Font) pControl.Font = lFont;
        }
        public void WendeAn(DataGridViewCellStyle pStil, Font pBasis)
        {
            if (pStil == null) return;
            if (!BackColor.IsEmpty) pStil.BackColor = BackColor;
            if (!ForeColor.IsEmpty) pStil.ForeColor = ForeColor;
            var lFont = FontData.ToFont(pStil.Font ?? pBasis);
            if (lFont != null && lFont != pBasis) pStil.Font = lFont;
            if (TextHAlign == HAlign.Right) pStil.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (TextHAlign == HAlign.Center) pStil.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (TextHAlign == HAlign.Left) pStil.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        /// <summary>Copies the set values of this appearance onto another.</summary>
        public void MergeData(ref AppearanceData pData) { pData.Übernehme(this); }
    }

    /// <summary>Resolved appearance values.</summary>
    public struct AppearanceData
    {
        /// <summary>
        /// Holds only these four values, while the library's AppearanceData carries every
        /// appearance property, so MergeData fills in only back and fore colour, font data and
        /// image, each only while it is still empty, and it passes on the appearance's FontData
        /// object itself rather than a copy.
        /// </summary>
        public Color BackColor; public Color ForeColor; public FontData FontData; public object Image;
        internal void Übernehme(AppearanceBase a)
        {
            if (BackColor.IsEmpty) BackColor = a.BackColor;
            if (ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (FontData == null) FontData = a.FontData;
            if (Image == null) Image = a.Image;
        }
    }

    /// <summary>Colours, font and image of a control or element.</summary>
    public partial class Appearance : AppearanceBase
    {
        public Appearance() { }
        public Appearance(string key) : base(key) { }
    }

    public partial class AppearancesCollection : SubObjectsCollection<AppearanceBase>
    {
        public new Appearance this[string key] { get { return (Appearance)Find(key); } }
        public new Appearance this[int index] { get { return (Appearance)mItems[index]; } }
        public Appearance Add(string key) { var a = new Appearance(key); Add(a); return a; }
    }

    /// <summary>Common members of the library's controls.</summary>
    public interface IUltraControl
    {
        DefaultableBoolean UseOsThemes { get; set; }
        bool UseAppStyling { get; set; }
    }

    // ---------------- value lists ----------------

    public interface IValueList
    {
        string GetText(object dataValue, ref int index);
        object GetValue(string text, ref int index);
    }

    /// <summary>One entry of a value list: stored value and shown text.</summary>
    public partial class ValueListItem : SubObjectBase
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        /// <summary>The list object this item stands for, when its list was filled from a data source.</summary>
        public object ListObject { get; set; }
        private string mDisplayText;
        public string DisplayText { get { return mDisplayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { mDisplayText = value; } }
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance { get { return mAppearance ?? (mAppearance = new Appearance()); } set { mAppearance = value; } }
        private CheckState mCheckState;
        public CheckState CheckState { get { return mCheckState; } set { if (mCheckState == value) return; mCheckState = value; NotifyPropChange("CheckState"); } }
        public int ListIndex { get { return ValueList == null ? -1 : ValueList.ValueListItems.IndexOf(this); } }
        public ValueList ValueList { get; internal set; }
        public bool IsVisible { get; set; } = true;
        public override string ToString() { return DisplayText; }
    }

    public partial class ValueListItemsCollection : SubObjectsCollection<ValueListItem>
    {
        private readonly ValueList mValueList;
        public ValueListItemsCollection() { }
        internal ValueListItemsCollection(ValueList pValueList) { mValueList = pValueList; }
        public ValueListItem Add(object dataValue, string displayText) { var i = new ValueListItem(dataValue, displayText); base.Add(i); return i; }
        public ValueListItem Add(object dataValue)
        {
            // An item passed as object is added itself, not wrapped as a value.
            var i = dataValue as ValueListItem ?? new ValueListItem(dataValue);
            base.Add(i);
            return i;
        }
        public ValueListItem Insert(int index, object dataValue, string displayText) { var i = new ValueListItem(dataValue, displayText); base.Insert(index, i); return i; }
        public int Add(ValueListItem item) { return base.Add(item); }
        protected override void OnItemAdded(ValueListItem item) { item.ValueList = mValueList; item.SubObjectPropChanged += MeldeEintrag; }
        protected override void OnItemRemoved(ValueListItem item) { item.SubObjectPropChanged -= MeldeEintrag; }
        /// <summary>Raised when a property of an item (e.g. its check state) changes.</summary>
        public event EventHandler EintragGeändert;
        private void MeldeEintrag(PropChangeInfo p) { EintragGeändert?.Invoke(this, EventArgs.Empty); }
        public void AddRange(ValueListItem[] items) { foreach (var i in items) base.Add(i); }
        protected override string KeyOf(ValueListItem item) { return item.DisplayText; }
    }

    /// <summary>List of value/text pairs shown by combos and grid cells.</summary>
    public partial class ValueList : KeyedSubObjectBase, IValueList
    {
        public ValueList() { ValueListItems = new ValueListItemsCollection(this); }
        public ValueList(int id) : this() { }
        public ValueList(string key) : this() { Key = key; }
        public ValueListItemsCollection ValueListItems { get; private set; }
        /// <summary>
        /// Setting this reorders nothing here; only SortierteEinträge applies it, while the
        /// library's lists show their items sorted by it.
        /// </summary>
        public ValueListSortStyle SortStyle { get; set; }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public int MaxDropDownItems { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public CheckStyle CheckStyle { get; set; }
        public ValueListItem SelectedItem { get; set; }
        public int SelectedIndex
        {
            get { return SelectedItem == null ? -1 : ValueListItems.IndexOf(SelectedItem); }
            set { SelectedItem = value < 0 || value >= ValueListItems.Count ? null : ValueListItems[value]; }
        }
        public ValueListItem FindByDataValue(object pWert)
        {
            return ValueListItems.FirstOrDefault(i => GleicherWert(i.DataValue, pWert));
        }
        public ValueListItem FindStringExact(string pText)
        {
            return ValueListItems.FirstOrDefault(i => string.Equals(i.DisplayText, pText, StringComparison.CurrentCultureIgnoreCase));
        }
        public ValueListItem FindString(string pText)
        {
            return ValueListItems.FirstOrDefault(i => i.DisplayText.StartsWith(pText ?? "", StringComparison.CurrentCultureIgnoreCase));
        }
        public static bool GleicherWert(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (a is Enum || b is Enum || a is IConvertible && b is IConvertible)
            {
                try
                {
                    if (a is string || b is string) return a.ToString() == b.ToString();
                    return Convert.ToDecimal(a) == Convert.ToDecimal(b);
                }
                catch (Exception) { return a.ToString() == b.ToString(); }
            }
            return false;
        }
        public string GetText(object dataValue, ref int index)
        {
            var i = FindByDataValue(dataValue);
            index = i == null ? -1 : ValueListItems.IndexOf(i);
            return i?.DisplayText;
        }
        public string GetText(object dataValue) { int i = -1; return GetText(dataValue, ref i); }
        public object GetValue(string text, ref int index)
        {
            var i = FindStringExact(text);
            index = i == null ? -1 : ValueListItems.IndexOf(i);
            return i?.DataValue;
        }
        /// <summary>Items in the order the sort style gives.</summary>
        public IList<ValueListItem> SortierteEinträge()
        {
            switch (SortStyle)
            {
                case ValueListSortStyle.Ascending: return ValueListItems.OrderBy(i => i.DisplayText, StringComparer.CurrentCulture).ToList();
                case ValueListSortStyle.AscendingByValue: return ValueListItems.OrderBy(i => i.DataValue).ToList();
                default: return ValueListItems.ToList();
            }
        }
    }

    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, DisplayTextAndPicture, Picture }

    public partial class ValueListsCollection : SubObjectsCollection<ValueList>
    {
        public ValueList Add(string key) { var v = new ValueList(key); Add(v); return v; }
        public ValueList Add() { int n = Count; while (Exists("ValueList" + n)) n++; return Add("ValueList" + n); }
    }

    // ---------------- UI elements and draw filters ----------------

    /// <summary>An element on a control's surface: its bounds and the object it shows.</summary>
    public partial class UIElement
    {
        private readonly object mContext;
        public UIElement(UIElement parent, Rectangle rect, object context, Control control)
        {
            Parent = parent; Rect = rect; mContext = context; Control = control;
        }
        public UIElement Parent { get; private set; }
        public Rectangle Rect { get; set; }
        public Control Control { get; private set; }
        public virtual bool IsAccessibleElement { get { return mContext != null; } }
        /// <summary>The row, cell or header this element lets the user select.</summary>
        public object SelectableItem { get; set; }
        /// <summary>Finds the element under a point; the control supplies it through <see cref="Finder"/>.</summary>
        public virtual UIElement ElementFromPoint(Point point) { return Finder == null ? null : Finder(point); }
        public UIElement ElementFromPoint(Point point, bool ignoreEnabled, UIElementInputType inputType) { return ElementFromPoint(point); }
        /// <summary>
        /// If the control sets no delegate, ElementFromPoint returns null here, while the library's
        /// elements find the hit element by searching their own child elements, which this
        /// UIElement does not have.
        /// </summary>
        public Func<Point, UIElement> Finder { get; set; }
        public virtual object GetContext(Type type)
        {
            for (var e = this; e != null; e = e.Parent)
            {
                if (e.mContext != null && (type == null || type.IsInstanceOfType(e.mContext))) return e.mContext;
                if (e.mContext is IUIElementContextSource q) { var o = q.GetContext(type); if (o != null) return o; }
            }
            return null;
        }
        public object GetContext() { return mContext; }
        public UIElement GetAncestor(Type type)
        {
            for (var e = Parent; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }
        public virtual void Invalidate() { Control?.Invalidate(Rect); }
    }

    /// <summary>A context that can hand out related objects (e.g. a cell gives its row and column).</summary>
    public interface IUIElementContextSource { object GetContext(Type type); }

    public partial class ImageAndTextUIElement : UIElement
    {
        public ImageAndTextUIElement(UIElement parent, Rectangle rect, object context, Control control) : base(parent, rect, context, control) { }
        public partial class ImageAndTextDependentTextUIElement : UIElement
        {
            public ImageAndTextDependentTextUIElement(UIElement parent, Rectangle rect, object context, Control control) : base(parent, rect, context, control) { }
        }
    }

    public struct UIElementDrawParams
    {
        public UIElement Element { get; set; }
        public Graphics Graphics { get; set; }
        public AppearanceData AppearanceData { get; set; }
    }

    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 1,
        AfterDrawElement = 2,
        BeforeDrawBackColor = 4,
        BeforeDrawFocus = 8,
        AfterDrawFocus = 16,
        BeforeDrawForeground = 32,
        BeforeDrawBorders = 64,
    }

    public interface IUIElementDrawFilter
    {
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    }

    /// <summary>Helpers of the library.</summary>
    public static partial class Utilities
    {
    }
}

namespace Infragistics.Win
{
    /// <summary>Drawing switches of the library.</summary>
    public static partial class DrawUtility
    {
        /// <summary>Whether text is drawn with GDI+ rather than GDI; the stand-in's controls draw as WinForms does.</summary>
        public static bool UseGDIPlusTextRendering { get; set; } = true;
    }
}
