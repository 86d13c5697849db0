// Stand-in for the WinForms control library (namespace Infragistics.Win.Misc), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle
    {
        None,
        BorderedBottomAndTop,
        Etched,
        Flat,
        HeaderLine,
        HeaderlessFlatLine,
        Inset,
        RectangularEtched,
        RectangularShadowShade1,
        RectangularSolid,
        Rounded,
        Rounded2,
        Rounded4,
        RoundedCorners2,
        RoundedEtched,
        RoundedSoft,
        RoundedSolid,
        RoundedSquare
    }

}
