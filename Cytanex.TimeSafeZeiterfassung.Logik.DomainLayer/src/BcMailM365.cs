/*
 * Sends mail through Microsoft Graph as a configured sender mailbox, signing in with a client
 * certificate that is looked up by thumbprint in the certificate store. PrüfeM365Zertifikat has to
 * create that certificate first: when mail over Exchange is active and no certificate exists yet,
 * it makes one, stores its thumbprint and PEM text in the system settings and records an
 * information event. VersendeEinEMailMSGraph builds the message, the recipient and the file
 * attachments, creates the Graph client from the settings and blocks until the send is done. Any
 * failure there becomes a FacException.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    using Azure.Core;
    using Azure.Identity;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using Microsoft.Graph;
    using Microsoft.Graph.Models;
    using Microsoft.Graph.Users.Item.SendMail;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading.Tasks;

    internal static class BcMailM365
    {
        internal static void PrüfeM365Zertifikat(GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            // Acts only when mail is active, the Exchange route is chosen and no certificate is
            // recorded yet; otherwise nothing changes.
            if (pGlobaleDaten.SystemEinstellungen.MailVersandIstAktiv == false)
            {
                return;
            }

            if (pGlobaleDaten.SystemEinstellungen.MailversandÜberExchange == false)
            {
                return;
            }

            if (pGlobaleDaten.SystemEinstellungen.MailversandZertifikatVorhanden == false)
            {
                X509Certificate2 lZertifikat = BcZertifikat.ErzeugeZertifikat("TimeSafe Zeiterfassung Mailversand", pGlobaleDaten.Lizenz?.KundenName);
                // The thumbprint lets ErzeugeGraphClient find the certificate in the store later;
                // the PEM text holds only the public part.
                pGlobaleDaten.SystemEinstellungen.MailversandZertifikatFingerabdruck = lZertifikat.Thumbprint;
                pGlobaleDaten.SystemEinstellungen.MailversandZertifikat = BcZertifikat.ErzeugeAlsString(lZertifikat);
                // The settings are saved before the log entry is written.
                BcSystemeinstellungen.SpeichereSystemeinstellungen(pGlobaleDaten);
                using (TSZDB lDatenbank = pGlobaleDaten.NeueTSZDBZumÄndern)
                {
                    pAbgleichLog.AllgemeineInformation(lDatenbank, null, null, pGlobaleDaten.Uhr.AktuelleZeit, "Neues Zertifikat für den Mailversand erstellt, Thumbprint: " + pGlobaleDaten.SystemEinstellungen.MailversandZertifikatFingerabdruck);
                    lDatenbank.Speichere();
                }
            }
        }

        internal static void VersendeEinEMailMSGraph(GlobaleDaten pGlobaleDaten, string pEmpfängerName, string pEmpfängerMailadresse, string pBetreff, string pText, string[] pDateinamenAnhang)
        {
            try
            {
                List<Microsoft.Graph.Models.Attachment> lAnhänge = new List<Microsoft.Graph.Models.Attachment>();

                // Each attachment file is read fully into memory; a file that cannot be read ends
                // the send before anything goes out.
                foreach (string lDateiname in pDateinamenAnhang)
                {
                    lAnhänge.Add(ErzeugeAnhangAusDatei(lDateiname));
                }

                Microsoft.Graph.Models.Recipient lEmpfänger = ErzeugeEmpfänger(pEmpfängerName, pEmpfängerMailadresse);

                BodyType lBodyTyp = pGlobaleDaten.SystemEinstellungen.MailAlsHtmlSenden ? BodyType.Html : BodyType.Text;
                if (pGlobaleDaten.SystemEinstellungen.MailAlsHtmlSenden)
                {
                    // Only "\n" is replaced, so "a\r\nb" becomes "a\r<br/>b".
                    pText = pText.Replace("\n", "<br/>");
                }

                Microsoft.Graph.Models.Message lNachricht = new Message
                {
                    Subject = pBetreff,
                    Body = new ItemBody
                    {
                        ContentType = lBodyTyp,
                        Content = pText
                    },
                    ToRecipients = new List<Recipient> { lEmpfänger },
                    Attachments = lAnhänge
                };

                // SaveToSentItems keeps a copy in the sender's sent folder.
                var lSendeOptionen = new SendMailPostRequestBody
                {
                    Message = lNachricht,
                    SaveToSentItems = true
                };

                GraphServiceClient lGraphClient = ErzeugeGraphClient(pGlobaleDaten);

                // Task.Run with Wait blocks the calling thread until Graph answers; an error
                // arrives as an AggregateException and is wrapped below.
                Task.Run(() => { return lGraphClient.Users[pGlobaleDaten.SystemEinstellungen.MailAbsenderMail].SendMail.PostAsync(lSendeOptionen); }).Wait();
            }
            catch (Exception lException)
            {
                // Every failure in this method, including attachment, certificate and settings
                // errors, becomes a FacException that carries the recipient name.
                throw new FacException(FacException.ExDetail.MailVersandFehlgeschlagen, pEmpfängerName, lException);
            }
        }

        private static Microsoft.Graph.Models.Recipient ErzeugeEmpfänger(string pEmpfängerName, string pEmpfängerMailadresse)
        {
            Microsoft.Graph.Models.Recipient lEmpfänger = new Recipient
            {
                EmailAddress = new EmailAddress
                {
                    Address = pEmpfängerMailadresse.Trim(),
                    Name = pEmpfängerName
                }
            };
            return lEmpfänger;
        }

        public static GraphServiceClient ErzeugeGraphClient(GlobaleDaten pGlobaleDaten)
        {
            // Searches by the stored thumbprint; a missing or empty thumbprint gives null and so
            // the exception below.
            X509Certificate2? lZertifikat = BcZertifikat.SucheZertifikat(pGlobaleDaten.SystemEinstellungen.MailversandZertifikatFingerabdruck);
            if (lZertifikat is null)
            {
                throw new ApplicationException("Zertifikat für Mailversand mit Fingerabdruck '" + pGlobaleDaten.SystemEinstellungen.MailversandZertifikatFingerabdruck + "' nicht gefunden");
            }

            string? lTenantId = pGlobaleDaten.SystemEinstellungen.MailversandTenantID?.ToString();
            if (string.IsNullOrEmpty(lTenantId))
            {
                throw new ApplicationException("Mailversand Tenant-ID fehlt");
            }

            string? lClientId = pGlobaleDaten.SystemEinstellungen.MailversandClientID?.ToString();
            if (string.IsNullOrEmpty(lClientId))
            {
                throw new ApplicationException("Mailversand Client-ID fehlt");
            }

            // The .default scope asks for the application permissions granted to the client ID, as
            // the client-certificate flow requires.
            string[] lScopes = ["https://graph.microsoft.com/.default"];
            TokenCredential lClientZertifikat = new ClientCertificateCredential(lTenantId, lClientId, lZertifikat);
            GraphServiceClient lGraphClient = new GraphServiceClient(lClientZertifikat, lScopes);
            return lGraphClient;
        }

        internal static FileAttachment ErzeugeAnhangAusDatei(string pDateiname)
        {
            Microsoft.Graph.Models.FileAttachment lAnhang = new FileAttachment();
            lAnhang.Name = Path.GetFileName(pDateiname);
            lAnhang.ContentType = LiefereContentType(pDateiname);
            lAnhang.ContentBytes = System.IO.File.ReadAllBytes(pDateiname);
            return lAnhang;
        }

        private static string LiefereContentType(string pPfad)
        {
            // The lower-cased extension is looked up in HKEY_CLASSES_ROOT, so ".PDF" reads the
            // "Content Type" value of ".pdf"; a missing key or value gives
            // application/octet-stream.
            string lEndung = Path.GetExtension(pPfad).ToLowerInvariant();
            using (RegistryKey? lKey = Registry.ClassesRoot.OpenSubKey(lEndung))
            {
                object? lWert = lKey?.GetValue("Content Type");
                string? lResult = lWert?.ToString() ?? "application/octet-stream";
                return lResult;
            }
        }
    }
}
