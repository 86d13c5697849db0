/*
 * Renders the edit dialog for one work step in code rather than markup. It places a title and a
 * MudForm inside a MudDialog. The form holds text fields for number and name, a multi-select for
 * organisational units, and cancel and save buttons. Every input writes straight into
 * DetailModell. The model's Geändert callback, wired in OnInitialized, passes the model to the
 * parent through DetailModellChanged and re-renders this dialog. The rendered MudForm is handed
 * back to the model through DetailModell.Form.
 */
#nullable enable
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

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Arbeitsschritte;

public partial class ArbeitsschrittDetailDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by MudBlazor when the component is shown as dialog content; Close and Cancel
    /// dereference it with !, so outside a dialog they throw.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }

    /// <summary>
    /// Must be supplied before OnInitialized, because that method and every render read it without
    /// a null check.
    /// </summary>
    [Parameter]
    public ArbeitsschrittDetailDialogModell DetailModell { get; set; } = null!;

    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Together with DetailModell this allows two-way binding; it is raised from
    /// ArbeitsschrittDetailModellGeändert whenever the model reports a change.
    /// </summary>
    [Parameter]
    public EventCallback<ArbeitsschrittDetailDialogModell> DetailModellChanged { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed literals so Blazor's diff can match frames between renders;
        // they must not be computed or reordered at runtime.
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        // The method group becomes a RenderFragment, so the content is rebuilt each time MudDialog
        // renders it, reading DetailModell afresh.
        builder.AddComponentParameter(2, "DialogContent", (RenderFragment)BaueDialogInhalt);
        builder.CloseComponent();
    }

    private void BaueDialogInhalt(RenderTreeBuilder builder)
    {
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "col tsz-form-container ");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "tsz-dialog-form");
        builder.AddAttribute(7, "style", "min-width:400px;");

        builder.OpenComponent<DialogTitel>(8);
        builder.AddComponentParameter(9, "Text", Strings["Arbeitsschritt"]);
        builder.CloseComponent();

        builder.OpenComponent<MudForm>(11);
        builder.AddComponentParameter(12, "ChildContent", (RenderFragment)BaueFormularInhalt);
        // A reference capture must come after all parameters of the frame. DetailModell.Form is
        // only assigned once the MudForm has rendered, so the model cannot use it before the first
        // render.
        builder.AddComponentReferenceCapture(70, form => DetailModell.Form = (MudForm)form);
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    private void BaueFormularInhalt(RenderTreeBuilder builder)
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
        // MudTextField calls this with the current text; a returned message marks the field
        // invalid.
        builder.AddComponentParameter(23, "Validation", new Func<string, string>(DetailModell.ValidiereArbeitsschrittNummer));
        builder.AddComponentParameter(24, "Text", DetailModell.Arbeitsschritt.Nummer);
        // With Immediate set, this fires on each keystroke and edits the work step object in
        // place; Abbrechen does not itself restore earlier values.
        builder.AddComponentParameter(25, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell.Arbeitsschritt.Nummer = wert));
        builder.CloseComponent();

        builder.OpenComponent<MudTextField<string>>(27);
        builder.AddComponentParameter(28, "Class", "tsz-required");
        builder.AddComponentParameter(29, "Variant", Variant.Outlined);
        builder.AddComponentParameter(30, "ShrinkLabel", true);
        builder.AddComponentParameter(31, "autocomplete", Autocomplete.AutocompleteOff);
        builder.AddComponentParameter(32, "Immediate", true);
        builder.AddComponentParameter(33, "Margin", Margin.Dense);
        builder.AddComponentParameter(34, "Label", Strings["Bezeichnung"]);
        // The name check is driven by the model instead of a Validation function. While
        // ValidierungsfehlerAnzeigen is false, an empty name shows no error. Once it is true, the
        // error appears whenever IstBezeichnungDesArbeitsschrittsGültig is false.
        builder.AddComponentParameter(35, "Error", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstBezeichnungDesArbeitsschrittsGültig);
        builder.AddComponentParameter(36, "ErrorText", Strings["Bitte Bezeichnung eingeben"]);
        builder.AddComponentParameter(37, "Text", DetailModell.Arbeitsschritt.Bezeichnung);
        builder.AddComponentParameter(38, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell.Arbeitsschritt.Bezeichnung = wert));
        builder.CloseComponent();

        builder.OpenComponent<SelectMehrfach<TOrgEinheit>>(40);
        builder.AddComponentParameter(41, "AuswahlWerte", DetailModell.Organisationseinheiten);
        builder.AddComponentParameter(42, "Überschrift", Strings["Organisationseinheiten"]);
        builder.AddComponentParameter(43, "AnzeigeVariante", Variant.Outlined);
        builder.AddComponentParameter(44, "SelektiereAlleText", Strings["Alle Filter"]);
        builder.AddComponentParameter(45, "KeineIstErlaubt", false);
        builder.AddComponentParameter(46, "KeineText", Strings["<Keine>"]);
        builder.AddComponentParameter(47, "SelektierteWerteAnzeigeFunktion", new Func<List<TOrgEinheit>, string>(DetailModell.SelektierteOrgeinheitenAlsText));
        // The model's Update runs only when the drop-down closes, while SelektierteWerteChanged
        // below stores every intermediate selection.
        builder.AddComponentParameter(48, "Zugeklappt", EventCallback.Factory.Create(this, AuswahlOrganisationseinheitenZugeklappt));
        builder.AddComponentParameter(49, "SelektierteWerte", DetailModell.SelektierteOrgEinheiten);
        builder.AddComponentParameter(50, "SelektierteWerteChanged", EventCallback.Factory.Create<IEnumerable<TOrgEinheit>>(this, werte => DetailModell.SelektierteOrgEinheiten = werte));
        builder.CloseComponent();

        builder.CloseElement();

        builder.OpenElement(52, "div");
        builder.AddAttribute(53, "class", "col");
        builder.OpenElement(54, "div");
        builder.AddAttribute(55, "class", "row");
        builder.OpenElement(56, "div");
        builder.AddAttribute(57, "class", "col d-flex justify-content-end pt-2 gap-2");

        builder.OpenComponent<MudButton>(58);
        builder.AddComponentParameter(59, "Color", Color.Dark);
        builder.AddComponentParameter(60, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
        builder.AddComponentParameter(61, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(62, Strings["Abbrechen"])));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(64);
        builder.AddComponentParameter(65, "Color", Color.Success);
        builder.AddComponentParameter(66, "Variant", Variant.Filled);
        builder.AddComponentParameter(67, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
        builder.AddComponentParameter(68, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(69, Strings["Speichern"])));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Handler for the model's Geändert callback. It forwards the model to the parent binding and
    /// then re-renders, so computed values such as the name error flag are shown.
    /// </summary>
    private void ArbeitsschrittDetailModellGeändert()
    {
        DetailModellChanged.InvokeAsync(DetailModell);
        StateHasChanged();
    }

    private void AuswahlOrganisationseinheitenZugeklappt()
    {
        DetailModell.Update();
    }

    protected override void OnInitialized()
    {
        // Subscribing here requires DetailModell to be set already; the handler triggers both the
        // parent notification and a re-render.
        DetailModell.Geändert += ArbeitsschrittDetailModellGeändert;
    }

    public void SpeichernUndSchliessen()
    {
        // If validation fails, nothing is saved and the dialog stays open for correction.
        if(DetailModell.ValidierungIstOk())
        {
            DetailModell.Speichere();
            // Saving happens before closing, and Ok(true) lets the caller of the dialog tell a
            // save from a cancel.
            MudDialog!.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        // Raising Geändert first pushes the model's current state to the parent and refreshes the
        // view; Cancel then closes the dialog with a cancelled result.
        DetailModell.Geändert?.Invoke();
        MudDialog!.Cancel();
    }
}
