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

namespace Infragistics.Win
{
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Resolves a data source and data member to its list and item properties, as the stand-in's bound
    /// controls need it (Mono's ListBindingHelper lacks some forms).
    /// </summary>
    public static class DatenQuellenHilfe
    {
        public static IList Liste(object pQuelle, string pMember)
        {
            if (pQuelle == null) return null;
            var lBasis = ListBindingHelper.GetList(pQuelle);
            if (string.IsNullOrEmpty(pMember)) return lBasis as IList;
            // A member naming the list itself (e.g. a data source's root band) is that list.
            if (lBasis is ITypedList lTyp && string.Equals(lTyp.GetListName(null), pMember, StringComparison.OrdinalIgnoreCase)) return lBasis as IList;
            try { return ListBindingHelper.GetList(pQuelle, pMember) as IList; }
            catch (ArgumentException) { }
            var lEigenschaft = ListBindingHelper.GetListItemProperties(lBasis).Find(pMember, true);
            if (lEigenschaft != null && lBasis is IList l && l.Count > 0) return lEigenschaft.GetValue(l[0]) as IList;
            return lBasis as IList;
        }

        public static PropertyDescriptorCollection Eigenschaften(object pQuelle, string pMember)
        {
            var l = Liste(pQuelle, pMember);
            return l == null ? new PropertyDescriptorCollection(new PropertyDescriptor[0]) : ListBindingHelper.GetListItemProperties(l);
        }
    }
}
