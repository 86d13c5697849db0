// Stand-in for the WinForms control library (namespaces Infragistics.Win.Misc and
// Infragistics.Win.UltraWinStatusBar), built on System.Windows.Forms: label, button, panel with
// client area, group boxes, flow layout manager and status bar.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>Label; built on the WinForms Label.</summary>
    public partial class UltraLabel : Label, ISupportInitialize
    {
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); ÜbernehmeAusrichtung(); }
        }
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        /// <summary>Space around the text, as width (left and right) and height (top and bottom).</summary>
        public new System.Drawing.Size Padding
        {
            get { return new System.Drawing.Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool WrapText { get; set; } = true;
        public bool AutoSizeHeightOnly { get; set; }
        public void BeginInit() { OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }
        private void ÜbernehmeAusrichtung()
        {
            if (mAppearance == null) return;
            var h = mAppearance.TextHAlign; var v = mAppearance.TextVAlign;
            if (h == HAlign.Default && v == VAlign.Default) return;
            int x = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0;
            int y = v == VAlign.Middle ? 1 : v == VAlign.Bottom ? 2 : 0;
            ContentAlignment[,] t = { { ContentAlignment.TopLeft, ContentAlignment.MiddleLeft, ContentAlignment.BottomLeft }, { ContentAlignment.TopCenter, ContentAlignment.MiddleCenter, ContentAlignment.BottomCenter }, { ContentAlignment.TopRight, ContentAlignment.MiddleRight, ContentAlignment.BottomRight } };
            TextAlign = t[x, y];
        }
    }

    /// <summary>Push button; built on the WinForms Button.</summary>
    public partial class UltraButton : Button, ISupportInitialize
    {
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); if (mAppearance?.Image is Image i) Image = i; }
        }
        public AppearanceBase HotTrackAppearance { get; set; } = new Appearance();
        public AppearanceBase PressedAppearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Size ImageSize { get; set; }
        public void BeginInit() { OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }

        // The control library's button is clicked also while the focused control keeps the focus (its Validating cancelled, e.g. a
        // drop-down that may not stay empty), as the dialogs' closing checks expect; Mono's Button (as .NET's) then takes no click:
        // Abbrechen did not close the request dialog. Mono captures the mouse on the button only when the focus could move to it.
        private bool mOhneFokusGedrückt;
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x0201) mOhneFokusGedrückt = !Capture && !Focused;   // WM_LBUTTONDOWN
            else if (m.Msg == 0x0202 && mOhneFokusGedrückt)                     // WM_LBUTTONUP
            {
                mOhneFokusGedrückt = false;
                if (ClientRectangle.Contains((short)(long)m.LParam, (short)((long)m.LParam >> 16))) OnClick(EventArgs.Empty);
            }
        }
    }

    /// <summary>Panel whose children live in <see cref="ClientArea"/>; built on the WinForms Panel.</summary>
    public partial class UltraPanel : Panel, ISupportInitialize
    {
        public UltraPanel()
        {
            ClientArea = new PanelClientArea { Dock = DockStyle.Fill, Name = "ClientArea" };
            base.Controls.Add(ClientArea);
        }
        public PanelClientArea ClientArea { get; private set; }
        // A panel sized while its layout was suspended (ResumeLayout(false)) fits its client area once it exists.
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }
        // The client area takes the panel's size at once, also while its layout is suspended, so the controls anchored in it keep the designer's margins.
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (ClientArea != null) ClientArea.Bounds = DisplayRectangle; }
        /// <summary>Scrolling happens in the client area, which holds the controls.</summary>
        public override bool AutoScroll { get { return ClientArea.AutoScroll; } set { ClientArea.AutoScroll = value; } }
        private UIElementBorderStyle mRahmen;
        /// <summary>Border of the panel; solid and other styles show as a single line.</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return mRahmen; }
            set { mRahmen = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); }
        }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }
    }

    /// <summary>The inner area of an <see cref="UltraPanel"/> that holds its controls.</summary>
    public partial class PanelClientArea : Panel
    {
    }

    /// <summary>Group box; built on the WinForms GroupBox.</summary>
    public partial class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private AppearanceBase mAppearance;
        public AppearanceBase Appearance
        {
            get { return mAppearance ?? (mAppearance = new Appearance()); }
            set { mAppearance = value; mAppearance?.WendeAn(this); }
        }
        public AppearanceBase HeaderAppearance { get; set; } = new Appearance();
        public AppearanceBase ContentAreaAppearance { get; set; } = new Appearance();
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public GroupBoxPadding ContentPadding { get; } = new GroupBoxPadding();
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public bool UseAppStyling { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }
    }

    /// <summary>Padding between a group box's border and its content.</summary>
    public partial class GroupBoxPadding
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public void Reset() { Left = Right = Top = Bottom = 0; }
    }

    public enum GroupBoxViewStyle { Default, Office2000, Office2003, Office2007, Vista, XP }
    public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOnBorder, TopOutsideBorder, LeftOnBorder }

    /// <summary>Group box that can be collapsed to its header.</summary>
    public partial class UltraExpandableGroupBox : UltraGroupBox
    {
        private bool mExpanded = true;
        private Size mExpandedSize;
        public event EventHandler ExpandedStateChanged;
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value) return;
                mExpanded = value;
                if (!value) { mExpandedSize = Size; Height = Font.Height + 8; }
                else if (!mExpandedSize.IsEmpty) Size = mExpandedSize;
                foreach (Control c in Controls) c.Visible = value;
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public Size ExpandedSize { get { return mExpanded ? Size : mExpandedSize; } set { mExpandedSize = value; if (mExpanded) Size = value; } }
    }

    /// <summary>Content panel of an <see cref="UltraExpandableGroupBox"/>.</summary>
    public partial class UltraExpandableGroupBoxPanel : Panel
    {
    }

    /// <summary>Margins of a layout manager.</summary>
    public partial class LayoutMargins
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>Lays the controls of a container out left to right, wrapping at its width.</summary>
    public partial class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control mContainer;
        public UltraFlowLayoutManager() { }
        public UltraFlowLayoutManager(IContainer container) : this() { container?.Add(this); }
        public LayoutMargins Margins { get; } = new LayoutMargins();
        public int HorizontalGap { get; set; }
        public int VerticalGap { get; set; }
        public Infragistics.Win.Layout.DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }
        public Infragistics.Win.Layout.DefaultableFlowLayoutAlignment VerticalAlignment { get; set; }
        public Control ContainerControl
        {
            get { return mContainer; }
            set
            {
                if (mContainer != null) { mContainer.Layout -= BeiLayout; mContainer.ControlAdded -= BeiÄnderung; mContainer.ControlRemoved -= BeiÄnderung; }
                mContainer = value;
                if (mContainer != null) { mContainer.Layout += BeiLayout; mContainer.ControlAdded += BeiÄnderung; mContainer.ControlRemoved += BeiÄnderung; }
            }
        }
        public void BeginInit() { }
        public void EndInit() { LayoutContainer(); }
        private void BeiÄnderung(object sender, ControlEventArgs e) { LayoutContainer(); }
        private void BeiLayout(object sender, LayoutEventArgs e) { LayoutContainer(); }
        private bool mImLayout;
        public void LayoutContainer()
        {
            if (mContainer == null || mImLayout) return;
            mImLayout = true;
            try
            {
                int x = Margins.Left, y = Margins.Top, lZeilenHöhe = 0;
                int lBreite = mContainer.ClientSize.Width - Margins.Right;
                foreach (Control c in mContainer.Controls)
                {
                    if (!c.Visible) continue;
                    if (x > Margins.Left && x + c.Width > lBreite) { x = Margins.Left; y += lZeilenHöhe + VerticalGap; lZeilenHöhe = 0; }
                    c.Location = new Point(x, y);
                    x += c.Width + HorizontalGap;
                    lZeilenHöhe = Math.Max(lZeilenHöhe, c.Height);
                }
            }
            finally { mImLayout = false; }
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>Status bar showing a text; built on the WinForms StatusStrip.</summary>
    public partial class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        private readonly ToolStripStatusLabel mLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        public UltraStatusBar() { Items.Add(mLabel); }
        public override string Text { get { return mLabel.Text; } set { mLabel.Text = value; } }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; }
        public void BeginInit() { OnBeginInit(); }
        public void EndInit() { OnEndInit(); }
        protected virtual void OnBeginInit() { }
        protected virtual void OnEndInit() { }
    }
}
