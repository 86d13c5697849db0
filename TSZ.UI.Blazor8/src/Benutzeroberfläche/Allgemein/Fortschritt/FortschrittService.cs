/*
 * Drives a browser busy overlay through JavaScript with a reference count. Each show request
 * increments the counter and asks the script to show the overlay after a delay. Hiding decrements
 * the counter and calls the script's hide only when the count reaches zero from a positive value.
 * Begin pairs one show with a disposable that hides once.
 */
namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;

using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;

public class FortschrittService
{
    /// <summary>
    /// Counts open show requests. Example: two shows and one hide leave 1 and the overlay stays up;
    /// the second hide brings it to 0 and hides it.
    /// </summary>
    int mZähler = 0;

    private readonly IJSRuntime mJSRuntime;
    public FortschrittService(IJSRuntime pJSRuntime)
    {
        mJSRuntime = pJSRuntime;
    }

    public async Task AnzeigenAsync(int pVerzögerungInMs = 500, string? pMeldung = null)
    {
        mZähler++;
        await mJSRuntime.InvokeVoidAsync("busyOverlay.verzögertAnzeigen", pVerzögerungInMs, pMeldung);
    }

    public async Task VerbergenAsync(bool pZählerZurücksetzen)
    {
        // Read before any reset, so a reset still hides an overlay that was counted, while a hide
        // with the count already at zero sends nothing to the script.
        bool lZählerWarGroeserNull = mZähler > 0 ? true : false;

        if (pZählerZurücksetzen)
            mZähler = 0;

        if (mZähler > 0)
            mZähler--;

        if ((mZähler == 0) && (mJSRuntime != null) && lZählerWarGroeserNull)
            await mJSRuntime.InvokeVoidAsync("busyOverlay.verbergen");
    }

    public void Verbergen()
    {
        VerbergenAsync(false);
    }

    public IDisposable Begin(int pVerzögerungInMs = 500, string? pMeldung = null)
    {
        AnzeigenAsync(pVerzögerungInMs, pMeldung);
        return new DisposeAction(Verbergen);
    }

    /// <summary>
    /// mDone makes repeated Dispose calls run the hide action only once, so the counter is
    /// decremented once per Begin.
    /// </summary>
    private sealed class DisposeAction(Action onDispose) : IDisposable
    {
        private readonly Action mOnDispose = onDispose;
        private bool mDone = false;

        public void Dispose()
        {
            if(mDone)
                return;
            
            mDone = true;
            mOnDispose();
        }
    }
}
