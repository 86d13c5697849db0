/*
 * Renders a MudBlazor dialog for editing DetailModell, with an organisational-unit select, a
 * required employee select, a date range, a description and two buttons. The render tree is built
 * by hand: BuildRenderTree wraps DialogInhalt, which wraps FormularInhalt. Each input writes its
 * new value straight into DetailModell or DetailModell.Stellvertretung. Error markers appear only
 * while the model's ValidierungsfehlerAnzeigen flag is set. OnInitialized hooks the model's
 * Geändert delegate so that each change is passed to the parent through DetailModellChanged. Both
 * buttons raise Geändert themselves before closing or cancelling the dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;


namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog;

public class StellvertretungDetailDialog : ComponentBase
{
    /// <summary>
    /// Supplied by the surrounding MudBlazor dialog; SpeichernUndSchliessen and Abbrechen use it to
    /// end the dialog with a result or as cancelled.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog {get; set;} = null!;
    /// <summary>
    /// Must be set before initialisation, because OnInitialized and every render dereference it
    /// without a null check.
    /// </summary>
    [Parameter] public StellvertretungDetailDialogModell DetailModell { get; set; } = null!;
    [Inject] private TSZStrings Strings {get; set;} = null!;
    
    /// <summary>
    /// Paired with DetailModell for two-way binding, but it is raised only from the model's
    /// Geändert delegate, not from the input callbacks below.
    /// </summary>
    [Parameter] public EventCallback<StellvertretungDetailDialogModell> DetailModellChanged { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed per source position so the renderer can diff renders; they
        // rise within each fragment and must not be renumbered at run time.
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
        builder.AddAttribute(2, "DialogContent", (RenderFragment)DialogInhalt);
        builder.CloseComponent();
    }

    private void DialogInhalt(RenderTreeBuilder builder)
    {
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "col tsz-form-container ");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "tsz-dialog-form");
        builder.AddAttribute(7, "style", "min-width:600px;");

        builder.OpenComponent<DialogTitel>(8);
        builder.AddComponentParameter(9, "Text", DetailModell.DialogTitel);
        builder.CloseComponent();

        builder.OpenComponent<MudForm>(11);
        builder.AddAttribute(12, "ChildContent", (RenderFragment)FormularInhalt);
        // The capture runs after the form has rendered, so DetailModell.Form is only filled in
        // from the first render on, not during OnInitialized.
        builder.AddComponentReferenceCapture(103, form => DetailModell.Form = (MudForm)form);
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    private void FormularInhalt(RenderTreeBuilder builder)
    {
        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "row pt-2");
        builder.OpenComponent<MudText>(15);
        builder.AddAttribute(16, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(17, Strings["Vertretung DURCH"])));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "row");

        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "col-sm-6");
        builder.OpenComponent<SelectEinfach<TOrgEinheit>>(23);
        // AddComponentParameter takes an object, and the value is assigned to the component
        // parameter as it is, so the cast gives the component a string rather than whatever type
        // the Strings indexer returns.
        builder.AddComponentParameter(24, "Überschrift", (string)Strings["Organisationseinheit"]);
        builder.AddComponentParameter(25, "AnzeigeVariante", Variant.Outlined);
        builder.AddComponentParameter(26, "AuswahlWerte", (ICollection<TOrgEinheit>)DetailModell.OrgEinheitenListe);
        builder.AddComponentParameter(27, "Wert", DetailModell.OrgEinheitStellvertretenderMitarbeiter);
        // A callback created with this as receiver re-renders this component after it runs, so
        // error flags that depend on the new value are evaluated again.
        builder.AddComponentParameter(28, "WertChanged", (EventCallback<TOrgEinheit>?)EventCallback.Factory.Create<TOrgEinheit>(this,
            wert => DetailModell.OrgEinheitStellvertretenderMitarbeiter = wert));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "col-sm-6");
        builder.OpenComponent<SelectEinfach<TBenutzer>>(32);
        builder.AddComponentParameter(33, "KeineIstErlaubt", false);
        builder.AddComponentParameter(34, "KeineText", (string)Strings["Bitte wählen"]);
        builder.AddComponentParameter(35, "AuswahlWerte", (ICollection<TBenutzer>)DetailModell.MitarbeiterListeStellvertrenderMitarbeiter);
        builder.AddComponentParameter(36, "AnzeigeVariante", Variant.Outlined);
        builder.AddComponentParameter(37, "Überschrift", (string)Strings["Mitarbeiter"]);
        builder.AddComponentParameter(38, "Erforderlich", true);
        // Red only after ValidierungsfehlerAnzeigen is true; for example, before that flag is set
        // an empty employee shows no error even though Erforderlich is set.
        builder.AddComponentParameter(39, "FehlerAnzeigen", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.IstStellvertetenderMitarbeiterGülig);
        builder.AddComponentParameter(40, "FehlerText", (string)Strings["Bitte Mitarbeiter auswählen"]);
        builder.AddComponentParameter(41, "Wert", DetailModell.Stellvertretung.StellvertretenderMitarbeiter);
        builder.AddComponentParameter(42, "WertChanged", (EventCallback<TBenutzer>?)EventCallback.Factory.Create<TBenutzer>(this,
            wert => DetailModell.Stellvertretung.StellvertretenderMitarbeiter = wert));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        // Frames 43 to 51 exist only while both flags are true; the diff matches them by sequence
        // number, so toggling the condition inserts or removes just this row.
        if (DetailModell.ValidierungsfehlerAnzeigen && DetailModell.SindMitarbeiterGleich)
        {
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "class", "row");
            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "col-sm-12");
            builder.OpenComponent<MudText>(47);
            builder.AddComponentParameter(48, "Class", "mud-input-helper-text");
            builder.AddComponentParameter(49, "Color", Color.Error);
            builder.AddAttribute(50, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(51, Strings["Mitarbeiter dürfen nicht gleich sein"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(52, "div");
        builder.AddAttribute(53, "class", "row pt-2");
        builder.OpenComponent<MudText>(54);
        builder.AddAttribute(55, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(56, Strings["Zeitraum"])));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(58, "div");
        builder.AddAttribute(59, "class", "row");
        builder.OpenComponent<MudDateRangePicker>(60);
        builder.AddComponentParameter(61, "Class", "tsz-MudEditor tsz-required");
        builder.AddComponentParameter(62, "PickerVariant", PickerVariant.Dialog);
        builder.AddComponentParameter(63, "Variant", Variant.Outlined);
        builder.AddComponentParameter(64, "Label", (string)Strings["Zeitraum"]);
        builder.AddComponentParameter(65, "PlaceholderStart", (string)Strings["Von"]);
        builder.AddComponentParameter(66, "PlaceholderEnd", (string)Strings["Bis"]);
        // Same pattern as the employee select: the range is marked invalid only once
        // ValidierungsfehlerAnzeigen is set and the model reports ZeitraumIstGültig as false.
        builder.AddComponentParameter(67, "Error", DetailModell.ValidierungsfehlerAnzeigen && !DetailModell.ZeitraumIstGültig);
        builder.AddComponentParameter(68, "ErrorText", (string)Strings["Bitte Zeitraum auswählen"]);
        builder.AddComponentParameter(69, "DateRange", DetailModell.Zeitraum);
        builder.AddComponentParameter(70, "DateRangeChanged", EventCallback.Factory.Create<DateRange>(this,
            zeitraum => DetailModell.Zeitraum = zeitraum));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(72, "div");
        builder.AddAttribute(73, "class", "row pt-2");
        builder.OpenComponent<MudTextField<string>>(74);
        builder.AddComponentParameter(75, "Label", (string)Strings["Beschreibung"]);
        builder.AddComponentParameter(76, "Margin", Margin.Dense);
        builder.AddComponentParameter(77, "ShrinkLabel", true);
        builder.AddComponentParameter(78, "Variant", Variant.Outlined);
        builder.AddComponentParameter(79, "Lines", 6);
        builder.AddComponentParameter(80, "AutoGrow", true);
        builder.AddComponentParameter(81, "MaxLines", 15);
        builder.AddComponentParameter(82, "Text", DetailModell.Stellvertretung.Beschreibung);
        builder.AddComponentParameter(83, "TextChanged", EventCallback.Factory.Create<string>(this,
            text => DetailModell.Stellvertretung.Beschreibung = text));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(85, "div");
        builder.AddAttribute(86, "class", "col");
        builder.OpenElement(87, "div");
        builder.AddAttribute(88, "class", "row");
        builder.OpenElement(89, "div");
        builder.AddAttribute(90, "class", "col d-flex justify-content-end pt-2 gap-2");

        builder.OpenComponent<MudButton>(91);
        builder.AddComponentParameter(92, "Color", Color.Dark);
        builder.AddComponentParameter(93, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
        builder.AddAttribute(94, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(95, Strings["Abbrechen"])));
        builder.CloseComponent();

        builder.OpenComponent<MudButton>(97);
        builder.AddComponentParameter(98, "Color", Color.Success);
        builder.AddComponentParameter(99, "Variant", Variant.Filled);
        builder.AddComponentParameter(100, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
        // Although labelled Schliessen, this button saves: it runs SpeichernUndSchliessen, which
        // closes the dialog only when validation passes.
        builder.AddAttribute(101, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(102, Strings["Schliessen"])));
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
    
    /// <summary>
    /// Runs as a handler of the model's Geändert delegate. The returned task is discarded so the
    /// synchronous delegate does not wait for the parent, and faults from the parent's callback are
    /// not observed here.
    /// </summary>
    private void StellvertretungDialogModellGeändert()
    {
        _ = DetailModellChanged.InvokeAsync(DetailModell);
    }

    protected override void OnInitialized()
    {
        // Subscribes once per component instance; every later Geändert invocation, including the
        // ones below, reaches the parent through DetailModellChanged.
        DetailModell.Geändert += StellvertretungDialogModellGeändert;
    }

    /// <summary>
    /// Order matters: the model is saved first, then observers are told via Geändert, and only then
    /// is the dialog closed with a true result.
    /// </summary>
    public void SpeichernUndSchliessen()
    {
        // If validation fails, nothing is saved and the dialog stays open; the click callback
        // re-renders the form so the error flags shown by the inputs take effect.
        if (DetailModell.ValidierungIstOk())
        {
            DetailModell.Speichere();
            // Invokes every handler attached to Geändert, including
            // StellvertretungDialogModellGeändert, so the parent receives the saved model before
            // the dialog closes.
            DetailModell.Geändert?.Invoke();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }
    
    public void Abbrechen()
    {
        // The model undoes its own changes first; the Geändert invocation after it then sends the
        // restored state to the parent before MudDialog.Cancel ends the dialog without a result.
        DetailModell.RäumeAufNachAbbruch();
        DetailModell.Geändert?.Invoke();
        MudDialog.Cancel();
    }
}
