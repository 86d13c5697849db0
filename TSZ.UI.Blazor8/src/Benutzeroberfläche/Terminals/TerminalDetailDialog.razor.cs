/*
 * Renders a MudBlazor dialog for editing one terminal device held in a TerminalDetailDialogModell.
 * The dialog has a device type select, a description field, a read-only identification field, a
 * cost centre select, panels that depend on the device type, a stamp function multi-select, a
 * last-sync field and initialise, cancel and save buttons. Every input writes straight into the
 * model or its Gerät through a callback, and the model's flags decide which errors show, which
 * panels appear and which controls are enabled. The component subscribes to the model's Geändert
 * in OnInitialized and answers each call by raising DetailModellChanged and re-rendering. Save and
 * initialise close the cascaded dialog with an Ok result only on success, while cancel first
 * notifies and then cancels it.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Collections.Generic;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Terminals
{
    /// <summary>
    /// The render tree is built by hand in C#, so every sequence number below is a fixed literal,
    /// unique across both build methods and rising in source order; Blazor's diff matches frames by
    /// these numbers, so new frames need fresh numbers rather than reused or computed ones.
    /// </summary>
    public class TerminalDetailDialog : ComponentBase
    {
        /// <summary>
        /// Cascaded by the MudBlazor dialog that hosts this component; Close and Cancel act on it,
        /// so it is null when the component is rendered outside a dialog.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Must be set before OnInitialized runs, because that method and every render read it
        /// without a null check; together with DetailModellChanged it follows Blazor's pattern for
        /// two-way binding.
        /// </summary>
        [Parameter]
        public TerminalDetailDialogModell DetailModell { get; set; }

        /// <summary>
        /// Indexed with German text keys to get the display text for every label, placeholder and
        /// error message.
        /// </summary>
        [Inject]
        private TSZStrings Strings { get; set; }

        /// <summary>
        /// Receives the same model instance each time the model reports a change, letting a bound
        /// parent see the edits.
        /// </summary>
        [Parameter]
        public EventCallback<TerminalDetailDialogModell> DetailModellChanged { get; set; }

        /// <summary>
        /// Only wraps the dialog content in a MudDialog; the content itself is built in
        /// BaueDialogInhalt.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            // The method group is passed as a RenderFragment, so MudDialog calls it on each of its
            // renders and the content always reads the model's current values.
            builder.AddAttribute(2, "DialogContent", (RenderFragment)BaueDialogInhalt);
            builder.CloseComponent();
        }

        private void BaueDialogInhalt(RenderTreeBuilder builder)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "col tsz-form-container ");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "tsz-dialog-form");
            // The minimum width keeps the form from shrinking below the width the two-column rows
            // need.
            builder.AddAttribute(7, "style", "min-width:580px;");

            builder.OpenComponent<DialogTitel>(8);
            builder.AddComponentParameter(9, "Text", Strings["Terminal"]);
            builder.CloseComponent();
            builder.AddMarkupContent(10, "\r\n\r\n                ");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "row");
            // Device type select with no "none" option, disabled unless the model allows choosing
            // a type; its error shows only when the model both asks for validation errors and
            // reports the type as invalid.
            builder.OpenComponent<SelectEinfach<string>>(13);
            builder.AddComponentParameter(14, "KeineIstErlaubt", false);
            builder.AddComponentParameter(15, "KeineText", Strings["Bitte wählen"]);
            builder.AddComponentParameter(16, "AuswahlWerte", (ICollection<string>)DetailModell.Gerätetypen);
            builder.AddComponentParameter(17, "Deaktiviert", !DetailModell.AuswahlGerätetypenAktiv);
            builder.AddComponentParameter(18, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(19, "Überschrift", Strings["Typ"]);
            builder.AddComponentParameter(20, "FehlerAnzeigen", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstGerätetypeGültig);
            builder.AddComponentParameter(21, "FehlerText", Strings["Bitte Gerätetyp auswählen"]);
            builder.AddComponentParameter(22, "Class", "tsz-required");
            builder.AddComponentParameter(23, "Wert", DetailModell.AusgewählterGerätetyp);
            // Created with this as receiver, so after the setter runs Blazor re-renders this
            // component and the panel and enable flags are read again for the new type.
            builder.AddComponentParameter(24, "WertChanged", (EventCallback<string>?)EventCallback.Factory.Create<string>(this, wert => DetailModell.AusgewählterGerätetyp = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n                ");

            // Required description field, with the same two-flag error rule as the type select.
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "row");
            builder.OpenComponent<MudTextField<string>>(28);
            builder.AddComponentParameter(29, "Class", "tsz-required");
            builder.AddComponentParameter(30, "Variant", Variant.Outlined);
            builder.AddComponentParameter(31, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(32, "Label", Strings["Beschreibung"]);
            builder.AddComponentParameter(33, "ShrinkLabel", true);
            builder.AddComponentParameter(34, "Margin", Margin.Dense);
            builder.AddComponentParameter(35, "Error", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstBeschreibungGültig);
            builder.AddComponentParameter(36, "ErrorText", Strings["Bitte Beschreibung eingeben"]);
            builder.AddComponentParameter(37, "Text", DetailModell.Gerät.Beschreibung);
            builder.AddComponentParameter(38, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell.Gerät.Beschreibung = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(39, "\r\n                ");

            // Identification is read-only and disabled, so the user cannot edit it; the
            // TextChanged binding only keeps the usual pair of parameters.
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "row");
            builder.OpenComponent<MudTextField<string>>(42);
            builder.AddComponentParameter(43, "Variant", Variant.Outlined);
            builder.AddComponentParameter(44, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(45, "Label", Strings["Identifikation"]);
            builder.AddComponentParameter(46, "ShrinkLabel", true);
            builder.AddComponentParameter(47, "Margin", Margin.Dense);
            builder.AddComponentParameter(48, "ReadOnly", true);
            builder.AddComponentParameter(49, "Disabled", true);
            builder.AddComponentParameter(50, "Text", DetailModell.Gerät.Identifikation);
            builder.AddComponentParameter(51, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell.Gerät.Identifikation = wert));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(52, "\r\n                ");

            // Cost centre select that allows "none" and has no validation, so an empty choice is
            // accepted.
            builder.OpenElement(53, "div");
            builder.AddAttribute(54, "class", "row pb-2");
            builder.OpenComponent<SelectEinfach<TKostenstelle>>(55);
            builder.AddComponentParameter(56, "KeineIstErlaubt", true);
            builder.AddComponentParameter(57, "KeineText", Strings["Bitte wählen"]);
            builder.AddComponentParameter(58, "AuswahlWerte", (ICollection<TKostenstelle>)DetailModell.Kostenstellen);
            builder.AddComponentParameter(59, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(60, "Überschrift", Strings["Kostenstelle"]);
            builder.AddComponentParameter(61, "Wert", DetailModell.Gerät.Kostenstelle);
            builder.AddComponentParameter(62, "WertChanged", (EventCallback<TKostenstelle>?)EventCallback.Factory.Create<TKostenstelle>(this, wert => DetailModell.Gerät.Kostenstelle = wert));
            builder.CloseComponent();
            builder.CloseElement();

            // The three panel flags are checked independently, so every panel whose flag is true
            // renders, each bound to its own sub-model; distinct sequence numbers let the diff add
            // or remove one panel without disturbing the others.
            if (DetailModell.IstTS200PanelSichtbar)
            {
                builder.OpenComponent<PanelTS200>(63);
                builder.AddComponentParameter(64, "Modell", DetailModell.TS200Modell);
                builder.CloseComponent();
            }
            if (DetailModell.IstTSX00CPanelSichtbar)
            {
                builder.OpenComponent<PanelTSX00C>(65);
                builder.AddComponentParameter(66, "Modell", DetailModell.TSX00CModell);
                builder.CloseComponent();
            }
            if (DetailModell.IstKABAPanelSichtbar)
            {
                builder.OpenComponent<PanelKABA>(67);
                builder.AddComponentParameter(68, "Modell", DetailModell.KABAModell);
                builder.CloseComponent();
            }

            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "row pt-2");
            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "col-8");
            // Required multi-select of stamp functions; the model supplies both the text for each
            // option and the summary text for the current selection.
            builder.OpenComponent<SelectMehrfach<TStempelFunktion>>(73);
            builder.AddComponentParameter(74, "AuswahlWerte", (ICollection<TStempelFunktion>)DetailModell.StempelFunktionen);
            builder.AddComponentParameter(75, "Erforderlich", true);
            builder.AddComponentParameter(76, "SelektierteWerteAnzeigeFunktion", new Func<List<TStempelFunktion>, string>(DetailModell.SelektierteStempelfunktionenAlsText));
            builder.AddComponentParameter(77, "SelektiereAlleText", Strings["Alle"]);
            builder.AddComponentParameter(78, "KeineIstErlaubt", false);
            builder.AddComponentParameter(79, "KeineText", Strings["<Keine>"]);
            builder.AddComponentParameter(80, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(81, "AuswahlWerteÜbersetzeFunktion", new Func<TStempelFunktion, string>(DetailModell.ÜbersetzeStempelfunktion));
            builder.AddComponentParameter(82, "Überschrift", Strings["Stempelfunktionen"]);
            builder.AddComponentParameter(83, "FehlerAnzeigen", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstStempelfunktonGültig);
            builder.AddComponentParameter(84, "FehlerText", Strings["Bitte Auswählen"]);
            builder.AddComponentParameter(85, "SelektierteWerte", DetailModell.SelektierteStempelfunktionen);
            // Replaces the model's selection with the whole new set on each change rather than
            // adding or removing single items.
            builder.AddComponentParameter(86, "SelektierteWerteChanged", EventCallback.Factory.Create<IEnumerable<TStempelFunktion>>(this, werte => DetailModell.SelektierteStempelfunktionen = werte));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(87, "\r\n                ");

            builder.OpenElement(88, "div");
            builder.AddAttribute(89, "class", "row");
            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "class", "col-8");
            builder.OpenComponent<MudTextField<string>>(92);
            builder.AddComponentParameter(93, "Variant", Variant.Outlined);
            builder.AddComponentParameter(94, "InputType", InputType.Text);
            builder.AddComponentParameter(95, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(96, "Label", Strings["Letzter Abgleich"]);
            // Shown through Value with no change callback, and disabled, so the last-sync value is
            // display only.
            builder.AddComponentParameter(97, "Value", DetailModell.Gerät._LetzterAbgleich);
            builder.AddComponentParameter(98, "ShrinkLabel", true);
            builder.AddComponentParameter(99, "ReadOnly", true);
            builder.AddComponentParameter(100, "Disabled", true);
            builder.AddComponentParameter(101, "Margin", Margin.Dense);
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(102, "\r\n                    ");
            builder.OpenElement(103, "div");
            builder.AddAttribute(104, "class", "col-4 pt-2");
            builder.OpenComponent<MudButton>(105);
            // The initialise button is enabled only while the model's flag allows it;
            // GerätInitialisieren may close the dialog.
            builder.AddComponentParameter(106, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, GerätInitialisieren));
            builder.AddComponentParameter(107, "Disabled", !DetailModell.IstInitialisierungButtonAktiv);
            builder.AddComponentParameter(108, "Variant", Variant.Filled);
            builder.AddComponentParameter(109, "Color", Color.Primary);
            // Button labels are passed as ChildContent fragments that write the translated text.
            builder.AddAttribute(110, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(111, Strings["Initialisieren"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(112, "\r\n                ");

            builder.OpenElement(113, "div");
            builder.AddAttribute(114, "class", "col");
            builder.OpenElement(115, "div");
            builder.AddAttribute(116, "class", "row");
            builder.OpenElement(117, "div");
            // Right-aligned row holding the cancel and save buttons.
            builder.AddAttribute(118, "class", "col d-flex justify-content-end pt-2 gap-2");
            builder.OpenComponent<MudButton>(119);
            builder.AddComponentParameter(120, "Color", Color.Dark);
            builder.AddComponentParameter(121, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            builder.AddAttribute(122, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(123, Strings["Abbrechen"])));
            builder.CloseComponent();
            builder.AddMarkupContent(124, "\r\n                            ");
            builder.OpenComponent<MudButton>(125);
            builder.AddComponentParameter(126, "Color", Color.Success);
            builder.AddComponentParameter(127, "Variant", Variant.Filled);
            builder.AddComponentParameter(128, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            builder.AddAttribute(129, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(130, Strings["Speichern"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Called through the model's Geändert; it starts the parent callback without awaiting it
        /// and then re-renders this component so that model changes not made through an input also
        /// appear.
        /// </summary>
        private void TerminalDetailModellGeändert()
        {
            DetailModellChanged.InvokeAsync(DetailModell);
            StateHasChanged();
        }

        /// <summary>
        /// Subscribes once per component instance, which is why DetailModell must already be set at
        /// this point.
        /// </summary>
        protected override void OnInitialized()
        {
            DetailModell.Geändert += TerminalDetailModellGeändert;
        }

        /// <summary>
        /// If validation fails, nothing is saved and the dialog stays open; the automatic re-render
        /// after the click reads the model's validation flags, so the field errors appear.
        /// </summary>
        public void SpeichernUndSchliessen()
        {
            if (DetailModell.ValidierungIstOk())
            {
                // Saving happens before closing, so the caller sees the Ok result only after
                // Speichere has returned.
                DetailModell.Speichere();
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        /// <summary>
        /// Bound as a plain action, so the click handler returns at the first await. On success the
        /// dialog closes with the same Ok(true) result as saving, so a caller cannot tell the two
        /// apart by the result. On failure it stays open.
        /// </summary>
        public async void GerätInitialisieren()
        {
            bool erfolg = await DetailModell.InitialisiereGerät();
            if (erfolg)
            {
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen()
        {
            // Invoking Geändert runs every subscriber, including TerminalDetailModellGeändert, so
            // the parent gets DetailModellChanged before the dialog is cancelled; the
            // null-conditional call skips this when nothing is subscribed.
            DetailModell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
