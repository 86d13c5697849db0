// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.

namespace Infragistics.Win.UltraWinEditors
{
    public partial class EditorButton
    {
        public Infragistics.Win.UIElementButtonStyle ButtonStyle { get; set; }
    }

    public partial class UltraComboEditor
    {
        public int KeyboardSearchInterval { get; set; }
    }

    public partial class UltraDateTimeEditor
    {
        public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public Infragistics.Win.ButtonAlignment SpinButtonAlignment { get; set; }
        public Infragistics.Win.ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public Infragistics.Win.UltraWinEditors.SpinWrapBehavior SpinWrapBehavior { get; set; }
    }

    public partial class UltraNumericEditor
    {
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
    }

    public partial class UltraOptionSet
    {
        public Infragistics.Win.AppearanceBase ItemAppearance { get; set; } = new Infragistics.Win.Appearance();
        public int TextIndentation { get; set; }
    }

    public partial class UltraPictureBox
    {
        public System.Drawing.Color BorderShadowColor { get; set; }
    }

    public partial class UltraTextEditor
    {
        public bool AlwaysInEditMode { get; set; }
        public bool Nullable { get; set; }
    }

}
