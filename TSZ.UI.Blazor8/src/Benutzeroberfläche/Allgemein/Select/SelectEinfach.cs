/*
 * Wraps MudSelectExtended from MudExtensions as a single-value dropdown with a fixed look: dense,
 * label always shrunk, set icons and styles. Wert and WertChanged follow Blazor's two-way binding
 * pattern, so a parent can use @bind-Wert; the selection flows from the inner select through
 * ValueChanged back to the parent. The search box appears only for lists longer than
 * SuchfeldAbAnzahlDatensätze, and the CSS class string combines fixed classes, a required marker
 * and the caller's Class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudExtensions;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select
{
    public class SelectEinfach<Datentyp> : ComponentBase
    {
        [Parameter]
        public Datentyp Wert { get; set; } = default!;    

        [Parameter]
        public EventCallback<Datentyp> WertChanged { get; set; }

        [Parameter]
        public ICollection<Datentyp>? AuswahlWerte { get; set; }

        /// <summary>
        /// Turns each item into the text shown in the list and in the field.
        /// </summary>
        [Parameter]
        public Func<Datentyp, string>? ÜbersetzeFunktion { get; set; }

        [Parameter]
        public int SuchfeldAbAnzahlDatensätze { get; set; } = 4;

        /// <summary>
        /// Passed as Clearable, so true lets the user empty the selection; KeineText is the
        /// placeholder shown while nothing is chosen.
        /// </summary>
        [Parameter]
        public bool KeineIstErlaubt { get; set; } = false;

        [Parameter]
        public string? KeineText { get; set; } = null!;

        [Parameter]
        public string Überschrift { get; set; } = null!;

        [Parameter]
        public Variant AnzeigeVariante { get; set; } = Variant.Text;

        [Parameter]
        public bool Deaktiviert { get; set; } = false;

        [Parameter]
        public bool Erforderlich { get; set; } = false;

        [Parameter]
        public bool FehlerAnzeigen { get; set; } = false;

        [Parameter]
        public string? FehlerText { get; set; } = null;

        [Parameter]
        public string? Class { get; set; } = null!;

        private void ValueChanged(Datentyp p)
        {
            // With no callback bound, InvokeAsync does nothing and the change is dropped; the
            // returned task is not awaited.
            WertChanged.InvokeAsync(p);
        }

        /// <summary>
        /// True only when there are more items than the threshold: with the default 4, five items
        /// show the search box and four do not; a null AuswahlWerte gives a null count, which
        /// compares as false.
        /// </summary>
        private bool SuchfeldAnzeigen => AuswahlWerte?.Count() > SuchfeldAbAnzahlDatensätze;

        /// <summary>
        /// Example: Erforderlich true and Class "x" give "px-0 tsz-DropDownBreiteBegrenzen
        /// tsz-mudselect tsz-required x"; when either part is empty its slot is left as extra
        /// spaces.
        /// </summary>
        private string? IntClass => $"px-0 tsz-DropDownBreiteBegrenzen tsz-mudselect {(Erforderlich ? "tsz-required" : string.Empty)} {Class}";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelectExtended<Datentyp>>(0);
            builder.AddComponentParameter(1, "ItemCollection", AuswahlWerte);
            builder.AddComponentParameter(2, "ToStringFunc", ÜbersetzeFunktion);
            builder.AddComponentParameter(3, "Value", Wert);
            // Changes are routed through ValueChanged so the parent's WertChanged fires; Wert is
            // not updated here, so the shown value changes only once the parent passes the new
            // Wert back.
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<Datentyp>(this, ValueChanged));
            builder.AddComponentParameter(5, "Label", Überschrift);
            builder.AddComponentParameter(6, "Variant", AnzeigeVariante);
            builder.AddComponentParameter(7, "MultiSelection", false);
            builder.AddComponentParameter(8, "ShrinkLabel", true);
            builder.AddComponentParameter(9, "Dense", true);
            builder.AddComponentParameter(10, "AnchorOrigin", Origin.BottomCenter);
            builder.AddComponentParameter(11, "Margin", Margin.Dense);
            builder.AddComponentParameter(12, "Disabled", Deaktiviert);
            builder.AddComponentParameter(13, "Clearable", KeineIstErlaubt);
            builder.AddComponentParameter(14, "Placeholder", KeineText);
            builder.AddComponentParameter(15, "SearchBoxClearable", true);
            builder.AddComponentParameter(16, "SearchBoxAutoFocus", true);
            builder.AddComponentParameter(17, "Class", IntClass);
            builder.AddComponentParameter(18, "Style", "white-space: nowrap; text-overflow: ellipsis;");
            builder.AddComponentParameter(19, "Color", Color.Default);
            builder.AddComponentParameter(20, "AdornmentColor", Color.Default);
            // OpenIcon and CloseIcon receive the identical SVG markup.
            builder.AddComponentParameter(21, "OpenIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M7.41 8.59 12 13.17l4.59-4.58L18 10l-6 6-6-6 1.41-1.41z\"/>");
            builder.AddComponentParameter(22, "CloseIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M7.41 8.59 12 13.17l4.59-4.58L18 10l-6 6-6-6 1.41-1.41z\"/>");
            builder.AddComponentParameter(23, "SearchBox", SuchfeldAnzeigen);
            builder.AddComponentParameter(24, "Error", FehlerAnzeigen);
            builder.AddComponentParameter(25, "ErrorText", FehlerText);
            builder.CloseComponent();
        }
    }
}
