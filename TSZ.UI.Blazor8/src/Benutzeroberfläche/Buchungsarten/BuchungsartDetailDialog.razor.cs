/*
 * Code-behind for a MudBlazor dialog that edits a DetailModell: the model's Geändert event is
 * forwarded to the parent through DetailModellChanged and triggers a re-render. Saving happens
 * only after validation passes. The color picker's open state is tracked locally and reported to
 * the model.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsarten;

public partial class BuchungsartDetailDialog
{
    private MudColorPicker mFarbPicker;
    private bool mFarbPickerOffen;

    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }

    [Parameter]
    public BuchungsartDetailDialogModell DetailModell { get; set; } = default!;

    [Inject]
    private TSZStrings Strings { get; set; } = default!;

    [Parameter]
    public EventCallback<BuchungsartDetailDialogModell> DetailModellChanged { get; set; }

    private void BuchungsartDetailModellGeändert()
    {
        DetailModellChanged.InvokeAsync(DetailModell);
        StateHasChanged();
    }

    protected override void OnInitialized()
    {
        // Subscribing here means every later Geändert raised by the model reaches
        // BuchungsartDetailModellGeändert.
        DetailModell.Geändert += BuchungsartDetailModellGeändert;
    }

    public void SpeichernUndSchliessen()
    {
        if (DetailModell.ValidierungIstOk())
        {
            DetailModell.Speichere();
            // Runs only when validation passes; otherwise the dialog stays open.
            MudDialog!.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        // Raising Geändert before cancelling notifies the parent through the subscribed handler.
        DetailModell.Geändert?.Invoke();

        MudDialog!.Cancel();
    }

    private void FarbPickerÖffnen()
    {
        // This guard stops a second open call from repeating FarbwertWirdEditiert(true) while the
        // picker is already open.
        if (!mFarbPickerOffen)
        {
            mFarbPickerOffen = true;
            DetailModell.FarbwertWirdEditiert(true);
            mFarbPicker!.OpenAsync();
        }
    }

    private void FarbPickerGeschlossen()
    {
        mFarbPickerOffen = false;
        DetailModell.FarbwertWirdEditiert(false);
    }
}
