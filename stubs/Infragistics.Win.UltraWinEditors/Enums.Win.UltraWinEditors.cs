// Stand-in for the WinForms control library (namespace Infragistics.Win.UltraWinEditors), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType
    {
        Integer,
        Decimal,
        Double
    }

    public enum SpinWrapBehavior
    {
        None,
        Limit,
        WrapForValueRange
    }

}
