/*
 * Renders a status filter as a single-choice select, wrapped in three nested divs and a span, and
 * ties it to a filter model passed in by the parent. Picking a value writes it straight into the
 * model's SelektierterStatus. The model's Aktualisiere event is forwarded to the parent through
 * AntragsartenFilterModellChanged. The event is subscribed in OnInitialized and unsubscribed in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter
{
    public class StatusAktivInaktivAlleFilter : ComponentBase, IDisposable
    {
        [Inject]
        private TSZStrings Strings { get; set; } = null!;

        [Parameter]
        public StatusAktivInaktivAlleFilterModell FilterModell { get; set; } = null!;

        [Parameter]
        public EventCallback<StatusAktivInaktivAlleFilterModell> AntragsartenFilterModellChanged { get; set; }

        [Parameter]
        public string? Class { get; set; }

        /// <summary>
        /// Asks the model for its list again on every render, so the choices follow the model's
        /// current state.
        /// </summary>
        private List<AktivInaktivAlleStatus> StatusListe
        {
            get { return FilterModell.LiefereStatusListe(); }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers are fixed literals because Blazor's render-tree diffing matches
            // frames by them, so they must stay constant between renders.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col-auto");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "row flex-column filter-container");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "col");

            builder.OpenElement(6, "span");
            builder.AddAttribute(7, "class");

            builder.OpenComponent<SelectEinfach<AktivInaktivAlleStatus>>(8);
            builder.AddComponentParameter(9, "Überschrift", Strings["Zustand"]);
            builder.AddComponentParameter(10, "AnzeigeVariante", Variant.Text);
            builder.AddComponentParameter(11, "ÜbersetzeFunktion", new Func<AktivInaktivAlleStatus, string>(FilterModell.ÜbersetzeStatus));
            builder.AddComponentParameter(12, "AuswahlWerte", StatusListe);
            builder.AddComponentParameter(13, "Class", Class);
            builder.AddComponentParameter(14, "Wert", FilterModell.SelektierterStatus);
            // The third argument only lets the compiler infer the type; passing this as receiver
            // makes the component re-render after the model is updated.
            builder.AddComponentParameter(15, "WertChanged", (EventCallback<AktivInaktivAlleStatus>?)EventCallback.Factory.CreateInferred<AktivInaktivAlleStatus>(
                this,
                wert => FilterModell.SelektierterStatus = wert,
                FilterModell.SelektierterStatus));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override void OnInitialized()
        {
            // FilterModell is already set when this runs, since parameters are assigned before
            // OnInitialized.
            FilterModell.Aktualisiere += LöseAktualisierungAus;
        }

        private void LöseAktualisierungAus()
        {
            // The model instance itself is sent, so the parent receives the same object rather
            // than a copy.
            AntragsartenFilterModellChanged.InvokeAsync(FilterModell);
        }

        void IDisposable.Dispose()
        {
            // Removes the handler so the model no longer calls into this component once it has
            // been disposed.
            FilterModell.Aktualisiere -= LöseAktualisierungAus;
        }
    }
}
