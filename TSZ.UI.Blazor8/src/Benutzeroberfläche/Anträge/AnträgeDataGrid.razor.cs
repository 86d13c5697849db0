/*
 * Razor grid component for requests that hands approve, reject and delete clicks to its model,
 * passing the injected dialog service. Changes raised by the model are reported back to the parent
 * through the ADGModellChanged callback.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

#pragma warning disable BL0007
public partial class AnträgeDataGrid : ComponentBase
{
  #region Properties

  [Inject] private TSZStrings Strings { get; set; } = null!;
  [Inject] private IDialogService mDialogService { get; set; } = null!;

  [Parameter] public AnträgeDataGridModell ADGModell { get; set; } = null!;
  [Parameter] public EventCallback<AnträgeDataGridModell> ADGModellChanged { get; set; }
  #endregion

  #region ADGModell
  public void AnträgeDataGridModellGeändert()
  {
    // The callback task is discarded, so the caller does not wait for the parent to handle the
    // change.
    _ = ADGModellChanged.InvokeAsync(ADGModell);
  }

  /// <summary>
  /// Subscribing here makes each Geändert event of the model trigger the parent notification.
  /// </summary>
  protected override void OnInitialized() => ADGModell.Geändert += AnträgeDataGridModellGeändert;
  #endregion

  #region Klick
  /// <summary>
  /// Approving and rejecting share one model method and differ only by the pBewilligen flag.
  /// </summary>
  private async void BewilligeAntrag(TAntrag pAntrag) => await ADGModell.EntscheideAntrag(mDialogService, pAntrag, pBewilligen: true);

  private async void LehneAntragAb(TAntrag pAntrag) => await ADGModell.EntscheideAntrag(mDialogService, pAntrag, pBewilligen: false);

  private async void LöscheAntrag(TAntrag pAntrag) => await ADGModell.LöscheAntrag(mDialogService, pAntrag);

  #endregion

  #region Cockpit
  /// <summary>
  /// Splits cockpit text into one tooltip line per platform newline, so "A", newline, "B" gives two
  /// entries; null or empty text gives an empty list.
  /// </summary>
  public List<string> CockpitTooltip(string pCockpitDaten)
  {
    if (string.IsNullOrEmpty(pCockpitDaten))
      return [];

    var tLinie = pCockpitDaten.Split(Environment.NewLine);

    return [.. tLinie];
  }
  #endregion
}
#pragma warning restore BL0007
