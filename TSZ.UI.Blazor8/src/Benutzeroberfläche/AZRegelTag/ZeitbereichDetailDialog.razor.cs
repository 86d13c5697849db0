/*
 * Code-behind for a MudBlazor dialog that edits the time-range model passed in as a parameter.
 * Closing requires passing validation before changes are saved. Cancelling restores the previous
 * values and notifies through the model's callback.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;

public partial class ZeitbereichDetailDialog 
{
    [Inject] protected TSZStrings Strings { get; set; } = null!;
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = null!;

    [Parameter]
    public ZeitbereichDetailDialogModell Modell { get; set; } = null!;

    public void Schliessen()
    {
        if (Modell.ValidierungIstOk())
        {
            Modell.SpeichereÄnderungen();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        Modell.ÄnderungenRückgängig();
        // Raised after the revert so any listener sees the restored values. The null check lets
        // this run when no callback is set.
        Modell.Geändert?.Invoke();
        MudDialog.Cancel();;
    }
}
