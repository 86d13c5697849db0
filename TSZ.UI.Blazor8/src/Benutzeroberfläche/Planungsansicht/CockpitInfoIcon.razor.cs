/*
 * Renders an info icon wrapped in a MudBlazor tooltip that lists cockpit balances. The render tree
 * is built by hand. The tooltip's ChildContent holds the icon, which reports mouse-over to the
 * parent through OnHover. Its TooltipContent holds a left-aligned block of MudText lines. Those
 * lines are built only when CockpitDaten has a value. Their labels come from the injected
 * TSZStrings and take abbreviations from the system settings of the injected TSZKontext.
 */
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht;

public class CockpitInfoIcon : ComponentBase
{
    /// <summary>
    /// SVG path markup handed unchanged to MudIcon's Icon parameter.
    /// </summary>
    private const string InfoIconSvg =
        "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M11 7h2v2h-2zm0 4h2v6h-2zm1-9C6.48 2 2 6.48 2 12s4.48 10 10 10 10-4.48 10-10S17.52 2 12 2zm0 18c-4.41 0-8-3.59-8-8s3.59-8 8-8 8 3.59 8 8-3.59 8-8 8z\"/>";

    [Inject]
    private TSZStrings Strings { get; set; }
    [Inject]
    private TSZKontext mKontext { get; set; }
    [Parameter] public CockpitDaten? CockpitDaten { get; set; }
    [Parameter] public EventCallback<MouseEventArgs> OnHover { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers stay fixed per source position and unique across the nested fragments,
        // because Blazor's diffing matches render frames by these numbers; renumbering or reusing
        // them can make updates land on the wrong frames.
        builder.OpenComponent<MudTooltip>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(icon =>
        {
            icon.OpenComponent<MudIcon>(2);
            // Passes the parent's OnHover as the icon's onmouseover parameter, so hovering the
            // icon notifies the parent.
            icon.AddComponentParameter(3, "onmouseover", EventCallback.Factory.Create<MouseEventArgs>(this, OnHover));
            icon.AddComponentParameter(4, "Icon", InfoIconSvg);
            icon.CloseComponent();
        }));
        builder.AddAttribute(5, "TooltipContent", (RenderFragment)(inhalt =>
        {
            inhalt.OpenElement(6, "div");
            inhalt.AddAttribute(7, "class", "text-start");
            // Without cockpit data the div stays empty, so the tooltip opens with no text.
            if (CockpitDaten.HasValue)
            {
                inhalt.OpenComponent<MudText>(8);
                inhalt.AddComponentParameter(9, "Class", "fw-bold");
                inhalt.AddAttribute(10, "ChildContent", (RenderFragment)(titel =>
                    titel.AddContent(11, Strings["PerGestern"])));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudText>(12);
                inhalt.AddAttribute(13, "ChildContent", (RenderFragment)(zeile =>
                {
                    // The localized label is a format template whose {0} is filled with ZK1Kürzel
                    // from the system settings; the two lines below fill theirs with ZK2Kürzel.
                    zeile.AddContent(14, string.Format(Strings["ÜS Saldo"], mKontext.GD.SystemEinstellungen.ZK1Kürzel));
                    zeile.AddContent(15, ": ");
                    // The value is added as content as it is, with no formatting applied here.
                    zeile.AddContent(16, CockpitDaten?.GZSaldo);
                }));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudText>(17);
                inhalt.AddAttribute(18, "ChildContent", (RenderFragment)(zeile =>
                {
                    zeile.AddContent(19, string.Format(Strings["Ferien Saldo"], mKontext.GD.SystemEinstellungen.ZK2Kürzel));
                    zeile.AddContent(20, ": ");
                    zeile.AddContent(21, CockpitDaten?.Urlaubssaldo);
                }));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudText>(22);
                inhalt.AddAttribute(23, "ChildContent", (RenderFragment)(zeile =>
                {
                    zeile.AddContent(24, string.Format(Strings["Ferien offen"], mKontext.GD.SystemEinstellungen.ZK2Kürzel));
                    zeile.AddContent(25, ": ");
                    zeile.AddContent(26, CockpitDaten?.UrlaubRestanspruch);
                }));
                inhalt.CloseComponent();
            }
            inhalt.CloseElement();
        }));
        builder.CloseComponent();
    }

    private async Task HandleMouseOver(MouseEventArgs e)
    {
        await OnHover.InvokeAsync(e); // Weiterleiten an das Parent-Element
        StateHasChanged(); // Blazor aufrufen um sicherzustellen dass Render ausgeführt wird.
    }
    
}
