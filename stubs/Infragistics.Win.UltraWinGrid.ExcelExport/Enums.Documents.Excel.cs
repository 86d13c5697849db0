// Stand-in for the WinForms control library (namespace Infragistics.Documents.Excel), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Documents.Excel
{
    public enum WorkbookFormat
    {
        Excel97To2003,
        Excel2007
    }

}
