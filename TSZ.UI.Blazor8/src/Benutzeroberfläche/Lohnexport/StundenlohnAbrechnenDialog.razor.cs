/*
 * Renders a confirmation dialog that asks whether hourly-wage employees should be settled, and
 * lets the user pick the Buchungsart used to settle the flexitime balance. The selection is
 * written directly into the model's BuchungsartStundenlohnReset. The model's Geändert delegate
 * triggers only a re-render here. "Ja" validates and saves through the model and then closes the
 * dialog with Ok(true). "Nein" raises Geändert and cancels the dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Lohnexport;
#pragma warning disable BL0007

// ReSharper disable once RedundantExtendsListEntry
public class StundenlohnAbrechnenDialog : ComponentBase
{
    /// <summary>
    /// Supplied by the MudBlazor dialog host. When it is null, Close and Cancel are skipped.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }

    /// <summary>
    /// Must be non-null from OnInitialized onward, since the Geändert handler is attached there and
    /// the render reads its Buchungsarten.
    /// </summary>
    [Parameter]
    public StundenlohnAbrechnenDialogModell Modell { get; set; } = null!;

    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// The literal sequence numbers must stay stable across renders for diffing. The DialogContent
    /// fragment numbers its own frames from 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(inhalt =>
        {
            inhalt.OpenComponent<DialogTitel>(0);
            inhalt.AddComponentParameter(1, "Text", Strings["Stundenlohn abrechnen"]);
            inhalt.CloseComponent();

            inhalt.OpenElement(2, "div");
            inhalt.AddAttribute(3, "class", "col tsz-form-container ");
            inhalt.OpenElement(4, "div");
            inhalt.AddAttribute(5, "class", "tsz-dialog-form");
            inhalt.AddAttribute(6, "style", "min-width:650px;");

            inhalt.OpenElement(7, "div");
            inhalt.AddAttribute(8, "class", "row");
            inhalt.OpenComponent<MudText>(9);
            inhalt.AddAttribute(10, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Definition Stundenlöhner"])));
            inhalt.CloseComponent();
            inhalt.CloseElement();

            inhalt.OpenElement(11, "div");
            inhalt.AddAttribute(12, "class", "row pt-3");
            inhalt.OpenComponent<MudText>(13);
            inhalt.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Gleitzeitsaldo mit folgender Buchungsart abrechnen"])));
            inhalt.CloseComponent();
            inhalt.CloseElement();

            inhalt.OpenElement(15, "div");
            inhalt.AddAttribute(16, "class", "row pt-1");
            inhalt.OpenElement(17, "div");
            inhalt.AddAttribute(18, "class", "col-7");
            inhalt.OpenComponent<SelectEinfach<TBuchungsArt>>(19);
            inhalt.AddComponentParameter(20, "AnzeigeVariante", Variant.Outlined);
            // The model's Buchungsarten is passed under the collection type that the select
            // component's AuswahlWerte parameter expects.
            inhalt.AddComponentParameter(21, "AuswahlWerte", (ICollection<TBuchungsArt>)Modell.Buchungsarten);
            inhalt.AddComponentParameter(22, "Überschrift", Strings["Buchungsart für Abrechnung"]);
            // A "none" entry is allowed and labelled with the "Bitte wählen" text, and the field
            // is not marked as required. Any rule that a Buchungsart must be chosen is therefore
            // left to the model's validation.
            inhalt.AddComponentParameter(23, "KeineIstErlaubt", true);
            inhalt.AddComponentParameter(24, "KeineText", Strings["Bitte wählen"]);
            inhalt.AddComponentParameter(25, "Erforderlich", false);
            inhalt.AddComponentParameter(26, "Class", "ps-3");
            inhalt.AddComponentParameter(27, "Wert", Modell.BuchungsartStundenlohnReset);
            // Because this component is the receiver, Blazor re-renders the dialog after the new
            // Buchungsart is stored in the model.
            inhalt.AddComponentParameter(28, "WertChanged", EventCallback.Factory.Create<TBuchungsArt>(this, wert => Modell.BuchungsartStundenlohnReset = wert));
            inhalt.CloseComponent();
            inhalt.CloseElement();
            inhalt.CloseElement();

            inhalt.OpenElement(29, "div");
            inhalt.AddAttribute(30, "class", "row pt-5");
            inhalt.OpenComponent<MudText>(31);
            inhalt.AddAttribute(32, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Frage Stundenlöhner abrechnen"])));
            inhalt.CloseComponent();
            inhalt.CloseElement();

            inhalt.OpenElement(33, "div");
            inhalt.AddAttribute(34, "class", "col");
            inhalt.OpenElement(35, "div");
            inhalt.AddAttribute(36, "class", "row");
            inhalt.OpenElement(37, "div");
            inhalt.AddAttribute(38, "class", "col d-flex justify-content-end pt-2 gap-2");

            inhalt.OpenComponent<MudButton>(39);
            inhalt.AddComponentParameter(40, "Color", Color.Dark);
            inhalt.AddComponentParameter(41, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            inhalt.AddAttribute(42, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Nein"])));
            inhalt.CloseComponent();

            inhalt.OpenComponent<MudButton>(43);
            inhalt.AddComponentParameter(44, "Color", Color.Success);
            inhalt.AddComponentParameter(45, "Variant", Variant.Filled);
            inhalt.AddComponentParameter(46, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            inhalt.AddAttribute(47, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Ja"])));
            inhalt.CloseComponent();

            // The five closes unwind the button column, its row, the wrapping column, the form div
            // and the container div.
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Called when the model raises Geändert. InvokeAsync is used so the re-render runs on the
    /// renderer's context, even if the event is raised from another thread.
    /// </summary>
    private void ModellGeändert()
    {
        InvokeAsync(StateHasChanged);
    }

    protected override void OnInitialized()
    {
        Modell.Geändert += ModellGeändert;
    }

    /// <summary>
    /// When validation fails, the method returns and the dialog stays open. Speichere runs before
    /// Close, so Ok(true) reaches the caller only after the save call has returned.
    /// </summary>
    public void SpeichernUndSchliessen()
    {
        if(!Modell.ValidierungIstOk())
        {
            return;
        }

        Modell.Speichere();

        MudDialog?.Close(DialogResult.Ok(true));
    }

    /// <summary>
    /// Raises Geändert to force a final re-render, then cancels the dialog. The caller receives a
    /// cancelled result rather than Ok.
    /// </summary>
    public void Abbrechen()
    {
        Modell.Geändert?.Invoke();
        MudDialog?.Cancel();
    }
}
