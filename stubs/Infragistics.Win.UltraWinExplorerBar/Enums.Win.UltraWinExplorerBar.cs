// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinExplorerBar), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum AnimationSpeed
    {
        Default,
        Medium
    }

    public enum GroupStyle
    {
        Default,
        LargeImagesWithTextBelow
    }

    public enum ItemDragStyle
    {
        None
    }

    public enum UltraExplorerBarViewStyle
    {
        Default,
        Office2007
    }

}
