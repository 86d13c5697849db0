// Stand-in for the WinForms control library (namespace Infragistics.Win.FormattedLinkLabel), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TreatValueAs
    {
        URL
    }

    public enum UnderlineLink
    {
        WhenHovered
    }

}
