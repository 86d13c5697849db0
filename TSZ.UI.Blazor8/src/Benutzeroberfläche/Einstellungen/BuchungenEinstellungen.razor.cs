/*
 * Dialog content component that re-renders and passes its settings model to the parent callback
 * each time the model raises its Geändert event.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen;

public partial class BuchungenEinstellungen : ComponentBase
{

    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = null!;

    [Parameter]
    public BuchungenEinstellungenModell EinstellungenModell { get; set; } = null!;

    [Parameter]
    public EventCallback<BuchungenEinstellungenModell> BuchungenEinstellungenModellChanged { get; set; }

    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Runs on each Geändert event, refreshing this view first and then handing the same model
    /// instance to the parent.
    /// </summary>
    private void EinstellungenModellGeändert()
    {
        StateHasChanged();
        BuchungenEinstellungenModellChanged.InvokeAsync(EinstellungenModell);
    }

    protected override void OnInitialized()
    {
        // Blazor sets parameters before OnInitialized, so EinstellungenModell is already assigned
        // when the handler is attached.
        EinstellungenModell.Geändert += EinstellungenModellGeändert;
    }

}
