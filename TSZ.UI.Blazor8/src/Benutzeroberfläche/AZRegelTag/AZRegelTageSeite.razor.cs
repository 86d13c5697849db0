/*
 * Defines the page at /AZRegelnTag, which requires the Stammdaten right and renders from an
 * AZRegelTagSeiteModell built in Initialisiere. The model gets the context, strings, dialog and
 * progress services. Its Geändert event re-renders the page. The render code shows nothing while
 * Modell is still null.
 */
using Microsoft.AspNetCore.Components;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Untertitel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;

[Route("/AZRegelnTag")]
public partial class AZRegelTageSeite : SeiteBasis
{
    [Parameter]
    public AZRegelTagSeiteModell? Modell { get; set; }

    [Parameter]
    public EventCallback<AZRegelTagSeiteModell> AZRegelModellChanged { get; set; }

    protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;


    protected override void Initialisiere()
    {
        Modell = new AZRegelTagSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
        Modell.Geändert += ModellHatGeändert;
        // Queues one extra render from the thread pool. InvokeAsync moves StateHasChanged back
        // onto the component's dispatcher, because calling it directly from another thread is not
        // allowed.
        Task.Run(async () =>
        {
            await InvokeAsync(StateHasChanged);
        });
    }

    private void ModellHatGeändert()
    {
        // InvokeAsync lets this handler work on whatever thread raises Geändert. The returned task
        // is not awaited, so the render runs after the handler returns.
        InvokeAsync(StateHasChanged);
    }
}
