// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinEditors), built on
// System.Windows.Forms: text, combo, date/time, numeric, check, radio, option set and picture editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Base of text editors; built on a WinForms TextBox.</summary>
    public abstract partial class TextEditorControlBase : EditorControlBase
    {
        protected readonly TextBox mTextBox;
        protected TextEditorControlBase() : this(new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle }) { }
        private TextEditorControlBase(TextBox pBox) : base(pBox)
        {
            mTextBox = pBox;
            mTextBox.TextChanged += (s, e) => { if (!mSetzt) OnValueChanged(EventArgs.Empty); };
            // Mono takes a click at the spot (within the box) of a click just made into another box for a double click, which
            // focuses nothing (typing went on into the other box): a click focuses the editor, as the library's does.
            mTextBox.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) mTextBox.Focus(); };
        }
        private bool mSetzt;
        public override string Text { get { return mTextBox.Text; } set { mTextBox.Text = value; } }
        public override object Value { get { return mTextBox.Text; } set { mTextBox.Text = value == null || value is DBNull ? "" : value.ToString(); } }
        public override bool ReadOnly { get { return mTextBox.ReadOnly; } set { mTextBox.ReadOnly = value; } }
        public int MaxLength { get { return mTextBox.MaxLength; } set { mTextBox.MaxLength = value <= 0 ? 32767 : value; } }
        public bool Multiline { get { return mTextBox.Multiline; } set { mTextBox.Multiline = value; } }
        // Mono keeps a multi-line text box one line high when it became multi-line after it was docked, or was laid out
        // before the handles existed: each layout gives it the editor's height, and one more layout follows creation.
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); if ((mInner as TextBox)?.Multiline == true) mInner.Height = ClientSize.Height; }
        protected override void OnCreateControl() { base.OnCreateControl(); if (Multiline) PerformLayout(); }
        public bool AcceptsReturn { get { return mTextBox.AcceptsReturn; } set { mTextBox.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return mTextBox.AcceptsTab; } set { mTextBox.AcceptsTab = value; } }
        public bool WordWrap { get { return mTextBox.WordWrap; } set { mTextBox.WordWrap = value; } }
        public char PasswordChar { get { return mTextBox.PasswordChar; } set { mTextBox.PasswordChar = value; } }
        public ScrollBars Scrollbars { get { return mTextBox.ScrollBars; } set { mTextBox.ScrollBars = value; } }
        public CharacterCasing CharacterCasing { get { return mTextBox.CharacterCasing; } set { mTextBox.CharacterCasing = value; } }
        public string NullText { get; set; }
        public int SelectionStart { get { return mTextBox.SelectionStart; } set { mTextBox.SelectionStart = value; } }
        public int SelectionLength { get { return mTextBox.SelectionLength; } set { mTextBox.SelectionLength = value; } }
        public string SelectedText { get { return mTextBox.SelectedText; } set { mTextBox.SelectedText = value; } }
        public int TextLength { get { return mTextBox.TextLength; } }
        public void SelectAll() { mTextBox.SelectAll(); }
        public void Select(int start, int length) { mTextBox.Select(start, length); }
        public void AppendText(string text) { mTextBox.AppendText(text); }
        public void Clear() { mTextBox.Clear(); }
        public void ScrollToCaret() { mTextBox.ScrollToCaret(); }
    }

    /// <summary>Text editor; built on a WinForms TextBox.</summary>
    public partial class UltraTextEditor : TextEditorControlBase
    {
        // Mono's Binding writes its NullValue text into the source instead of null (GeräteDetail threw on opening), and the
        // "" of an editor left empty over a null (it writes each binding, .NET only edited ones: a new KABA device threw).
        public UltraTextEditor() { BeimParsen((b, a) => { if (a.Value != null && (Equals(a.Value, ((Binding)b).NullValue) || "".Equals(a.Value) && Quellwert((Binding)b) == null)) a.Value = null; }); }
        private static object Quellwert(Binding b) { var o = b.BindingManagerBase?.Current; return o == null ? null : TypeDescriptor.GetProperties(o)[b.BindingMemberInfo.BindingField]?.GetValue(o); }
    }

    /// <summary>Check box; built on the WinForms CheckBox.</summary>
    public partial class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public UltraCheckEditor()
        {
            CheckedChanged += (s, e) => CheckedValueChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged += (s, e) => CheckedValueChanged?.Invoke(this, EventArgs.Empty);
            Bindungen.RichteEin(DataBindings);
        }
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); }
        }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler CheckedValueChanged;
        /// <summary>true, false or null (indeterminate).</summary>
        public object CheckedValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : (object)Checked; }
            set
            {
                if (value == null || value is DBNull) CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                else Checked = Convert.ToBoolean(value);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Radio button; built on the WinForms RadioButton.</summary>
    public partial class UltraRadioButton : RadioButton, ISupportInitialize
    {
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); }
        }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Picture box; built on the WinForms PictureBox.</summary>
    public partial class UltraPictureBox : PictureBox, ISupportInitialize
    {
        // Mono copies its double buffer to the screen before a 24-bit picture drawn at its own size (a JPEG photo) is in
        // it: a box without border stayed empty. The box paints straight onto its window.
        public UltraPictureBox() { SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer, false); Bindungen.RichteEin(DataBindings); }
        /// <summary>The picture: an image (other values show nothing).</summary>
        public new object Image { get { return base.Image; } set { base.Image = value as System.Drawing.Image; } }
        /// <summary>A picture larger than the box is scaled down into it (aspect kept), a smaller one keeps its size; both
        /// placed as the appearance's image alignment says (centred by default).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            var b = base.Image;
            if (b == null) return;
            var f = Math.Min(1, Math.Min((double)ClientSize.Width / b.Width, (double)ClientSize.Height / b.Height));
            int w = (int)(b.Width * f), h = (int)(b.Height * f);
            int x = Appearance.ImageHAlign == HAlign.Left ? 0 : Appearance.ImageHAlign == HAlign.Right ? ClientSize.Width - w : (ClientSize.Width - w) / 2;
            int y = Appearance.ImageVAlign == VAlign.Top ? 0 : Appearance.ImageVAlign == VAlign.Bottom ? ClientSize.Height - h : (ClientSize.Height - h) / 2;
            e.Graphics.DrawImage(b, x, y, w, h);
        }
        private UIElementBorderStyle mRahmen;
        /// <summary>Border of the picture; solid and other styles show as a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return mRahmen; }
            set { mRahmen = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private AppearanceBase mAppearance = new Appearance();
        /// <summary>Its background colour is the box's, shown where the picture does not fill it.</summary>
        public AppearanceBase Appearance { get { return mAppearance; } set { mAppearance = value; if (!value.BackColor.IsEmpty) BackColor = value.BackColor; } }
        public bool UseAppStyling { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A set of radio options, one per value list item.</summary>
    public partial class UltraOptionSet : EditorControlBase
    {
        private readonly FlowLayoutPanel mPanel;
        private bool mBaut;
        public UltraOptionSet() : this(new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true }) { }
        private UltraOptionSet(FlowLayoutPanel p) : base(p)
        {
            mPanel = p;
            Items = new OptionSetItemsCollection(this);
        }
        public ValueListItemsCollection Items { get; private set; }
        public int ItemSpacingVertical { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public Point ItemOrigin { get; set; }
        public ContentAlignment CheckAlign { get; set; }
        private int mCheckedIndex = -1;
        public int CheckedIndex
        {
            get { return mCheckedIndex; }
            set
            {
                if (value < -1 || value >= Items.Count) value = -1;
                if (mCheckedIndex == value) return;
                mCheckedIndex = value;
                mBaut = true;
                for (int i = 0; i < mPanel.Controls.Count; i++) ((RadioButton)mPanel.Controls[i]).Checked = i == value;
                mBaut = false;
                OnValueChanged(EventArgs.Empty);
            }
        }
        public ValueListItem CheckedItem
        {
            get { return mCheckedIndex < 0 ? null : Items[mCheckedIndex]; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }
        public override object Value
        {
            get { return CheckedItem?.DataValue; }
            set { var i = Items.FirstOrDefault(x => ValueList.GleicherWert(x.DataValue, value)); CheckedIndex = i == null ? -1 : Items.IndexOf(i); }
        }
        public override string Text { get { return CheckedItem?.DisplayText ?? ""; } set { } }
        internal void Baue()
        {
            mBaut = true;
            mPanel.Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int lIndex = i;
                var r = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Checked = i == mCheckedIndex, Margin = new Padding(3, ItemSpacingVertical / 2, 3, ItemSpacingVertical / 2) };
                r.CheckedChanged += (s, e) => { if (!mBaut && r.Checked) CheckedIndex = lIndex; };
                mPanel.Controls.Add(r);
            }
            mBaut = false;
        }
        private class OptionSetItemsCollection : ValueListItemsCollection
        {
            private readonly UltraOptionSet mSet;
            public OptionSetItemsCollection(UltraOptionSet s) { mSet = s; }
            // An item added as checked (designer: CheckState = Checked) is the checked option.
            protected override void OnItemAdded(ValueListItem item) { base.OnItemAdded(item); if (item.CheckState == CheckState.Checked) mSet.mCheckedIndex = mSet.Items.IndexOf(item); mSet.Baue(); }
            protected override void OnItemRemoved(ValueListItem item) { base.OnItemRemoved(item); mSet.Baue(); }
        }
    }
}
