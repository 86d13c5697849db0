/*
 * Renders a settings panel for display options as a stack of label-and-control rows, built
 * directly in BuildRenderTree rather than from markup. Every control reads its value from the
 * AnzeigeEinstellungenModell parameter and writes edits straight back into it through an
 * EventCallback lambda. OnInitialized subscribes to the model's Geändert event. The handler then
 * re-renders and passes the same model instance to the parent through
 * AnzeigeEinstellungenModellChanged. The model is thus state shared by this component and its
 * parent, and it also receives the live MudTextField reference for the format text field.
 */
using System;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

using MitarbeiterFeld = Cytanex.TimeSafeZeiterfassung.Common.Formatierung.Mitarbeiter.Feld;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen
{
    /// <summary>
    /// The component's only markup comes from BuildRenderTree, so every change to the layout
    /// happens in that method.
    /// </summary>
    public class AnzeigeEinstellungen : ComponentBase
    {
        /// <summary>
        /// SVG path markup handed to MudIconButton as its Icon. It is the only icon in this
        /// component, used for the help button beside the report-folder field.
        /// </summary>
        private const string HilfeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 19H5V5h7V3H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2v-7h-2v7zM14 3v2h3.59l-9.83 9.83 1.41 1.41L19 6.41V10h2V3h-7z\"/>";

        [CascadingParameter]
        private MudBlazor.IMudDialogInstance? MudDialog { get; set; }

        /// <summary>
        /// Must be set before the component initializes, since OnInitialized dereferences it to
        /// attach the Geändert handler; a null value fails there.
        /// </summary>
        [Parameter]
        public AnzeigeEinstellungenModell EinstellungenModell { get; set; }

        /// <summary>
        /// Receives the same model instance that was passed in, not a copy, each time the model
        /// reports a change.
        /// </summary>
        [Parameter]
        public EventCallback<AnzeigeEinstellungenModell> AnzeigeEinstellungenModellChanged { get; set; }

        /// <summary>
        /// Indexed with German text keys to get the displayed labels; each key used below is the
        /// text it looks up.
        /// </summary>
        [Inject]
        private TSZStrings Strings { get; set; }

        /// <summary>
        /// Runs whenever the model raises Geändert, which may be triggered by the callbacks below
        /// or by any other code that holds the model.
        /// </summary>
        private void EinstellungenModellGeändert()
        {
            // Re-renders first so the controls show the model's new values, even when the change
            // did not come from an event of this component.
            StateHasChanged();
            // The returned task is discarded, so this handler returns before the parent's callback
            // finishes and does not observe its outcome.
            _ = AnzeigeEinstellungenModellChanged.InvokeAsync(EinstellungenModell);
        }

        protected override void OnInitialized()
        {
            // Subscribing before the first render means that edits made through any control
            // already reach the handler.
            EinstellungenModell.Geändert += EinstellungenModellGeändert;
            base.OnInitialized();
        }

        /// <summary>
        /// Each builder call carries a fixed literal sequence number, and Blazor matches frames
        /// between renders by these numbers. They must stay constant per call site and increase in
        /// source order, while gaps such as the jump from 6 to 8 are harmless. New calls need fresh
        /// literal numbers, never reused or computed ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Darstellung Mitarbeiter
            builder.OpenElement(0, "div");
            // Every row uses the same two-column grid. The label column takes 4 of 12 columns on
            // medium screens and half the width on small ones, and the control column takes the
            // remaining 8 or the other half.
            builder.AddAttribute(1, "class", "row");
            builder.OpenElement(2, "div");
            // pt-3 adds top padding so the label text lines up with the dense outlined input next
            // to it.
            builder.AddAttribute(3, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(4);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(6, Strings["Darstellung Mitarbeiter"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudStack>(10);
            builder.AddComponentParameter(11, "Row", true);
            builder.AddComponentParameter(12, "Wrap", (Wrap?)Wrap.Wrap);
            builder.AddComponentParameter(13, "AlignItems", (AlignItems?)AlignItems.Center);
            builder.AddComponentParameter(14, "Justify", (Justify?)Justify.FlexStart);
            // The stack's content is a nested RenderFragment with its own builder, so these frames
            // are produced when MudStack renders the fragment.
            builder.AddAttribute(15, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudTextField<string>>(16);
                stack.AddComponentParameter(17, "InputType", InputType.Text);
                stack.AddComponentParameter(18, "Variant", Variant.Outlined);
                stack.AddComponentParameter(19, "Margin", Margin.Dense);
                stack.AddComponentParameter(20, "Class", "flex-none");
                stack.AddComponentParameter(21, "FullWidth", false);
                stack.AddComponentParameter(22, "Style", "width: 350px;");
                stack.AddComponentParameter(23, "Value", EinstellungenModell.FormatierString);
                // Created with this as receiver, so after the lambda assigns the property the
                // component re-renders through ComponentBase's event handling, independent of the
                // Geändert event.
                stack.AddComponentParameter(24, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => EinstellungenModell.FormatierString = wert));
                // Invoked for each component instance rendered here, storing the live MudTextField
                // on the model in TextfeldFormatierString so model code can reach the field.
                stack.AddComponentReferenceCapture(25, referenz => EinstellungenModell.TextfeldFormatierString = (MudTextField<string>)referenz);
                stack.CloseComponent();
                stack.OpenElement(27, "div");
                stack.AddAttribute(28, "style", "min-width: 350px;");
                stack.OpenComponent<SelectEinfach<MitarbeiterFeld?>>(29);
                // Shown when no field is selected, which with the nullable MitarbeiterFeld type
                // means a null Wert.
                stack.AddComponentParameter(30, "KeineText", Strings["<Bitte Platzhalter wählen>"]);
                stack.AddComponentParameter(31, "AuswahlWerte", EinstellungenModell.FelderListe);
                stack.AddComponentParameter(32, "AnzeigeVariante", Variant.Outlined);
                stack.AddComponentParameter(33, "Wert", EinstellungenModell.AusgewähltesFeld);
                // The selected field, or null, is written to AusgewähltesFeld; the callback is
                // passed as the nullable callback type.
                stack.AddComponentParameter(34, "WertChanged", (EventCallback<MitarbeiterFeld?>?)EventCallback.Factory.Create<MitarbeiterFeld?>(this, wert => EinstellungenModell.AusgewähltesFeld = wert));
                stack.CloseComponent();
                stack.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Runden des Urlaubssaldo
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "row");
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(40);
            builder.AddAttribute(41, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(42, Strings["Runden des Urlaubssaldo"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "col-md-8 col-sm-6");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "style", "width: 350px;");
            builder.OpenComponent<SelectEinfach<int>>(48);
            builder.AddComponentParameter(49, "KeineText", Strings["Keine"]);
            // The options are integers from RundeUrlaubssaldoListe, and SelectEinfach shows each
            // one through ÜbersetzeFunktion instead of as a raw number.
            builder.AddComponentParameter(50, "AuswahlWerte", EinstellungenModell.RundeUrlaubssaldoListe);
            builder.AddComponentParameter(51, "AnzeigeVariante", Variant.Outlined);
            // Wrapping the model method in a Func binds it to the EinstellungenModell instance
            // current at render time.
            builder.AddComponentParameter(52, "ÜbersetzeFunktion", new Func<int, string>(EinstellungenModell.ÜbersetzeRundungUrlaubssaldo));
            builder.AddComponentParameter(53, "Wert", EinstellungenModell.AusgewähltesRundenUrlaubssaldo);
            builder.AddComponentParameter(54, "WertChanged", (EventCallback<int>?)EventCallback.Factory.Create<int>(this, wert => EinstellungenModell.AusgewähltesRundenUrlaubssaldo = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // Speicherort für Berichts-Dateien
            builder.OpenElement(56, "div");
            builder.AddAttribute(57, "class", "row");
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(60);
            builder.AddAttribute(61, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(62, Strings["Speicherort für Berichts-Dateien"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(64, "div");
            builder.AddAttribute(65, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudStack>(66);
            builder.AddComponentParameter(67, "Row", true);
            builder.AddComponentParameter(68, "AlignItems", (AlignItems?)AlignItems.Center);
            builder.AddComponentParameter(69, "Justify", (Justify?)Justify.FlexStart);
            builder.AddAttribute(70, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudTextField<string>>(71);
                stack.AddComponentParameter(72, "InputType", InputType.Text);
                stack.AddComponentParameter(73, "Variant", Variant.Outlined);
                stack.AddComponentParameter(74, "Margin", Margin.Dense);
                // This field binds through Text and TextChanged rather than Value and
                // ValueChanged; either way the typed string ends up in SpeicherortBerichtDateien.
                stack.AddComponentParameter(75, "Text", EinstellungenModell.SpeicherortBerichtDateien);
                stack.AddComponentParameter(76, "TextChanged", EventCallback.Factory.Create<string>(this, wert => EinstellungenModell.SpeicherortBerichtDateien = wert));
                stack.CloseComponent();
                stack.OpenComponent<MudTooltip>(78);
                stack.AddComponentParameter(79, "Text", Strings["Hilfe"]);
                stack.AddAttribute(80, "ChildContent", (RenderFragment)(tooltip =>
                {
                    tooltip.OpenComponent<MudIconButton>(81);
                    tooltip.AddComponentParameter(82, "Icon", HilfeIcon);
                    tooltip.AddComponentParameter(83, "Target", "_blank");
                    // The help button links to the knowledge-base address built from the key
                    // Berichtsablage and opens it in a new browser tab through Target _blank.
                    tooltip.AddComponentParameter(84, "Href", URLKonstanten.BildeKnowledgeBaseURL("Berichtsablage"));
                    tooltip.AddComponentParameter(85, "Color", Color.Primary);
                    tooltip.AddComponentParameter(86, "Variant", Variant.Filled);
                    tooltip.CloseComponent();
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Erinnerung Datenbanksicherung
            builder.OpenElement(88, "div");
            builder.AddAttribute(89, "class", "row");
            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(92);
            builder.AddAttribute(93, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(94, Strings["Erinnerung Datenbanksicherung"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(96, "div");
            builder.AddAttribute(97, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudNumericField<int>>(98);
            builder.AddComponentParameter(99, "Margin", Margin.Dense);
            builder.AddComponentParameter(100, "Variant", Variant.Outlined);
            // Min 0 and Max 999 bound the number of reminder days the field accepts. With the spin
            // buttons hidden, the value is entered by typing, and the Tage text appears as a
            // suffix.
            builder.AddComponentParameter(101, "Min", 0);
            builder.AddComponentParameter(102, "Max", 999);
            builder.AddComponentParameter(103, "ShrinkLabel", true);
            builder.AddComponentParameter(104, "HideSpinButtons", true);
            builder.AddComponentParameter(105, "Adornment", Adornment.End);
            builder.AddComponentParameter(106, "AdornmentText", Strings["Tage"]);
            // Width is limited by a shared style constant from LängenKonstanten rather than by a
            // literal pixel value.
            builder.AddComponentParameter(107, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
            builder.AddComponentParameter(108, "Value", EinstellungenModell.ErinnerungDBSicherung);
            builder.AddComponentParameter(109, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => EinstellungenModell.ErinnerungDBSicherung = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Erinnerung Abschlüsse
            builder.OpenElement(111, "div");
            builder.AddAttribute(112, "class", "row");
            builder.OpenElement(113, "div");
            builder.AddAttribute(114, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(115);
            builder.AddAttribute(116, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(117, Strings["Erinnerung Abschlüsse"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(119, "div");
            builder.AddAttribute(120, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudNumericField<int>>(121);
            builder.AddComponentParameter(122, "Margin", Margin.Dense);
            builder.AddComponentParameter(123, "Variant", Variant.Outlined);
            // Same limits and layout as the backup reminder above, but bound to
            // ErinnerungAbschlüsse.
            builder.AddComponentParameter(124, "Min", 0);
            builder.AddComponentParameter(125, "Max", 999);
            builder.AddComponentParameter(126, "ShrinkLabel", true);
            builder.AddComponentParameter(127, "HideSpinButtons", true);
            builder.AddComponentParameter(128, "Adornment", Adornment.End);
            builder.AddComponentParameter(129, "AdornmentText", Strings["Tage"]);
            builder.AddComponentParameter(130, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
            builder.AddComponentParameter(131, "Value", EinstellungenModell.ErinnerungAbschlüsse);
            builder.AddComponentParameter(132, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => EinstellungenModell.ErinnerungAbschlüsse = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Ruhezeit in Tagessummen anzeigen
            builder.OpenElement(134, "div");
            builder.AddAttribute(135, "class", "row");
            builder.OpenElement(136, "div");
            builder.AddAttribute(137, "class", "col-md-4 col-sm-6 pt-3");
            builder.OpenComponent<MudText>(138);
            builder.AddAttribute(139, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(140, Strings["Ruhezeit in Tagessummen anzeigen"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.OpenElement(142, "div");
            builder.AddAttribute(143, "class", "col-md-8 col-sm-6");
            builder.OpenComponent<MudCheckBox<bool>>(144);
            // A plain checkbox bound to RuhezeitInTagessummen: ticking it writes true, and
            // clearing it writes false.
            builder.AddComponentParameter(145, "Value", EinstellungenModell.RuhezeitInTagessummen);
            builder.AddComponentParameter(146, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => EinstellungenModell.RuhezeitInTagessummen = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
