/*
 * Renders a MudBlazor dialog in which the user picks a holiday calendar and an optional year from
 * lists provided by a FeiertagEinfügenDialogModell, and on apply asks that model to insert
 * holidays. Both selects write their choice straight into the model, which holds all of the state.
 * OnInitialized hooks the model's Geändert delegate so that each change is passed to ModellChanged
 * and followed by a re-render. Cancelling fires Geändert and then cancels the dialog.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.BusinessLogik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender
{

    /// <summary>
    /// The caller must set Modell before OnInitialized runs, because OnInitialized subscribes to
    /// its Geändert delegate.
    /// </summary>
    public class FeiertagEinfügenDialog : ComponentBase
    {
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; } = default!;

        [Parameter]
        public FeiertagEinfügenDialogModell Modell { get; set; } = default!;

        [Inject]
        private TSZStrings Strings { get; set; } = default!;

        /// <summary>
        /// Receives the model each time it signals Geändert.
        /// </summary>
        [Parameter]
        public EventCallback<FeiertagEinfügenDialogModell> ModellChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            builder.AddComponentParameter(2, "DialogContent", (RenderFragment)ErstelleDialogInhalt);
            builder.CloseComponent();
        }

        /// <summary>
        /// The literal sequence numbers must stay stable and increasing for Blazor's render diff.
        /// The button label fragments number from 0 on their own.
        /// </summary>
        private void ErstelleDialogInhalt(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogTitel>(0);
            builder.AddComponentParameter(1, "Text", Strings["Feiertag einfügen"]);
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col tsz-form-container ");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "tsz-dialog-form");
            builder.AddAttribute(6, "style", "min-width:250px;max-width: 270px;");

            // Feiertagskalender
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "row");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "col");
            builder.OpenComponent<SelectEinfach<TFeiertagsKalender>>(11);
            // The calendar select offers no empty choice and is marked as required, so a calendar
            // is expected before applying.
            builder.AddComponentParameter(12, "KeineIstErlaubt", false);
            builder.AddComponentParameter(13, "KeineText", Strings["Bitte wählen"]);
            builder.AddComponentParameter(14, "AuswahlWerte", Modell.FeiertagsKalender);
            builder.AddComponentParameter(15, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(16, "Überschrift", Strings["Feiertagskalender"]);
            // A delegate bound to the current Modell instance is created on each render, so the
            // select always translates items through the model it was rendered with.
            builder.AddComponentParameter(17, "ÜbersetzeFunktion", new Func<TFeiertagsKalender, string>(Modell.ÜbersetzeFeiertagskalender));
            builder.AddComponentParameter(18, "Erforderlich", true);
            builder.AddComponentParameter(19, "Wert", Modell.AusgewählterFeiertagsKalender);
            builder.AddComponentParameter(20, "WertChanged", EventCallback.Factory.Create<TFeiertagsKalender>(this, wert => { Modell.AusgewählterFeiertagsKalender = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Jahr
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "row");
            builder.OpenElement(23, "div");
            builder.AddAttribute(24, "class", "col");
            // The values are nullable ints, so the year selection itself can be null.
            builder.OpenComponent<SelectEinfach<int?>>(25);
            builder.AddComponentParameter(26, "Überschrift", Strings["Jahr"]);
            builder.AddComponentParameter(27, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(28, "AuswahlWerte", Modell.Jahre);
            builder.AddComponentParameter(29, "ÜbersetzeFunktion", new Func<int?, string>(Modell.ÜbersetzeJahre));
            builder.AddComponentParameter(30, "KeineText", Strings["<Keine>"]);
            builder.AddComponentParameter(31, "Class", "");
            builder.AddComponentParameter(32, "Wert", Modell.AusgewähltesJahr);
            builder.AddComponentParameter(33, "WertChanged", EventCallback.Factory.Create<int?>(this, wert => { Modell.AusgewähltesJahr = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Schaltflächen
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "col");
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "row pt-3");
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "col d-flex justify-content-end pt-2 gap-2");

            builder.OpenComponent<MudButton>(40);
            builder.AddComponentParameter(41, "Color", Color.Dark);
            builder.AddComponentParameter(42, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            builder.AddComponentParameter(43, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Abbrechen"])));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(44);
            builder.AddComponentParameter(45, "Color", Color.Success);
            builder.AddComponentParameter(46, "Variant", Variant.Filled);
            builder.AddComponentParameter(47, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, FügeFeiertageEin));
            builder.AddComponentParameter(48, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Übernehmen"])));
            builder.CloseComponent();

            // These close the button column, its row and the outer column.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // These close the tsz-dialog-form div and the form container div.
            builder.CloseElement();
            builder.CloseElement();
        }

        private void FeiertagModellGeändert()
        {
            // This call is not awaited, so the parent's handler may still be running when the
            // re-render is queued.
            ModellChanged.InvokeAsync(Modell);

            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            Modell.Geändert += FeiertagModellGeändert;
        }

        public void FügeFeiertageEin()
        {
            // The dialog closes with Ok(true) once this call returns. If the call throws, Close is
            // not reached and the dialog stays open.
            Modell.FügeFeiertageEin();
            
             MudDialog.Close(DialogResult.Ok(true));
            
        }

        public void Abbrechen()
        {
            // Any subscribers, including this component's handler, are notified before the dialog
            // is cancelled, so the parent hears about the model through ModellChanged first.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
