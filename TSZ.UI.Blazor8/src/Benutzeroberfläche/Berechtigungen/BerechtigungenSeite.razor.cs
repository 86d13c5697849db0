/*
 * Page at /Berechtigungen that names RechtWert.PersonalVollzugriff as its needed right, builds its
 * model in Initialisiere and re-renders whenever the model raises Geändert.
 */
using Microsoft.AspNetCore.Components;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Berechtigungen;

[Route("/Berechtigungen")]
public partial class BerechtigungenSeite : SeiteBasis
{
    [Parameter]
    public BerechtigungenSeiteModell? mModell { get; set; }

    [Parameter]
    public EventCallback<BerechtigungenSeiteModell> BerechtigungenModellChanged { get; set; }

    protected override RechtWert BenötigtesRecht => RechtWert.PersonalVollzugriff;

    protected override void Initialisiere()
    {
        mModell = new BerechtigungenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);

        mModell.Geändert += ModellHatGeändert;

        // Queues one extra render on a background task; InvokeAsync brings StateHasChanged back
        // onto the component's dispatcher.
        Task.Run(async () =>
        {
            await InvokeAsync(StateHasChanged);
        });
    }

    private void ModellHatGeändert()
    {
        // The event handler returns void, so the render task is discarded rather than awaited.
        _ = InvokeAsync(StateHasChanged);
    }
}
