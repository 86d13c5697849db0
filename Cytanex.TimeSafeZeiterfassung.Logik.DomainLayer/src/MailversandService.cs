/*
 * Runs mail sending as a background service named "TSZ-Mailversand" that repeats every 60 seconds.
 * Each pass checks that mail is enabled and makes sure the certificate exists. It then sends
 * request mails and employee mails over one database context, which is disposed after both.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class MailversandService
    {
        private static BcHintergrundService? mService;

        public static void Starte()
        {
            mService = new BcHintergrundService("TSZ-Mailversand", VersendeMails, 60);
        }

        public static void Stoppe()
        {
            // Does nothing if the service was never started.
            mService?.Stoppe();
        }

        private static void VersendeMails(Common.GlobaleDaten pGlobaleDaten, Common.Interfaces.IAbgleichLog pAbgleichLog)
        {
            if (pGlobaleDaten.SystemEinstellungen.MailVersandIstAktiv == false)
            {
                return;
            }

            BcMailM365.PrüfeM365Zertifikat(pGlobaleDaten, pAbgleichLog);

            using (Common.Daten.TSZDB lDatenbank = pGlobaleDaten.NeueTSZDBZumÄndern)
            {
                BcAntrag.VersendeMails(lDatenbank, pGlobaleDaten, pAbgleichLog);
                BcMailVersand.VersendeMitarbeiterMails(lDatenbank, pGlobaleDaten, pAbgleichLog);
            }
        }
    }
}
