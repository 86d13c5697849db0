// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.
#pragma warning disable 67

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class ControlContainerTool
    {
        public bool CanSetWidth { get; set; }
    }

}
