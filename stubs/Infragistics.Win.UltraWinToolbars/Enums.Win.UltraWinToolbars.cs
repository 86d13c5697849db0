// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinToolbars), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition
    {
        Bottom,
        Left,
        Right,
        Top
    }

    public enum DropDownArrowStyle
    {
        Default,
        None,
        Standard,
        Segmented
    }

    public enum ToolDisplayStyle
    {
        Default,
        ImageOnlyOnToolbars,
        TextOnlyInMenus,
        TextOnlyAlways,
        ImageAndText,
        ImageAndTextOnLeft,
        ImageAndTextOnRight,
        ImageOnlyOnFloating
    }

}
