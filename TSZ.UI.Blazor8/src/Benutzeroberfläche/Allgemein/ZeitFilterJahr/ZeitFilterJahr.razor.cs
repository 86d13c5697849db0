/*
 * Year filter bar built in code. It renders a year dropdown plus buttons that move one year back,
 * jump to the current year and move one year forward, nested in grid divs. The parent owns the
 * ZeitFilterJahrModell and passes it in. This component subscribes to the model's Geändert event
 * once and relays every change to the parent through ZFModellJahrChanged. A year chosen in the
 * dropdown is written straight into ZFModell.Jahr, and button clicks call the model's navigation
 * methods, so the component keeps no year value of its own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilterJahr
{
    public class ZeitFilterJahr : ComponentBase
    {
        [Inject]
        private TSZStrings Strings { get;set; } = null!;

        /// <summary>
        /// Required: OnInitialized subscribes to this model's event, so a missing parameter fails
        /// there.
        /// </summary>
        [Parameter]
        public ZeitFilterJahrModell ZFModell { get; set; } = null!;

        [Parameter]
        public EventCallback<ZeitFilterJahrModell> ZFModellJahrChanged { get; set; }

        private void ZeitFilterModellGeändert()
        {
            // Passes back the same model instance, which already carries the changed year, so the
            // parent can read the new state from it.
            ZFModellJahrChanged.InvokeAsync(ZFModell);
        }

        protected override void OnInitialized()
        {
            // OnInitialized runs once per component instance, so the subscription stays on the
            // first model passed in, even if the parent later supplies a different one.
            ZFModell.Geändert += ZeitFilterModellGeändert;
        }

        protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
        {
            // Sequence numbers are fixed literals that must stay unique and stable for Blazor's
            // diffing. The ChildContent fragments below continue the numbering even though they
            // write to their own builder.
            pBuilder.OpenElement(0, "div");
            pBuilder.AddAttribute(1, "class", "col-auto");

            pBuilder.OpenElement(2, "div");
            pBuilder.AddAttribute(3, "class", "row");

            pBuilder.OpenElement(4, "div");
            pBuilder.AddAttribute(5, "class", "col-auto pe-0");

            pBuilder.OpenElement(6, "div");
            pBuilder.AddAttribute(7, "class", "row justify-content-start");
            // A fixed 160px width holds the dropdown (w-75) and the button column side by side.
            pBuilder.AddAttribute(8, "style", "width:160px");

            // Jahresauswahl
            pBuilder.OpenElement(9, "div");
            pBuilder.AddAttribute(10, "class", "col-auto pe-0 w-75");
            pBuilder.OpenComponent<SelectEinfach<int>>(11);
            pBuilder.AddComponentParameter(12, "Überschrift", (string)Strings["Jahr"]);
            pBuilder.AddComponentParameter(13, "AnzeigeVariante", Variant.Text);
            pBuilder.AddComponentParameter(14, "AuswahlWerte", ZFModell.Jahre);
            pBuilder.AddComponentParameter(15, "Wert", ZFModell.Jahr);
            // The callback's receiver is this component, so Blazor re-renders it after the
            // assignment to Jahr.
            pBuilder.AddComponentParameter(16, "WertChanged", EventCallback.Factory.Create<int>(this, (int lJahr) => { ZFModell.Jahr = lJahr; }));
            pBuilder.CloseComponent();
            pBuilder.CloseElement();

            // Navigationsschaltflächen
            pBuilder.OpenElement(17, "div");
            pBuilder.AddAttribute(18, "class", "col-auto ps-0");

            pBuilder.OpenComponent<MudTooltip>(19);
            pBuilder.AddComponentParameter(20, "Text", (string)Strings["1JahrZurück"]);
            pBuilder.AddComponentParameter(21, "Duration", 500d);
            pBuilder.AddComponentParameter(22, "Arrow", true);
            // Tooltip content is passed as a RenderFragment lambda that renders the icon button
            // inside the tooltip.
            pBuilder.AddAttribute(23, "ChildContent", (RenderFragment)(lInhalt =>
            {
                lInhalt.OpenComponent<MudIconButton>(24);
                // The icon parameter takes raw SVG path markup rather than a named icon constant.
                lInhalt.AddComponentParameter(25, "Icon", "<path d=\"M14.71 15.88L10.83 12l3.88-3.88c.39-.39.39-1.02 0-1.41-.39-.39-1.02-.39-1.41 0L8.71 11.3c-.39.39-.39 1.02 0 1.41l4.59 4.59c.39.39 1.02.39 1.41 0 .38-.39.39-1.03 0-1.42z\"/>");
                lInhalt.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ZFModell.Zurück()));
                lInhalt.CloseComponent();
            }));
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<MudTooltip>(27);
            pBuilder.AddComponentParameter(28, "Text", (string)Strings["Aktuelles Jahr wählen"]);
            // Unlike its two neighbours, this tooltip sets no Duration or Arrow, so it uses
            // MudTooltip's defaults for both.
            pBuilder.AddAttribute(29, "ChildContent", (RenderFragment)(lInhalt =>
            {
                lInhalt.OpenComponent<MudIconButton>(30);
                lInhalt.AddComponentParameter(31, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 3h-1V1h-2v2H8V1H6v2H5c-1.11 0-1.99.9-1.99 2L3 19c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2V5c0-1.1-.9-2-2-2zm0 16H5V8h14v11zM7 10h5v5H7z\"/>");
                lInhalt.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ZFModell.SetzeAufHeute()));
                // This is the only one of the three buttons that is small and has a fixed element
                // id.
                lInhalt.AddComponentParameter(33, "Size", Size.Small);
                lInhalt.AddComponentParameter(34, "id", "abHeuteMudButton");
                lInhalt.CloseComponent();
            }));
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<MudTooltip>(35);
            pBuilder.AddComponentParameter(36, "Text", (string)Strings["1JahrVorwärts"]);
            pBuilder.AddComponentParameter(37, "Duration", 500d);
            pBuilder.AddComponentParameter(38, "Arrow", true);
            pBuilder.AddAttribute(39, "ChildContent", (RenderFragment)(lInhalt =>
            {
                lInhalt.OpenComponent<MudIconButton>(40);
                lInhalt.AddComponentParameter(41, "Icon", "<path d=\"M9.29 15.88L13.17 12 9.29 8.12c-.39-.39-.39-1.02 0-1.41.39-.39 1.02-.39 1.41 0l4.59 4.59c.39.39.39 1.02 0 1.41L10.7 17.3c-.39.39-1.02.39-1.41 0-.38-.39-.39-1.03 0-1.42z\"/>");
                lInhalt.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ZFModell.Vorwärts()));
                lInhalt.CloseComponent();
            }));
            pBuilder.CloseComponent();

            // These five closes match the divs still open at this point: the outer column, the
            // row, the inner column, the fixed-width row and the navigation column.
            pBuilder.CloseElement();
            pBuilder.CloseElement();
            pBuilder.CloseElement();
            pBuilder.CloseElement();
            pBuilder.CloseElement();
        }
    }
}
