/*
 * A MudBlazor dialog for editing an AntragsArtDialogModell, which hands each model change to the
 * parent through AEBModellChanged. Saving stores the model and closes with Ok(true) only after
 * validation passes.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten;

public partial class AntragsArtDialog : ComponentBase
{
    #region Felder, Initialisierung

    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Parameter]
    public AntragsArtDialogModell AEBModell { get; set; }

    [Inject]
    TSZKontext mKontext { get; set; }

    [Inject]
    private TSZStrings Strings { get; set; }

    [Parameter]
    public EventCallback<AntragsArtDialogModell> AEBModellChanged { get; set; }

    private void AntragsartDialogModellGeändert()
    {
        AEBModellChanged.InvokeAsync(AEBModell);
    }

    protected override void OnInitialized()
    {
        // This handler also passes on the Geändert raised in Abbrechen.
        AEBModell.Geändert += AntragsartDialogModellGeändert;
    }

    #endregion

    #region Buttons

    public void SpeichernUndSchliessen()
    {
        // If validation fails, nothing is saved and the dialog stays open.
        if (AEBModell.ValidierungIstOk())
        {
            AEBModell.Speichere();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        // The parent is notified before the dialog is cancelled.
        AEBModell.Geändert?.Invoke();
        MudDialog.Cancel();
    }

    #endregion
}
