// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.
#pragma warning disable 67

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
    }

    public partial class FontData
    {
        public string BoldAsString { get; set; }
        public string ItalicAsString { get; set; }
        public string StrikeoutAsString { get; set; }
        public string UnderlineAsString { get; set; }
    }

}

namespace Infragistics.Win.FormattedLinkLabel
{
    public partial class UltraFormattedLinkLabel
    {
        public Infragistics.Win.FormattedLinkLabel.UnderlineLink UnderlineLinks { get; set; }
    }

}
