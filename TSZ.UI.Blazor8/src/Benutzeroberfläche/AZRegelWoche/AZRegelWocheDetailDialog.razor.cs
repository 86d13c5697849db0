/*
 * Shows and edits one weekly working-time rule as a MudBlazor dialog, with a name field and two
 * tabs: limit settings, and a free-text custom rule with new, delete and check actions. The render
 * tree is built by hand in nested builder methods, and every input reads from and writes straight
 * back into the injected Modell, so the dialog holds no copy of the data. The component subscribes
 * to Modell.Geändert once it is initialised and, on each change, re-renders and raises
 * WochenarbeitszeitModellChanged. Saving goes through Modell's validation before the dialog
 * closes, while cancelling raises Geändert and then closes without saving.
 */
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelWoche
{
    public class AZRegelWocheDetailDialog : ComponentBase
    {
        /// <summary>
        /// SVG path markup handed to MudIconButton as its Icon value, one per toolbar button in the
        /// custom-rule tab.
        /// </summary>
        private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
        private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
        private const string IconPrüfen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41z\"/>";

        /// <summary>
        /// Supplied by the enclosing MudBlazor dialog service, and used only to close or cancel
        /// this dialog.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; } = null!;
        /// <summary>
        /// Shared edit state: all field values, error flags, select options and toolbar actions
        /// come from here, and changes are written back into it directly.
        /// </summary>
        [Parameter]
        public AZRegelWocheDetailDialogModell Modell { get; set; } = null!;
        /// <summary>
        /// Looks up display text by key; every label, tooltip and button caption in the tree goes
        /// through it.
        /// </summary>
        [Inject]
        private TSZStrings Strings { get; set; } = null!;
        /// <summary>
        /// Raised with Modell each time Modell.Geändert fires, so the opener can react to edits
        /// while the dialog is open.
        /// </summary>
        [Parameter]
        public EventCallback<AZRegelWocheDetailDialogModell> WochenarbeitszeitModellChanged { get; set; }

        /// <summary>
        /// Every builder call in this component uses a fixed literal sequence number, and each
        /// number is used only once across all the nested builder methods. Blazor's diff matches
        /// frames between renders by these numbers, so a new call needs its own unused constant,
        /// and existing numbers should not be changed or computed.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            // The dialog body is passed as a RenderFragment, so BaueDialogInhalt runs during each
            // render of MudDialog and reads the current Modell values every time.
            builder.AddAttribute(2, "DialogContent", (RenderFragment)BaueDialogInhalt);
            builder.CloseComponent();
        }

        /// <summary>
        /// Lays out the title, a form div holding the field stack, and the button row. The four
        /// CloseElement calls at the end close, from inside out, the button div, the row, the col
        /// and the outer form div opened here, so the buttons sit inside the form div.
        /// </summary>
        private void BaueDialogInhalt(RenderTreeBuilder inhalt)
        {
            inhalt.OpenComponent<DialogTitel>(3);
            inhalt.AddComponentParameter(4, "Text", Strings["Wochen-Arbeitszeitregel"]);
            inhalt.CloseComponent();
            inhalt.AddMarkupContent(5, "\r\n\r\n        ");
            inhalt.OpenElement(6, "div");
            inhalt.AddAttribute(7, "class", "tsz-dialog-form");
            // Keeps the form at least 400 px wide whatever the dialog's own sizing.
            inhalt.AddAttribute(8, "style", "min-width:400px;");

            inhalt.OpenComponent<MudStack>(9);
            inhalt.AddComponentParameter(10, "Spacing", 2);
            inhalt.AddComponentParameter(11, "Class", "pt-3");
            // Sequence numbers 13 to 146 are used inside BaueStapel and its callees, which is why
            // the numbering jumps to 147 below.
            inhalt.AddAttribute(12, "ChildContent", (RenderFragment)BaueStapel);
            inhalt.CloseComponent();

            inhalt.AddMarkupContent(147, "\r\n            ");
            inhalt.OpenElement(148, "div");
            inhalt.AddAttribute(149, "class", "col");
            inhalt.OpenElement(150, "div");
            inhalt.AddAttribute(151, "class", "row");
            inhalt.OpenElement(152, "div");
            inhalt.AddAttribute(153, "class", "col d-flex justify-content-end pt-2 gap-2");

            inhalt.OpenComponent<MudButton>(154);
            inhalt.AddComponentParameter(155, "Color", Color.Dark);
            // Because each callback is created with this as receiver, Blazor re-renders this
            // component after the handler returns, and the same holds for every callback below.
            inhalt.AddComponentParameter(156, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            inhalt.AddAttribute(157, "ChildContent", (RenderFragment)(text => text.AddContent(158, Strings["Abbrechen"])));
            inhalt.CloseComponent();
            inhalt.AddMarkupContent(159, "\r\n                        ");
            inhalt.OpenComponent<MudButton>(160);
            inhalt.AddComponentParameter(161, "Color", Color.Success);
            inhalt.AddComponentParameter(162, "Variant", Variant.Filled);
            // Closes the dialog only if validation passes; otherwise the dialog stays open with
            // the edits kept in Modell.
            inhalt.AddComponentParameter(163, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            inhalt.AddAttribute(164, "ChildContent", (RenderFragment)(text => text.AddContent(165, Strings["Speichern"])));
            inhalt.CloseComponent();

            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
            inhalt.CloseElement();
        }

        /// <summary>
        /// Builds the name field above the tab control.
        /// </summary>
        private void BaueStapel(RenderTreeBuilder stapel)
        {
            stapel.OpenComponent<MudPaper>(13);
            stapel.AddComponentParameter(14, "Elevation", 2);
            stapel.AddAttribute(15, "ChildContent", (RenderFragment)(papier =>
            {
                papier.OpenComponent<MudTextField<string>>(16);
                papier.AddComponentParameter(17, "Label", Strings["Name"]);
                papier.AddComponentParameter(18, "Margin", Margin.Dense);
                papier.AddComponentParameter(19, "Variant", Variant.Outlined);
                papier.AddComponentParameter(20, "tabindex", "1");
                papier.AddComponentParameter(21, "Class", "m-3 tsz-required");
                papier.AddComponentParameter(22, "ShrinkLabel", true);
                // The name field's error state and text are read from Modell on every render, so
                // they only change on screen after Modell changes and this component re-renders.
                papier.AddComponentParameter(23, "Error", Modell.ErrorNameDerBerechtigung);
                papier.AddComponentParameter(24, "ErrorText", Modell.ErrorTextNameDerBerechtigung);
                papier.AddComponentParameter(25, "Text", Modell.ArbeitszeitregelWoche.Name);
                // Each keystroke accepted by the field writes straight into the rule's Name, with
                // no buffer in between, so cancelling does not undo it.
                papier.AddComponentParameter(26, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.ArbeitszeitregelWoche.Name = wert));
                papier.CloseComponent();
            }));
            stapel.CloseComponent();
            stapel.AddMarkupContent(27, "\r\n\r\n                ");

            stapel.OpenComponent<MudTabs>(28);
            stapel.AddComponentParameter(29, "SliderColor", Color.Default);
            stapel.AddComponentParameter(30, "PanelClass", "pa-6 tsz-azregelmonat-tabs-größe");
            stapel.AddComponentParameter(31, "Class", "classic-tabs");
            stapel.AddComponentParameter(32, "TabHeaderClass", "classic-tab");
            stapel.AddComponentParameter(33, "ActiveTabClass", "classic-tab");
            stapel.AddComponentParameter(34, "HideSlider", false);
            stapel.AddComponentParameter(35, "Outlined", false);
            // With KeepPanelsAlive set, the panel of the tab that is not selected stays rendered.
            // Its fields keep their state, and the text-field reference captured in the limits tab
            // stays set while the custom-rule tab is shown.
            stapel.AddComponentParameter(36, "KeepPanelsAlive", true);
            stapel.AddAttribute(37, "ChildContent", (RenderFragment)BaueReiter);
            stapel.CloseComponent();
        }

        /// <summary>
        /// Builds two tabs. Only the limits tab wraps its content in a MudForm, while the
        /// custom-rule tab renders its toolbar and code field directly.
        /// </summary>
        private void BaueReiter(RenderTreeBuilder reiter)
        {
            reiter.OpenComponent<MudTabPanel>(38);
            reiter.AddComponentParameter(39, "Text", Strings["Limiten"]);
            reiter.AddAttribute(40, "ChildContent", (RenderFragment)(panel =>
            {
                panel.OpenComponent<MudForm>(41);
                panel.AddAttribute(42, "ChildContent", (RenderFragment)BaueLimiten);
                panel.CloseComponent();
            }));
            reiter.CloseComponent();
            reiter.AddMarkupContent(99, "\r\n                    ");
            reiter.OpenComponent<MudTabPanel>(100);
            reiter.AddComponentParameter(101, "Text", Strings["Eigene Regel"]);
            reiter.AddAttribute(102, "ChildContent", (RenderFragment)BaueEigeneRegel);
            reiter.CloseComponent();
        }

        /// <summary>
        /// Three rows of limit settings. In each pair a checkbox enables the input beside it,
        /// because the input's Disabled or Deaktiviert value is the negation of that checkbox's
        /// model flag.
        /// </summary>
        private void BaueLimiten(RenderTreeBuilder form)
        {
            form.OpenElement(43, "div");
            form.AddAttribute(44, "class", "row");
            form.OpenElement(45, "div");
            form.AddAttribute(46, "class", "col-sm-6");
            form.OpenComponent<MudCheckBox<bool>>(47);
            form.AddComponentParameter(48, "Label", Strings["Wochen-Höchstarbeitszeit prüfen"]);
            form.AddComponentParameter(49, "Value", Modell.RegelParameter.MaximaleArbeitszeitPrüfen);
            form.AddComponentParameter(50, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.RegelParameter.MaximaleArbeitszeitPrüfen = wert));
            form.CloseComponent();
            form.CloseElement();
            form.AddMarkupContent(51, "\r\n                                ");
            form.OpenElement(52, "div");
            form.AddAttribute(53, "class", "col-sm-6");
            form.OpenComponent<MudTextField<string>>(54);
            // Leaving the field hands the focus event to Modell, which also holds a reference to
            // this field, set through the capture below.
            form.AddComponentParameter(55, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.TextfeldMaximaleArbeitszeitFokusVerloren));
            // Read at render time. Ticking the checkbox above re-renders this component through
            // its callback, which enables the field, and unticking it disables the field again
            // without clearing the stored time.
            form.AddComponentParameter(56, "Disabled", !Modell.RegelParameter.MaximaleArbeitszeitPrüfen);
            form.AddComponentParameter(57, "InputType", InputType.Text);
            form.AddComponentParameter(58, "Adornment", Adornment.End);
            // The time is entered as free text, so the end adornment only tells the user the hh:mm
            // format and nothing here parses or checks it.
            form.AddComponentParameter(59, "AdornmentText", Strings["hh:mm"]);
            form.AddComponentParameter(60, "Variant", Variant.Outlined);
            form.AddComponentParameter(61, "Margin", Margin.Dense);
            form.AddComponentParameter(62, "Value", Modell.RegelParameter.MaximaleArbeitszeit);
            form.AddComponentParameter(63, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.RegelParameter.MaximaleArbeitszeit = wert));
            // Stores the rendered MudTextField in Modell so Modell can act on the field directly.
            // The reference is set only after the field has rendered, so it is still unset before
            // the first render.
            form.AddComponentReferenceCapture(64, referenz => Modell.TextfeldMaximaleArbeitszeit = (MudTextField<string>)referenz);
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();

            form.AddMarkupContent(65, "\r\n                            ");
            form.OpenElement(66, "div");
            form.AddAttribute(67, "class", "row");
            form.OpenElement(68, "div");
            form.AddAttribute(69, "class", "col-sm-5 offset-sm-1");
            form.OpenComponent<MudCheckBox<bool>>(70);
            form.AddComponentParameter(71, "Label", Strings["Überschreitung korrigieren"]);
            form.AddComponentParameter(72, "Class", "");
            form.AddComponentParameter(73, "Value", Modell.RegelParameter.MaximaleArbeitszeitÜberschreitungKorrigieren);
            form.AddComponentParameter(74, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.RegelParameter.MaximaleArbeitszeitÜberschreitungKorrigieren = wert));
            form.CloseComponent();
            form.CloseElement();
            form.AddMarkupContent(75, "\r\n                                ");
            form.OpenElement(76, "div");
            form.AddAttribute(77, "class", "col-sm-6");
            form.OpenComponent<SelectEinfach<TBuchungsArt>>(78);
            form.AddComponentParameter(79, "Überschrift", Strings["Buchungsart"]);
            form.AddComponentParameter(80, "AnzeigeVariante", Variant.Outlined);
            form.AddComponentParameter(81, "AuswahlWerte", Modell.Buchungsarten);
            // The booking-type select can be used only while overrun correction is enabled.
            form.AddComponentParameter(82, "Deaktiviert", !Modell.RegelParameter.MaximaleArbeitszeitÜberschreitungKorrigieren);
            form.AddComponentParameter(83, "KeineText", Strings["<Keine>"]);
            // The error is shown only once Modell has switched on ValidierungsfehlerAnzeigen and
            // the selection is still invalid, so a fresh dialog opens without error marks even
            // when no booking type is chosen.
            form.AddComponentParameter(84, "FehlerAnzeigen", Modell.ValidierungsfehlerAnzeigen && !Modell.IstBuchungsartGültig);
            form.AddComponentParameter(85, "FehlerText", Strings["Bitte Buchungsart auswählen"]);
            form.AddComponentParameter(86, "Class", "");
            // The select shows Modell.AusgewählteBuchungsart and writes the chosen value back to
            // it, picking from Modell.Buchungsarten; KeineText labels the empty choice.
            form.AddComponentParameter(87, "Wert", Modell.AusgewählteBuchungsart);
            form.AddComponentParameter(88, "WertChanged", (EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, wert => Modell.AusgewählteBuchungsart = wert));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();

            form.AddMarkupContent(89, "\r\n\r\n                            ");
            form.OpenElement(90, "div");
            form.AddAttribute(91, "class", "row");
            form.OpenElement(92, "div");
            form.AddAttribute(93, "class", "offset-sm-1 col-sm-11");
            form.OpenComponent<MudCheckBox<bool>>(94);
            form.AddComponentParameter(95, "Label", Strings["Überschreitung als fehlerhafte Buchung darstellen"]);
            form.AddComponentParameter(96, "Class", "");
            form.AddComponentParameter(97, "Value", Modell.RegelParameter.MaxArbeitszeitKorrekturenAlsFehlerMarkieren);
            form.AddComponentParameter(98, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.RegelParameter.MaxArbeitszeitKorrekturenAlsFehlerMarkieren = wert));
            form.CloseComponent();
            form.CloseElement();
            form.CloseElement();
        }

        /// <summary>
        /// The toolbar buttons call Modell's new, delete and check actions directly, and the code
        /// field below is bound to RegelParameter.KundenspezRegelCode.
        /// </summary>
        private void BaueEigeneRegel(RenderTreeBuilder panel)
        {
            panel.OpenElement(103, "div");
            // This div wraps only the toolbar; the code text field after it sits directly in the
            // tab panel.
            panel.AddAttribute(104, "class", "col tsz-auto-größe");
            panel.OpenComponent<MudToolBar>(105);
            panel.AddComponentParameter(106, "Dense", true);
            panel.AddAttribute(107, "ChildContent", (RenderFragment)(leiste =>
            {
                leiste.OpenComponent<MudTooltip>(108);
                leiste.AddComponentParameter(109, "Text", Strings["Neu"]);
                leiste.AddAttribute(110, "ChildContent", (RenderFragment)(tipp =>
                {
                    tipp.OpenComponent<MudIconButton>(111);
                    tipp.AddComponentParameter(112, "Icon", IconNeu);
                    // Modell's handler runs first, then this component re-renders through the
                    // receiver, so results of the action that Modell stores are shown at once.
                    tipp.AddComponentParameter(113, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ErstelleNeueEigeneRegel));
                    tipp.AddComponentParameter(114, "Color", Color.Primary);
                    tipp.AddComponentParameter(115, "Variant", Variant.Filled);
                    tipp.AddComponentParameter(116, "Class", "mr-2");
                    tipp.CloseComponent();
                }));
                leiste.CloseComponent();
                leiste.AddMarkupContent(117, "\r\n                                ");
                leiste.OpenComponent<MudTooltip>(118);
                leiste.AddComponentParameter(119, "Text", Strings["Löschen"]);
                leiste.AddAttribute(120, "ChildContent", (RenderFragment)(tipp =>
                {
                    tipp.OpenComponent<MudIconButton>(121);
                    tipp.AddComponentParameter(122, "Icon", IconLöschen);
                    tipp.AddComponentParameter(123, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.LöscheEigeneRegel));
                    tipp.AddComponentParameter(124, "Color", Color.Primary);
                    tipp.AddComponentParameter(125, "Variant", Variant.Filled);
                    tipp.AddComponentParameter(126, "Class", "mr-2");
                    tipp.CloseComponent();
                }));
                leiste.CloseComponent();
                leiste.AddMarkupContent(127, "\r\n                                ");
                leiste.OpenComponent<MudTooltip>(128);
                leiste.AddComponentParameter(129, "Text", Strings["Prüfen"]);
                leiste.AddAttribute(130, "ChildContent", (RenderFragment)(tipp =>
                {
                    tipp.OpenComponent<MudIconButton>(131);
                    tipp.AddComponentParameter(132, "Icon", IconPrüfen);
                    tipp.AddComponentParameter(133, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.PrüfeEigeneRegel));
                    tipp.AddComponentParameter(134, "Color", Color.Primary);
                    tipp.AddComponentParameter(135, "Variant", Variant.Filled);
                    tipp.CloseComponent();
                }));
                leiste.CloseComponent();
            }));
            panel.CloseComponent();
            panel.CloseElement();
            panel.AddMarkupContent(136, "\r\n                        ");
            panel.OpenComponent<MudTextField<string>>(137);
            panel.AddComponentParameter(138, "InputMode", InputMode.text);
            panel.AddComponentParameter(139, "Variant", Variant.Outlined);
            panel.AddComponentParameter(140, "Margin", Margin.Dense);
            // A fixed 14-line area with AutoGrow off and a monospace font, so lines of rule code
            // stay aligned as typed.
            panel.AddComponentParameter(141, "Lines", 14);
            panel.AddComponentParameter(142, "Style", "font-family: Consolas, 'Courier New' , monospace; font-size: 14px;");
            panel.AddComponentParameter(143, "AutoGrow", false);
            // When the field loses focus, Modell.EntferneDoppelteZeilenumbrüche runs and then this
            // component re-renders, so any change it makes to the code shows up at once.
            panel.AddComponentParameter(144, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.EntferneDoppelteZeilenumbrüche));
            panel.AddComponentParameter(145, "Value", Modell.RegelParameter.KundenspezRegelCode);
            panel.AddComponentParameter(146, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.RegelParameter.KundenspezRegelCode = wert));
            panel.CloseComponent();
        }

        /// <summary>
        /// Handler for Modell.Geändert. The parent callback is started without awaiting it, and the
        /// re-render is queued through InvokeAsync so that it runs on the renderer's dispatcher
        /// even when Geändert is raised from elsewhere.
        /// </summary>
        private void WochenarbeitszeitRegelnModellGeändert()
        {
            WochenarbeitszeitModellChanged.InvokeAsync(Modell);
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            // OnInitialized runs once per component instance, so this handler is added once for
            // each dialog shown, before its first render.
            Modell.Geändert += WochenarbeitszeitRegelnModellGeändert;
        }

        public void SpeichernUndSchliessen()
        {
            // ValidierungIstOk decides whether to save. When it fails, nothing is saved and the
            // dialog stays open.
            if (Modell.ValidierungIstOk())
            {
                Modell.Speichere();
                // Ok(true) tells the caller awaiting the dialog result that the rule was saved.
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        /// <summary>
        /// Raises Modell.Geändert before cancelling, so every subscriber, this dialog and through
        /// it the parent callback, runs once more. The values already typed stay in Modell, since
        /// nothing here resets them.
        /// </summary>
        public void Abbrechen()
        {
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
