using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SplitButton
{
    /// <summary>
    /// Ein Menüeintrag eines SplitButton2: Text und Symbol, OnClick bekommt Value; der Eintrag ist
    /// gesperrt, wenn CanExecute für Value false liefert.
    /// </summary>
    public class SplitButtonItem<TValue>
    {
        public string Text { get; set; } = string.Empty;

        public string Icon { get; set; }

        public Func<TValue, bool> CanExecute { get; set; }

        public EventCallback<TValue> OnClick { get; set; }

        public TValue Value { get; set; }
    }
}
