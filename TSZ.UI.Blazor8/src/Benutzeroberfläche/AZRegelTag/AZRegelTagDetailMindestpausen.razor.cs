/*
 * Blazor dialog component that reports changes to its Modell to the parent. On initialization it
 * subscribes to the model's Geändert delegate; each call raises ArbeitszeitModellChanged with the
 * model and queues a re-render. Abbrechen invokes Geändert itself before cancelling, so the parent
 * gets the model once more as the dialog closes.
 */
using MudBlazor;

#nullable disable
namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    using global::Cytanex.TimeSafeZeiterfassung.Common;
    using global::Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using global::Microsoft.AspNetCore.Components;
    using global::Microsoft.AspNetCore.Components.Rendering;
    using global::MudBlazor;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::TSZ.UI.Blazor8.Benutzeroberfläche;
    using global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
    using global::TSZ.UI.Blazor8.Logik;

    public partial class AZRegelTagDetailMindestpausen : ComponentBase
    {
        [CascadingParameter] IMudDialogInstance MudDialog { get; set; }
        [Parameter] public AZRegelTagDetailMindestpausenModell Modell { get; set; }
        [Inject] TSZStrings Strings { get; set; }
        [Parameter] public EventCallback<AZRegelTagDetailMindestpausenModell> ArbeitszeitModellChanged { get; set; }

        void ArbeitszeitRegelnModellGeändert()
        {
            // The returned task is not awaited, so the re-render is queued without waiting for the
            // parent's handler.
            ArbeitszeitModellChanged.InvokeAsync(Modell);
            // InvokeAsync runs StateHasChanged on the component's dispatcher, whichever thread
            // triggered Geändert.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        public void Abbrechen()
        {
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
