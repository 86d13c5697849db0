/*
 * Renders a generic split button as a MudMenu whose activator is a MudButton with optional icon
 * and text, and whose menu shows one MudMenuItem per entry in Items. Clicking the main button
 * passes MainValue to OnClick. Clicking an item runs that item's own OnClick, or else falls back
 * to the component's OnClick with the item's value. An item's optional CanExecute predicate
 * disables it when the menu renders and is checked again when it is clicked.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SplitButton
{
    public class SplitButton2<TValue> : ComponentBase
    {
        [Parameter] public string Text { get; set; } = string.Empty;
        [Parameter] public string Icon { get; set; }
        [Parameter] public Color Color { get; set; }
        [Parameter] public Size Grösse { get; set; }
        [Parameter] public Variant Variant { get; set; } = Variant.Filled;
        [Parameter] public bool Disabled { get; set; }
        [Parameter] public string Class { get; set; }
        /// <summary>
        /// Defaults to empty so the menu loop has a sequence to iterate unless the parent
        /// explicitly passes null.
        /// </summary>
        [Parameter] public IEnumerable<SplitButtonItem<TValue>> Items { get; set; } = Enumerable.Empty<SplitButtonItem<TValue>>();
        [Parameter] public EventCallback<TValue> OnClick { get; set; }
        /// <summary>
        /// Value handed to OnClick when the main button, not a menu item, is clicked.
        /// </summary>
        [Parameter] public TValue MainValue { get; set; }
        private bool _menuOpen;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudMenu>(0);
            builder.AddComponentParameter(1, "AnchorOrigin", (Origin?)Origin.BottomLeft);
            builder.AddComponentParameter(2, "TransformOrigin", Origin.TopLeft);
            builder.AddComponentParameter(3, "OffsetY", "true");
            builder.AddAttribute(4, "ActivatorContent", (RenderFragment)(activator =>
            {
                activator.OpenComponent<MudButton>(5);
                activator.AddComponentParameter(6, "Color", Color);
                activator.AddComponentParameter(7, "Disabled", Disabled);
                activator.AddComponentParameter(8, "Size", Grösse);
                activator.AddAttribute(9, "ChildContent", (RenderFragment)(button =>
                {
                    if (!string.IsNullOrEmpty(Icon))
                    {
                        button.OpenComponent<MudIcon>(10);
                        button.AddComponentParameter(11, "Icon", Icon);
                        button.AddComponentParameter(12, "Class", "mr-1");
                        button.AddComponentParameter(13, "Size", Grösse);
                        button.CloseComponent();
                    }
                    button.AddContent(14, Text);
                }));
                // Creating the callback with this as receiver makes Blazor re-render this
                // component after OnMainClick runs.
                activator.AddComponentParameter(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnMainClick));
                activator.CloseComponent();
            }));
            builder.AddAttribute(15, "ChildContent", (RenderFragment)(menu =>
            {
                foreach (var item in Items)
                {
                    // A missing predicate yields null, which is not false, so only an explicit
                    // false disables the item; for example, CanExecute returning false for a value
                    // greys that entry out.
                    bool disabled = item.CanExecute?.Invoke(item.Value) == false;
                    menu.OpenComponent<MudMenuItem>(16);
                    menu.AddComponentParameter(17, "Disabled", disabled);
                    // The foreach variable is fresh on each iteration, so each menu item's lambda
                    // passes its own item.
                    menu.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnItemClickInternal(item)));
                    menu.AddAttribute(19, "ChildContent", (RenderFragment)(entry =>
                    {
                        if (!string.IsNullOrEmpty(item.Icon))
                        {
                            entry.OpenComponent<MudIcon>(20);
                            entry.AddComponentParameter(21, "Icon", item.Icon);
                            entry.AddComponentParameter(22, "Class", "mr-1");
                            entry.CloseComponent();
                        }
                        entry.AddContent(23, item.Text);
                    }));
                    menu.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        private async Task OnMainClick()
        {
            // Without an OnClick handler, the click only sets _menuOpen.
            if (OnClick.HasDelegate)
                await OnClick.InvokeAsync(MainValue);
            else
                _menuOpen = true;
        }

        private void ToggleMenu() => _menuOpen = !_menuOpen;

        private async Task OnItemClickInternal(SplitButtonItem<TValue> item)
        {
            // Checked again at click time, because the predicate's answer may have changed since
            // the menu was rendered.
            if (item.CanExecute?.Invoke(item.Value) == false)
                return;
            // The item's handler takes precedence over the component-level OnClick; if neither has
            // a delegate, the click does nothing.
            if (item.OnClick.HasDelegate)
                await item.OnClick.InvokeAsync(item.Value);
            else if (OnClick.HasDelegate)
                await OnClick.InvokeAsync(item.Value);
        }
    }
}
