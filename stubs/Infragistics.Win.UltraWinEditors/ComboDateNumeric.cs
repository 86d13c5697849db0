// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinEditors), built on
// System.Windows.Forms: the combo editor (ComboBox, with a checked list for multiple choice), the
// date/time editor (DateTimePicker) and the numeric editor (NumericUpDown).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Settings of a combo that shows check boxes in its list.</summary>
    public partial class CheckedListSettings
    {
        public string ListSeparator { get; set; } = ", ";
        public CheckStyle CheckBoxStyle { get; set; }
        public ContentAlignment CheckBoxAlignment { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public ItemCheckArea ItemCheckArea { get; set; }
    }

    /// <summary>The checked items of a combo.</summary>
    public partial class CheckedValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly Func<IEnumerable<ValueListItem>> mQuelle;
        internal CheckedValueListItemsCollection(Func<IEnumerable<ValueListItem>> q) { mQuelle = q; }
        public int Count { get { return mQuelle().Count(); } }
        public ValueListItem this[int index] { get { return mQuelle().ElementAt(index); } }
        public object[] All { get { return mQuelle().Cast<object>().ToArray(); } }
        public IEnumerator<ValueListItem> GetEnumerator() { return mQuelle().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Combo editor over a value list or a data source; built on a WinForms ComboBox.</summary>
    public partial class UltraComboEditor : EditorControlBase
    {
        protected readonly ComboBox mCombo;
        private ValueList mValueList;
        private object mDataSource;
        private bool mBaut;
        private object mWert;

        // The inner ComboBox (filled through Items) has its own BindingContext: reading its parents' one when it is created made Mono
        // keep that context in every parent without telling their children, so a panel added to a shown form never bound its controls.
        public UltraComboEditor() : this(new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false, BindingContext = new BindingContext() }) { }
        private UltraComboEditor(ComboBox pCombo) : base(pCombo)
        {
            mCombo = pCombo;
            mValueList = new ValueList();
            mValueList.ValueListItems.CollectionChanged += (s, e) => FülleListe();
            mValueList.ValueListItems.EintragGeändert += BeiEintragGeändert;
            mCombo.SelectedIndexChanged += BeiAuswahl;
            mCombo.SelectionChangeCommitted += (s, e) => OnSelectionChangeCommitted(e);
            // Up and Down on a closed list choose the item before or after, a choice of the user's that they commit (Mono's ComboBox
            // commits none); the ComboBox moves the selection in its own KeyDown handler, so the index before the key is kept in
            // ProcessKeyPreview.
            mCombo.KeyDown += (s, e) => { if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !mCombo.DroppedDown && mCombo.SelectedIndex != mIndexVorTaste) OnSelectionChangeCommitted(EventArgs.Empty); };
            mCombo.DropDown += BeiDropDown;
            mCombo.DropDownClosed += (s, e) => OnAfterCloseUp(EventArgs.Empty);
            mCombo.Validating += BeiValidating;
            // Return commits, it types nothing: Mono's ComboBox passes its key press on to its text box, which drops the selection
            // (so a selection made in a KeyDown handler for Return was lost).
            mCombo.KeyPress += (s, e) => { if (e.KeyChar == '\r') e.Handled = true; };
            Height = mCombo.PreferredHeight;
            // Mono's Binding does not turn an enum value into the Nullable<int> property it is bound to (GeräteDetail threw on opening).
            BeimParsen((b, a) => { var t = System.Nullable.GetUnderlyingType(a.DesiredType); if (t != null && a.Value is Enum) a.Value = Convert.ChangeType(a.Value, t); });
        }

        // ---- items and sources ----
        public ValueListItemsCollection Items { get { return mValueList.ValueListItems; } }
        public ValueList ValueList
        {
            get { return mValueList; }
            set
            {
                mValueList = value ?? new ValueList();
                mValueList.ValueListItems.CollectionChanged += (s, e) => FülleListe();
                mValueList.ValueListItems.EintragGeändert += BeiEintragGeändert;
                FülleListe();
            }
        }
        public ValueListSortStyle SortStyle { get { return mValueList.SortStyle; } set { mValueList.SortStyle = value; FülleListe(); } }
        private string mDisplayMember, mValueMember, mDataMember;
        private IBindingList mGebundeneListe;
        public string DisplayMember { get { return mDisplayMember; } set { mDisplayMember = value; ÜbernehmeDatenquelle(); } }
        public string ValueMember { get { return mValueMember; } set { mValueMember = value; ÜbernehmeDatenquelle(); } }
        public object DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; ÜbernehmeDatenquelle(); }
        }
        public string DataMember { get { return mDataMember; } set { mDataMember = value; ÜbernehmeDatenquelle(); } }
        private void BeiListeGeändert(object sender, ListChangedEventArgs e) { ÜbernehmeDatenquelle(); }
        /// <summary>Fills the items from the data source (again after the source or its list changed).</summary>
        private void ÜbernehmeDatenquelle()
        {
            if (mGebundeneListe != null) { mGebundeneListe.ListChanged -= BeiListeGeändert; mGebundeneListe = null; }
            if (mDataSource == null) return;
            var lListe = DatenQuellenHilfe.Liste(mDataSource, DataMember);
            mGebundeneListe = lListe as IBindingList;
            if (mGebundeneListe != null) mGebundeneListe.ListChanged += BeiListeGeändert;
            mBaut = true;
            Items.Clear();
            if (lListe != null)
            {
                var lProps = ListBindingHelper.GetListItemProperties(lListe);
                var lWertProp = string.IsNullOrEmpty(ValueMember) ? null : lProps.Find(ValueMember, true);
                var lTextProp = string.IsNullOrEmpty(DisplayMember) ? null : lProps.Find(DisplayMember, true);
                foreach (var o in lListe)
                {
                    var lWert = lWertProp != null ? lWertProp.GetValue(o) : o;
                    var lText = lTextProp != null ? Convert.ToString(lTextProp.GetValue(o)) : Convert.ToString(o);
                    Items.Add(new ValueListItem(lWert, lText) { Tag = o, ListObject = o });
                }
            }
            mBaut = false;
            FülleListe();
        }
        private void FülleListe()
        {
            if (mBaut) return;
            mBaut = true;
            try
            {
                // A typed free text (no item chosen) stays when the list is rebuilt.
                var lFreierText = mWert == null && mCombo.SelectedIndex < 0 ? mCombo.Text : "";
                mCombo.BeginUpdate();
                mCombo.Items.Clear();
                foreach (var i in mValueList.SortierteEinträge()) mCombo.Items.Add(i);
                mCombo.EndUpdate();
                ZeigeWert();
                if (lFreierText.Length > 0 && mCombo.DropDownStyle != ComboBoxStyle.DropDownList) mCombo.Text = lFreierText;
            }
            finally { mBaut = false; }
        }
        private void BeiEintragGeändert(object sender, EventArgs e) { if (IstMehrfach && !mBaut) ZeigeWert(); }
        private IList<ValueListItem> Sortiert { get { return mCombo.Items.Cast<ValueListItem>().ToList(); } }

        // ---- value ----
        public bool Nullable { get; set; } = true;
        public string NullText { get; set; }
        public bool LimitToList { get; set; }
        public override object Value
        {
            get
            {
                if (IstMehrfach) return CheckedItems.Select(i => i.DataValue).ToList();
                var i2 = SelectedItem;
                if (i2 != null) return i2.DataValue;
                if (mCombo.DropDownStyle != ComboBoxStyle.DropDownList && !string.IsNullOrEmpty(mCombo.Text) && mCombo.Text != NullText && !LimitToList) return mWert ?? mCombo.Text;
                return mWert;
            }
            set
            {
                if (value is DBNull) value = null;
                if (IstMehrfach && value is IEnumerable lWerte && !(value is string))
                {
                    var l = lWerte.Cast<object>().ToList();
                    foreach (var i in Items) i.CheckState = l.Any(w => ValueList.GleicherWert(w, i.DataValue)) ? CheckState.Checked : CheckState.Unchecked;
                    ZeigeWert();
                    return;
                }
                var lAlt = Value;
                mWert = value;
                ZeigeWert();
                if (!ValueList.GleicherWert(lAlt, Value)) OnValueChanged(EventArgs.Empty);
            }
        }
        private void ZeigeWert()
        {
            bool lAlt = mBaut; mBaut = true;
            try
            {
                if (IstMehrfach)
                {
                    mCombo.SelectedIndex = -1;
                    mCombo.Text = string.Join(CheckedListSettings.ListSeparator, CheckedItems.Select(i => i.DisplayText));
                    return;
                }
                var lItem = mWert == null ? null : Sortiert.FirstOrDefault(i => ValueList.GleicherWert(i.DataValue, mWert));
                if (lItem != null) mCombo.SelectedItem = lItem;
                else
                {
                    mCombo.SelectedIndex = -1;
                    if (mCombo.DropDownStyle != ComboBoxStyle.DropDownList) mCombo.Text = mWert == null ? (NullText ?? "") : mWert.ToString();
                }
            }
            finally { mBaut = lAlt; }
        }
        private void BeiAuswahl(object sender, EventArgs e)
        {
            if (mBaut) return;
            var lAlt = mWert;
            mWert = (mCombo.SelectedItem as ValueListItem)?.DataValue;
            // The value first (a Value binding writes it back), then the selection: its handlers read the bound object.
            if (!ValueList.GleicherWert(lAlt, mWert)) OnValueChanged(EventArgs.Empty);
            OnSelectionChanged(EventArgs.Empty);
        }
        private void BeiValidating(object sender, CancelEventArgs e)
        {
            if (IstMehrfach || mCombo.SelectedItem != null) return;
            string lText = mCombo.Text;
            var lItem = Sortiert.FirstOrDefault(i => string.Equals(i.DisplayText, lText, StringComparison.CurrentCultureIgnoreCase));
            if (lItem != null) { SelectedItem = lItem; return; }
            if (string.IsNullOrEmpty(lText) && Nullable && ItemNotInList == null) { Value = null; return; }
            if (ItemNotInList != null)
            {
                var a = new ValidationErrorEventArgs(mWert, lText);
                ItemNotInList(this, a);
                if (a.RetainFocus) e.Cancel = true;
            }
            else if (LimitToList) e.Cancel = true;
            else if (!string.IsNullOrEmpty(lText)) { mWert = lText; OnValueChanged(EventArgs.Empty); }
        }

        public ValueListItem SelectedItem
        {
            get { return IstMehrfach ? null : mCombo.SelectedItem as ValueListItem; }
            set { if (value == null) { mCombo.SelectedIndex = -1; mWert = null; } else { mCombo.SelectedItem = value; } }
        }
        public int SelectedIndex
        {
            get { return mCombo.SelectedIndex; }
            set { mCombo.SelectedIndex = value < mCombo.Items.Count ? value : -1; if (value < 0) { mWert = null; } }
        }
        // A text other than the chosen item's ends the choice (Mono's ComboBox keeps the item chosen behind another text).
        public override string Text { get { return mCombo.Text; } set { if (SelectedItem != null && SelectedItem.DisplayText != value) SelectedIndex = -1; mCombo.Text = value; } }
        public void SelectAll() { mCombo.SelectAll(); }
        public int SelectionStart { get { return mCombo.SelectionStart; } set { mCombo.SelectionStart = value; } }
        public int SelectionLength { get { return mCombo.SelectionLength; } set { mCombo.SelectionLength = value; } }
        public override bool ReadOnly { get { return base.ReadOnly; } set { base.ReadOnly = value; mCombo.Enabled = !value && Enabled; } }

        // ---- drop-down ----
        public DropDownStyle DropDownStyle
        {
            get { return mCombo.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.DropDown; }
            set { mCombo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; ZeigeWert(); }
        }
        public Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        /// <summary>The filter mode in effect (Default means StartsWith).</summary>
        public AutoSuggestFilterMode AutoSuggestFilterModeResolved { get { return AutoSuggestFilterMode == AutoSuggestFilterMode.Default ? AutoSuggestFilterMode.StartsWith : AutoSuggestFilterMode; } }
        public int MaxDropDownItems { get { return mCombo.MaxDropDownItems; } set { mCombo.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); } }
        private int mListenBreite;
        /// <summary>-1 sizes the list to its content, 0 to the control's width.</summary>
        public int DropDownListWidth
        {
            get { return mListenBreite; }
            set { mListenBreite = value; if (value > 0) mCombo.DropDownWidth = value; }
        }
        public bool IsDroppedDown { get { return mCombo.DroppedDown; } }
        public bool DroppedDown { get { return mCombo.DroppedDown; } set { if (value) DropDown(); else CloseUp(); } }
        // Only an editor on a form that can take the focus opens its list: Mono closes a ComboBox's list only when the ComboBox loses the
        // focus, so a list opened behind a message box (form disabled) or for a panel switched away (removed from the form) stayed on
        // screen, and one opened for a disposed combo threw.
        public void DropDown() { if (!mCombo.CanFocus || mCombo.FindForm() == null) return; if (IstMehrfach) ZeigeCheckListe(); else mCombo.DroppedDown = true; }
        public void CloseUp() { mCombo.DroppedDown = false; }
        private int mIndexVorTaste = -1;
        protected override bool ProcessKeyPreview(ref Message m) { mIndexVorTaste = mCombo.SelectedIndex; return base.ProcessKeyPreview(ref m); }
        // Return and Escape, after their KeyDown, close an open list (Return takes its item, a choice of the user's that it commits;
        // Escape goes back to the item chosen before the list opened: Mono chose each item the arrow keys passed); Mono passed them on
        // to the form's accept and cancel buttons.
        private int mIndexVorDerListe = -1;
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (!mCombo.DroppedDown || (keyData != Keys.Return && keyData != Keys.Escape)) return base.ProcessDialogKey(keyData);
            OnKeyDown(new KeyEventArgs(keyData));
            if (keyData == Keys.Escape && mCombo.SelectedIndex != mIndexVorDerListe) mCombo.SelectedIndex = mIndexVorDerListe;
            CloseUp();
            if (keyData == Keys.Return && mCombo.SelectedIndex >= 0) OnSelectionChangeCommitted(EventArgs.Empty);
            return true;
        }
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;
        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangeCommitted;
        public delegate void ItemNotInListEventHandler(object sender, ValidationErrorEventArgs e);
        public event ItemNotInListEventHandler ItemNotInList;
        protected virtual void OnSelectionChanged(EventArgs e) { SelectionChanged?.Invoke(this, e); }
        protected virtual void OnSelectionChangeCommitted(EventArgs args) { SelectionChangeCommitted?.Invoke(this, args); }
        protected virtual void OnAfterCloseUp(EventArgs e) { AfterCloseUp?.Invoke(this, e); }
        private void BeiDropDown(object sender, EventArgs e)
        {
            mIndexVorDerListe = mCombo.SelectedIndex;
            var a = new CancelEventArgs();
            BeforeDropDown?.Invoke(this, a);
            if (mListenBreite < 0)
            {
                int w = mCombo.Width;
                using (var g = mCombo.CreateGraphics())
                    foreach (ValueListItem i in mCombo.Items) w = Math.Max(w, (int)g.MeasureString(i.DisplayText, mCombo.Font).Width + 24);
                mCombo.DropDownWidth = w;
            }
            if (a.Cancel || IstMehrfach) { BeginInvoke((Action)(() => { mCombo.DroppedDown = false; if (!a.Cancel) ZeigeCheckListe(); })); }
        }

        // ---- checked list ----
        private CheckedListSettings mCheckedListSettings;
        public CheckedListSettings CheckedListSettings { get { return mCheckedListSettings ?? (mCheckedListSettings = new CheckedListSettings()); } }
        private bool IstMehrfach { get { return mCheckedListSettings != null && mCheckedListSettings.CheckBoxStyle == CheckStyle.CheckBox; } }
        public CheckedValueListItemsCollection CheckedItems
        {
            get { return new CheckedValueListItemsCollection(() => Sortiert.Where(i => i.CheckState == CheckState.Checked)); }
        }
        private void ZeigeCheckListe()
        {
            var lListe = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            var lEinträge = Sortiert;
            foreach (var i in lEinträge) lListe.Items.Add(i, i.CheckState == CheckState.Checked);
            lListe.ItemCheck += (s, e) =>
            {
                lEinträge[e.Index].CheckState = e.NewValue;
                BeginInvoke((Action)(() => { ZeigeWert(); OnValueChanged(EventArgs.Empty); }));
            };
            lListe.Width = Math.Max(Width, 150);
            lListe.Height = Math.Min(300, Math.Max(1, lEinträge.Count) * lListe.ItemHeight + 6);
            var lHost = new ToolStripControlHost(lListe) { AutoSize = false, Size = lListe.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            var lPopup = new ToolStripDropDown { Padding = Padding.Empty };
            lPopup.Items.Add(lHost);
            lPopup.Closed += (s, e) => OnAfterCloseUp(EventArgs.Empty);
            lPopup.Show(this, new Point(0, Height));
        }
    }

    /// <summary>Date/time editor; built on a WinForms DateTimePicker, with an empty (null) state.</summary>
    public partial class UltraDateTimeEditor : EditorControlBase
    {
        private readonly Picker mPicker;
        private readonly MonthCalendar mKalender;
        private bool mIstLeer;
        private bool mSetzt;
        private string mMaske;
        public UltraDateTimeEditor() : this(new Picker { Format = DateTimePickerFormat.Short }) { }
        private UltraDateTimeEditor(Picker p) : base(p)
        {
            mPicker = p;
            mPicker.ValueChanged += (s, e) => { if (!mSetzt) BeiNutzerWert(); };
            // Mono's drop-down calendar draws days and day names with a format that lays out only whole lines, into boxes as
            // high as the font, which libgdiplus finds too low for a line: it showed no days. A day picked in it (or "Today")
            // that the picker already held fills an empty editor.
            var lKalender = mKalender = typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(p) as MonthCalendar;
            if (typeof(MonthCalendar).GetField("centered_format", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(lKalender) is StringFormat lFormat)
                lFormat.FormatFlags &= ~StringFormatFlags.LineLimit;
            if (lKalender != null) lKalender.DateSelected += (s, e) => { if (mIstLeer) BeiNutzerWert(); };
            mPicker.CloseUp += (s, e) => AfterCloseUp?.Invoke(this, EventArgs.Empty);
            mPicker.KeyDown += (s, e) =>
            {
                if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && Nullable && !ReadOnly) { Value = null; e.Handled = true; }
                // An empty editor shows no parts: a digit typed into it starts from today's date, in its first number.
                else if (mIstLeer && e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) { BeiNutzerWert(); mPicker.WähleZahl(-1); }
            };
            Height = mPicker.PreferredHeight;
        }
        private void BeiNutzerWert()
        {
            mIstLeer = false; ZeigeFormat();
            OnValueChanged(EventArgs.Empty); DateTimeChanged?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler DateTimeChanged;
        public event EventHandler AfterCloseUp;
        public bool Nullable { get; set; } = true;
        public string NullText { get; set; }
        public string FormatString { get; set; }
        public string MaskInput { get { return mMaske; } set { mMaske = value; ZeigeFormat(); } }
        // Mono's picker keeps its range from its drop-down calendar, which then let a day outside be picked (an error box);
        // the picker's own stays open (see Picker).
        public DateTime MinDate { get { return mPicker.Von; } set { mPicker.Von = value < DateTimePicker.MinimumDateTime ? DateTimePicker.MinimumDateTime : value; if (mKalender != null) mKalender.MinDate = mPicker.Von.Date; } }
        public DateTime MaxDate { get { return mPicker.Bis; } set { mPicker.Bis = value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value; if (mKalender != null) mKalender.MaxDate = mPicker.Bis; } }
        public DateTime DateTime { get { return mIstLeer ? DateTime.MinValue : mPicker.Value; } set { Value = value; } }
        public override object Value
        {
            get { return mIstLeer ? null : (object)mPicker.Value; }
            set
            {
                bool lAltLeer = mIstLeer; var lAlt = mPicker.Value;
                mSetzt = true;
                try
                {
                    // An empty editor holds midnight today: a day picked keeps the picker's time of day (Mono), which was the
                    // time the picker was made.
                    bool lLeer = value == null || value is DBNull;
                    var d = lLeer ? DateTime.Today : value is DateTime dt ? dt : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                    if (d < mPicker.Von) d = mPicker.Von; if (d > mPicker.Bis) d = mPicker.Bis;
                    mPicker.Value = d; mIstLeer = lLeer;
                }
                finally { mSetzt = false; }
                ZeigeFormat();
                if (lAltLeer != mIstLeer || (!mIstLeer && lAlt != mPicker.Value)) { OnValueChanged(EventArgs.Empty); DateTimeChanged?.Invoke(this, EventArgs.Empty); }
            }
        }
        public override string Text { get { return mIstLeer ? "" : mPicker.Text; } set { if (string.IsNullOrEmpty(value)) Value = null; else { DateTime d; if (DateTime.TryParse(value, out d)) Value = d; } } }
        public override bool ReadOnly { get { return base.ReadOnly; } set { base.ReadOnly = value; mPicker.Enabled = !value && Enabled; } }
        private void ZeigeFormat()
        {
            mPicker.Format = DateTimePickerFormat.Custom;
            // Mono's picker takes a new custom format without painting it (an empty editor filled by "Today" stayed blank).
            mPicker.Invalidate();
            // An emptied editor drops a number being typed (Mono's kept its part, which the empty format has not: leaving threw).
            if (mIstLeer) { mPicker.EditingPartIndex = -1; mPicker.CustomFormat = " "; return; }
            mPicker.CustomFormat = string.IsNullOrEmpty(mMaske) && !string.IsNullOrEmpty(FormatString) ? FormatString : FormatAusMaske(mMaske);
            mPicker.ShowUpDown = !string.IsNullOrEmpty(mMaske) && !mMaske.Contains("d") && !mMaske.Contains("y");
        }
        /// <summary>Turns an input mask (dd.mm.yyyy hh:mm) into a date format.</summary>
        internal static string FormatAusMaske(string pMaske)
        {
            if (string.IsNullOrEmpty(pMaske) || pMaske == "{date}") return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            if (pMaske == "{time}") return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            if (pMaske == "{LOC}dd.mm.yyyy hh:mm" || pMaske == "{date} {time}") return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            var m = pMaske.Replace("{LOC}", "");
            // Month is "mm" before the time part and "MM" in formats; minutes stay "mm".
            int lZeit = m.IndexOf("hh", StringComparison.OrdinalIgnoreCase);
            string lDatum = lZeit < 0 ? m : m.Substring(0, lZeit);
            string lUhr = lZeit < 0 ? "" : m.Substring(lZeit);
            return lDatum.Replace("mm", "MM") + lUhr.Replace("hh", "HH");
        }
        public void DropDown() { mPicker.Focus(); SendKeys.Send("%{DOWN}"); }
        public void SelectAll() { mPicker.Focus(); }

        /// <summary>
        /// Mono's picker, typed into as the editor's mask. Mono's takes digits only into a selected part, selects none when
        /// it gets the focus (digits typed after Tab were lost), stays on a part typed full and, clicked in a window that
        /// has lost the focus (after a dialog), takes none (typed keys went nowhere): here the focus selects the first
        /// number, a number typed full moves on to the next, and a click takes the focus. Mono's throws on a part typed
        /// outside its range (the program died): the editor's range (Von, Bis) is kept outside it, and a date typed outside
        /// is moved into it when the picker is left or drops its calendar down.
        /// </summary>
        private sealed class Picker : DateTimePicker
        {
            internal DateTime Von = MinimumDateTime, Bis = MaximumDateTime;
            private object Rufe(string pMethode, params object[] pArgumente) { return typeof(DateTimePicker).GetMethod(pMethode, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, pArgumente); }
            protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if ((int)Rufe("GetSelectedPartIndex") < 0) WähleZahl(-1); }
            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                // A digit typed where no number is selected (after a click on the day's name or a separator) goes into the number after
                // the selected part, else into the first one (Mono's dropped it).
                int lTeil = (int)Rufe("GetSelectedPartIndex");
                if (char.IsDigit(e.KeyChar) && EditingPartIndex < 0 && (lTeil < 0 || !IstZahl(Teile[lTeil]))) WähleZahl(lTeil);
                base.OnKeyPress(e);
                if (char.IsDigit(e.KeyChar) && EditingPartIndex < 0)
                    WähleZahl((int)Rufe("GetSelectedPartIndex"));
            }
            protected override void OnKeyDown(KeyEventArgs e) { if (e.KeyCode == Keys.F4) Begrenze(); base.OnKeyDown(e); }
            protected override void OnMouseDown(MouseEventArgs e) { if (!Focused) Focus(); Begrenze(); base.OnMouseDown(e); }
            protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Begrenze(); }
            private static readonly FieldInfo sEditingPartIndex = typeof(DateTimePicker).GetField("editing_part_index", BindingFlags.Instance | BindingFlags.NonPublic);
            internal int EditingPartIndex { get { return (int)sEditingPartIndex.GetValue(this); } set { sEditingPartIndex.SetValue(this, value); } }
            private void Begrenze() { Rufe("EndDateEdit", false); Value = Value < Von ? Von : Value > Bis ? Bis : Value; }
            /// <summary>Selects the first number (day, month, year, hour ...) after part pNach, if there is one.</summary>
            internal void WähleZahl(int pNach)
            {
                int i = Array.FindIndex(Teile, pNach + 1, IstZahl);
                if (i >= 0) Rufe("SelectPart", i);
            }
            private object[] Teile { get { return (object[])typeof(DateTimePicker).GetField("part_data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this); } }
            private static bool IstZahl(object pTeil) { return (bool)pTeil.GetType().GetProperty("is_numeric_format", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pTeil); }
            // Mono's lays each part out as wide as its widest value and centres it there, so a narrower one showed a gap ("Fr , 18.12.26",
            // "Dezember  26"); the control library shows the format's text as it is: here each part is as wide as its text.
            protected override void OnPaint(PaintEventArgs e)
            {
                const BindingFlags lIntern = BindingFlags.Instance | BindingFlags.NonPublic;
                using (var f = (StringFormat)StringFormat.GenericTypographic.Clone())
                {
                    f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap | StringFormatFlags.FitBlackBox;
                    float x = ((Rectangle)typeof(DateTimePicker).GetProperty("date_area_rect", lIntern).GetValue(this)).X;
                    foreach (var t in Teile)
                    {
                        var lText = (string)t.GetType().GetMethod("GetText", lIntern, null, new[] { typeof(DateTime) }, null).Invoke(t, new object[] { Value });
                        var r = new RectangleF(new PointF(x, 2), e.Graphics.MeasureString(lText, Font, 250, f));
                        r.Inflate(1, 0);
                        t.GetType().GetField("drawing_rectangle", lIntern).SetValue(t, r);
                        x = r.Right;
                    }
                }
                base.OnPaint(e);
            }
        }
    }

    /// <summary>Numeric editor; built on a WinForms NumericUpDown, with an empty (null) state.</summary>
    public partial class UltraNumericEditor : EditorControlBase
    {
        private readonly NumericUpDown mZahl;
        private bool mIstLeer;
        private bool mSetzt;
        private NumericType mTyp = NumericType.Integer;
        public UltraNumericEditor() : this(new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue }) { }
        private UltraNumericEditor(NumericUpDown n) : base(n)
        {
            mZahl = n;
            mZahl.ValueChanged += (s, e) => { if (!mSetzt) { mIstLeer = false; OnValueChanged(EventArgs.Empty); } };
            mZahl.TextChanged += (s, e) => { if (!mSetzt && mZahl.Text.Length == 0 && Nullable) { mIstLeer = true; OnValueChanged(EventArgs.Empty); } };
            Height = mZahl.PreferredHeight;
        }
        public NumericType NumericType
        {
            get { return mTyp; }
            set { mTyp = value; mZahl.DecimalPlaces = value == NumericType.Integer ? 0 : Math.Max(mZahl.DecimalPlaces, 2); }
        }
        public bool Nullable { get; set; }
        public string NullText { get; set; }
        public char PromptChar { get; set; } = '_';
        private string mFormat;
        public string FormatString { get { return mFormat; } set { mFormat = value; ÜbernehmeStellen(value); } }
        private string mMaske;
        public string MaskInput { get { return mMaske; } set { mMaske = value; ÜbernehmeStellen(value); } }
        private void ÜbernehmeStellen(string f)
        {
            if (string.IsNullOrEmpty(f) || mTyp == NumericType.Integer) return;
            int p = f.LastIndexOfAny(new[] { '.', ',' });
            if (p >= 0) mZahl.DecimalPlaces = Math.Min(10, f.Length - p - 1);
        }
        public object MinValue { get { return Konvertiere(mZahl.Minimum); } set { mZahl.Minimum = Convert.ToDecimal(value); } }
        public object MaxValue { get { return Konvertiere(mZahl.Maximum); } set { mZahl.Maximum = Convert.ToDecimal(value); } }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public SpinWrapBehavior SpinWrapBehavior { get; set; }
        public decimal SpinIncrement { get { return mZahl.Increment; } set { mZahl.Increment = value; } }
        public override object Value
        {
            get { return mIstLeer ? null : Konvertiere(mZahl.Value); }
            set
            {
                mSetzt = true;
                try
                {
                    if (value == null || value is DBNull || (value is string s && s.Length == 0)) { mIstLeer = true; mZahl.Text = ""; }
                    else
                    {
                        var d = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                        d = Math.Max(mZahl.Minimum, Math.Min(mZahl.Maximum, d));
                        mZahl.Value = d; mIstLeer = false; mZahl.Text = d.ToString("F" + mZahl.DecimalPlaces);
                    }
                }
                finally { mSetzt = false; }
                OnValueChanged(EventArgs.Empty);
            }
        }
        public int Int32Value { get { return mIstLeer ? 0 : (int)mZahl.Value; } }
        public override string Text { get { return mIstLeer ? "" : mZahl.Text; } set { Value = string.IsNullOrEmpty(value) ? null : (object)decimal.Parse(value, CultureInfo.CurrentCulture); } }
        public override bool ReadOnly { get { return mZahl.ReadOnly; } set { mZahl.ReadOnly = value; mZahl.Increment = value ? 0 : 1; } }
        public void SelectAll() { mZahl.Select(0, mZahl.Text.Length); }
        private object Konvertiere(decimal d)
        {
            switch (mTyp)
            {
                case NumericType.Double: return (double)d;
                case NumericType.Decimal: return d;
                default: return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, d));
            }
        }
    }
}
