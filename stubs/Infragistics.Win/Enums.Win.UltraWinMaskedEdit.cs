// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinMaskedEdit), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode
    {
        IncludeLiterals,
        Raw
    }

}
