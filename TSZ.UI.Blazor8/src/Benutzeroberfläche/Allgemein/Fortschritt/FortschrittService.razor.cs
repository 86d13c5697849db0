/*
 * Renders a full-screen, semi-transparent layer above the page. It centres an indeterminate
 * progress circle with the Text parameter shown beneath it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;

public class Fortschritt : ComponentBase
{
    [Inject]
    protected TSZStrings mTSZStrings { get; set; } = default;

    [Parameter]
    public string Text { get; set; } = string.Empty;

    /// <summary>
    /// Sequence numbers are fixed literals, as Blazor's render-tree diffing requires for matching
    /// elements between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
    {
        pBuilder.OpenElement(0, "div");
        pBuilder.AddAttribute(1, "style", "position:fixed;top:0;left:0;width:100%;height:100%;background:rgba(255,255,255,0.6);z-index:9999;display:flex;align-items:center;justify-content:center;flex-direction:column");

        pBuilder.OpenComponent<MudProgressCircular>(2);
        pBuilder.AddComponentParameter(3, "Indeterminate", true);
        pBuilder.AddComponentParameter(4, "Color", Color.Primary);
        pBuilder.AddComponentParameter(5, "Size", Size.Large);
        pBuilder.CloseComponent();

        pBuilder.OpenComponent<MudText>(6);
        // Text is rendered into a MudText carrying the fixed id busy-overlay-text.
        pBuilder.AddComponentParameter(7, "id", "busy-overlay-text");
        pBuilder.AddComponentParameter(8, "Typo", Typo.subtitle2);
        pBuilder.AddComponentParameter(9, "Class", "mt-2");
        // The text is passed as a RenderFragment, because MudText takes its content through
        // ChildContent.
        pBuilder.AddComponentParameter(10, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(11, Text)));
        pBuilder.CloseComponent();

        pBuilder.CloseElement();
    }
}
