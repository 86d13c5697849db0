/*
 * Dialog body for a paid-breaks model: each Geändert notification from the model is passed to the
 * parent through ArbeitszeitModellChanged and re-renders this component. Cancelling raises that
 * notification once before closing the dialog.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    public partial class AZRegelTagDetailBezahltepausen
    {

        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public AZRegelTagDetailBezahltepausenModell Modell { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        [Parameter]
        public EventCallback<AZRegelTagDetailBezahltepausenModell> ArbeitszeitModellChanged { get; set; }

        private void ArbeitszeitRegelnModellGeändert()
        {
            ArbeitszeitModellChanged.InvokeAsync(Modell);
            // Runs StateHasChanged on the component's dispatcher, whichever thread raised
            // Geändert.
            InvokeAsync(() =>
            {
                this.StateHasChanged();
            });
        }

        protected override void OnInitialized()
        {
            // The parent must set Modell before initialization, or this subscription throws.
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        public void Abbrechen()
        {
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
