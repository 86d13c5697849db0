// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.

namespace Infragistics.Win.Misc
{
    public partial class UltraButton
    {
        public Infragistics.Win.DefaultableBoolean UseHotTracking { get; set; }
    }

    public partial class UltraLabel
    {
        public System.Drawing.Size InnerBorderPadding { get; set; }
    }

}
