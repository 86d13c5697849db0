/*
 * Renders the edit dialog for a single Lohnart as a hand-written render tree, with a number field,
 * a description field and two buttons, all bound to the model passed in as a parameter. Each
 * keystroke writes straight into the model. The model's Geändert delegate leads back into the
 * component: the component forwards the model through LohnartModellChanged and re-renders. Saving
 * runs the model's validation and save before the MudBlazor dialog instance is closed with an Ok
 * result. Cancelling raises Geändert and then cancels the dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Lohnarten;
#pragma warning disable BL0007

// ReSharper disable once RedundantExtendsListEntry
public class LohnartDetailDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by the MudBlazor dialog host. It is null when the component is rendered outside a
    /// dialog, and then the buttons close nothing.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }

    /// <summary>
    /// Must be set before OnInitialized runs, because the handler is attached there and every
    /// render reads it.
    /// </summary>
    [Parameter]
    public LohnartDetailDialogModell Modell { get; set; } = null!;

    [Parameter]
    public EventCallback<LohnartDetailDialogModell> LohnartModellChanged { get; set; }

    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diff can match frames between renders.
    /// Inside the DialogContent fragment they start again at 0, because that fragment builds its
    /// own frame sequence.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(inhalt =>
        {
            inhalt.OpenComponent<DialogTitel>(0);
            inhalt.AddComponentParameter(1, "Text", Strings["Lohnart"]);
            inhalt.CloseComponent();

            inhalt.OpenElement(2, "div");
            inhalt.AddAttribute(3, "class", "col tsz-form-container ");
            inhalt.OpenElement(4, "div");
            inhalt.AddAttribute(5, "class", "tsz-dialog-form");
            inhalt.AddAttribute(6, "style", "min-width:250px;max-width: 270px;");

            inhalt.OpenElement(7, "div");
            inhalt.AddAttribute(8, "class", "row");
            inhalt.OpenElement(9, "div");
            inhalt.AddAttribute(10, "class", "col");
            inhalt.OpenComponent<MudTextField<string>>(11);
            inhalt.AddComponentParameter(12, "Label", Strings["Nummer"]);
            inhalt.AddComponentParameter(13, "Margin", Margin.Dense);
            inhalt.AddComponentParameter(14, "Variant", Variant.Outlined);
            inhalt.AddComponentParameter(15, "Class", "tsz-required");
            inhalt.AddComponentParameter(16, "ShrinkLabel", true);
            // The error shows only while ValidierungsfehlerAnzeigen is true. For example, an empty
            // Nummer stays unmarked as long as that flag is false.
            inhalt.AddComponentParameter(17, "Error", Modell.ValidierungsfehlerAnzeigen && !Modell.IstNummerDerLohnartGültig);
            inhalt.AddComponentParameter(18, "ErrorText", Strings["Bitte Nummer eingeben"]);
            inhalt.AddComponentParameter(19, "Text", Modell.Nummer);
            // The callback is created with this component as the receiver, so Blazor re-renders
            // the dialog after each assignment to Modell.Nummer.
            inhalt.AddComponentParameter(20, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.Nummer = wert));
            inhalt.CloseComponent();
            inhalt.CloseElement();
            inhalt.CloseElement();

            inhalt.OpenElement(21, "div");
            inhalt.AddAttribute(22, "class", "row");
            inhalt.OpenElement(23, "div");
            inhalt.AddAttribute(24, "class", "col");
            inhalt.OpenComponent<MudTextField<string>>(25);
            inhalt.AddComponentParameter(26, "Label", Strings["Beschreibung"]);
            inhalt.AddComponentParameter(27, "Margin", Margin.Dense);
            inhalt.AddComponentParameter(28, "Variant", Variant.Outlined);
            inhalt.AddComponentParameter(29, "Class", "tsz-required");
            inhalt.AddComponentParameter(30, "ShrinkLabel", true);
            inhalt.AddComponentParameter(31, "Error", Modell.ValidierungsfehlerAnzeigen && !Modell.IstBeschreibungDerLohnartGültig);
            inhalt.AddComponentParameter(32, "ErrorText", Strings["Bitte Beschreibung eingeben"]);
            inhalt.AddComponentParameter(33, "Text", Modell.Beschreibung);
            inhalt.AddComponentParameter(34, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.Beschreibung = wert));
            inhalt.CloseComponent();
            inhalt.CloseElement();
            inhalt.CloseElement();

            inhalt.OpenElement(35, "div");
            inhalt.AddAttribute(36, "class", "row");
            inhalt.OpenElement(37, "div");
            inhalt.AddAttribute(38, "class", "col");
            inhalt.OpenElement(39, "div");
            inhalt.AddAttribute(40, "class", "row pt-4");
            inhalt.OpenElement(41, "div");
            inhalt.AddAttribute(42, "class", "col d-flex justify-content-end gap-2");

            inhalt.OpenComponent<MudButton>(43);
            inhalt.AddComponentParameter(44, "Color", Color.Dark);
            inhalt.AddComponentParameter(45, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            inhalt.AddAttribute(46, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Abbrechen"])));
            inhalt.CloseComponent();

            inhalt.OpenComponent<MudButton>(47);
            inhalt.AddComponentParameter(48, "Color", Color.Success);
            inhalt.AddComponentParameter(49, "Variant", Variant.Filled);
            inhalt.AddComponentParameter(50, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            inhalt.AddAttribute(51, "ChildContent", (RenderFragment)(text => text.AddContent(0, Strings["Übernehmen"])));
            inhalt.CloseComponent();

            // The six closes unwind the nesting in reverse order: the button column, its row, the
            // outer column, the outer row, the form div and the container div.
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Runs whenever the model raises Geändert, which may happen off the renderer's thread.
    /// InvokeAsync marshals StateHasChanged onto the renderer's context. The parent callback is
    /// started but not awaited.
    /// </summary>
    private void LohnartModellGeändert()
    {
        LohnartModellChanged.InvokeAsync(Modell);
        InvokeAsync(StateHasChanged);
    }

    protected override void OnInitialized()
    {
        Modell.Geändert += LohnartModellGeändert;
    }

    /// <summary>
    /// When validation fails, the method returns early, so the dialog stays open and nothing is
    /// saved. Speichere runs before Close, so the caller receives Ok(true) only after the save call
    /// has returned.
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
    /// Raising Geändert first pushes the current model to the parent through LohnartModellChanged.
    /// Only then is the dialog cancelled.
    /// </summary>
    public void Abbrechen()
    {
        Modell.Geändert?.Invoke();
        MudDialog?.Cancel();
    }
}
