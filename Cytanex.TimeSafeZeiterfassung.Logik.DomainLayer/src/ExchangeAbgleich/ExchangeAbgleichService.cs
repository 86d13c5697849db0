/*
 * Runs the Exchange calendar sync as a named background service with interval argument 60. Starte
 * creates the service and Stoppe stops it if it exists. Each run does nothing unless the sync is
 * enabled in the settings. Otherwise it checks the API certificate first and then runs one
 * BcExchangeAbgleich inside a using block, so the sync object is disposed after each pass.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    public static class ExchangeAbgleichService
    {
        private static BcHintergrundService? mService;

        public static void Starte()
        {
            // Calling Starte again replaces the reference without stopping the earlier service, so
            // Stoppe reaches only the most recently created one.
            mService = new BcHintergrundService("TSZ-Exchangeabgleich", Exchangeabgleich, 60);
        }

        public static void Stoppe()
        {
            mService?.Stoppe();
        }

        private static void Exchangeabgleich(GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            if (!pGlobaleDaten.SystemEinstellungen.ExchangeAbgleichAktiviert)
                return;

            BcExchangeAbgleich.PrüfeAPIZugriffZertifikat(pGlobaleDaten, pAbgleichLog);

            using (var AbgleichAbteilung = new BcExchangeAbgleich(pGlobaleDaten, pAbgleichLog))
            {
                AbgleichAbteilung.GleicheAb();
            }
        }
    }
}
