// Stand-in for the WinForms control library (tool tips, message box, formatted link label, filter UI
// provider), built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>Tool tip text of one control.</summary>
    public partial class UltraToolTipInfo
    {
        public UltraToolTipInfo() { }
        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            ToolTipText = toolTipText; ToolTipImage = toolTipImage; ToolTipTitle = toolTipTitle; Enabled = enabled;
        }
        public string ToolTipText { get; set; }
        public string ToolTipTextFormatted { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
    }

    /// <summary>Shows tool tips for controls; built on a WinForms ToolTip.</summary>
    public partial class UltraToolTipManager : Component
    {
        private readonly ToolTip mToolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> mInfos = new Dictionary<Control, UltraToolTipInfo>();
        public UltraToolTipManager() { }
        public UltraToolTipManager(IContainer container) : this() { container?.Add(this); }
        public Control ContainingControl { get; set; }
        public int AutoPopDelay { get { return mToolTip.AutoPopDelay; } set { mToolTip.AutoPopDelay = value; } }
        public int InitialDelay { get { return mToolTip.InitialDelay; } set { mToolTip.InitialDelay = value; } }
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public bool Enabled { get { return mToolTip.Active; } set { mToolTip.Active = value; } }
        public UltraToolTipInfo GetUltraToolTip(Control control)
        {
            UltraToolTipInfo i;
            if (!mInfos.TryGetValue(control, out i)) { i = new UltraToolTipInfo(); mInfos[control] = i; }
            return i;
        }
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            if (control == null) return;
            mInfos[control] = info;
            mToolTip.SetToolTip(control, info == null || info.Enabled == DefaultableBoolean.False ? null : info.ToolTipText);
            if (info != null && !string.IsNullOrEmpty(info.ToolTipTitle)) mToolTip.ToolTipTitle = info.ToolTipTitle;
        }
        public void ShowToolTip(Control control)
        {
            UltraToolTipInfo i;
            if (control != null && mInfos.TryGetValue(control, out i) && !string.IsNullOrEmpty(i.ToolTipText))
                mToolTip.Show(i.ToolTipText, control, 0, control.Height, mToolTip.AutoPopDelay > 0 ? mToolTip.AutoPopDelay : 5000);
        }
        public void HideToolTip() { if (ContainingControl != null) mToolTip.Hide(ContainingControl); }
        protected override void Dispose(bool disposing) { if (disposing) mToolTip.Dispose(); base.Dispose(disposing); }
    }
}

