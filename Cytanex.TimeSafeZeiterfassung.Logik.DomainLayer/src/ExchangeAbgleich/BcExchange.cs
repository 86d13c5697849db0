/*
 * Wraps an EWS ExchangeService configured with a URL and explicit credentials, and routes requests
 * to a target mailbox through SetzeHeader. SetzeHeader changes the shared service object, so every
 * request after a call targets that mailbox until it is called again.
 */
using System;
using Microsoft.Exchange.WebServices.Data;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    public class BcExchange
    {
        /// <summary>true wenn Impersonation verwendet wird. Sonst false.</summary>
        private bool mVerwendeImpersonation;

        private BcExchange()
        {
        }

        //Verbindet die Klasse mit ihrer Funktion
        public BcExchange(ExchangeVersion pExchangeVersion, string pExchangeServiceUrl, ExchangeCredentials pCredentials, bool pVerwendeImpersonation)
        {
            // This callback is process-wide: it affects every HTTPS connection in the application
            // domain and is replaced each time an instance is constructed. It accepts only
            // certificates without policy errors.
            ServicePointManager.ServerCertificateValidationCallback = delegate (Object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
            {
                return errors == SslPolicyErrors.None;
            };

            ExchangeService lService = new ExchangeService(pExchangeVersion);

            lService.KeepAlive = true; //Verbindung permanent am Leben halten 
            lService.Url = new Uri(pExchangeServiceUrl);
            lService.UseDefaultCredentials = false; //Windows Benutzernamen nicht mitsenden
            lService.Credentials = pCredentials;

            mVerwendeImpersonation = pVerwendeImpersonation;
            ExchangeService = lService;
        }

        /// <summary>
        /// Der Exchange Service
        /// </summary>
        public ExchangeService ExchangeService { get; private set; }

        public void SetzeHeader(string pKalender)
        {
            // Setting the value through the indexer after ensuring the key exists means repeated
            // calls overwrite the header rather than adding a duplicate.
            if (!ExchangeService.HttpHeaders.ContainsKey("X-AnchorMailbox"))
            {
                ExchangeService.HttpHeaders.Add("X-AnchorMailbox", "");
            }
            ExchangeService.HttpHeaders["X-AnchorMailbox"] = pKalender;
            if (mVerwendeImpersonation)
            {
                // With impersonation, each call switches the acting identity to the target
                // mailbox. Without it, only the anchor header changes, and requests still run as
                // the account of the supplied credentials.
                ExchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, pKalender);
                ExchangeService.PreAuthenticate = true;
            }
        }
    }
}
