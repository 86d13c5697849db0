// Stand-in for MudExtensions' MudTextFieldExtended<T> (not served by any registry here): a MudBlazor 8
// MudTextField<T> with the parameters 011 sets.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace MudExtensions
{
    /// <summary>
    /// Renders a plain MudTextField with only these seven parameters passed on, unlike the
    /// MudExtensions component, which has its own markup and many more parameters.
    /// </summary>
    public class MudTextFieldExtended<T> : ComponentBase
    {
        [Parameter] public bool ShrinkLabel { get; set; }
        [Parameter] public string Label { get; set; }
        [Parameter] public bool Disabled { get; set; }
        [Parameter] public Variant Variant { get; set; } = Variant.Text;
        [Parameter] public Margin Margin { get; set; } = Margin.None;
        [Parameter] public T Value { get; set; }
        [Parameter] public EventCallback<T> ValueChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudTextField<T>>(0);
            builder.AddComponentParameter(1, "ShrinkLabel", ShrinkLabel);
            builder.AddComponentParameter(2, "Label", Label);
            builder.AddComponentParameter(3, "Disabled", Disabled);
            builder.AddComponentParameter(4, "Variant", Variant);
            builder.AddComponentParameter(5, "Margin", Margin);
            builder.AddComponentParameter(6, "Value", Value);
            builder.AddComponentParameter(7, "ValueChanged", ValueChanged);
            builder.CloseComponent();
        }
    }
}
