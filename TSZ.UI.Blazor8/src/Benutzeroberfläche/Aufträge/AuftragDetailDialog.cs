/*
 * A Blazor component, built by hand with RenderTreeBuilder instead of markup, shows a MudBlazor
 * dialog for editing the Auftrag held in an AuftragDetailDialogModell: number, Bezeichnung,
 * remark, Zeitvorgabe and organisation units. Each input writes straight into the model through
 * its change callback, while validation, normalising the Zeitvorgabe, updating and saving are left
 * to the model's methods. In OnInitialized the component subscribes to the model's Geändert event,
 * and each time it fires the component passes the model to its parent through DetailModellChanged
 * and re-renders. Saving validates first, then saves and closes with an Ok result; cancelling
 * raises Geändert and then cancels the dialog.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.WebKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Aufträge
{
    public class AuftragDetailDialog : ComponentBase
    {
        /// <summary>
        /// Cascaded in when the component is opened through the MudBlazor dialog service;
        /// SpeichernUndSchliessen and Abbrechen close the dialog through it.
        /// </summary>
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public AuftragDetailDialogModell DetailModell { get; set; }

        [Inject] private TSZStrings Strings { get; set; }

        [Parameter] public EventCallback<AuftragDetailDialogModell> DetailModellChanged { get; set; }

        /// <summary>
        /// Captured during rendering, so it stays null until the Zeitvorgabe field has rendered
        /// once; the blur handler uses it to push the normalised text back into the field.
        /// </summary>
        private MudTextField<string>? mZeitvorgageTextfeld;

        private string mZeitvorgabe = string.Empty;

        /// <summary>
        /// The integer sequence numbers identify frames for Blazor's diffing, so each must stay
        /// fixed and unique within its render method; changing them between renders makes Blazor
        /// rebuild frames instead of patching them.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            // Passed as a delegate, so MudDialog calls DialogInhalt itself when it renders its
            // content area.
            builder.AddAttribute(2, "DialogContent", (RenderFragment)DialogInhalt);
            builder.CloseComponent();
        }

        private void DialogInhalt(RenderTreeBuilder builder)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "col tsz-form-container ");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "tsz-dialog-form");
            builder.AddAttribute(7, "style", "min-width:400px;");

            builder.OpenComponent<DialogTitel>(8);
            builder.AddComponentParameter(9, "Text", Strings["Auftrag"]);
            builder.CloseComponent();

            builder.OpenComponent<MudForm>(11);
            builder.AddAttribute(12, "ChildContent", (RenderFragment)FormularInhalt);
            // Hands the rendered MudForm instance to the model so the model's own code can reach
            // it; the assignment happens only after the form renders, so Form is unset before the
            // first render.
            builder.AddComponentReferenceCapture(74, form => DetailModell.Form = (MudForm)form);
            builder.CloseComponent();

            builder.OpenElement(76, "div");
            builder.AddAttribute(77, "class", "col");
            builder.OpenElement(78, "div");
            builder.AddAttribute(79, "class", "row");
            builder.OpenElement(80, "div");
            builder.AddAttribute(81, "class", "col d-flex justify-content-end pt-2 gap-2");

            builder.OpenComponent<MudButton>(82);
            builder.AddComponentParameter(83, "Color", Color.Dark);
            builder.AddComponentParameter(84, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            builder.AddAttribute(85, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(86, Strings["Abbrechen"])));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(88);
            builder.AddComponentParameter(89, "Color", Color.Success);
            builder.AddComponentParameter(90, "Variant", Variant.Filled);
            builder.AddComponentParameter(91, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            builder.AddAttribute(92, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(93, Strings["Speichern"])));
            builder.CloseComponent();

            // These five closes end, in reverse order, the three button-row divs and then the two
            // outer divs opened at the start of the method.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void FormularInhalt(RenderTreeBuilder builder)
        {
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "Row");

            builder.OpenComponent<MudTextField<string>>(15);
            builder.AddComponentParameter(16, "Class", "tsz-required");
            builder.AddComponentParameter(17, "Variant", Variant.Outlined);
            builder.AddComponentParameter(18, "autocomplete", Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(19, "Immediate", true);
            builder.AddComponentParameter(20, "ShrinkLabel", true);
            builder.AddComponentParameter(21, "Margin", Margin.Dense);
            builder.AddComponentParameter(22, "Label", Strings["Nummer"]);
            // MudBlazor treats a non-empty string returned by this function as the error message
            // to show, so the model decides what counts as a valid number.
            builder.AddComponentParameter(23, "Validation", new Func<string, string>(DetailModell.ValidiereAuftragsnummer));
            builder.AddComponentParameter(24, "Text", DetailModell.Auftrag.Auftragsnummer);
            // With Immediate set, TextChanged fires on every keystroke, so Auftragsnummer follows
            // the input live and validation runs while typing.
            builder.AddComponentParameter(25, "TextChanged", EventCallback.Factory.Create<string>(this, wert => { DetailModell.Auftrag.Auftragsnummer = wert; }));
            builder.CloseComponent();

            builder.OpenComponent<MudTextField<string>>(27);
            builder.AddComponentParameter(28, "Class", "tsz-required");
            builder.AddComponentParameter(29, "Variant", Variant.Outlined);
            builder.AddComponentParameter(30, "ShrinkLabel", true);
            builder.AddComponentParameter(31, "autocomplete", Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(32, "Immediate", true);
            builder.AddComponentParameter(33, "Margin", Margin.Dense);
            builder.AddComponentParameter(34, "Label", Strings["Bezeichnung"]);
            // The error is driven by the model, not by MudForm validation: the field turns red
            // only once ValidierungsfehlerAnzeigen is set, so an empty Bezeichnung shows no error
            // when the dialog first opens.
            builder.AddComponentParameter(35, "Error", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstBezeichnungDesAuftragsGültig);
            builder.AddComponentParameter(36, "ErrorText", Strings["Bitte Bezeichnung eingeben"]);
            builder.AddComponentParameter(37, "Text", DetailModell.Auftrag.Bezeichnung);
            builder.AddComponentParameter(38, "TextChanged", EventCallback.Factory.Create<string>(this, wert => { DetailModell.Auftrag.Bezeichnung = wert; }));
            builder.CloseComponent();

            builder.OpenComponent<MudTextField<string>>(40);
            builder.AddComponentParameter(41, "Variant", Variant.Outlined);
            builder.AddComponentParameter(42, "ShrinkLabel", true);
            builder.AddComponentParameter(43, "autocomplete", Autocomplete.AutocompleteOff);
            builder.AddComponentParameter(44, "Immediate", true);
            builder.AddComponentParameter(45, "Margin", Margin.Dense);
            builder.AddComponentParameter(46, "Label", Strings["Bemerkung"]);
            builder.AddComponentParameter(47, "Text", DetailModell.Auftrag.Bemerkungen);
            builder.AddComponentParameter(48, "TextChanged", EventCallback.Factory.Create<string>(this, wert => { DetailModell.Auftrag.Bemerkungen = wert; }));
            builder.CloseComponent();

            // Not Immediate: the time target is committed and normalised on blur instead of per
            // keystroke. No input mask: on the server the mask's caret races the browser's key
            // events, so typed digits landed at the start ("05:00" became "50:00").
            builder.OpenComponent<MudTextField<string>>(50);
            builder.AddComponentParameter(51, "Label", Strings["Zeitvorgabe"]);
            builder.AddComponentParameter(52, "Variant", Variant.Outlined);
            builder.AddComponentParameter(53, "ShrinkLabel", true);
            builder.AddComponentParameter(54, "Margin", Margin.Dense);
            builder.AddComponentParameter(56, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, ZeitvorgabeFokusVerloren));
            builder.AddComponentParameter(57, "Adornment", Adornment.End);
            builder.AddComponentParameter(58, "AdornmentText", Strings["hh:mm"]);
            // Bound to the model's Zeitvorgabe string rather than to a field of Auftrag; with
            // Immediate off, ValueChanged fires when the field commits its value rather than on
            // each keystroke, and SetzeZeitvorgabe converts the text later.
            builder.AddComponentParameter(59, "Value", DetailModell.Zeitvorgabe);
            builder.AddComponentParameter(60, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => { DetailModell.Zeitvorgabe = wert; }));
            builder.AddComponentReferenceCapture(61, textfeld => mZeitvorgageTextfeld = (MudTextField<string>)textfeld);
            builder.CloseComponent();

            builder.OpenComponent<SelectMehrfach<TOrgEinheit>>(63);
            builder.AddComponentParameter(64, "AuswahlWerte", DetailModell.Organisationseinheiten);
            builder.AddComponentParameter(65, "Überschrift", Strings["Organisationseinheiten"]);
            builder.AddComponentParameter(66, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(67, "SelektiereAlleText", Strings["Alle Filter"]);
            builder.AddComponentParameter(68, "KeineIstErlaubt", false);
            builder.AddComponentParameter(69, "KeineText", Strings["<Keine>"]);
            // The model supplies the text that summarises the current selection in the closed
            // dropdown.
            builder.AddComponentParameter(70, "SelektierteWerteAnzeigeFunktion", new Func<List<TOrgEinheit>, string>(DetailModell.SelektierteOrgeinheitenAlsText));
            // Each selection change only replaces SelektierteOrgEinheiten; DetailModell.Update
            // runs once, when the dropdown closes, instead of once per click.
            builder.AddComponentParameter(71, "Zugeklappt", EventCallback.Factory.Create(this, AuswahlOrganisationseinheitenZugeklappt));
            builder.AddComponentParameter(72, "SelektierteWerte", DetailModell.SelektierteOrgEinheiten);
            builder.AddComponentParameter(73, "SelektierteWerteChanged", EventCallback.Factory.Create<IEnumerable<TOrgEinheit>>(this, werte => { DetailModell.SelektierteOrgEinheiten = werte; }));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Handler for the model's Geändert event. StateHasChanged is needed because the event can
        /// be raised from model code outside this component's own event callbacks, which would not
        /// trigger a re-render by themselves.
        /// </summary>
        private void AuftragDetailModellGeändert()
        {
            DetailModellChanged.InvokeAsync(DetailModell);
            StateHasChanged();
        }

        private void AuswahlOrganisationseinheitenZugeklappt()
        {
            DetailModell.Update();
        }

        /// <summary>
        /// The order matters: the model first normalises the committed text, and then SetText
        /// writes the result back, because otherwise the field, which is not Immediate, would keep
        /// showing the text as typed.
        /// </summary>
        private void ZeitvorgabeFokusVerloren()
        {
            DetailModell.SetzeZeitvorgabe();
            mZeitvorgageTextfeld?.SetText(DetailModell.Zeitvorgabe);
        }

        protected override void OnInitialized()
        {
            // Subscribes once for each component instance; this throws if DetailModell was not
            // passed in as a parameter.
            DetailModell.Geändert += AuftragDetailModellGeändert;

        }
        public void SpeichernUndSchliessen()
        {
            // Only a successful validation saves and closes; otherwise nothing is saved and the
            // dialog stays open, so the user can correct the input.
            if (DetailModell.ValidierungIstOk() == true)
            {
                DetailModell.Speichere();
                // Closing with DialogResult.Ok(true) lets the caller tell a save apart from a
                // cancel, which ends through MudDialog.Cancel.
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen()
        {
            //Wenn Dialog geschlossen wird, muss auch das AuftragDetailModell neu geladen werden,
            //da die Orgeinheiten entsprechend geändert werden müssen
            DetailModell.Geändert?.Invoke();
            // Geändert is raised first so that, through AuftragDetailModellGeändert, the parent is
            // notified before the dialog ends as cancelled.
            MudDialog.Cancel();
        }
    }
}
