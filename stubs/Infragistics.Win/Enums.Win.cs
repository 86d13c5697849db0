// Stand-in for the WinForms control library (namespace Infragistics.Win), built on System.Windows.Forms:
// the enumerations the programs name, with the values they use.

namespace Infragistics.Win
{
    /// <summary>
    /// The only member, so a new appearance's Alpha properties start as Transparent here, while the
    /// library's enumeration also has a Default member.
    /// </summary>
    public enum Alpha
    {
        Transparent
    }

    public enum AutoCompleteMode
    {
        Suggest,
        SuggestAppend
    }

    public enum AutoSuggestFilterMode
    {
        Default,
        Contains,
        StartsWith
    }

    public enum BackHatchStyle
    {
        Default,
        LargeConfetti,
        None
    }

    public enum ButtonAlignment
    {
        Left,
        Right
    }

    public enum ButtonDisplayStyle
    {
        Always,
        OnFocus,
        OnMouseEnter
    }

    public enum CheckStyle
    {
        CheckBox
    }

    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum EditorWithComboValueSource
    {
        CheckedItems
    }

    public enum GradientAlignment
    {
        Element
    }

    public enum GradientStyle
    {
        None,
        Vertical
    }

    public enum HAlign
    {
        Default,
        Center,
        Left,
        Right
    }

    public enum HeaderStyle
    {
        Standard
    }

    public enum ImageBackgroundStyle
    {
        Stretched,
        Tiled
    }

    public enum ItemCheckArea
    {
        Item
    }

    public enum TextPlacement
    {
        Default,
        RightOfImage,
        BelowImage,
        LeftOfImage,
        AboveImage,
        Above,
        AfterAllTools,
        Below,
        BelowItem,
        Bottom,
        Center,
        Hidden,
        InsideBeginning,
        Left,
        Right,
        TextOnRight,
        Underneath
    }

    public enum TextTrimming
    {
        None,
        Character,
        EllipsisCharacter,
        EllipsisWord,
        Word,
        Wrap
    }

    public enum ToolTipDisplayStyle
    {
        BalloonTip,
        Office2007
    }

    public enum ToolTipImage
    {
        Default,
        Info,
        Warning
    }

    public enum UIElementBorderStyle
    {
        Default,
        None,
        Dotted,
        Solid
    }

    public enum UIElementButtonStyle
    {
        WindowsXPCommandButton
    }

    public enum UIElementInputType
    {
        MouseMove
    }

    public enum VAlign
    {
        Default,
        Middle,
        Top,
        Bottom
    }

    public enum ValueListSortStyle
    {
        None,
        Ascending,
        AscendingByValue
    }

}
