using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1.Berichte
{
    /// <summary>
    /// Builds a report in the language a REST call asks for and restores the thread's cultures afterwards.
    /// Same class as 011's API_V1/BcRESTBericht (net10.0 there, so copied here for net48).
    /// </summary>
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
            mKulturInfoVorher = System.Threading.Thread.CurrentThread.CurrentUICulture;

            if (!pSprache.HatInhalt())
            {
                return;
            }

            if (!mUnterstützteSprachen.Contains(pSprache))
            {
                throw new ApplicationException("Sprache " + pSprache + " nicht unterstützt!");
            }

            // A neutral culture ("de") cannot format on .NET Framework, so the specific one of the language is used.
            var kulturInfo = CultureInfo.CreateSpecificCulture(pSprache);

            System.Threading.Thread.CurrentThread.CurrentUICulture = kulturInfo;
            System.Threading.Thread.CurrentThread.CurrentCulture = kulturInfo;
        }

        private void SetzeSpracheZurück()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = mKulturInfoVorher;
            System.Threading.Thread.CurrentThread.CurrentCulture = mKulturInfoVorher;
        }
    }
}
