// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinTabs), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabLayoutStyle
    {
        Default,
        MultiRowSizeToFit,
        MultiRowTabsFixedWidth,
        SingleRowFixed,
        SingleRowTabsPerRow
    }

}
