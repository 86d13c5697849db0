// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinEditors), built on
// System.Windows.Forms: the common base of the editor controls (an inner WinForms control plus
// optional editor buttons at the sides).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button, object context) { Button = button; Context = context; }
        public EditorButton Button { get; private set; }
        public object Context { get; private set; }
    }

    /// <summary>A button shown at a side of an editor.</summary>
    public partial class EditorButton : KeyedSubObjectBase
    {
        public EditorButton() { }
        public EditorButton(string key) : base(key) { }
        public string Text { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get; set; }
        internal Button Knopf;
    }

    public partial class EditorButtonsCollection : SubObjectsCollection<EditorButton>
    {
        internal Action Geändert;
        protected override void OnItemAdded(EditorButton item) { Geändert?.Invoke(); }
        protected override void OnItemRemoved(EditorButton item) { Geändert?.Invoke(); }
        public EditorButton Add(string key, string text) { var b = new EditorButton(key) { Text = text }; Add(b); return b; }
    }

    /// <summary>The editor of an editor control: leaving edit mode writes the value to its bindings.</summary>
    public partial class EmbeddableEditorBase
    {
        private readonly Control mControl;
        internal EmbeddableEditorBase(Control c) { mControl = c; }
        public bool IsInEditMode { get { return mControl.ContainsFocus; } }
        public object Value { get { return (mControl as EditorControlBase)?.Value; } }
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            if (applyChanges) foreach (Binding b in mControl.DataBindings) b.WriteValue();
            else foreach (Binding b in mControl.DataBindings) b.ReadValue();
            return true;
        }
    }

    /// <summary>What Mono's Binding does otherwise than .NET's, set right for the bindings of the editors.</summary>
    internal static class Bindungen
    {
        private static bool sLiestNach;

        // Mono's Binding drops the constructor's formattingEnabled, so it rethrew what the source refused (partial input
        // "08:") instead of reporting it as .NET does: the editors' bindings (all made with formatting) get it back. And
        // where .NET re-reads the other bindings of the source after one wrote (an Enabled follows the option it is
        // bound to), Mono re-reads none: each successful write of an editor's binding re-reads them.
        internal static void RichteEin(ControlBindingsCollection pBindungen)
        {
            pBindungen.CollectionChanged += (s, e) =>
            {
                if (e.Action != CollectionChangeAction.Add) return;
                var b = (Binding)e.Element;
                b.FormattingEnabled = true;
                b.BindingComplete += LiesAndereNach;
                // Mono's ShowDialog disables the owner form through Enabled: an editor's Enabled bound to a settable property
                // wrote false into it when a dialog opened (the settings' reminder option was lost).
                if (b.PropertyName == "Enabled") b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                // .NET re-reads the bindings of the current item when the list reports it changed (ResetCurrentItem after a
                // new photo); Mono does so only for an item in edit (IEditableObject).
                if (b.DataSource is BindingSource q) q.ListChanged += (s2, a) => { if (a.ListChangedType == ListChangedType.ItemChanged && a.NewIndex == q.Position) LiesNach(b); };
            };
        }

        private static void LiesAndereNach(object sender, BindingCompleteEventArgs e)
        {
            if (sLiestNach || e.BindingCompleteContext != BindingCompleteContext.DataSourceUpdate || e.BindingCompleteState != BindingCompleteState.Success) return;
            sLiestNach = true;
            try
            {
                // As .NET's, a binding does not write back the value it puts into its control (Mono's does: the employee
                // chosen in StellvertretungDetail was cleared by its org unit, re-read and written).
                foreach (Binding b in e.Binding.BindingManagerBase.Bindings)
                    if (b != e.Binding) LiesNach(b);
            }
            finally { sLiestNach = false; }
        }

        private static void LiesNach(Binding b)
        {
            var lModus = b.DataSourceUpdateMode;
            b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            try { b.ReadValue(); }
            finally { b.DataSourceUpdateMode = lModus; }
        }
    }

    /// <summary>
    /// Base of the editor controls: hosts one WinForms control and the editor buttons, and carries the
    /// value, appearance and init members the programs use.
    /// </summary>
    public abstract partial class EditorControlBase : Control, ISupportInitialize
    {
        protected Control mInner;
        private readonly Panel mKnopfLeisteRechts = new Panel { Dock = DockStyle.Right, Width = 0 };
        private readonly Panel mKnopfLeisteLinks = new Panel { Dock = DockStyle.Left, Width = 0 };
        private bool mInInit;

        protected EditorControlBase(Control pInner)
        {
            // Tab and Shift+Tab stop at the inner control only: Mono (as .NET) visits a parent after its children going backward,
            // so a selectable editor took Shift+Tab from its inner control and gave the focus straight back to it.
            SetStyle(ControlStyles.Selectable, false);
            mInner = pInner;
            mInner.Dock = DockStyle.Fill;
            Controls.Add(mInner);
            Controls.Add(mKnopfLeisteRechts);
            Controls.Add(mKnopfLeisteLinks);
            ButtonsRight = new EditorButtonsCollection { Geändert = () => BaueKnöpfe(mKnopfLeisteRechts, ButtonsRight) };
            ButtonsLeft = new EditorButtonsCollection { Geändert = () => BaueKnöpfe(mKnopfLeisteLinks, ButtonsLeft) };
            mInner.KeyDown += (s, e) => OnKeyDown(e);
            mInner.KeyUp += (s, e) => OnKeyUp(e);
            mInner.KeyPress += (s, e) => OnKeyPress(e);
            mInner.MouseDown += (s, e) => OnMouseDown(e);
            mInner.MouseUp += (s, e) => OnMouseUp(e);
            mInner.Click += (s, e) => OnClick(e);
            mInner.DoubleClick += (s, e) => OnDoubleClick(e);
            mInner.MouseEnter += (s, e) => OnMouseEnter(e);
            mInner.MouseLeave += (s, e) => OnMouseLeave(e);
            mInner.TextChanged += (s, e) => OnTextChanged(e);
            Size = new Size(100, 21);
            // Mono's Binding puts neither an empty value (DBNull) nor another number type into a Nullable<T> property.
            BeimParsen(NullableWert);
            Bindungen.RichteEin(DataBindings);
        }

        /// <summary>Adds pHandler to the Parse event of each binding added to this editor (for what Mono's Binding does not convert).</summary>
        protected void BeimParsen(ConvertEventHandler pHandler)
        {
            DataBindings.CollectionChanged += (s, e) => { if (e.Action == CollectionChangeAction.Add) ((Binding)e.Element).Parse += pHandler; };
        }

        private static void NullableWert(object sender, ConvertEventArgs e)
        {
            var t = Nullable.GetUnderlyingType(e.DesiredType);
            if (t == null) return;
            if (e.Value == null || e.Value is DBNull) e.Value = null;
            else if (t == typeof(decimal) && (e.Value is double || e.Value is int)) e.Value = Convert.ToDecimal(e.Value);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (mInner.CanFocus) mInner.Focus(); }
        public override bool Focused { get { return base.Focused || mInner.Focused; } }
        public new bool Focus() { return mInner.CanFocus ? mInner.Focus() : base.Focus(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); }

        // The inner control takes colours and font from the editor (fonts and fore colour are ambient;
        // a text box keeps its own back colour unless the editor's is set).
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); mInner.BackColor = BackColor; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(mInner); }
        }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }

        public EditorButtonsCollection ButtonsRight { get; private set; }
        public EditorButtonsCollection ButtonsLeft { get; private set; }
        public event EditorButtonEventHandler EditorButtonClick;

        private void BaueKnöpfe(Panel pLeiste, EditorButtonsCollection pKnöpfe)
        {
            pLeiste.Controls.Clear();
            int lBreite = 0;
            foreach (var b in pKnöpfe.Reverse())
            {
                var lKnopf = new Button { Text = string.IsNullOrEmpty(b.Text) ? "..." : b.Text, Dock = DockStyle.Left, Width = b.Width > 0 ? b.Width : 22, Visible = b.Visible, Enabled = b.Enabled, TabStop = false };
                if (b.Appearance.Image is Image i) lKnopf.Image = i;
                var lB = b;
                lKnopf.Click += (s, e) => OnEditorButtonClick(new EditorButtonEventArgs(lB, this));
                b.Knopf = lKnopf;
                pLeiste.Controls.Add(lKnopf);
                lBreite += lKnopf.Width;
            }
            pLeiste.Width = lBreite;
        }
        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e) { EditorButtonClick?.Invoke(this, e); }

        // edit mode: the stand-in's editors are always editable, so entering and leaving the control
        // stand for entering and leaving edit mode.
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        public event CancelEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            var a = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, a);
            if (!a.Cancel) OnAfterEnterEditMode(EventArgs.Empty);
        }
        protected virtual void OnAfterEnterEditMode(EventArgs args) { AfterEnterEditMode?.Invoke(this, args); }
        protected override void OnLeave(EventArgs e)
        {
            var a = new CancelEventArgs();
            BeforeExitEditMode?.Invoke(this, a);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
            base.OnLeave(e);
        }
        private EmbeddableEditorBase mEditor;
        /// <summary>The editor object of this control.</summary>
        public EmbeddableEditorBase Editor { get { return mEditor ?? (mEditor = new EmbeddableEditorBase(this)); } }
        public bool IsInEditMode { get { return ContainsFocus; } }

        // value
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        public abstract object Value { get; set; }
        public virtual bool ReadOnly { get; set; }

        // init
        public void BeginInit() { mInInit = true; OnBeginInit(); }
        public void EndInit() { mInInit = false; OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }
        protected bool IsInitializing { get { return mInInit; } }

        /// <summary>The element tree of the editor surface: the text area and the buttons.</summary>
        public UIElement UIElement
        {
            get
            {
                var lWurzel = new UIElement(null, ClientRectangle, this, this);
                lWurzel.Finder = p =>
                {
                    if (mInner.Bounds.Contains(p))
                        return new ImageAndTextUIElement.ImageAndTextDependentTextUIElement(lWurzel, mInner.Bounds, this, this);
                    return lWurzel;
                };
                return lWurzel;
            }
        }
    }
}
