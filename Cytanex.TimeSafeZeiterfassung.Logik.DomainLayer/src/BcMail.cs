using System;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Ausgaben als Mail.
    /// </summary>
    public static class BcMail
    {
        /// <summary>
        /// Versendet eine Mail per SMTP.
        /// </summary>
        /// <param name="pGlobaleDaten">Globale Daten, die die Mailparameter enthalten.</param>
        /// <param name="pEmpfängerName">Name des Empfängers.</param>
        /// <param name="pEmpfängerMailadresse">Mailadresse des Empfängers.</param>
        /// <param name="pBetreff">Betreff.</param>
        /// <param name="pText">Der Text.</param>
        /// <param name="pDateinamenAnhang">Die Dateinamen der hinzuzufügenden oder keine.</param>
        /// <exception cref="FacException">Wenn die Kommunikation fehlschlägt.</exception>
        internal static void VersendeEinEMailPerSTMP(GlobaleDaten pGlobaleDaten, String pEmpfängerName, String pEmpfängerMailadresse, String pBetreff, String pText, params String[] pDateinamenAnhang)
        {
            try
            {
                using (MailMessage lMailMessage = new MailMessage())
                {
                    // The sender name is encoded as UTF-8, so umlauts in the display name are
                    // preserved.
                    lMailMessage.From = new MailAddress(pGlobaleDaten.SystemEinstellungen.MailAbsenderMail, pGlobaleDaten.SystemEinstellungen.MailAbsenderName, Encoding.UTF8);
                    lMailMessage.To.Add(new MailAddress(pEmpfängerMailadresse, pEmpfängerName));
                    lMailMessage.Subject = pBetreff;
                    lMailMessage.IsBodyHtml = pGlobaleDaten.SystemEinstellungen.MailAlsHtmlSenden;
                    if (lMailMessage.IsBodyHtml)
                    {
                        // In HTML mode, only Environment.NewLine sequences become <br/>. A lone
                        // "\n" is left as it is.
                        lMailMessage.Body = pText.Replace(Environment.NewLine, "<br/>");
                    }
                    else
                    {
                        lMailMessage.Body = pText;
                    }
                    lMailMessage.BodyEncoding = Encoding.UTF8;
                    foreach (String lDateiname in pDateinamenAnhang)
                    {
                        // Each attachment is read from the given path. A missing file throws and
                        // is reported through the catch below.
                        lMailMessage.Attachments.Add(new Attachment(lDateiname));
                    }
                    using (SmtpClient lMailClient = new SmtpClient(pGlobaleDaten.SystemEinstellungen.MailServer))
                    {
                        lMailClient.EnableSsl = pGlobaleDaten.SystemEinstellungen.MailTlsVerwenden;
                        // This sets a process-wide callback that also affects every other TLS
                        // connection in the process, not just this client.
                        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(PrüfeZertifikat);
                        lMailClient.Timeout = pGlobaleDaten.SystemEinstellungen.MailTimeoutInMillisekunden;
                        lMailClient.Port = pGlobaleDaten.SystemEinstellungen.MailServerPort;
                        if (String.IsNullOrEmpty(pGlobaleDaten.SystemEinstellungen.MailLoginName))
                        {
                            // With no login name configured, the mail is sent with the service
                            // account's Windows credentials. Mono has none and refuses them
                            // ("Default credentials are not supported"): there it goes without login.
                            lMailClient.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null;
                        }
                        else
                        {
                            lMailClient.UseDefaultCredentials = false;
                            lMailClient.Credentials = new NetworkCredential(pGlobaleDaten.SystemEinstellungen.MailLoginName, pGlobaleDaten.SystemEinstellungen.MailLoginPasswort);
                        }
                        lMailClient.Send(lMailMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a bad address or attachment, reaches the caller as a
                // FacException that names the recipient.
                throw new FacException(FacException.ExDetail.EnMailNichtVersendet, pEmpfängerName, ex);
            }
        }

        /// <summary>
        /// Prüft, ob das Zertifikat gültig ist.
        /// </summary>
        /// <returns>True, wenn das Zertifikat gültig ist.</returns>
        private static bool PrüfeZertifikat(Object sender,
          X509Certificate pCertificate,
          X509Chain pChain,
          SslPolicyErrors pSslPolicyErrors)
        {
            // A certificate is accepted only when there are no policy errors at all. Self-signed
            // certificates and name mismatches are rejected.
            if (pSslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            return false;
        }
    }
}
