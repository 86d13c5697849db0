/*
 * Runs a report-producing delegate under a requested language and then restores the thread's
 * earlier culture, even when the delegate or the language check throws.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Globalization;

namespace TSZ.UI.Blazor8.API_V1;

public class BcRESTBericht
{
    private CultureInfo mKulturInfoVorher;
    private List<string> mUnterstützteSprachen = new List<string>() { "de", "fr", "en", "it" };

    public BcRESTBericht()
    {
        mKulturInfoVorher = System.Threading.Thread.CurrentThread.CurrentUICulture;
    }

    public static IBericht Erzeuge(string pSprache, Func<IBericht> pFunktion)
    {
        IBericht ergebnis;

        BcRESTBericht bericht = new BcRESTBericht();

        try
        {
            bericht.SetzeSprache(pSprache);
            ergebnis = pFunktion();
        }
        finally
        {
            bericht.SetzeSpracheZurück();
        }

        return ergebnis;
    }

    private void SetzeSprache(string pSprache)
    {
        // Captured again here so the restore uses the culture that was current right before the
        // switch.
        mKulturInfoVorher = System.Threading.Thread.CurrentThread.CurrentUICulture;

        // An empty language leaves the culture untouched, so the delegate runs under the caller's
        // culture.
        if(!pSprache.HatInhalt())
        {
            return;
        }

        // Only de, fr, en and it are accepted, matched case-sensitively, so fr-CH or DE throw, and
        // the finally block in Erzeuge still restores the culture.
        if(!mUnterstützteSprachen.Contains(pSprache))
        {
            throw new ApplicationException("Sprache " + pSprache + " nicht unterstützt!");
        }

        KulturAdapter ka = new KulturAdapter(pSprache);

        var kulturInfo = ka.KulturInformation;

        System.Threading.Thread.CurrentThread.CurrentUICulture = kulturInfo;
        System.Threading.Thread.CurrentThread.CurrentCulture = kulturInfo;
    }
    
    private void SetzeSpracheZurück()
    {
        // Both cultures are reset from the single saved UI culture.
        System.Threading.Thread.CurrentThread.CurrentUICulture = mKulturInfoVorher;
        System.Threading.Thread.CurrentThread.CurrentCulture = mKulturInfoVorher;
    }
}
