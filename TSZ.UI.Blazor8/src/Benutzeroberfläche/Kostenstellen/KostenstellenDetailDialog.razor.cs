/*
 * Renders a MudBlazor dialog for editing a cost centre's number and name, building the tree by
 * hand in BuildRenderTree instead of markup. Both text fields write straight into
 * DetailModell.Kostenstelle, and the captured MudForm is handed to the model. Saving asks the
 * model to validate, then saves and closes with Ok(true); cancelling raises the model's Geändert
 * delegate and cancels. The subscription made in OnInitialized forwards every Geändert signal to
 * the parent through DetailModellChanged.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.WebKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Kostenstellen;

public class KostenstellenDetailDialog : ComponentBase
{
    /// <summary>
    /// Cascaded from the enclosing dialog instance; only used to close or cancel the dialog.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }
    /// <summary>
    /// Must be set before OnInitialized, since it is dereferenced there and on every render, so a
    /// null model throws.
    /// </summary>
    [Parameter] public KostenstellenDetailDialogModell DetailModell { get; set; }
    [Inject] private TSZStrings Strings { get; set; }

    /// <summary>
    /// Paired with DetailModell for two-way binding; raised whenever the model fires Geändert.
    /// </summary>
    [Parameter] public EventCallback<KostenstellenDetailDialogModell> DetailModellChanged { get; set; }

    /// <summary>
    /// Sequence numbers are fixed literals so the renderer can match frames across renders. They
    /// must stay unique and constant and must never be computed. The gaps, such as 10, 26 and 39,
    /// do no harm.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        builder.AddAttribute(2, "DialogContent", (RenderFragment)(inhalt =>
        {
            inhalt.OpenElement(3, "div");
            inhalt.AddAttribute(4, "class", "col tsz-form-container ");
            inhalt.OpenElement(5, "div");
            inhalt.AddAttribute(6, "class", "tsz-dialog-form");
            inhalt.AddAttribute(7, "style", "min-width:400px;");

            inhalt.OpenComponent<DialogTitel>(8);
            inhalt.AddComponentParameter(9, "Text", Strings["Kostenstelle"]);
            inhalt.CloseComponent();

            inhalt.OpenComponent<MudForm>(11);
            inhalt.AddAttribute(12, "ChildContent", (RenderFragment)(formular =>
            {
                formular.OpenElement(13, "div");
                formular.AddAttribute(14, "class", "col");

                formular.OpenComponent<MudTextField<string>>(15);
                formular.AddComponentParameter(16, "Class", "tsz-required");
                formular.AddComponentParameter(17, "Variant", Variant.Outlined);
                formular.AddComponentParameter(18, "autocomplete", Autocomplete.AutocompleteOff);
                formular.AddComponentParameter(19, "Margin", Margin.Dense);
                formular.AddComponentParameter(20, "Immediate", true);
                formular.AddComponentParameter(21, "Label", Strings["Nummer"]);
                formular.AddComponentParameter(22, "ShrinkLabel", true);
                // Boxed to object to fit the parameter signature. MudTextField calls the function
                // with the current text and treats a non-null return as the error message.
                formular.AddComponentParameter(23, "Validation", (object)new Func<string, string>(DetailModell.ValidiereKostenstelleNummer));
                formular.AddComponentParameter(24, "Text", DetailModell.Kostenstelle.Nummer);
                // With Immediate set, each keystroke is written directly into the model's
                // Kostenstelle rather than into a local copy.
                formular.AddComponentParameter(25, "TextChanged",
                    EventCallback.Factory.Create<string>(this, wert => DetailModell.Kostenstelle.Nummer = wert));
                formular.CloseComponent();

                formular.OpenComponent<MudTextField<string>>(27);
                formular.AddComponentParameter(28, "Class", "tsz-required");
                formular.AddComponentParameter(29, "Variant", Variant.Outlined);
                formular.AddComponentParameter(30, "autocomplete", Autocomplete.AutocompleteOff);
                formular.AddComponentParameter(31, "Margin", Margin.Dense);
                formular.AddComponentParameter(32, "Immediate", true);
                formular.AddComponentParameter(33, "Label", Strings["Name"]);
                formular.AddComponentParameter(34, "ShrinkLabel", true);
                // The name error is driven by model flags, not by the form's validation. It
                // appears only once the model sets ValidierungsfehlerAnzeigen and the name is
                // still invalid.
                formular.AddComponentParameter(35, "Error", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstBezeichnungDerKostenstelleGültig);
                formular.AddComponentParameter(36, "ErrorText", Strings["Bitte Name eingeben"]);
                formular.AddComponentParameter(37, "Text", DetailModell.Kostenstelle.Bezeichnung);
                formular.AddComponentParameter(38, "TextChanged",
                    EventCallback.Factory.Create<string>(this, wert => DetailModell.Kostenstelle.Bezeichnung = wert));
                formular.CloseComponent();

                formular.CloseElement();

                formular.OpenElement(40, "div");
                formular.AddAttribute(41, "class", "col");
                formular.OpenElement(42, "div");
                formular.AddAttribute(43, "class", "row");
                formular.OpenElement(44, "div");
                formular.AddAttribute(45, "class", "col d-flex justify-content-end pt-2 gap-2");

                formular.OpenComponent<MudButton>(46);
                formular.AddComponentParameter(47, "Color", Color.Dark);
                formular.AddComponentParameter(48, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
                formular.AddAttribute(49, "ChildContent", (RenderFragment)(knopf => knopf.AddContent(50, Strings["Abbrechen"])));
                formular.CloseComponent();

                formular.OpenComponent<MudButton>(52);
                formular.AddComponentParameter(53, "Color", Color.Success);
                formular.AddComponentParameter(54, "Variant", Variant.Filled);
                formular.AddComponentParameter(55, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
                formular.AddAttribute(56, "ChildContent", (RenderFragment)(knopf => knopf.AddContent(57, Strings["Speichern"])));
                formular.CloseComponent();

                formular.CloseElement();
                formular.CloseElement();
                formular.CloseElement();
            }));
            // Runs when the MudForm instance is attached, giving the model access to the form.
            inhalt.AddComponentReferenceCapture(58, referenz => DetailModell.Form = (MudForm)referenz);
            inhalt.CloseComponent();

            inhalt.CloseElement();
            inhalt.CloseElement();
        }));
        builder.CloseComponent();
    }

    #region privat

    private void KostenstelleDialogModellGeändert()
    {
        // The returned task is not awaited, so the parent's handler runs fire-and-forget.
        DetailModellChanged.InvokeAsync(DetailModell);
    }

    protected override void OnInitialized()
    {
        // Runs once before the first render and links model changes to DetailModellChanged.
        DetailModell.Geändert += KostenstelleDialogModellGeändert;
    }
    
    #endregion

    public void SpeichernUndSchliessen()
    {
        // If validation fails, nothing is saved and the dialog stays open.
        if (DetailModell.ValidierungIstOk())
        {
            DetailModell.Speichere();
            // Closes only after Speichere has returned. The caller receives true as the dialog
            // result.
            MudDialog.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        // Invoking Geändert notifies the parent through the handler attached in OnInitialized
        // before the dialog is cancelled.
        DetailModell.Geändert?.Invoke();
        MudDialog.Cancel();
    }
}
