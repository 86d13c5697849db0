/*
 * Code-behind for a dialog that edits a block-times model: it subscribes to the model's change
 * event on initialization, forwards the model to the parent through a callback on each change, and
 * re-renders.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    public partial class AZRegelTagDetailBlockzeiten
    {
        #region Parameter
        [CascadingParameter]
        private IMudDialogInstance? MudDialog { get; set; }

        [Parameter]
        public AZRegelTagDetailBlockzeitenModell? Modell { get; set; }
        
        [Inject]
        private TSZStrings Strings { set; get; }

        [Parameter]
        public EventCallback<AZRegelTagDetailBlockzeitenModell> ArbeitszeitModellChanged { get; set; }
        #endregion

        #region Ereignisse

        private void ArbeitszeitRegelnModellGeändert()
        {
            ArbeitszeitModellChanged.InvokeAsync(Modell);
            // InvokeAsync runs the re-render on the renderer's context, since the change event may
            // be raised from elsewhere.
            InvokeAsync(StateHasChanged);
        }

        #endregion

        #region Overrides
        protected override void OnInitialized()
        {
            // Modell must be set before initialization, or this line throws.
            Modell!.Geändert += ArbeitszeitRegelnModellGeändert;
        }
        #endregion

        #region Dialog Funktionen

        public void Abbrechen()
        {
            // This raises the change handler, so the parent receives the model once more before
            // the dialog closes.
            Modell?.Geändert?.Invoke();
            MudDialog!.Cancel();
        }

        #endregion
    }
}
