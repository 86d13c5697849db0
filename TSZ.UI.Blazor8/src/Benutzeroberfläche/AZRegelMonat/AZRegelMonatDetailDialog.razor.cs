/*
 * Shows a dialog for editing one monthly working-time rule held in the Modell parameter. Every
 * input is bound directly to a property of Modell, Modell.ArbeitszeitregelMonat or
 * Modell.RegelParameter, so edits change that shared object as they are typed. Parsing,
 * validation, saving and the custom-rule actions are left to the model's own methods, which the
 * markup calls through OnBlur and OnClick callbacks. In OnInitialized the component hooks
 * Modell.Geändert, so each model change is passed to the parent through
 * MonatsarbeitszeitModellChanged and then triggers a re-render. Save runs ValidierungIstOk, then
 * Speichere, then closes with Ok(true); cancel raises Geändert and then cancels the dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelMonat;

/// <summary>
/// Holds no edit state of its own: Modell is the only mutable state, and it is shared by reference
/// with the component that opened the dialog. Strings and MudDialog are only read.
/// </summary>
public class AZRegelMonatDetailDialog : ComponentBase
{

    /// <summary>
    /// Supplied as a cascading value by the MudBlazor dialog host. If the component is rendered
    /// outside a dialog, the property stays null, and SpeichernUndSchliessen or Abbrechen would
    /// throw a NullReferenceException when they call Close or Cancel.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = default!;

    /// <summary>
    /// Must be set by the caller before the first render. The default! initializer only silences
    /// the nullable warning, and OnInitialized dereferences Modell at once, so a missing parameter
    /// fails during initialization rather than at the first input.
    /// </summary>
    [Parameter]
    public AZRegelMonatDetailDialogModell Modell { get; set; } = default!;

    /// <summary>
    /// Resolves every visible label, title, tooltip and button text in the render tree by key, for
    /// example Strings["Speichern"] for the save button. The keys are the German texts that appear
    /// in the markup.
    /// </summary>
    [Inject]
    private TSZStrings Strings { get; set; } = default!;

    #region Events

    /// <summary>
    /// Wird aufgerufen, wenn das Modell geändert wurde
    /// </summary>
    [Parameter]
    public EventCallback<AZRegelMonatDetailDialogModell> MonatsarbeitszeitModellChanged { get; set; }

    /// <summary>
    /// Subscribed to Modell.Geändert. It forwards the same Modell instance to the parent and then
    /// queues a re-render. Neither returned Task is awaited, so the method returns before the
    /// parent's handler or the render has finished.
    /// </summary>
    private void MonatsarbeitszeitRegelnModellGeändert()
    {
        // If the parent did not bind MonatsarbeitszeitModellChanged, the callback is the default
        // EventCallback, and InvokeAsync completes without calling anything.
        MonatsarbeitszeitModellChanged.InvokeAsync(Modell);
        // StateHasChanged is passed through the component's InvokeAsync so that it runs on the
        // renderer's dispatcher. This matters when Geändert is raised outside a UI event, where a
        // direct StateHasChanged call could run on the wrong context.
        InvokeAsync(StateHasChanged);
    }

    #endregion



    #region Methoden

    /// <summary>
    /// OnInitialized runs once per component instance, so the handler is attached once, to the
    /// Modell present at that moment. If the parent later passes a different Modell object, the
    /// handler stays attached to the first one.
    /// </summary>
    protected override void OnInitialized()
    {
        Modell.Geändert += MonatsarbeitszeitRegelnModellGeändert;
    }

    /// <summary>
    /// When ValidierungIstOk returns false, nothing is saved and the dialog stays open. Because
    /// this method is called through an EventCallback whose receiver is this, Blazor re-renders the
    /// dialog afterwards. The error displays then pick up ErrorNameDerBerechtigung,
    /// ValidierungsfehlerAnzeigen and IstBuchungsartGültig from the model.
    /// </summary>
    public void SpeichernUndSchliessen()
    {
        if (Modell.ValidierungIstOk())
        {
            // Speichere runs before Close, so the caller awaiting the dialog result sees true only
            // after the model has stored its data. The result carries just the boolean, so the
            // caller reads the edited values from its own reference to Modell.
            Modell.Speichere();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }

    /// <summary>
    /// The inputs were bound straight to Modell, so this method does not undo typed edits; they
    /// remain in the model object. Raising Geändert first runs
    /// MonatsarbeitszeitRegelnModellGeändert and any other subscribers, so the parent is notified
    /// with the current Modell before the dialog is cancelled.
    /// </summary>
    public void Abbrechen()
    {
        // The null-conditional call skips the invoke when no handler is attached. After
        // OnInitialized, at least this component's handler is present. Because Geändert is invoked
        // here from outside the model, it is a delegate member that any holder of Modell can
        // raise.
        Modell.Geändert?.Invoke();
        // Cancel gives the caller a cancelled dialog result, so the caller can tell this path
        // apart from the Ok(true) returned by SpeichernUndSchliessen.
        MudDialog.Cancel();
    }

    #endregion

    #region Rendering

    /// <summary>
    /// Describes the whole dialog as a render tree. The integer passed with each Open or Add call
    /// is a sequence number that Blazor uses to match nodes between renders. Each number must stay
    /// tied to the same position, and the numbers rise steadily through the nested RenderFragment
    /// lambdas (__builder2 to __builder7). If numbers are reused or reordered, the diff matches the
    /// wrong nodes, and inputs can lose their state or their captured references.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // Only DialogContent is supplied. The action buttons at the end of this method therefore
        // live inside the content area, below the tabs.
        __builder.OpenComponent<MudDialog>(0);
        __builder.AddComponentParameter(1, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("d-flex align-items-center py-2 tsz-overflow-x-hidden"));
        __builder.AddAttribute(2, "DialogContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<DialogTitel>(3);
            // The dialog title is a fixed localized text and does not change with the rule being
            // edited.
            __builder2.AddComponentParameter(4, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Monats-Arbeitszeitregel"]));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(5, "\n\n        ");
            __builder2.OpenElement(6, "div");
            __builder2.AddAttribute(7, "class", "tsz-dialog-form");
            // The inline minimum width keeps the form at 400 pixels or wider, even when the
            // content on its own would be narrower.
            __builder2.AddAttribute(8, "style", "min-width:400px;");
            // MudStack arranges the name paper and the tab control vertically, with spacing level
            // 2 between them.
            __builder2.OpenComponent<MudStack>(9);
            __builder2.AddComponentParameter(10, "Spacing", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
            __builder2.AddComponentParameter(11, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("pt-3"));
            __builder2.AddAttribute(12, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.OpenComponent<MudPaper>(13);
                __builder3.AddComponentParameter(14, "Elevation", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(2));
                __builder3.AddAttribute(15, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    // Edits the rule name through Text and TextChanged, bound to
                    // Modell.ArbeitszeitregelMonat.Name. Each change writes straight into that
                    // object.
                    __builder4.OpenComponent<MudTextField<string>>(16);
                    __builder4.AddComponentParameter(17, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Name"]));
                    __builder4.AddComponentParameter(18, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Margin>(Margin.Dense));
                    __builder4.AddComponentParameter(19, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Variant>(Variant.Outlined));
                    __builder4.AddComponentParameter(20, "tabindex", (object)"1");
                    __builder4.AddComponentParameter(21, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("m-3 tsz-required"));
                    __builder4.AddComponentParameter(22, "ShrinkLabel", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                    // Error and ErrorText are read from the model on every render, so the red
                    // state and its message appear only after model code has set them, for example
                    // during ValidierungIstOk.
                    __builder4.AddComponentParameter(23, "Error", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.ErrorNameDerBerechtigung));
                    __builder4.AddComponentParameter(24, "ErrorText", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.ErrorTextNameDerBerechtigung));
                    __builder4.AddComponentParameter(25, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.ArbeitszeitregelMonat.Name));
                    // The current Name is passed to CreateInferredEventCallback so that the
                    // callback's type can be inferred as string. Using this as the receiver makes
                    // the dialog re-render after every name change.
                    __builder4.AddComponentParameter(26, "TextChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<string>>(EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.ArbeitszeitregelMonat.Name = __value, Modell.ArbeitszeitregelMonat.Name))));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(27, "\n\n                ");
                // KeepPanelsAlive keeps the inactive tab panel rendered while it is hidden. As a
                // result, the two limit text fields keep their captured references in Modell and
                // the custom-rule text keeps its input state while the other tab is shown.
                __builder3.OpenComponent<MudTabs>(28);
                __builder3.AddComponentParameter(29, "SliderColor", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Default));
                __builder3.AddComponentParameter(30, "PanelClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("pa-6 tsz-azregelmonat-tabs-größe"));
                __builder3.AddComponentParameter(31, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("classic-tabs"));
                __builder3.AddComponentParameter(32, "TabHeaderClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("classic-tab"));
                __builder3.AddComponentParameter(33, "ActiveTabClass", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("classic-tab"));
                __builder3.AddComponentParameter(34, "HideSlider", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddComponentParameter(35, "Outlined", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                __builder3.AddComponentParameter(36, "KeepPanelsAlive", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                __builder3.AddAttribute(37, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                    // First tab: upper and lower limits for GZSaldo. Each limit has an enable
                    // checkbox, an hh:mm text field and options for how a breach is treated.
                    __builder4.OpenComponent<MudTabPanel>(38);
                    __builder4.AddComponentParameter(39, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Limiten"]));
                    __builder4.AddAttribute(40, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        __builder5.OpenComponent<MudForm>(41);
                        __builder5.AddAttribute(42, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                            __builder6.OpenElement(43, "div");
                            __builder6.AddAttribute(44, "class", "row");
                            __builder6.OpenElement(45, "div");
                            __builder6.AddAttribute(46, "class", "col-sm-6");
                            // Enables the maximum check. The same GZSaldoMaximumPrüfen flag also
                            // drives Disabled on the neighbouring text field. For example,
                            // unchecking the box stores false, and the next render disables the
                            // field through !false == true.
                            __builder6.OpenComponent<MudCheckBox<bool>>(47);
                            // The label comes from a model property instead of Strings, so the
                            // model decides the exact wording of this option.
                            __builder6.AddComponentParameter(48, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.TextSaldoMaximumPrüfen));
                            __builder6.AddComponentParameter(49, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.RegelParameter.GZSaldoMaximumPrüfen));
                            __builder6.AddComponentParameter(50, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMaximumPrüfen = __value, Modell.RegelParameter.GZSaldoMaximumPrüfen))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(51, "\n                                ");
                            __builder6.OpenElement(52, "div");
                            __builder6.AddAttribute(53, "class", "col-sm-6");
                            __builder6.OpenComponent<MudTextField<string>>(54);
                            // When the maximum field loses focus,
                            // Modell.TextfeldGZSaldoMaximumFokusVerloren is called. Any parsing or
                            // reformatting of the hh:mm text belongs to that model method, because
                            // this component only binds the raw string.
                            __builder6.AddComponentParameter(55, "OnBlur", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<FocusEventArgs>>(EventCallback.Factory.Create<FocusEventArgs>(this, Modell.TextfeldGZSaldoMaximumFokusVerloren)));
                            __builder6.AddComponentParameter(56, "Disabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!Modell.RegelParameter.GZSaldoMaximumPrüfen));
                            // InputType.Text allows free text such as a colon-separated time. The
                            // hh:mm adornment is only a visible hint and enforces nothing.
                            __builder6.AddComponentParameter(57, "InputType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<InputType>(InputType.Text));
                            __builder6.AddComponentParameter(58, "Adornment", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Adornment>(Adornment.End));
                            __builder6.AddComponentParameter(59, "AdornmentText", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["hh:mm"]));
                            __builder6.AddComponentParameter(60, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Variant>(Variant.Outlined));
                            __builder6.AddComponentParameter(61, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Margin>(Margin.Dense));
                            // The value is kept as a string in RegelParameter.GZSaldoMaximum, both
                            // while typing and after changes made by the blur handler.
                            __builder6.AddComponentParameter(62, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.RegelParameter.GZSaldoMaximum));
                            __builder6.AddComponentParameter(63, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<string>>(EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMaximum = __value, Modell.RegelParameter.GZSaldoMaximum))));
                            // After this field renders, Modell.TextfeldGZSaldoMaximum points to
                            // the live MudTextField instance, so model code can work on the field
                            // directly. The reference is assigned only once the field has
                            // rendered, which KeepPanelsAlive keeps true while the other tab is
                            // active.
                            __builder6.AddComponentReferenceCapture(64, __value => Modell.TextfeldGZSaldoMaximum = (MudBlazor.MudTextField<string>)__value);
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(65, "\n                            ");
                            __builder6.OpenElement(66, "div");
                            __builder6.AddAttribute(67, "class", "row");
                            __builder6.OpenElement(68, "div");
                            __builder6.AddAttribute(69, "class", "col-sm-5 offset-sm-1");
                            // Turns on correction of a maximum breach. The same
                            // GZSaldoMaximumKorrigieren flag enables or disables the booking-type
                            // select next to it through Deaktiviert.
                            __builder6.OpenComponent<MudCheckBox<bool>>(70);
                            __builder6.AddComponentParameter(71, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Überschreitung korrigieren"]));
                            __builder6.AddComponentParameter(72, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(""));
                            __builder6.AddComponentParameter(73, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.RegelParameter.GZSaldoMaximumKorrigieren));
                            __builder6.AddComponentParameter(74, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMaximumKorrigieren = __value, Modell.RegelParameter.GZSaldoMaximumKorrigieren))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(75, "\n                                ");
                            __builder6.OpenElement(76, "div");
                            __builder6.AddAttribute(77, "class", "col-sm-6");
                            // Chooses the booking type used for the correction. The choices come
                            // from Modell.Buchungsarten, and the selection is bound to
                            // Modell.AusgewählteBuchungsart through Wert and WertChanged.
                            __builder6.OpenComponent<SelectEinfach<TBuchungsArt>>(78);
                            __builder6.AddComponentParameter(79, "Überschrift", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Buchungsart"]));
                            __builder6.AddComponentParameter(80, "AnzeigeVariante", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Variant>(Variant.Outlined));
                            __builder6.AddComponentParameter(81, "AuswahlWerte", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Collections.Generic.ICollection<TBuchungsArt>>(Modell.Buchungsarten));
                            __builder6.AddComponentParameter(82, "Deaktiviert", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!Modell.RegelParameter.GZSaldoMaximumKorrigieren));
                            __builder6.AddComponentParameter(83, "KeineIstErlaubt", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                            __builder6.AddComponentParameter(84, "KeineText", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["<Keine>"]));
                            // The error appears only when both flags agree. While
                            // ValidierungsfehlerAnzeigen is false, no error shows even without a
                            // valid selection. Once the model sets it, for example during a save
                            // attempt, an invalid selection is marked with the fixed message.
                            __builder6.AddComponentParameter(85, "FehlerAnzeigen", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.ValidierungsfehlerAnzeigen && !Modell.IstBuchungsartGültig));
                            __builder6.AddComponentParameter(86, "FehlerText", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Bitte Buchungsart auswählen"]));
                            __builder6.AddComponentParameter(87, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(""));
                            __builder6.AddComponentParameter(88, "Wert", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<TBuchungsArt>(Modell.AusgewählteBuchungsart));
                            // The explicit cast to EventCallback<TBuchungsArt>? matches the
                            // nullable callback type that SelectEinfach declares for WertChanged.
                            // The current selection is passed only so that the callback's type can
                            // be inferred.
                            __builder6.AddComponentParameter(89, "WertChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<TBuchungsArt>?>((EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.AusgewählteBuchungsart = __value, Modell.AusgewählteBuchungsart))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(90, "\n\n                            ");
                            __builder6.OpenElement(91, "dev");
                            __builder6.AddAttribute(92, "class", "row");
                            __builder6.OpenElement(93, "div");
                            __builder6.AddAttribute(94, "class", "offset-sm-1 col-sm-11");
                            // Marks a maximum breach as a faulty booking. This checkbox has no
                            // Disabled binding, so it stays editable even when
                            // GZSaldoMaximumPrüfen is off, and its flag is stored either way.
                            __builder6.OpenComponent<MudCheckBox<bool>>(95);
                            __builder6.AddComponentParameter(96, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Überschreitung als fehlerhafte Buchung darstellen"]));
                            __builder6.AddComponentParameter(97, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(""));
                            __builder6.AddComponentParameter(98, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.RegelParameter.GZSaldoMaximumAlsFehlerAnzeigen));
                            __builder6.AddComponentParameter(99, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMaximumAlsFehlerAnzeigen = __value, Modell.RegelParameter.GZSaldoMaximumAlsFehlerAnzeigen))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(100, "\n                            ");
                            __builder6.OpenElement(101, "dev");
                            __builder6.AddAttribute(102, "class", "row pt-3");
                            __builder6.OpenElement(103, "div");
                            __builder6.AddAttribute(104, "class", "col-sm-6");
                            // Enables the minimum check. It mirrors the maximum check above: the
                            // same GZSaldoMinimumPrüfen flag disables the minimum text field when
                            // the box is unchecked.
                            __builder6.OpenComponent<MudCheckBox<bool>>(105);
                            __builder6.AddComponentParameter(106, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.TextSaldoMinimumPrüfen));
                            __builder6.AddComponentParameter(107, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.RegelParameter.GZSaldoMinimumPrüfen));
                            __builder6.AddComponentParameter(108, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMinimumPrüfen = __value, Modell.RegelParameter.GZSaldoMinimumPrüfen))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(109, "\n                                ");
                            __builder6.OpenElement(110, "div");
                            __builder6.AddAttribute(111, "class", "col-sm-6");
                            __builder6.OpenComponent<MudTextField<string>>(112);
                            // When the minimum field loses focus,
                            // Modell.TextfeldGZSaldoMinimumFokusVerloren is called. Unlike the
                            // maximum field, this one sets InputMode instead of InputType, which
                            // only affects the keyboard a device offers.
                            __builder6.AddComponentParameter(113, "OnBlur", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<FocusEventArgs>>(EventCallback.Factory.Create<FocusEventArgs>(this, Modell.TextfeldGZSaldoMinimumFokusVerloren)));
                            __builder6.AddComponentParameter(114, "Disabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(!Modell.RegelParameter.GZSaldoMinimumPrüfen));
                            __builder6.AddComponentParameter(115, "AdornmentText", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["hh:mm"]));
                            __builder6.AddComponentParameter(116, "Adornment", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Adornment>(Adornment.End));
                            __builder6.AddComponentParameter(117, "InputMode", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<InputMode>(InputMode.text));
                            __builder6.AddComponentParameter(118, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Variant>(Variant.Outlined));
                            __builder6.AddComponentParameter(119, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Margin>(Margin.Dense));
                            // The minimum is also kept as a raw string, in
                            // RegelParameter.GZSaldoMinimum.
                            __builder6.AddComponentParameter(120, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.RegelParameter.GZSaldoMinimum));
                            __builder6.AddComponentParameter(121, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<string>>(EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMinimum = __value, Modell.RegelParameter.GZSaldoMinimum))));
                            // Stores the live minimum field in Modell.TextfeldGZSaldoMinimum, with
                            // the same timing as the maximum field's reference.
                            __builder6.AddComponentReferenceCapture(122, __value => Modell.TextfeldGZSaldoMinimum = (MudBlazor.MudTextField<string>)__value);
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.CloseElement();
                            __builder6.AddMarkupContent(123, "\n                            ");
                            __builder6.OpenElement(124, "dev");
                            __builder6.AddAttribute(125, "class", "row");
                            __builder6.OpenElement(126, "div");
                            __builder6.AddAttribute(127, "class", "offset-sm-1 col-sm-11");
                            // Marks a minimum breach as a faulty booking. Like its counterpart for
                            // the maximum, it has no Disabled binding and stays editable
                            // regardless of GZSaldoMinimumPrüfen.
                            __builder6.OpenComponent<MudCheckBox<bool>>(128);
                            __builder6.AddComponentParameter(129, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Unterschreitung als fehlerhafte Buchung darstellen"]));
                            __builder6.AddComponentParameter(130, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(""));
                            __builder6.AddComponentParameter(131, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(Modell.RegelParameter.GZSaldoMinimumAlsFehlerAnzeigen));
                            __builder6.AddComponentParameter(132, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<bool>>(EventCallback.Factory.Create<bool>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.GZSaldoMinimumAlsFehlerAnzeigen = __value, Modell.RegelParameter.GZSaldoMinimumAlsFehlerAnzeigen))));
                            __builder6.CloseComponent();
                            __builder6.CloseElement();
                            __builder6.CloseElement();
                        }));
                        __builder5.CloseComponent();
                    }));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(133, "\n                    ");
                    // Second tab: a toolbar with three actions and a multi-line editor for the
                    // custom rule code stored in RegelParameter.KundenspezRegelCode.
                    __builder4.OpenComponent<MudTabPanel>(134);
                    __builder4.AddComponentParameter(135, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Eigene Regel"]));
                    __builder4.AddAttribute(136, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                        __builder5.OpenElement(137, "div");
                        __builder5.AddAttribute(138, "class", "col tsz-auto-größe");
                        // The toolbar buttons have no Disabled bindings, so any check on whether
                        // an action is currently allowed has to happen inside the model methods
                        // they call.
                        __builder5.OpenComponent<MudToolBar>(139);
                        __builder5.AddComponentParameter(140, "Dense", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                        __builder5.AddComponentParameter(141, "Gutters", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(true));
                        __builder5.AddAttribute(142, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder6) => {
                            __builder6.OpenComponent<MudTooltip>(143);
                            __builder6.AddComponentParameter(144, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Neu"]));
                            __builder6.AddAttribute(145, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudIconButton>(146);
                                __builder7.AddComponentParameter(147, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>"));
                                // Calls Modell.ErstelleNeueEigeneRegel. With this as the receiver,
                                // the dialog re-renders after the method returns or its Task
                                // completes, so a change the method makes to KundenspezRegelCode
                                // appears in the editor below.
                                __builder7.AddComponentParameter(148, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Modell.ErstelleNeueEigeneRegel)));
                                __builder7.AddComponentParameter(149, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                                __builder7.AddComponentParameter(150, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                                __builder7.AddComponentParameter(151, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("mr-2"));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(152, "\n                                ");
                            __builder6.OpenComponent<MudTooltip>(153);
                            __builder6.AddComponentParameter(154, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Löschen"]));
                            __builder6.AddAttribute(155, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudIconButton>(156);
                                __builder7.AddComponentParameter(157, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>"));
                                // Calls Modell.LöscheEigeneRegel, with the same re-render after
                                // completion as the create button.
                                __builder7.AddComponentParameter(158, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Modell.LöscheEigeneRegel)));
                                __builder7.AddComponentParameter(159, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                                __builder7.AddComponentParameter(160, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                                __builder7.AddComponentParameter(161, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("mr-2"));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                            __builder6.AddMarkupContent(162, "\n                                ");
                            __builder6.OpenComponent<MudTooltip>(163);
                            __builder6.AddComponentParameter(164, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Strings["Prüfen"]));
                            __builder6.AddAttribute(165, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder7) => {
                                __builder7.OpenComponent<MudIconButton>(166);
                                __builder7.AddComponentParameter(167, "Icon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41z\"/>"));
                                // Calls Modell.PrüfeEigeneRegel. Any result the check produces has
                                // to be shown by the model or its bindings, because this button
                                // reads nothing back.
                                __builder7.AddComponentParameter(168, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Modell.PrüfeEigeneRegel)));
                                __builder7.AddComponentParameter(169, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                                __builder7.AddComponentParameter(170, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                                __builder7.CloseComponent();
                            }));
                            __builder6.CloseComponent();
                        }));
                        __builder5.CloseComponent();
                        __builder5.CloseElement();
                        __builder5.AddMarkupContent(171, "\n                        ");
                        // Shows 14 lines with AutoGrow off, so the editor keeps a fixed height and
                        // longer code scrolls inside it. The monospace style keeps columns in the
                        // code aligned.
                        __builder5.OpenComponent<MudTextField<string>>(172);
                        __builder5.AddComponentParameter(173, "InputMode", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<InputMode>(InputMode.text));
                        __builder5.AddComponentParameter(174, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Variant>(Variant.Outlined));
                        __builder5.AddComponentParameter(175, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Margin>(Margin.Dense));
                        __builder5.AddComponentParameter(176, "Lines", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<int>(14));
                        __builder5.AddComponentParameter(177, "Style", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>("font-family: Consolas, 'Courier New' , monospace; font-size: 14px;"));
                        __builder5.AddComponentParameter(178, "AutoGrow", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<bool>(false));
                        // When the editor loses focus, Modell.EntferneDoppelteZeilenumbrüche is
                        // called; the change it makes to the stored code appears in the next
                        // render.
                        __builder5.AddComponentParameter(179, "OnBlur", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<FocusEventArgs>>(EventCallback.Factory.Create<FocusEventArgs>(this, Modell.EntferneDoppelteZeilenumbrüche)));
                        __builder5.AddComponentParameter(180, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<string>(Modell.RegelParameter.KundenspezRegelCode));
                        // Each edit writes the text straight into
                        // RegelParameter.KundenspezRegelCode, the same property the toolbar
                        // actions and the blur handler work on.
                        __builder5.AddComponentParameter(181, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<string>>(EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.KundenspezRegelCode = __value, Modell.RegelParameter.KundenspezRegelCode))));
                        __builder5.CloseComponent();
                    }));
                    __builder4.CloseComponent();
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(182, "\n            ");
            // Action row below the tabs: cancel first, then save, right-aligned with a gap between
            // them.
            __builder2.OpenElement(183, "div");
            __builder2.AddAttribute(184, "class", "col");
            __builder2.OpenElement(185, "div");
            __builder2.AddAttribute(186, "class", "row");
            __builder2.OpenElement(187, "div");
            __builder2.AddAttribute(188, "class", "col d-flex justify-content-end pt-2 gap-2");
            __builder2.OpenComponent<MudButton>(189);
            __builder2.AddComponentParameter(190, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Dark));
            // Cancel runs Abbrechen. That method notifies subscribers through Geändert and then
            // cancels, without reverting edits.
            __builder2.AddComponentParameter(191, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Abbrechen)));
            __builder2.AddAttribute(192, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(193, Strings["Abbrechen"]);
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(194, "\n                        ");
            __builder2.OpenComponent<MudButton>(195);
            // Save is shown in the success colour and filled style.
            __builder2.AddComponentParameter(196, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Success));
            __builder2.AddComponentParameter(197, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
            // Save runs SpeichernUndSchliessen. The dialog closes only if Modell.ValidierungIstOk
            // returns true; otherwise the re-render after the click shows the model's error state.
            __builder2.AddComponentParameter(198, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, SpeichernUndSchliessen)));
            __builder2.AddAttribute(199, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(200, Strings["Speichern"]);
            }));
            __builder2.CloseComponent();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
            __builder2.CloseElement();
        }));
        // Closes the MudDialog root opened at the start of the method. Every Open call must be
        // matched by a Close in the same order, or the render tree is rejected.
        __builder.CloseComponent();
    }

    #endregion

}
