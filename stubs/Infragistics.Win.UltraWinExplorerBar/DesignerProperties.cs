// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.
#pragma warning disable 67

namespace Infragistics.Win.UltraWinExplorerBar
{
    public partial class UltraExplorerBarGroupSettings
    {
        public Infragistics.Win.DefaultableBoolean NavigationAllowHide { get; set; }
        public string NavigationPaneCollapsedGroupAreaText { get; set; }
    }

    public partial class UltraExplorerBarItemSettings
    {
        public Infragistics.Win.UltraWinExplorerBar.ItemDragStyle AllowDragCopy { get; set; }
        public Infragistics.Win.UltraWinExplorerBar.ItemDragStyle AllowDragMove { get; set; }
        public Infragistics.Win.DefaultableBoolean AllowEdit { get; set; }
        public Infragistics.Win.UIElementBorderStyle HotTrackBorderStyle { get; set; }
    }

}
