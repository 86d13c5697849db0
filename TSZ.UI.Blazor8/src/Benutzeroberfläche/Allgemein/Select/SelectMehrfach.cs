/*
 * Wraps MudSelectExtended as a dropdown for choosing several values, with select-all, search and
 * the same fixed look as the single-value version. SelektierteWerte and SelektierteWerteChanged
 * form a bindable pair, so a parent can use @bind-SelektierteWerte; the inner select's
 * selection-change and close events go straight to the parent's callbacks. The component holds no
 * state beyond its parameters, and each render rebuilds the inner select from their current
 * values.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudExtensions;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select
{
    public class SelectMehrfach<Datentyp> : ComponentBase
    {
        [Parameter]
        public IEnumerable<Datentyp>? SelektierteWerte { get; set; } = default!;

        [Parameter]
        public EventCallback<IEnumerable<Datentyp>> SelektierteWerteChanged { get; set; }

        /// <summary>
        /// Builds the text shown in the closed field from the chosen values.
        /// </summary>
        [Parameter]
        public Func<List<Datentyp>, string>? SelektierteWerteAnzeigeFunktion { get; set; }

        /// <summary>
        /// Must be non-null: SuchfeldAnzeigen counts it without a null check.
        /// </summary>
        [Parameter]
        public ICollection<Datentyp> AuswahlWerte { get; set; } = null!;

        [Parameter]
        public Func<Datentyp, string>? AuswahlWerteÜbersetzeFunktion { get; set; }

        [Parameter]
        public EventCallback Zugeklappt { get; set; }        

        [Parameter]
        public int SuchfeldAbAnzahlDatensätze { get; set; } = 4;

        [Parameter]
        public bool KeineIstErlaubt { get; set; } = false;        

        [Parameter]
        public string? KeineText { get; set; }= null!;

        /// <summary>
        /// Passed as MultiSelection; false turns the list into a single choice while SelectAll and
        /// the multi-value callbacks are still passed.
        /// </summary>
        [Parameter]
        public bool MehrfachAuswahl { get; set; } = true;

        [Parameter]
        public string? SelektiereAlleText { get; set; }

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
        public string? FehlerText { get; set; } = null!;

        /// <summary>
        /// Unlike SelectEinfach there is no caller Class and no width-limiting class; Erforderlich
        /// only adds tsz-required.
        /// </summary>
        private string? IntClass => $"px-0 tsz-mudselect {(Erforderlich ? "tsz-required" : string.Empty)}";

        private void OnClose() => Zugeklappt.InvokeAsync();     

        /// <summary>
        /// With the default threshold 4, five items show the search box and four do not.
        /// </summary>
        private bool SuchfeldAnzeigen => AuswahlWerte.Count() > SuchfeldAbAnzahlDatensätze;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelectExtended<Datentyp>>(0);
            builder.AddComponentParameter(1, "ItemCollection", AuswahlWerte);
            builder.AddComponentParameter(2, "ToStringFunc", AuswahlWerteÜbersetzeFunktion);
            builder.AddComponentParameter(3, "SelectedValues", SelektierteWerte);
            // Wraps the parent's callback directly rather than a local handler, so nothing here
            // stores the new selection; SelektierteWerte changes only when the parent re-renders
            // with the new values.
            builder.AddComponentParameter(4, "SelectedValuesChanged", EventCallback.Factory.Create<IEnumerable<Datentyp>>(this, SelektierteWerteChanged));
            builder.AddComponentParameter(5, "MultiSelectionTextFunc", SelektierteWerteAnzeigeFunktion);
            // Closing the dropdown invokes the parent's Zugeklappt callback.
            builder.AddComponentParameter(6, "OnClose", EventCallback.Factory.Create(this, Zugeklappt));
            builder.AddComponentParameter(7, "Label", Überschrift);
            builder.AddComponentParameter(8, "Variant", AnzeigeVariante);
            builder.AddComponentParameter(9, "Clearable", KeineIstErlaubt);
            builder.AddComponentParameter(10, "ShrinkLabel", true);
            // Select-all is always on, shown beside the search box with SelektiereAlleText as its
            // label.
            builder.AddComponentParameter(11, "SelectAll", true);
            builder.AddComponentParameter(12, "SelectAllText", SelektiereAlleText);
            // Caps the height of the open list at 500.
            builder.AddComponentParameter(13, "MaxHeight", 500);
            builder.AddComponentParameter(14, "SelectAllPosition", SelectAllPosition.NextToSearchBox);
            builder.AddComponentParameter(15, "Placeholder", KeineText);
            builder.AddComponentParameter(16, "Dense", true);
            builder.AddComponentParameter(17, "MultiSelection", MehrfachAuswahl);
            builder.AddComponentParameter(18, "AnchorOrigin", Origin.BottomCenter);
            builder.AddComponentParameter(19, "Margin", Margin.Dense);
            builder.AddComponentParameter(20, "SearchBoxClearable", true);
            builder.AddComponentParameter(21, "SearchBoxAutoFocus", true);
            builder.AddComponentParameter(22, "Class", IntClass);
            builder.AddComponentParameter(23, "Color", Color.Default);
            builder.AddComponentParameter(24, "AdornmentColor", Color.Default);
            builder.AddComponentParameter(25, "Style", "white-space: nowrap; text-overflow: ellipsis;");
            builder.AddComponentParameter(26, "OpenIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M7.41 8.59 12 13.17l4.59-4.58L18 10l-6 6-6-6 1.41-1.41z\"/>");
            builder.AddComponentParameter(27, "CloseIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M7.41 8.59 12 13.17l4.59-4.58L18 10l-6 6-6-6 1.41-1.41z\"/>");
            builder.AddComponentParameter(28, "SearchBox", SuchfeldAnzeigen);
            // Erforderlich drives both the tsz-required class and the Required flag here, while
            // SelectEinfach sets only the class.
            builder.AddComponentParameter(29, "Required", Erforderlich);
            builder.AddComponentParameter(30, "Error", FehlerAnzeigen);
            builder.AddComponentParameter(31, "ErrorText", FehlerText);
            builder.AddComponentParameter(32, "Disabled", Deaktiviert);
            builder.CloseComponent();
        }
    }
}
