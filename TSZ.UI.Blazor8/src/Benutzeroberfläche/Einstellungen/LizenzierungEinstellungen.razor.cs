/*
 * Displays license data from LizenzierungEinstellungenModell as read-only text: customer name,
 * modules, employee count and validity. It also offers a text field and a button for entering a
 * new product key. The field writes every keystroke into NeuerProduktschlüssel. The Erfassen
 * button takes its enabled state from KannNeuerSchlüsselErfasstWerden at each render and hands
 * clicks to the model's ProduktschlüsselErfassen. When the model raises Geändert, the component
 * re-renders and passes the model to its parent through LizenzEinstellungenModellChanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen
{
    public class LizenzierungEinstellungen : ComponentBase
    {
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }
        /// <summary>
        /// Must be non-null: every row reads from it, and OnInitialized subscribes to its Geändert
        /// event.
        /// </summary>
        [Parameter] public LizenzierungEinstellungenModell EinstellungenModell { get; set; }
        /// <summary>
        /// Receives the same model instance each time the model reports a change.
        /// </summary>
        [Parameter] public EventCallback<LizenzierungEinstellungenModell> LizenzEinstellungenModellChanged { get; set; }
        [Inject] TSZStrings Strings { get; set; }

        /// <summary>
        /// Frame sequence numbers are literals in source order and continue into the nested
        /// fragment of the last row. When adding rows, keep them unique and rising so that Blazor's
        /// diff still matches frames.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Kundenname
            builder.OpenElement(0, "div");
            // Here pt-3 sits on the whole row, adding top padding above each row. The columns
            // split 4/8 from medium width up and 6/6 on small screens.
            builder.AddAttribute(1, "class", "row pt-3");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-md-4 col-sm-6");
            builder.OpenComponent<MudText>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(6, Strings["Kundenname"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(7, "\r\n    ");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudText>(10);
            // The value column shows Kundenname as plain MudText. These display rows carry no
            // change callbacks, so they only reflect the model as of the last render.
            builder.AddAttribute(11, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(12, EinstellungenModell.Kundenname)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(13, "\r\n");

            // Module
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row pt-3");
            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "col-md-4 col-sm-6");
            builder.OpenComponent<MudText>(18);
            builder.AddAttribute(19, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(20, Strings["Module"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(21, "\r\n    ");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudText>(24);
            builder.AddAttribute(25, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(26, EinstellungenModell.Module)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(27, "\r\n");

            // Anzahl Mitarbeiter
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "row pt-3");
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "col-md-4 col-sm-6");
            builder.OpenComponent<MudText>(32);
            builder.AddAttribute(33, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(34, Strings["Anzahl Mitarbeiter"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(35, "\r\n    ");
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudText>(38);
            builder.AddAttribute(39, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(40, EinstellungenModell.AnzahlMitarbeiter)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(41, "\r\n");

            // Gültigkeit
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "row pt-3");
            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "col-md-4 col-sm-6");
            builder.OpenComponent<MudText>(46);
            builder.AddAttribute(47, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(48, Strings["Gültigkeit"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(49, "\r\n    ");
            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudText>(52);
            builder.AddAttribute(53, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(54, EinstellungenModell.Gültigkeit)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(55, "\r\n");

            // Neuer Produktschlüssel
            builder.OpenElement(56, "div");
            builder.AddAttribute(57, "class", "row pt-3");
            builder.OpenElement(58, "div");
            // Only this label column carries pt-1, which adds a small top padding beside the
            // taller text field.
            builder.AddAttribute(59, "class", "col-md-4 col-sm-6 pt-1");
            builder.OpenComponent<MudText>(60);
            builder.AddAttribute(61, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(62, Strings["Neuer Produktschlüssel"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(63, "\r\n    ");
            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudStack>(66);
            builder.AddComponentParameter(67, "Row", true);
            builder.AddComponentParameter(68, "AlignItems", AlignItems.Baseline);
            builder.AddAttribute(69, "ChildContent", (RenderFragment)(stapel =>
            {
                stapel.OpenComponent<MudTextField<string>>(70);
                // Immediate makes the field report every keystroke. The re-render after each one
                // keeps the Erfassen button's Disabled state in step with the model while the user
                // types.
                stapel.AddComponentParameter(71, "Immediate", true);
                stapel.AddComponentParameter(72, "InputType", InputType.Text);
                stapel.AddComponentParameter(73, "Variant", Variant.Outlined);
                stapel.AddComponentParameter(74, "Margin", Margin.Dense);
                // flex-none and FullWidth false stop the field from stretching inside the row
                // stack, so the 350px width in Style holds.
                stapel.AddComponentParameter(75, "Class", "flex-none");
                stapel.AddComponentParameter(76, "FullWidth", false);
                // HelperText is read from the model at each render, so whatever the model holds
                // there appears under the field after the next render.
                stapel.AddComponentParameter(77, "HelperText", EinstellungenModell.HilfeTextNeuerProduktschlüssel);
                stapel.AddComponentParameter(78, "Style", "width: 350px;");
                stapel.AddComponentParameter(79, "Value", EinstellungenModell.NeuerProduktschlüssel);
                // Because this is the receiver, Blazor re-renders the component after the lambda
                // stores the typed text.
                stapel.AddComponentParameter(80, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => EinstellungenModell.NeuerProduktschlüssel = wert));
                stapel.CloseComponent();
                stapel.AddMarkupContent(81, "\r\n            ");
                stapel.OpenComponent<MudButton>(82);
                // The click is handed to the model's ProduktschlüsselErfassen. The component
                // itself does nothing with the key beyond storing the text.
                stapel.AddComponentParameter(83, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, EinstellungenModell.ProduktschlüsselErfassen));
                // Negated because the model reports whether entry is allowed, while the button
                // expects a Disabled flag. The value is taken at render time.
                stapel.AddComponentParameter(84, "Disabled", !EinstellungenModell.KannNeuerSchlüsselErfasstWerden);
                stapel.AddComponentParameter(85, "Variant", Variant.Filled);
                stapel.AddComponentParameter(86, "Class", "pb-1");
                stapel.AddComponentParameter(87, "Color", Color.Primary);
                stapel.AddAttribute(88, "ChildContent", (RenderFragment)(knopf => knopf.AddContent(89, Strings["Erfassen"])));
                stapel.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Handler for Geändert. It re-renders first so changed license data appears, then notifies
        /// the parent with the same instance.
        /// </summary>
        private void EinstellungenModellGeändert()
        {
            StateHasChanged();
            LizenzEinstellungenModellChanged.InvokeAsync(EinstellungenModell);
        }
        protected override void OnInitialized()
        {
            // Subscribes once, to the instance assigned before OnInitialized. If the parent later
            // supplies a different instance, that instance is not subscribed.
            EinstellungenModell.Geändert += EinstellungenModellGeändert;
        }
    }
}
