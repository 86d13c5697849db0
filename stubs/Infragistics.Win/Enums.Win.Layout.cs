// Stand-in for the WinForms control library (namespace Infragistics.Win.Layout), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.Layout
{
    public enum DefaultableFlowLayoutAlignment
    {
        Near
    }

}
