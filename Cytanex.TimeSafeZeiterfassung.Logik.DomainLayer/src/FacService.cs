/*
 * Starts and stops the application's background services according to the local application
 * settings, and creates sync log instances. Device sync is one switch: when enabled, the device
 * server and the sync loop both receive the same static dictionary of connected devices. Mail
 * sending and Exchange sync have their own switches. Stoppe stops every service regardless of the
 * settings. Errors from either method come back wrapped in a FacException.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class FacService
    {
        /// <summary>
        /// Each service is only started when it is enabled in the local application settings.
        /// Device server and sync share one static connection dictionary.
        /// </summary>
        /// <summary>
        /// The form the service (007) calls; its flag (false there) selects nothing different.
        /// </summary>
        public static void Starte(bool pInteraktiv) => Starte();

        public static void Starte()
        {
            try
            {
                ApplikationsEinstellungen lLocalData = ApplikationsEinstellungen.Lesen(null);
                // The device server and the sync loop receive one shared dictionary, because the
                // loop only serves devices present in it.
                if (lLocalData.GeräteAbgleichAktiviert)
                {
                    BcGeräteServer lGeräteServer = new BcGeräteServer();
                    lGeräteServer.Starte(ref mVerbundeneGeräte);

                    BcService lService = new BcService();
                    lService.Starte(ref mVerbundeneGeräte);
                }

                if (lLocalData.MailversandAktiviert)
                {
                    //-------------------  Mailversand
                    MailversandService.Starte();
                }

                if (lLocalData.ExchangeAbgleichAktiviert)
                {
                    ExchangeAbgleichService.Starte();
                }
            }
            catch (Exception ex)
            {
                // A failure here wraps the error; services started before it keep running.
                throw new FacException(FacException.ExDetail.GT_FehlerBeiDerServicebehandlung, "", ex);
            }
        }

        public static void Stoppe()
        {
            try
            {
                // A new instance can stop the sync thread because BcService keeps it in a static
                // field. The first stop that throws skips the remaining stops.
                BcService lService = new BcService();
                lService.Stoppe();

                BcGeräteServer lGeräteServer = new BcGeräteServer();
                lGeräteServer.StoppeServer();

                //-------------------  Mailversand
                MailversandService.Stoppe();

                ExchangeAbgleichService.Stoppe();
            }
            catch (Exception ex)
            {
                throw new FacException(FacException.ExDetail.GT_FehlerBeiDerServicebehandlung, "", ex);
            }
        }


        public static IAbgleichLog LiefereAbgleichLog(GlobaleDaten pGlobaleDaten)
        {
            return new BcAbgleichLog(pGlobaleDaten);
        }

        /// <summary>
        /// Created once, and both services receive this same instance on every start.
        /// </summary>
        private static Dictionary<Guid, IGerät> mVerbundeneGeräte = new Dictionary<Guid, IGerät>();
    }
}
