/*
 * Code-behind for a MudBlazor dialog around a TagessummenDialogModell. On initialization it
 * subscribes to the model's Geändert event, and each time that event fires it passes the model to
 * the parent through TagessummenDialogModellChanged and re-renders. After each render it asks the
 * model to expand its bookings, and Submit closes the dialog before signalling a change.
 */
using System;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;

using MudBlazor;

using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.TagessummenDialog
{
    public partial class TagessummenDialog : ComponentBase, IDisposable
    {
        #region Eigenschaften

        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public TagessummenDialogModell TSDModell { get; set; }

        [Parameter]
        public EventCallback<TagessummenDialogModell> TagessummenDialogModellChanged { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        #endregion Eigenschaften

        #region Methoden

        private void Submit()
        {
            MudDialog.Close(DialogResult.Ok(true));
            // Raising Geändert after Close still runs TSDGModellHatGeändert, so the parent
            // receives the model once more.
            TSDModell.Geändert?.Invoke();
        }

        private void TSDGModellHatGeändert()
        {
            TagessummenDialogModellChanged.InvokeAsync(TSDModell);
            StateHasChanged();
        }

        #endregion Methoden

        #region Lebenszyklusmethoden

        protected override void OnInitialized() => TSDModell.Geändert += TSDGModellHatGeändert;

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            // Runs after every render, not only the first, because firstRender is not checked.
            await TSDModell.KlappeBuchungenAuf();
        }

        #endregion Lebenszyklusmethoden

        void IDisposable.Dispose()
        {
            // Kein Zugriff auf nicht verwaltete Ressourcen und derzeit kein Zugriff auf verwaltete Objekte vorhanden, die die Verwendung von IDisposable benötigen.
        }
    }
}
