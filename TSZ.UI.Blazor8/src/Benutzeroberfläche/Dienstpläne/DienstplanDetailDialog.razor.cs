/*
 * Renders a MudBlazor dialog for editing one duty plan: its name, abbreviation, colour, planned
 * target time, multiple-booking flag, organisational unit and daily working-time rule.
 * BuildRenderTree builds every input by hand and binds each one to DetailModell, and every change
 * callback writes straight into the model or its Dienstplan as the user types or picks.
 * OnInitialized subscribes to the model's Geändert delegate, so any change reported by the model
 * re-raises DetailModellChanged and re-renders this dialog. A visible colour button opens a hidden
 * MudColorPicker through a captured reference, and mFarbPickerOffen stops it from being opened
 * twice before PickerClosed fires. Saving validates first, then calls Speichere and closes with an
 * Ok result, while cancelling raises Geändert and then cancels the dialog.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Dienstpläne
{
    public class DienstplanDetailDialog : ComponentBase
    {
        /// <summary>
        /// SVG inner markup passed as the colour button's StartIcon; MudBlazor icon parameters take
        /// the SVG contents as a plain string.
        /// </summary>
        private const string FarbIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M12 22C6.49 22 2 17.51 2 12S6.49 2 12 2s10 4.04 10 9c0 3.31-2.69 6-6 6h-1.77c-.28 0-.5.22-.5.5 0 .12.05.23.13.33.41.47.64 1.06.64 1.67 0 1.38-1.12 2.5-2.5 2.5zm0-18c-4.41 0-8 3.59-8 8s3.59 8 8 8c.28 0 .5-.22.5-.5 0-.16-.08-.28-.14-.35-.41-.46-.63-1.05-.63-1.65 0-1.38 1.12-2.5 2.5-2.5H16c2.21 0 4-1.79 4-4 0-3.86-3.59-7-8-7z\"/><circle cx=\"6.5\" cy=\"11.5\" r=\"1.5\"/><circle cx=\"9.5\" cy=\"7.5\" r=\"1.5\"/><circle cx=\"14.5\" cy=\"7.5\" r=\"1.5\"/><circle cx=\"17.5\" cy=\"11.5\" r=\"1.5\"/>";

        /// <summary>
        /// Reference to the hidden colour picker, assigned by the reference capture while
        /// rendering; it stays null until the first render has run, and FarbPickerÖffnen
        /// dereferences it with !.
        /// </summary>
        private MudColorPicker? mFarbPicker;
        /// <summary>
        /// Set when the picker is opened and cleared only by its PickerClosed callback, so repeated
        /// clicks while it is open neither call FarbwertWirdEditiert(true) again nor reopen the
        /// picker.
        /// </summary>
        private bool mFarbPickerOffen = false;

        /// <summary>
        /// Supplied by the dialog host; SpeichernUndSchliessen closes through it and Abbrechen
        /// cancels through it.
        /// </summary>
        [CascadingParameter]
        private MudBlazor.IMudDialogInstance? MudDialog { get; set; }

        /// <summary>
        /// Must be set when the dialog is opened: OnInitialized and every render dereference it
        /// with !, so a missing model throws a NullReferenceException.
        /// </summary>
        [Parameter]
        public DienstplanDetailDialogModell? DetailModell { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        [Parameter]
        public EventCallback<DienstplanDetailDialogModell> DetailModellChanged { get; set; } // Für @Bind


        /// <summary>
        /// Every frame uses a fixed literal sequence number, which Blazor's diffing uses to pair
        /// frames between renders, so any new element or parameter needs its own unique number.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            builder.AddAttribute(2, "DialogContent", new RenderFragment(inhalt =>
            {
                inhalt.OpenElement(3, "div");
                inhalt.AddAttribute(4, "class", "col tsz-form-container ");
                inhalt.OpenElement(5, "div");
                inhalt.AddAttribute(6, "class", "tsz-dialog-form");
                inhalt.AddAttribute(7, "style", "max-width:500px;");

                inhalt.OpenComponent<DialogTitel>(8);
                // The title text comes from the model, so the same dialog can show different
                // titles.
                inhalt.AddComponentParameter(9, "Text", DetailModell!.DialogTitel);
                inhalt.CloseComponent();

                // Name
                inhalt.OpenElement(11, "div");
                inhalt.AddAttribute(12, "class", "Row");
                inhalt.OpenComponent<MudTextField<string>>(13);
                inhalt.AddComponentParameter(14, "Class", "tsz-required");
                inhalt.AddComponentParameter(15, "Variant", Variant.Outlined);
                inhalt.AddComponentParameter(16, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
                // Immediate makes TextChanged fire on each keystroke rather than on blur, so
                // Bezeichnung follows the typing and validation sees the current text.
                inhalt.AddComponentParameter(17, "Immediate", true);
                inhalt.AddComponentParameter(18, "Label", Strings["Name"]);
                inhalt.AddComponentParameter(19, "ShrinkLabel", true);
                // Every input is disabled when IstDienstplanAktiv is false, which leaves an
                // inactive plan read-only; the Cancel and Save buttons further down have no
                // Disabled parameter.
                inhalt.AddComponentParameter(20, "Disabled", !DetailModell!.IstDienstplanAktiv);
                inhalt.AddComponentParameter(21, "Margin", Margin.Dense);
                // The red error state needs both flags: ValidierungsfehlerAnzeigen must be set and
                // the name must be invalid. An empty name therefore stays unmarked until the model
                // switches error display on.
                inhalt.AddComponentParameter(22, "Error", DetailModell!.ValidierungsfehlerAnzeigen && !DetailModell!.IstNameDesDienstplansGültig);
                inhalt.AddComponentParameter(23, "ErrorText", Strings["Bitte Namen eingeben"]);
                inhalt.AddComponentParameter(24, "Text", DetailModell!.Dienstplan.Bezeichnung);
                // Writes directly into the model's Dienstplan; nothing in this dialog reverts the
                // value when the user cancels.
                inhalt.AddComponentParameter(25, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell!.Dienstplan.Bezeichnung = wert));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                // Kürzel und Farbe
                inhalt.OpenElement(27, "div");
                inhalt.AddAttribute(28, "class", "row");
                inhalt.OpenElement(29, "div");
                inhalt.AddAttribute(30, "class", "col-3");
                inhalt.OpenComponent<MudTextField<string>>(31);
                inhalt.AddComponentParameter(32, "Class", "tsz-required");
                inhalt.AddComponentParameter(33, "Variant", Variant.Outlined);
                inhalt.AddComponentParameter(34, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
                inhalt.AddComponentParameter(35, "Immediate", true);
                inhalt.AddComponentParameter(36, "Label", Strings["Kürzel"]);
                inhalt.AddComponentParameter(37, "ShrinkLabel", true);
                inhalt.AddComponentParameter(38, "Disabled", !DetailModell!.IstDienstplanAktiv);
                inhalt.AddComponentParameter(39, "Margin", Margin.Dense);
                // Same two-flag rule as the name field, here with the abbreviation check.
                inhalt.AddComponentParameter(40, "Error", DetailModell!.ValidierungsfehlerAnzeigen && !DetailModell!.IstKürzelDesDienstplansGültig);
                inhalt.AddComponentParameter(41, "ErrorText", Strings["Bitte Kürzel eingeben"]);
                inhalt.AddComponentParameter(42, "Text", DetailModell!.Dienstplan.Kürzel);
                inhalt.AddComponentParameter(43, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell!.Dienstplan.Kürzel = wert));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                inhalt.OpenElement(45, "div");
                inhalt.AddAttribute(46, "class", "col-9");
                inhalt.OpenComponent<MudStack>(47);
                inhalt.AddComponentParameter(48, "Row", true);
                inhalt.AddComponentParameter(49, "AlignItems", (AlignItems?)AlignItems.Center);
                inhalt.AddComponentParameter(50, "Justify", (Justify?)Justify.FlexStart);
                inhalt.AddAttribute(51, "ChildContent", new RenderFragment(stapel =>
                {
                    stapel.OpenComponent<MudPaper>(52);
                    // The swatch has no content of its own; its look comes entirely from the
                    // model's ImageStyle, which is read again on each render, so a new colour
                    // shows after the next re-render.
                    stapel.AddComponentParameter(53, "Style", DetailModell!.ImageStyle);
                    stapel.AddComponentParameter(54, "Class", "rounded-lg");
                    stapel.CloseComponent();

                    stapel.OpenComponent<MudButton>(56);
                    stapel.AddComponentParameter(57, "Variant", Variant.Filled);
                    stapel.AddComponentParameter(58, "Disabled", !DetailModell!.IstDienstplanAktiv);
                    stapel.AddComponentParameter(59, "StartIcon", FarbIcon);
                    // The button does not show a picker inline; it opens the hidden picker below
                    // through FarbPickerÖffnen.
                    stapel.AddComponentParameter(60, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => FarbPickerÖffnen()));
                    stapel.AddComponentParameter(61, "Size", Size.Small);
                    stapel.AddComponentParameter(62, "Color", Color.Primary);
                    stapel.AddAttribute(63, "ChildContent", new RenderFragment(text => text.AddContent(64, Strings["FarbeWählen"])));
                    stapel.CloseComponent();

                    stapel.OpenComponent<MudCheckBox<bool>>(66);
                    stapel.AddComponentParameter(67, "Disabled", !DetailModell!.IstDienstplanAktiv);
                    stapel.AddComponentParameter(68, "Variant", "UIKonstanten.InputDefintion.VarianteFormular");
                    stapel.AddComponentParameter(69, "Label", Strings["Transparent"]);
                    // The transparency flag is bound to the plan's _FarbeCodeTransparent field,
                    // separately from the colour text itself.
                    stapel.AddComponentParameter(70, "Value", DetailModell!.Dienstplan._FarbeCodeTransparent);
                    stapel.AddComponentParameter(71, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => DetailModell!.Dienstplan._FarbeCodeTransparent = wert));
                    stapel.CloseComponent();
                }));
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.CloseElement();

                // Unsichtbarer Farbwähler
                inhalt.OpenElement(73, "div");
                inhalt.AddAttribute(74, "class", "row");
                inhalt.AddAttribute(75, "style", "height: 1px;");
                inhalt.OpenElement(76, "div");
                inhalt.AddAttribute(77, "class", "row");
                inhalt.OpenComponent<MudColorPicker>(78);
                inhalt.AddComponentParameter(79, "Class", "invisible");
                inhalt.AddComponentParameter(80, "ShowToolbar", true);
                // Closing the popup by any route resets the open guard and tells the model that
                // colour editing has ended.
                inhalt.AddComponentParameter(81, "PickerClosed", EventCallback.Factory.Create(this, FarbPickerGeschlossen));
                // ShowAlpha is false, so the picker offers no transparency channel; transparency
                // comes only from the checkbox above.
                inhalt.AddComponentParameter(82, "ShowAlpha", false);
                inhalt.AddComponentParameter(83, "Label", Strings["Farbe"]);
                inhalt.AddComponentParameter(84, "Placeholder", Strings["BitteFarbeWählen"]);
                inhalt.AddComponentParameter(85, "Text", DetailModell!.FarbWert);
                // The picked colour goes into the model's FarbWert, not straight into the
                // Dienstplan; the model decides how it reaches the plan and ImageStyle.
                inhalt.AddComponentParameter(86, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell!.FarbWert = wert));
                // The capture runs on each render and keeps mFarbPicker pointing at the current
                // picker instance.
                inhalt.AddComponentReferenceCapture(87, referenz => mFarbPicker = (MudColorPicker)referenz);
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.CloseElement();

                // Plan-Sollzeit
                inhalt.OpenElement(89, "div");
                inhalt.AddAttribute(90, "class", "row");
                inhalt.OpenElement(91, "div");
                inhalt.AddAttribute(92, "class", "col-4");
                inhalt.OpenComponent<MudTextField<string>>(93);
                inhalt.AddComponentParameter(94, "Class", "tsz-required");
                inhalt.AddComponentParameter(95, "Variant", Variant.Outlined);
                inhalt.AddComponentParameter(96, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
                inhalt.AddComponentParameter(97, "Immediate", true);
                inhalt.AddComponentParameter(98, "Label", Strings["Plan-Sollzeit"]);
                inhalt.AddComponentParameter(99, "ShrinkLabel", true);
                inhalt.AddComponentParameter(100, "Disabled", !DetailModell!.IstDienstplanAktiv);
                // Leaving the field calls the model's TextPlanSollzeitFokusVerloren. Typing goes
                // through SetzePlanSollzeit rather than a direct property set.
                inhalt.AddComponentParameter(101, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, DetailModell!.TextPlanSollzeitFokusVerloren));
                inhalt.AddComponentParameter(102, "Adornment", Adornment.End);
                inhalt.AddComponentParameter(103, "AdornmentText", Strings["hh:mm"]);
                inhalt.AddComponentParameter(104, "Margin", Margin.Dense);
                // The displayed text is read from _PlanSollzeit while changes go through
                // SetzePlanSollzeit, so whatever that setter stores is what the field shows on the
                // next render.
                inhalt.AddComponentParameter(105, "Text", DetailModell!.Dienstplan._PlanSollzeit);
                inhalt.AddComponentParameter(106, "TextChanged", EventCallback.Factory.Create<string>(this, wert => DetailModell!.SetzePlanSollzeit(wert)));
                // Hands this text field instance to the model, so the model can reach the field
                // directly.
                inhalt.AddComponentReferenceCapture(107, referenz => DetailModell!.TextPlanSollzeit = (MudTextField<string>)referenz);
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.CloseElement();

                // Mehrfachbuchungen
                inhalt.OpenElement(109, "div");
                inhalt.AddAttribute(110, "class", "row");
                inhalt.OpenComponent<MudCheckBox<bool>>(111);
                inhalt.AddComponentParameter(112, "Variant", "UIKonstanten.InputDefintion.VarianteFormular");
                inhalt.AddComponentParameter(113, "Disabled", !DetailModell!.IstDienstplanAktiv);
                inhalt.AddComponentParameter(114, "Label", Strings["Für Mehrfachbuchungen verwenden"]);
                // Bound directly to PlanSollzeitBeiMehrfachbuchungVerwenden, with no model method
                // in between.
                inhalt.AddComponentParameter(115, "Value", DetailModell!.Dienstplan.PlanSollzeitBeiMehrfachbuchungVerwenden);
                inhalt.AddComponentParameter(116, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => DetailModell!.Dienstplan.PlanSollzeitBeiMehrfachbuchungVerwenden = wert));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                // Organisationseinheit
                inhalt.OpenElement(118, "div");
                inhalt.AddAttribute(119, "class", "row");
                inhalt.OpenComponent<SelectEinfach<TOrgEinheit>>(120);
                // Passing false for KeineIstErlaubt sets "none" to disallowed for the
                // organisational unit; KeineText supplies the placeholder wording.
                inhalt.AddComponentParameter(121, "KeineIstErlaubt", false);
                inhalt.AddComponentParameter(122, "KeineText", Strings["Bitte wählen"]);
                inhalt.AddComponentParameter(123, "Deaktiviert", !DetailModell!.IstDienstplanAktiv);
                // The choices come from the model's Organisationseinheiten list, and the selection
                // goes into AusgewähltOrgEinheit on the model rather than into the Dienstplan.
                inhalt.AddComponentParameter(124, "AuswahlWerte", DetailModell!.Organisationseinheiten);
                inhalt.AddComponentParameter(125, "AnzeigeVariante", Variant.Outlined);
                inhalt.AddComponentParameter(126, "Überschrift", Strings["Gilt für"]);
                inhalt.AddComponentParameter(127, "Wert", DetailModell!.AusgewähltOrgEinheit);
                inhalt.AddComponentParameter(128, "WertChanged", EventCallback.Factory.Create<TOrgEinheit>(this, wert => DetailModell!.AusgewähltOrgEinheit = wert));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                // Tages-Arbeitszeitregel
                inhalt.OpenElement(130, "div");
                inhalt.AddAttribute(131, "class", "row");
                inhalt.OpenComponent<SelectEinfach<TTagesprogramm>>(132);
                inhalt.AddComponentParameter(133, "KeineIstErlaubt", false);
                inhalt.AddComponentParameter(134, "KeineText", Strings["<Keine>"]);
                inhalt.AddComponentParameter(135, "Deaktiviert", !DetailModell!.IstDienstplanAktiv);
                inhalt.AddComponentParameter(136, "AuswahlWerte", DetailModell!.TagesarbeitzeitRegeln);
                inhalt.AddComponentParameter(137, "AnzeigeVariante", Variant.Outlined);
                inhalt.AddComponentParameter(138, "Überschrift", Strings["Tages-Arbeitszeitregel"]);
                // Each rule is turned into display text by the model's
                // ÜbersetzeTagesarbeitszeitRegel, so the select shows translated names instead of
                // raw objects.
                inhalt.AddComponentParameter(139, "ÜbersetzeFunktion", new Func<TTagesprogramm, string>(DetailModell!.ÜbersetzeTagesarbeitszeitRegel));
                // Unlike the organisational unit, the chosen rule is written straight into the
                // Dienstplan's TagesAZRegel.
                inhalt.AddComponentParameter(140, "Wert", DetailModell!.Dienstplan.TagesAZRegel);
                inhalt.AddComponentParameter(141, "WertChanged", EventCallback.Factory.Create<TTagesprogramm>(this, wert => DetailModell!.Dienstplan.TagesAZRegel = wert));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                // Hinweis
                inhalt.OpenElement(143, "div");
                inhalt.AddAttribute(144, "class", "row pt-3");
                inhalt.OpenComponent<MudAlert>(145);
                inhalt.AddComponentParameter(146, "Severity", Severity.Info);
                inhalt.AddAttribute(147, "ChildContent", new RenderFragment(text => text.AddContent(148, Strings["Tages AZ wird für Regelprüfung verwendet"])));
                inhalt.CloseComponent();
                inhalt.CloseElement();

                // Schaltflächen
                inhalt.OpenElement(150, "div");
                inhalt.AddAttribute(151, "class", "col");
                inhalt.OpenElement(152, "div");
                inhalt.AddAttribute(153, "class", "row");
                inhalt.OpenElement(154, "div");
                inhalt.AddAttribute(155, "class", "col d-flex justify-content-end pt-2 gap-2");

                inhalt.OpenComponent<MudButton>(156);
                inhalt.AddComponentParameter(157, "Color", Color.Dark);
                // Cancel runs Abbrechen without any validation.
                inhalt.AddComponentParameter(158, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
                inhalt.AddAttribute(159, "ChildContent", new RenderFragment(text => text.AddContent(160, Strings["Abbrechen"])));
                inhalt.CloseComponent();

                inhalt.OpenComponent<MudButton>(162);
                inhalt.AddComponentParameter(163, "Color", Color.Success);
                inhalt.AddComponentParameter(164, "Variant", Variant.Filled);
                // Save runs SpeichernUndSchliessen, which only closes the dialog after validation
                // passes.
                inhalt.AddComponentParameter(165, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
                inhalt.AddAttribute(166, "ChildContent", new RenderFragment(text => text.AddContent(167, Strings["Speichern"])));
                inhalt.CloseComponent();

                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.CloseElement();
            }));
            builder.CloseComponent();
        }


        /// <summary>
        /// Runs whenever the model raises Geändert, including the call made from Abbrechen, and
        /// pushes the model to the parent before re-rendering this dialog.
        /// </summary>
        private void DienstplanDetailDialogModellGeändert()
        {
            // The returned task is not awaited, so StateHasChanged runs right away, even if the
            // parent's handler has not finished yet.
            DetailModellChanged.InvokeAsync(DetailModell);
            this.StateHasChanged();
        }


        protected override void OnInitialized()
        {
            // The subscription happens once, in OnInitialized, against the model instance present
            // at that time.
            DetailModell!.Geändert += DienstplanDetailDialogModellGeändert;
        }


        /// <summary>
        /// If ValidierungIstOk returns false, the method does nothing more and the dialog stays
        /// open; otherwise it saves first, then closes with DialogResult.Ok(true).
        /// </summary>
        public void SpeichernUndSchliessen()
        {
            if (DetailModell!.ValidierungIstOk())
            {
                DetailModell.Speichere();
                MudDialog!.Close(DialogResult.Ok(true));
            }
        }


        public void Abbrechen()
        {
            // Because this dialog subscribed in OnInitialized, this call also runs
            // DienstplanDetailDialogModellGeändert, so DetailModellChanged fires before the dialog
            // is cancelled; the null-conditional only skips the call when nothing is subscribed.
            DetailModell!.Geändert?.Invoke(); // DataChanged-Event ins Parent-Modell schicken, weil DIE Farbe im Tag vorher verändert hat
            MudDialog!.Cancel();
        }


        /// <summary>
        /// Marks the model as editing the colour before opening the picker; OpenAsync is not
        /// awaited, so the method returns while the popup opens.
        /// </summary>
        private void FarbPickerÖffnen()
        {
            if (!mFarbPickerOffen)
            {
                mFarbPickerOffen = true;
                DetailModell!.FarbwertWirdEditiert(true);
                mFarbPicker!.OpenAsync();
            }
        }


        /// <summary>
        /// Called through PickerClosed; it clears the guard so the button can open the picker again
        /// and ends the model's colour-editing state.
        /// </summary>
        private void FarbPickerGeschlossen()
        {
            mFarbPickerOffen = false;
            DetailModell!.FarbwertWirdEditiert(false);
        }
    }
}
