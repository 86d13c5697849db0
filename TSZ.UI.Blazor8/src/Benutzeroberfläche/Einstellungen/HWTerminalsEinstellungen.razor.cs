/*
 * Renders the terminal settings section as three label-and-control rows, built directly with
 * RenderTreeBuilder. The first two rows are mm:ss text fields for the sync interval and the
 * warning delay. The third row holds buttons that open the time schema and balance display
 * dialogs, each with a help link beside it. Edits in the text fields are written straight into the
 * shared EinstellungenModell through ValueChanged callbacks. When the model raises Geändert, the
 * component re-renders and passes the same model instance to its parent through
 * HWTerminalEinstellungenModellChanged.
 */
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen
{
    public class HWTerminalsEinstellungen : ComponentBase
    {
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }
        /// <summary>
        /// Read on every render and changed in place by the text fields. It must be non-null,
        /// because both BuildRenderTree and OnInitialized use it without a check.
        /// </summary>
        [Parameter] public HWTerminalsEinstellungenModell EinstellungenModell { get; set; }
        /// <summary>
        /// Invoked with the same model instance each time the model reports a change, so the parent
        /// gets the object it already holds rather than a copy.
        /// </summary>
        [Parameter] public EventCallback<HWTerminalsEinstellungenModell> HWTerminalEinstellungenModellChanged { get; set; }
        [Inject] TSZStrings Strings { get; set; }

        /// <summary>
        /// Sequence numbers are literals that rise in source order so that Blazor's diff can match
        /// frames between renders. The nested RenderFragments continue the same count. When
        /// inserting frames, keep every number unique and in source order.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Abgleichintervall
            builder.OpenElement(0, "div");
            // Bootstrap grid: from medium width up, the label takes 4 of 12 columns and the input
            // takes 8. On small screens each takes half the row.
            builder.AddAttribute(1, "class", "row");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(4);
            // The label is passed as ChildContent, so the text for the key AbgleichIntervall is
            // looked up in Strings each time the MudText renders.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(6, Strings["AbgleichIntervall"])));
            builder.CloseComponent();
            builder.CloseElement();
            // Adds only a whitespace text node between the label column and the input column.
            builder.AddMarkupContent(7, "\r\n    ");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudTextField<string>>(10);
            builder.AddComponentParameter(11, "InputType", InputType.Text);
            builder.AddComponentParameter(12, "Adornment", Adornment.End);
            // The adornment shows the mm:ss format at the end of the field. The entered string is
            // stored as typed, so the format serves only as a hint here.
            builder.AddComponentParameter(13, "AdornmentText", Strings["mm:ss"]);
            builder.AddComponentParameter(14, "Variant", Variant.Outlined);
            builder.AddComponentParameter(15, "Margin", Margin.Dense);
            builder.AddComponentParameter(16, "Style", UIKonstanten.LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
            // Value and ValueChanged form a manual two-way binding. Immediate is not set, so
            // MudTextField reports the value on change rather than on every keystroke.
            builder.AddComponentParameter(17, "Value", EinstellungenModell.AbleichIntervall);
            // Because this is the receiver, Blazor re-renders this component after the lambda
            // stores the new text into AbleichIntervall.
            builder.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => EinstellungenModell.AbleichIntervall = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\r\n");

            // Warnung anzeigen nach
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "row");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(24);
            builder.AddAttribute(25, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(26, Strings["Warnung anzeigen nach frühestens"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(27, "\r\n    ");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudTextField<string>>(30);
            builder.AddComponentParameter(31, "InputType", InputType.Text);
            builder.AddComponentParameter(32, "Adornment", Adornment.End);
            builder.AddComponentParameter(33, "AdornmentText", Strings["mm:ss"]);
            builder.AddComponentParameter(34, "Variant", Variant.Outlined);
            builder.AddComponentParameter(35, "Margin", Margin.Dense);
            builder.AddComponentParameter(36, "Style", UIKonstanten.LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
            builder.AddComponentParameter(37, "Value", EinstellungenModell.WarnungAnzeigenNach);
            // Same binding pattern as the sync interval, storing the text into
            // WarnungAnzeigenNach.
            builder.AddComponentParameter(38, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => EinstellungenModell.WarnungAnzeigenNach = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(39, "\r\n");

            // Einstellungen für die Terminals
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "row");
            builder.OpenElement(42, "div");
            builder.AddAttribute(43, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(44);
            builder.AddAttribute(45, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(46, Strings["Einstellungen für die Terminals"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(47, "\r\n    ");
            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudStack>(50);
            builder.AddComponentParameter(51, "Row", true);
            builder.AddComponentParameter(52, "Justify", Justify.FlexStart);
            builder.AddComponentParameter(53, "AlignItems", AlignItems.Center);
            // With Wrap, the buttons and help icons move onto further lines when the column is too
            // narrow to hold them side by side.
            builder.AddComponentParameter(54, "Wrap", Wrap.Wrap);
            builder.AddAttribute(55, "ChildContent", (RenderFragment)(stapel =>
            {
                stapel.OpenComponent<MudButton>(56);
                // The click is forwarded to the model's ZeigeZeitschemaDialog. Because this is the
                // receiver, the component re-renders after the handler completes.
                stapel.AddComponentParameter(57, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, EinstellungenModell.ZeigeZeitschemaDialog));
                stapel.AddComponentParameter(58, "Variant", Variant.Filled);
                stapel.AddComponentParameter(59, "Style", "min-width: 150px;");
                stapel.AddComponentParameter(60, "Color", Color.Primary);
                stapel.AddAttribute(61, "ChildContent", (RenderFragment)(knopf => knopf.AddContent(62, Strings["Zeitschema"])));
                stapel.CloseComponent();
                stapel.AddMarkupContent(63, "\r\n            ");
                // The tooltip wraps the icon button, so the text for the key Hilfe appears when
                // the pointer hovers over it.
                stapel.OpenComponent<MudTooltip>(64);
                stapel.AddComponentParameter(65, "Text", Strings["Hilfe"]);
                stapel.AddAttribute(66, "ChildContent", (RenderFragment)(hilfe =>
                {
                    hilfe.OpenComponent<MudIconButton>(67);
                    hilfe.AddComponentParameter(68, "Icon", Icons.Material.Filled.OpenInNew);
                    hilfe.AddComponentParameter(69, "Target", "_blank");
                    // Target _blank opens the knowledge base page for Zeitschema in a new browser
                    // tab.
                    hilfe.AddComponentParameter(70, "Href", URLKonstanten.BildeKnowledgeBaseURL("Zeitschema"));
                    hilfe.AddComponentParameter(71, "Color", Color.Primary);
                    hilfe.AddComponentParameter(72, "Variant", Variant.Filled);
                    hilfe.CloseComponent();
                }));
                stapel.CloseComponent();
                stapel.AddMarkupContent(73, "\r\n            ");
                stapel.OpenComponent<MudButton>(74);
                // Same pattern as the Zeitschema button, forwarding the click to the model's
                // ZeigeSaldoanzeigeDialog.
                stapel.AddComponentParameter(75, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, EinstellungenModell.ZeigeSaldoanzeigeDialog));
                stapel.AddComponentParameter(76, "Variant", Variant.Filled);
                stapel.AddComponentParameter(77, "Style", "min-width: 150px;");
                stapel.AddComponentParameter(78, "Color", Color.Primary);
                stapel.AddAttribute(79, "ChildContent", (RenderFragment)(knopf => knopf.AddContent(80, Strings["Saldoanzeige"])));
                stapel.CloseComponent();
                stapel.AddMarkupContent(81, "\r\n            ");
                stapel.OpenComponent<MudTooltip>(82);
                stapel.AddComponentParameter(83, "Text", Strings["Hilfe"]);
                stapel.AddAttribute(84, "ChildContent", (RenderFragment)(hilfe =>
                {
                    hilfe.OpenComponent<MudIconButton>(85);
                    hilfe.AddComponentParameter(86, "Icon", Icons.Material.Filled.OpenInNew);
                    hilfe.AddComponentParameter(87, "Target", "_blank");
                    // Help link for Saldoanzeige, built the same way as the Zeitschema link.
                    hilfe.AddComponentParameter(88, "Href", URLKonstanten.BildeKnowledgeBaseURL("Saldoanzeige"));
                    hilfe.AddComponentParameter(89, "Color", Color.Primary);
                    hilfe.AddComponentParameter(90, "Variant", Variant.Filled);
                    hilfe.CloseComponent();
                }));
                stapel.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Handler for the model's Geändert event. StateHasChanged runs first so the view shows the
        /// new values, then the parent is notified.
        /// </summary>
        private void EinstellungenModellGeändert()
        {
            StateHasChanged();
            HWTerminalEinstellungenModellChanged.InvokeAsync(EinstellungenModell);
        }
        protected override void OnInitialized()
        {
            // Subscribes once, to the instance present at this point. Parameters are assigned
            // before OnInitialized, so EinstellungenModell is already set here.
            EinstellungenModell.Geändert += EinstellungenModellGeändert;
        }
    }
}
