/*
 * Renders a MudBlazor dialog where the user picks an employee, a working-time model and a
 * valid-from date, all written straight into the bound model object, and then confirms or cancels.
 * At initialization the component subscribes to the model's Geändert delegate. Whenever that
 * delegate fires, the component reports the model through ModellChanged and re-renders, so field
 * values and button state follow changes made elsewhere. Confirming lets the model apply the
 * choice before the dialog closes with a true result. Cancelling fires Geändert first and then
 * cancels the dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using System;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    /// <summary>
    /// Modell must be set before initialization, because OnInitialized and every render dereference
    /// it.
    /// </summary>
    public class AZModellÜbernehmenVonDetailDialog : ComponentBase
    {
        /// <summary>
        /// Supplied by the surrounding MudBlazor dialog host; Abbrechen and Übernehmen call it, so
        /// the component only works when opened as a dialog.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public AZModellÜbernehmenVonDetailDialogModell Modell { get; set; }

        [Inject]
        private TSZ.UI.Blazor8.Logik.TSZStrings Strings { get; set; }

        [Parameter]
        public EventCallback<AZModellÜbernehmenVonDetailDialogModell> ModellChanged { get; set; }


        /// <summary>
        /// The sequence numbers passed to the builder are literal constants that identify each
        /// position for Blazor's diffing, so they must stay unique and fixed per call site, and new
        /// nodes need new numbers.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            builder.AddAttribute(2, "DialogContent", (RenderFragment)(inhalt =>
            {
                inhalt.OpenComponent<DialogTitel>(3);
                inhalt.AddComponentParameter(4, "Text", Strings["Arbeitszeitmodell übernehmen von"]);
                inhalt.CloseComponent();
                inhalt.AddMarkupContent(5, "\r\n        ");
                inhalt.OpenElement(6, "div");
                inhalt.AddAttribute(7, "class", "col tsz-form-container ");
                inhalt.OpenElement(8, "div");
                inhalt.AddAttribute(9, "class", "tsz-dialog-form");
                inhalt.AddAttribute(10, "style", "min-width:400px;");
                inhalt.OpenElement(11, "div");
                inhalt.AddAttribute(12, "style");

                inhalt.OpenElement(13, "div");
                inhalt.AddAttribute(14, "class", "row");
                inhalt.OpenComponent<SelectEinfach<TBenutzer>>(15);
                inhalt.AddComponentParameter(16, "KeineIstErlaubt", false);
                inhalt.AddComponentParameter(17, "KeineText", Strings["Bitte wählen"]);
                inhalt.AddComponentParameter(18, "AuswahlWerte", Modell.MitarbeiterListe);
                inhalt.AddComponentParameter(19, "AnzeigeVariante", Variant.Outlined);
                inhalt.AddComponentParameter(20, "Überschrift", Strings["Mitarbeiter"]);
                inhalt.AddComponentParameter(21, "Erforderlich", true);
                inhalt.AddComponentParameter(22, "Wert", Modell.AusgewählterMitarbeiter);
                // The callback is created with this component as receiver, so after the value is
                // stored in the model Blazor re-renders the dialog and re-evaluates the Übernehmen
                // button's Disabled flag.
                inhalt.AddComponentParameter(23, "WertChanged", EventCallback.Factory.Create<TBenutzer>(this, wert => { Modell.AusgewählterMitarbeiter = wert; }));
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.AddMarkupContent(24, "\r\n                    ");

                inhalt.OpenElement(25, "div");
                inhalt.AddAttribute(26, "class", "row");
                inhalt.OpenComponent<SelectEinfach<TBenutzerArbeitszeitModell>>(27);
                inhalt.AddComponentParameter(28, "KeineIstErlaubt", false);
                inhalt.AddComponentParameter(29, "KeineText", Strings["Bitte wählen"]);
                inhalt.AddComponentParameter(30, "AuswahlWerte", Modell.ArbeitszeitModelle);
                inhalt.AddComponentParameter(31, "AnzeigeVariante", Variant.Outlined);
                inhalt.AddComponentParameter(32, "Überschrift", Strings["Arbeitszeitmodell"]);
                // The model's method supplies the display text for each working-time model option.
                inhalt.AddComponentParameter(33, "ÜbersetzeFunktion", new Func<TBenutzerArbeitszeitModell, string>(Modell.ÜbersetzeArbeitszeitModelle));
                inhalt.AddComponentParameter(34, "Erforderlich", true);
                inhalt.AddComponentParameter(35, "Wert", Modell.AusgewähltesArbeitszeitModell);
                inhalt.AddComponentParameter(36, "WertChanged", EventCallback.Factory.Create<TBenutzerArbeitszeitModell>(this, wert => { Modell.AusgewähltesArbeitszeitModell = wert; }));
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.AddMarkupContent(37, "\r\n                    ");

                inhalt.OpenElement(38, "div");
                inhalt.AddAttribute(39, "class", "row");
                inhalt.OpenComponent<MudDatePicker>(40);
                inhalt.AddComponentParameter(41, "Label", Strings["Gültig ab"]);
                inhalt.AddComponentParameter(42, "MinDate", Modell.MinGültigAb);
                inhalt.AddComponentParameter(43, "Placeholder", Strings["Bitte wählen"]);
                inhalt.AddComponentParameter(44, "Class", "mx-0");
                // The minimum date and the disabled state both come from the model and are read
                // again on each render.
                inhalt.AddComponentParameter(45, "Disabled", Modell.GültigkeitsDatumGesperrt);
                inhalt.AddComponentParameter(46, "Margin", Margin.Dense);
                inhalt.AddComponentParameter(47, "Variant", Variant.Outlined);
                inhalt.AddComponentParameter(48, "Date", Modell.GültigAb);
                inhalt.AddComponentParameter(49, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, wert => { Modell.GültigAb = wert; }));
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.AddMarkupContent(50, "\r\n                ");

                inhalt.OpenElement(51, "div");
                inhalt.AddAttribute(52, "class", "row");
                inhalt.OpenElement(53, "div");
                inhalt.AddAttribute(54, "class", "col-sm-12 d-flex justify-content-end pt-3 gap-2");
                inhalt.OpenComponent<MudButton>(55);
                inhalt.AddComponentParameter(56, "Color", Color.Dark);
                inhalt.AddComponentParameter(57, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
                inhalt.AddAttribute(58, "ChildContent", (RenderFragment)(text => text.AddContent(59, Strings["Abbrechen"])));
                inhalt.CloseComponent();
                inhalt.AddMarkupContent(60, "\r\n                        ");
                inhalt.OpenComponent<MudButton>(61);
                inhalt.AddComponentParameter(62, "Color", Color.Success);
                inhalt.AddComponentParameter(63, "Variant", Variant.Filled);
                inhalt.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Übernehmen));
                // The flag is inverted, so the button is enabled only while the model reports
                // ÜbernehmenVonButtonAktiv as true.
                inhalt.AddComponentParameter(65, "Disabled", !Modell.ÜbernehmenVonButtonAktiv);
                inhalt.AddAttribute(66, "ChildContent", (RenderFragment)(text => text.AddContent(67, Strings["Übernehmen"])));
                inhalt.CloseComponent();
                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.CloseElement();
                inhalt.CloseElement();
            }));
            builder.CloseComponent();
        }


        /// <summary>
        /// Runs whenever the model's Geändert delegate fires. StateHasChanged is wrapped in
        /// InvokeAsync, so a notification raised outside the renderer's dispatcher still schedules
        /// a render on it. Neither task is awaited, so the method returns before the parent's
        /// handler finishes.
        /// </summary>
        private void AZModellÜbernehmenGeändert()
        {
            ModellChanged.InvokeAsync(Modell);
            InvokeAsync(StateHasChanged);
        }


        protected override void OnInitialized()
        {
            // Subscribing here, before the first render, means every change the model announces
            // from then on reaches this component.
            Modell.Geändert += AZModellÜbernehmenGeändert;
        }


        public void Abbrechen()
        {
            // Invokes the model's delegate directly, so every subscriber runs, including this
            // component's handler, which forwards the model through ModellChanged. The
            // null-conditional call covers a delegate with no subscribers.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }


        public void Übernehmen()
        {
            // The model applies the selection first, and only then does the dialog close with a
            // true result that the opener can read as confirmation.
            Modell.ÜbernehmeArbeitszeitModell();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }
}
