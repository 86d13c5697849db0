/*
 * Code-behind for a dialog: on initialization it subscribes to the model's Geändert event, and
 * each change is forwarded to the parent through ArbeitszeitModellChanged and then re-rendered.
 */
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    public partial class AZRegelTagDetailArbeitszeit
    {
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public AZRegelTagDetailArbeitszeitModell Modell { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        [Parameter]
        public EventCallback<AZRegelTagDetailArbeitszeitModell> ArbeitszeitModellChanged { get; set; }

        private void ArbeitszeitRegelnModellGeändert()
        {
            ArbeitszeitModellChanged.InvokeAsync(Modell); 

            // Goes through the component's dispatcher, so the re-render also works when Geändert
            // fires outside the render context.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        public void Abbrechen()
        {
            // Raising Geändert before cancelling runs the handler above, so the parent gets the
            // current model once more.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
