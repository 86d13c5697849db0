/*
 * Blazor component logic that subscribes to the supplied model's Geändert event on initialization,
 * then on each change passes that model to the parent's callback and re-renders.
 */
using Microsoft.AspNetCore.Components;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    public partial class MitarbeiterAbschlüsseDataGrid
    {
        [Inject]
        TSZStrings Strings { get; set; } = null!;

        [Parameter]
        public MitarbeiterAbschlüsseDataGridModell MitarbeiterAbschlüsseModell { get; set; } = null!;

        [Parameter]
        public EventCallback<MitarbeiterAbschlüsseDataGridModell> AbschlüsseModellChanged { get; set; }

        private void DataGridModellGeändert()
        {
            AbschlüsseModellChanged.InvokeAsync(MitarbeiterAbschlüsseModell);
            // InvokeAsync runs StateHasChanged on the renderer's synchronization context, because
            // the event may be raised outside it.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            // Requires the model parameter to be set before initialization.
            MitarbeiterAbschlüsseModell.Geändert += DataGridModellGeändert;
        }
    }
}
