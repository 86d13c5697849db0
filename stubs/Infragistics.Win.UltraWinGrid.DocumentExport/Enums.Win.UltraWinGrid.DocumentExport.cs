// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinGrid.DocumentExport), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    public enum GridExportFileFormat
    {
        PDF,
        XPS
    }

}
