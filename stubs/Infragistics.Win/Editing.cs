// Stand-in for the WinForms control library (namespace Infragistics.Win), built on System.Windows.Forms:
// the editing types shared by the editor, grid and toolbar controls.
using System;

namespace Infragistics.Win
{
    public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

    /// <summary>Raised when an editor's text does not map to a valid value.</summary>
    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(object lastValidValue, string invalidText) { LastValidValue = lastValidValue; InvalidText = invalidText; RetainFocus = true; }
        public object LastValidValue { get; private set; }
        public string InvalidText { get; private set; }
        public bool RetainFocus { get; set; }
        public bool Beep { get; set; }
        public string ErrorMessage { get; set; }
        public bool DisplayErrorMessage { get; set; }
        public bool RestoreOriginalValue { get; set; }
    }

    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, Office2003, Office2007, VisualStudio2005, WindowsVista }
}
