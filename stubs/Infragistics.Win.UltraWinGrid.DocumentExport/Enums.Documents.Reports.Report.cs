// Stand-in for the WinForms control library (namespace Infragistics.Documents.Reports.Report), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Documents.Reports.Report
{
    public enum PageOrientation
    {
        Portrait,
        Landscape
    }

}