namespace Infragistics.Win.UltraMessageBox
{
    /// <summary>Content of a message box.</summary>
    public partial class UltraMessageBoxInfo : IDisposable
    {
        public IWin32Window Owner { get; set; }
        public string Caption { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
        public string Footer { get; set; }
        public string FooterFormatted { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public void Dispose() { }
    }

    /// <summary>Shows message boxes; built on the WinForms MessageBox.</summary>
    public partial class UltraMessageBoxManager : Component
    {
        public UltraMessageBoxManager() { }
        public UltraMessageBoxManager(IContainer container) : this() { container?.Add(this); }
        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            string lText = info.Text ?? "";
            if (!string.IsNullOrEmpty(info.Header)) lText = info.Header + Environment.NewLine + Environment.NewLine + lText;
            string lFuss = info.Footer ?? FormattedLinkLabel.UltraFormattedLinkLabel.NurText(info.FooterFormatted);
            if (!string.IsNullOrEmpty(lFuss)) lText += Environment.NewLine + Environment.NewLine + lFuss;
            // Mono's box gives the focus to no window when it closes; the library's, a modal form, returns with its form active
            // again and the focus on the control that had it. A window manager (only one reports an active form) activates the
            // form later, and Mono's activation selects the form's active control again, which ends an edit inside it: so that
            // control is made the form's active one, and the activation is waited for (briefly) before the focus is given back.
            Control lAktiv = null;
            foreach (Form f in Application.OpenForms) if (f.ContainsFocus) lAktiv = Fokus(f);
            bool lWm = Form.ActiveForm != null;
            var lAntwort = MessageBox.Show(info.Owner, lText, info.Caption ?? "", info.Buttons, info.Icon, info.DefaultButton);
            var lForm = lAktiv?.FindForm();
            if (lAktiv == null || !lAktiv.Visible || lForm == null) return lAntwort;
            if (lAktiv != lForm) { lAktiv.Focus(); lForm.ActiveControl = lAktiv; }
            lForm.Activate();
            for (var lBis = DateTime.Now.AddSeconds(1); lWm && Form.ActiveForm != lForm && DateTime.Now < lBis; ) Application.DoEvents();
            lAktiv.Focus();
            return lAntwort;
        }
        private static Control Fokus(Control c) { foreach (Control k in c.Controls) if (k.ContainsFocus) return Fokus(k); return c; }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>Label showing formatted text with links; built on a WinForms LinkLabel.</summary>
    public partial class UltraFormattedLinkLabel : LinkLabel
    {
        private string mValue;
        public UltraFormattedLinkLabel() { LinkClicked += BeiLinkClicked; }
        public AppearanceBase Appearance { get; set; } = new Appearance();
        public AppearanceBase LinkAppearance { get; set; } = new Appearance();
        public AppearanceBase VisitedLinkAppearance { get; set; } = new Appearance();
        public AppearanceBase ActiveLinkAppearance { get; set; } = new Appearance();
        public AppearanceBase HotTrackLinkAppearance { get; set; } = new Appearance();
        /// <summary>Space around the text, as width (left and right) and height (top and bottom).</summary>
        public new System.Drawing.Size Padding
        {
            get { return new System.Drawing.Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new System.Windows.Forms.Padding(value.Width, value.Height, value.Width, value.Height); }
        }
        public TreatValueAs TreatValueAs { get; set; }
        private UIElementBorderStyle mRahmen;
        public new UIElementBorderStyle BorderStyle
        {
            get { return mRahmen; }
            set { mRahmen = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public UnderlineLink UnderlineLink { get; set; }
        public bool UseAppStyling { get; set; }
        public bool AutoSizeHeightOnly { get; set; }
        /// <summary>The formatted text (markup) or URL; shown as plain text with one link.</summary>
        public object Value
        {
            get { return mValue; }
            set { mValue = value?.ToString(); base.Text = NurText(mValue); Links.Clear(); if (base.Text.Length > 0) Links.Add(0, base.Text.Length, LinkZiel(mValue)); }
        }
        public override string Text { get { return base.Text; } set { Value = value; } }
        internal static string NurText(string pFormatiert)
        {
            if (string.IsNullOrEmpty(pFormatiert)) return pFormatiert;
            var s = Regex.Replace(pFormatiert, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, "<[^>]+>", "");
            return System.Net.WebUtility.HtmlDecode(s);
        }
        private string LinkZiel(string pFormatiert)
        {
            if (pFormatiert == null) return null;
            var m = Regex.Match(pFormatiert, "href=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            if (m.Success) return m.Groups[1].Value;
            return TreatValueAs == TreatValueAs.URL ? pFormatiert : null;
        }
        // Mono's LinkLabel keeps Tab on itself; the library's label, with its one link, hands it on to the next control
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Tab && (keyData & (Keys.Control | Keys.Alt)) == 0)
                return Parent.SelectNextControl(this, (keyData & Keys.Shift) == 0, true, true, true);
            return base.ProcessDialogKey(keyData);
        }
        private void BeiLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var lZiel = e.Link.LinkData as string;
            if (TreatValueAs == TreatValueAs.URL && !string.IsNullOrEmpty(lZiel))
            {
                try { Process.Start(lZiel); } catch (Exception) { }
            }
        }
    }
}

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    public enum OperandListFilterBehavior { Default, AutoCompleteEqualsOnly, AutoComplete, None }

    /// <summary>Filter UI of a grid's filter row (the stand-in grid filters through its own filter row).</summary>
    public partial class UltraGridFilterUIProvider : Component, IFilterUIProvider
    {
        public UltraGridFilterUIProvider() { }
        public UltraGridFilterUIProvider(IContainer container) : this() { container?.Add(this); }
        public OperandListFilterBehavior OperandListFilterBehavior { get; set; }
    }
}

namespace Infragistics.Win
{
    /// <summary>Provider of a grid's filter UI.</summary>
    public interface IFilterUIProvider { }
}
