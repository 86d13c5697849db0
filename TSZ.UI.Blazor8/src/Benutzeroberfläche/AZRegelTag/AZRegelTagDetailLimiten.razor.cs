/*
 * Dialog component that relays each change of its limits model to the parent through
 * ArbeitszeitModellChanged and re-renders; cancelling raises that change path once more before
 * closing the dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
public partial class AZRegelTagDetailLimiten : ComponentBase
{
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }
    [Parameter]
    public AZRegelTagDetailLimitenModell Modell { get; set; } = default!;
    [Inject]
    private TSZStrings Strings { get; set; } = default!;

    [Parameter] public EventCallback<AZRegelTagDetailLimitenModell> ArbeitszeitModellChanged { get; set; }

    private void ArbeitszeitRegelnModellGeändert()
    {
        ArbeitszeitModellChanged.InvokeAsync(Modell);
        // Runs StateHasChanged through the component's dispatcher, so a Geändert raised off the
        // render context can still re-render.
        InvokeAsync(StateHasChanged);
    }

    protected override void OnInitialized()
    {
        Modell.Geändert += ArbeitszeitRegelnModellGeändert;
    }

    public void Abbrechen()
    {
        Modell.Geändert?.Invoke();
        // Requires rendering inside a MudBlazor dialog, since the cascaded instance is otherwise
        // null.
        MudDialog!.Cancel();
    }

}
