/*
 * Renders a MudBlazor dialog in code, without markup, in which the user edits a duration in three
 * fields: the day count, the value per day after the "Tage à" label, and, after an "=" sign, the
 * resulting Dauer. BuildRenderTree opens MudDialog and hands it DialogInhaltErstellen, which emits
 * the title, the input row from EingabezeileErstellen, up to two grey info rows from
 * InfozeileErstellen and the two buttons. Every field reads from and writes straight into the
 * shared Modell, which also receives references to two text fields and handles their blur events.
 * Bestätigt closes with Ok(true) only after the model's validation passes, and Abbrechen cancels.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System.Globalization;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen {
    public class DauerBearbeitenDialog : ComponentBase
    {

        /// <summary>
        /// Supplied by the surrounding MudBlazor dialog host; outside a dialog it stays null and
        /// both button handlers would throw.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Must be set before the first render because every field and info row reads from it.
        /// Edits flow into this object, so the caller reads results here rather than from the
        /// dialog result.
        /// </summary>
        [Parameter]
        public DauerBearbeitenDilaogModell Modell { get; set; }

        [Inject]
        private TSZKontext mKontext { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        //-------------------------------------------------------------------------------
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are constant literals so the renderer can match frames between
            // renders.
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            // The method group is cast to RenderFragment, so MudDialog invokes
            // DialogInhaltErstellen whenever it renders its content.
            builder.AddAttribute(2, "DialogContent", (RenderFragment)DialogInhaltErstellen);
            builder.CloseComponent();
        }

        //-------------------------------------------------------------------------------
        private void DialogInhaltErstellen(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col tsz-form-container");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "tsz-dialog-form");

            builder.OpenComponent<DialogTitel>(4);
            builder.AddComponentParameter(5, "Text", Strings["Dauer bearbeiten"]);
            builder.CloseComponent();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "row");
            builder.OpenComponent<MudStack>(8);
            builder.AddComponentParameter(9, "Row", true);
            builder.AddComponentParameter(10, "AlignItems", (AlignItems?)AlignItems.Center);
            builder.AddComponentParameter(11, "Spacing", 2);
            builder.AddComponentParameter(12, "StretchItems", (StretchItems?)StretchItems.All);
            builder.AddAttribute(13, "ChildContent", (RenderFragment)EingabezeileErstellen);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "row pt-3");
            // The first info row is always shown. The second row's div with its padding is emitted
            // either way, but its text only when Info2Sichtbar is true.
            InfozeileErstellen(builder, 16, Modell.TextInfo1, false);
            builder.CloseElement();

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "row pt-3 pb-3");
            if (Modell.Info2Sichtbar)
                InfozeileErstellen(builder, 19, Modell.TextInfo2, true);
            builder.CloseElement();

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "col");
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "row");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "col d-flex justify-content-end pt-2 gap-2");

            builder.OpenComponent<MudButton>(26);
            builder.AddComponentParameter(27, "Color", Color.Dark);
            // Passing this as receiver makes the component re-render after the handler runs.
            builder.AddComponentParameter(28, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            builder.AddAttribute(29, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Abbrechen"])));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(30);
            builder.AddComponentParameter(31, "Color", Color.Success);
            builder.AddComponentParameter(32, "Variant", Variant.Filled);
            builder.AddComponentParameter(33, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Bestätigt));
            builder.AddAttribute(34, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Übernehmen"])));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        //-------------------------------------------------------------------------------
        private void EingabezeileErstellen(RenderTreeBuilder builder)
        {
            // Invariant culture with F3 formats 2.5 as "2.500" with a dot, whatever the browser's
            // culture.
            builder.OpenComponent<MudTextField<double>>(0);
            builder.AddComponentParameter(1, "Culture", CultureInfo.InvariantCulture);
            builder.AddComponentParameter(2, "Format", "F3");
            builder.AddComponentParameter(3, "ShrinkLabel", true);
            builder.AddComponentParameter(4, "Class", "tsz-MudEditor");
            builder.AddComponentParameter(5, "Margin", Margin.Dense);
            builder.AddComponentParameter(6, "Variant", Variant.Outlined);
            // Immediate sends each keystroke through ValueChanged instead of waiting for blur.
            builder.AddComponentParameter(7, "Immediate", true);
            builder.AddComponentParameter(8, "Value", Modell.AnzahlTage);
            // Writes into the model without checks; validation happens only in Bestätigt.
            builder.AddComponentParameter(9, "ValueChanged", EventCallback.Factory.Create<double>(this, wert => Modell.AnzahlTage = wert));
            builder.CloseComponent();

            builder.OpenComponent<MudText>(10);
            builder.AddComponentParameter(11, "Inline", true);
            builder.AddComponentParameter(12, "Style", "min-width: 60px;");
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Tage à"])));
            builder.CloseComponent();

            builder.OpenComponent<MudTextField<string>>(14);
            builder.AddComponentParameter(15, "Margin", Margin.Dense);
            builder.AddComponentParameter(16, "Variant", Variant.Outlined);
            builder.AddComponentParameter(17, "Immediate", true);
            // Keystrokes update DauerEinesUrlaubstages through ValueChanged, while the model's
            // blur handler runs once the user leaves the field.
            builder.AddComponentParameter(18, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.TextfeldDauerEinesUrlaubstagesFokusVerloren));
            builder.AddComponentParameter(19, "Value", Modell.DauerEinesUrlaubstages);
            builder.AddComponentParameter(20, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.DauerEinesUrlaubstages = wert));
            // The model receives the field instance so it can act on it directly; the reference
            // exists only after this field has rendered.
            builder.AddComponentReferenceCapture(21, feld => Modell.DauerEinesUrlaubstagesTextfeld = (MudTextField<string>)feld);
            builder.CloseComponent();

            builder.OpenComponent<MudText>(22);
            builder.AddAttribute(23, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, "=")));
            builder.CloseComponent();

            builder.OpenComponent<MudTextField<string>>(24);
            builder.AddComponentParameter(25, "Margin", Margin.Dense);
            builder.AddComponentParameter(26, "Variant", Variant.Outlined);
            builder.AddComponentParameter(27, "Immediate", true);
            // Same pattern as the per-day field, here for the total Dauer with its own blur
            // handler and captured reference.
            builder.AddComponentParameter(28, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.TextfeldDauerFokusVerloren));
            builder.AddComponentParameter(29, "Value", Modell.Dauer);
            builder.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.Dauer = wert));
            builder.AddComponentReferenceCapture(31, feld => Modell.DauerTextfeld = (MudTextField<string>)feld);
            builder.CloseComponent();
        }

        //-------------------------------------------------------------------------------
        private void InfozeileErstellen(RenderTreeBuilder builder, int sequenz, string text, bool leereKlasse)
        {
            // The region gives the helper its own sequence space, so its local numbers 0 to 7 do
            // not clash with the caller's when it is called at 16 and 19.
            builder.OpenRegion(sequenz);
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Row", true);
            builder.AddComponentParameter(2, "AlignItems", (AlignItems?)AlignItems.Center);
            builder.AddComponentParameter(3, "Spacing", 2);
            builder.AddComponentParameter(4, "StretchItems", (StretchItems?)StretchItems.None);
            builder.AddComponentParameter(5, "Justify", (Justify?)Justify.FlexEnd);
            builder.AddComponentParameter(6, "Class", "tsz-text-grey");
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(inhalt =>
            {
                inhalt.OpenComponent<MudText>(0);
                // Only the second row sets Class to an empty string; the first omits the
                // parameter, so MudText keeps its default.
                if (leereKlasse)
                    inhalt.AddComponentParameter(1, "Class", "");
                // The text is captured in the closure, so each row renders the string passed for
                // it.
                inhalt.AddAttribute(2, "ChildContent", (RenderFragment)(textInhalt => textInhalt.AddContent(0, text)));
                inhalt.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        //-------------------------------------------------------------------------------
        public void Bestätigt()
        {
            // If validation fails the dialog stays open and nothing is returned, so the user can
            // correct the values or cancel.
            if(! Modell.ValidierungIstOk())
                return;
            
            // The result carries only true; the edited values are already in Modell.
            MudDialog.Close(DialogResult.Ok(true));
        }

        //-------------------------------------------------------------------------------
        public void Abbrechen()
        {
            // Closes as canceled, but values typed so far have already been written into Modell by
            // the ValueChanged callbacks and are not reset here.
            MudDialog.Cancel();

        }

    }

}
