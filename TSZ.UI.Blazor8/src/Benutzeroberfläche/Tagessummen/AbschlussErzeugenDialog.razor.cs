/*
 * Renders a modal dialog in which the user picks a closing date and enters a description, both
 * written straight into the AbschlussErzeugenDialogModell passed in by the parent. BuildRenderTree
 * wraps a MudDialog around DialogInhaltErzeugen, which reads the model on every render to set
 * field values, error flags and whether the Ok button is disabled. OnInitialized hooks the model's
 * Geändert delegate and forwards it to AbschlussErzeugenModellChanged. Ok closes the dialog with a
 * true result only once the model's validation passes, while Abbrechen fires Geändert and then
 * cancels.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen;

public class AbschlussErzeugenDialog : ComponentBase
{
    /// <summary>
    /// Filled by the reference capture during rendering, so it is null until the first render
    /// completes; that is why OnAfterRender is the first place it is used.
    /// </summary>
    private MudDatePicker? DatePicker;

    /// <summary>
    /// Schliessen and Abbrechen dereference this without a null check, so the component has to be
    /// rendered inside a MudBlazor dialog instance.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; } = default!;

    /// <summary>
    /// Required: the render code, OnInitialized and both button handlers read it without null
    /// checks.
    /// </summary>
    [Parameter]
    public AbschlussErzeugenDialogModell AbschlussErzeugenModell { get; set; } = default!;

    [Inject]
    private TSZKontext mKontext { get; set; } = default!;

    [Inject]
    private TSZStrings Strings { get; set; } = default!;

    [Parameter]
    public EventCallback<AbschlussErzeugenDialogModell> AbschlussErzeugenModellChanged { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Blazor's diffing matches frames by these sequence numbers, so each call site keeps a
        // fixed number; gaps such as the unused 10, 26, 38 or 50 are allowed.
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        builder.AddAttribute(2, "DialogContent", new RenderFragment(this.DialogInhaltErzeugen));
        builder.CloseComponent();
    }

    private void DialogInhaltErzeugen(RenderTreeBuilder builder)
    {
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "col tsz-form-container ");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "tsz-dialog-form");
        builder.AddAttribute(7, "style", "min-width:400px;");

        builder.OpenComponent<DialogTitel>(8);
        builder.AddComponentParameter(9, "Text", this.Strings["Abschluss-Daten"]);
        builder.CloseComponent();

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "col");

        builder.OpenComponent<MudDatePicker>(13);
        builder.AddComponentParameter(14, "ReadOnly", true);
        builder.AddComponentParameter(15, "Class", "tsz-MudEditor tsz-required");
        builder.AddComponentParameter(16, "Placeholder", this.Strings["Bitte wählen"]);
        builder.AddComponentParameter(17, "PickerVariant", PickerVariant.Dialog);
        builder.AddComponentParameter(18, "Variant", Variant.Outlined);
        builder.AddComponentParameter(19, "Label", this.Strings["Abschluss per"]);
        builder.AddComponentParameter(20, "DateFormat", "dd.MM.yy");
        // The error state needs both conditions; for example, ValidierungsfehlerAnzeigen false and
        // IstDatumGültig false gives Error false, so an invalid date is not highlighted until the
        // model turns the flag on.
        builder.AddComponentParameter(21, "Error", this.AbschlussErzeugenModell.ValidierungsfehlerAnzeigen && !this.AbschlussErzeugenModell.IstDatumGültig);
        builder.AddComponentParameter(22, "ErrorText", this.Strings["Bitte Datum eingeben"]);
        builder.AddComponentParameter(23, "Date", this.AbschlussErzeugenModell.AbschlussDatum);
        // Writes the picked date into the model; because the callback is created with this as
        // receiver, the dialog re-renders afterwards and recomputes the error flag and the Ok
        // button's Disabled state.
        builder.AddComponentParameter(24, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, datum => { this.AbschlussErzeugenModell.AbschlussDatum = datum; }));
        builder.AddComponentReferenceCapture(25, referenz => this.DatePicker = (MudDatePicker)referenz);
        builder.CloseComponent();

        builder.OpenComponent<MudTextField<string>>(27);
        builder.AddComponentParameter(28, "Class", "tsz-required");
        builder.AddComponentParameter(29, "Variant", Variant.Outlined);
        builder.AddComponentParameter(30, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
        // Immediate pushes every keystroke into Beschreibung, so the error flag and the Ok
        // button's Disabled state follow the text while it is typed.
        builder.AddComponentParameter(31, "Immediate", true);
        builder.AddComponentParameter(32, "Label", this.Strings["Bezeichnung"]);
        builder.AddComponentParameter(33, "ShrinkLabel", true);
        builder.AddComponentParameter(34, "Error", this.AbschlussErzeugenModell.ValidierungsfehlerAnzeigen && !this.AbschlussErzeugenModell.IstBezeichnungGültig);
        builder.AddComponentParameter(35, "ErrorText", this.Strings["Bitte Bezeichnung eingeben"]);
        builder.AddComponentParameter(36, "Text", this.AbschlussErzeugenModell.Beschreibung);
        builder.AddComponentParameter(37, "TextChanged", EventCallback.Factory.Create<string>(this, text => { this.AbschlussErzeugenModell.Beschreibung = text; }));
        builder.CloseComponent();

        builder.CloseElement();

        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "col");
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "row");
        builder.OpenElement(43, "div");
        builder.AddAttribute(44, "class", "col d-flex justify-content-end pt-2 gap-2");

        builder.OpenComponent<MudButton>(45);
        builder.AddComponentParameter(46, "Color", Color.Dark);
        builder.AddComponentParameter(47, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, this.Abbrechen));
        builder.AddAttribute(48, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(49, this.Strings["Abbrechen"])));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(51);
        // Disabled comes from the model; Schliessen still runs ValidierungIstOk itself, so closing
        // does not depend on this flag alone.
        builder.AddComponentParameter(52, "Disabled", this.AbschlussErzeugenModell.IstSpeichernButtonDisabled);
        builder.AddComponentParameter(53, "Color", Color.Success);
        builder.AddComponentParameter(54, "Variant", Variant.Filled);
        builder.AddComponentParameter(55, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, this.Schliessen));
        builder.AddAttribute(56, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(57, this.Strings["Ok"])));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Forwards a change reported by the model to AbschlussErzeugenModellChanged so that a parent
    /// bound to the model is notified; the returned task is not awaited.
    /// </summary>
    private void AntragsartDialogModellGeändert()
    {
        this.AbschlussErzeugenModellChanged.InvokeAsync(this.AbschlussErzeugenModell);
    }

    /// <summary>
    /// Parameters are assigned before OnInitialized runs, so the model is available here; the
    /// handler is attached once per component instance.
    /// </summary>
    protected override void OnInitialized()
    {
        AbschlussErzeugenDialogModell abschlussErzeugenModell = this.AbschlussErzeugenModell;
        abschlussErzeugenModell.Geändert += this.AntragsartDialogModellGeändert;
    }

    /// <summary>
    /// MaxDate and Date are set on the picker object directly rather than through render
    /// parameters, and only on the first render, because only then has the reference capture filled
    /// DatePicker; later renders skip this block.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        if (!firstRender)
            return;
        this.DatePicker.MaxDate = new System.DateTime?(this.AbschlussErzeugenModell.MaxAbschlussDatum);
        this.DatePicker.Date = this.AbschlussErzeugenModell.AbschlussDatum;
    }

    /// <summary>
    /// When validation fails the dialog stays open, and the re-render that follows the click shows
    /// whatever error flags the model now reports; on success the dialog result carries true.
    /// </summary>
    public void Schliessen()
    {
        if (!this.AbschlussErzeugenModell.ValidierungIstOk())
            return;
        this.MudDialog.Close(DialogResult.Ok<bool>(true));
    }

    /// <summary>
    /// Raises Geändert before cancelling, so the parent receives AbschlussErzeugenModellChanged
    /// even when the user aborts; the null-conditional call skips this when no handler is attached.
    /// </summary>
    public void Abbrechen()
    {
        this.AbschlussErzeugenModell.Geändert?.Invoke();
        this.MudDialog.Cancel();
    }
}
