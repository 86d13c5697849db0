/*
 * Creates, stores and looks up self-signed 2048-bit RSA certificates and offers a test page for
 * this. ZertifikatModell holds static helpers: ErzeugeZertifikat builds a 25-year certificate and
 * puts it into the current user's personal store, GenerateSelfSignedCertificate builds a one-year
 * certificate in memory only, and SucheZertifikat reads the store by thumbprint. The Zertifikat
 * page is restricted to the System right and calls these helpers from three buttons. The buttons
 * share the Fingerprint text field, and any exception chain is shown in Fehlermeldung.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using MudBlazor;
using System.Security.Cryptography;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using System.Net.Mail;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;


namespace TSZ.UI.Blazor8.Benutzeroberfläche.Zertifikat
{
    public class ZertifikatModell
    {


        /// <summary>
        /// Validity starts at midnight of the previous local day and ends 25 years from now. The
        /// certificate is exported and re-imported so that its key is persisted, then stored after
        /// any same-subject entries are removed. It returns the certificate from CreateSelfSigned,
        /// whose thumbprint equals that of the stored copy.
        /// </summary>
        public static X509Certificate2 ErzeugeZertifikat(string pSubject, string pKundenName)
        {
            // RSA-Schlüsselpaar generieren
            var rsa = RSA.Create(2048);

            // Zertifikatsanforderung erstellen
            var request = new CertificateRequest(
                "CN=" + pSubject + ";O=TimeSafe Zeiterfassung (c) by Cytanex.li;OU=" + pKundenName,
                rsa,
                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1);



            // Marks the certificate as not being a CA, with no path length constraint, and as
            // non-critical.
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            // Derives the subject key identifier from the request's public key.
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

            // Schlüsselverwendung hinzufügen
            request.CertificateExtensions.Add(new X509KeyUsageExtension(
                X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature,
                false));


            // Zertifikat selbstsigniert erstellen
            var certificate = request.CreateSelfSigned( DateTimeOffset.Now.Date.AddDays(-1),
                                                        DateTimeOffset.Now.AddYears(25));

            // A PFX export carries the private key. The empty password matches the one used for
            // the re-import on the next line.
            var exportiert = certificate.Export( X509ContentType.Pfx                       , string.Empty);

            // Exportable lets the key be exported again later. PersistKeySet keeps the key
            // material after this object is gone, and MachineKeySet places the key in the machine
            // key set instead of the user's.
            var zurück = new X509Certificate2(exportiert, string.Empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            // The friendly name is set to the subject so the stored entry can be recognized in the
            // certificate store.
            zurück.FriendlyName = pSubject;
            using (var lStore = new X509Store( StoreName.My, StoreLocation.CurrentUser))
            {
                lStore.Open(OpenFlags.ReadWrite);
                // validOnly is false, so expired or untrusted certificates with this subject name
                // are found too. All found certificates are removed before the new one is added.
                X509Certificate2Collection lGefunden = lStore.Certificates.Find(X509FindType.FindBySubjectName, pSubject, false);
                foreach (var item in lGefunden)
                {
                    lStore.Remove(item);
                }
                lStore.Add(zurück);
                lStore.Close();
            }
            return certificate;
        }
        
        /// <summary>
        /// Unlike ErzeugeZertifikat, this puts nothing into a store. The returned certificate
        /// exists only in memory and can't be found later by SucheZertifikat.
        /// </summary>
        public static X509Certificate2 GenerateSelfSignedCertificate(string certName, string password)
        {
            // RSA-Schlüsselpaar generieren
            using var rsa = RSA.Create(2048);

            // Zertifikatsanforderung erstellen
            var request = new CertificateRequest(
                "CN=" + certName,
                rsa,
                HashAlgorithmName.SHA256,
                RSASignaturePadding.Pkcs1);

            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));

            // Schlüsselverwendung hinzufügen
            request.CertificateExtensions.Add(new X509KeyUsageExtension(
                X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature,
                false));

            // Gültigkeit beschränken
            var notBefore = DateTimeOffset.UtcNow.AddDays(-1);
            // Validity runs in UTC from one day ago to one year ahead.
            var notAfter = DateTimeOffset.UtcNow.AddYears(1);

            // Zertifikat selbstsigniert erstellen
            var certificate = request.CreateSelfSigned(notBefore, notAfter);

            // Konvertiere in PFX mit Passwort
            var pfxBytes = certificate.Export(X509ContentType.Pfx, password);

            var cerBytes = certificate.Export(X509ContentType.Cert);
            return certificate;
        }

        /// <summary>
        /// Returns null for a null or empty thumbprint without opening the store. Otherwise it
        /// opens the current user's personal store read-only and returns the first match, or null
        /// if there is none.
        /// </summary>
        internal static X509Certificate2 SucheZertifikat(string pFingerabdruck)
        {
            if(string.IsNullOrEmpty(pFingerabdruck))
            {
                return null;
            }
            using (var lStore = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                lStore.Open(OpenFlags.ReadOnly);
                X509Certificate2Collection lGefunden = lStore.Certificates.Find(X509FindType.FindByThumbprint, pFingerabdruck, false);
                X509Certificate2 lZert = null;
                if (lGefunden.Count > 0)
                {
                    lZert = lGefunden[0];
                }
                lStore.Close();
                return lZert;
            }
        }
    }

    /// <summary>
    /// The test page at /Zertifikat shows three action buttons, a text field bound to Fingerprint
    /// and a text line showing Fehlermeldung.
    /// </summary>
    [Route("/Zertifikat")]
    public class Zertifikat : SeiteBasis
    {



        public string Fingerprint { get; set; }
        public string Fehlermeldung { get; set; }


        /// <summary>
        /// The sequence numbers are fixed literals so Blazor's diffing can match frames across
        /// renders. Each button's OnClick wraps one of the page's methods.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
        {
            pBuilder.OpenComponent<Allgemein.Titel.Titel>(0);
            pBuilder.AddComponentParameter(1, "Text", "Zertifikat-Test");
            pBuilder.CloseComponent();
            pBuilder.AddMarkupContent(2, "\r\n");

            pBuilder.OpenComponent<MudButton>(3);
            pBuilder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(NeuesZertifikat1)));
            pBuilder.AddAttribute(5, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(6, "Neues Zertifikat 1")));
            pBuilder.CloseComponent();
            pBuilder.AddMarkupContent(7, "\r\n");

            pBuilder.OpenComponent<MudButton>(8);
            pBuilder.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(NeuesZertifikat2)));
            pBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(11, "Neues Zertifikat 2")));
            pBuilder.CloseComponent();
            pBuilder.AddMarkupContent(12, "\r\n");

            pBuilder.OpenComponent<MudButton>(13);
            pBuilder.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(SucheZertifikat)));
            pBuilder.AddAttribute(15, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(16, "Suche Zertifikat")));
            pBuilder.CloseComponent();
            pBuilder.AddMarkupContent(17, "\r\n\r\n\r\n");

            pBuilder.OpenComponent<MudText>(18);
            pBuilder.AddAttribute(19, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(20, "Fingerprint: ")));
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<MudTextField<string>>(21);
            pBuilder.AddComponentParameter(22, "Value", Fingerprint);
            // Typing writes straight into Fingerprint. Because the callback's receiver is this
            // page, the page re-renders afterwards, and SucheZertifikat then reads the new value.
            pBuilder.AddComponentParameter(23, "ValueChanged", EventCallback.Factory.Create<string>(this, new Action<string>(lWert => Fingerprint = lWert)));
            pBuilder.CloseComponent();
            pBuilder.AddMarkupContent(24, "\r\n");

            pBuilder.OpenComponent<MudText>(25);
            pBuilder.AddAttribute(26, "ChildContent", (RenderFragment)(lInhalt => lInhalt.AddContent(27, Fehlermeldung)));
            pBuilder.CloseComponent();
        }

        /// <summary>
        /// Only users with the System right may open this page.
        /// </summary>
        protected override TSZ.UI.Blazor8.Logik.TSZBerechtigungen.RechtWert BenötigtesRecht => Logik.TSZBerechtigungen.RechtWert.System;
        protected override void Initialisiere()
        {

        }
        /// <summary>
        /// Fingerprint is cleared first, so a failure leaves the field empty. On success it shows
        /// the thumbprint of an in-memory certificate that was never stored.
        /// </summary>
        public void NeuesZertifikat1()
        {
            try
            {
                Fingerprint = null;
                var lZert = ZertifikatModell.GenerateSelfSignedCertificate("TEST", "TEST");
                Fingerprint = lZert?.Thumbprint;
            }
            catch (Exception exc)
            {
                // For each exception down the InnerException chain, it collects the type name and
                // stack trace, but not the message. For example, an outer exception wrapping one
                // inner exception gives four lines.
                List<string> lSchad = new List<string>();
                while (exc != null)
                {
                    lSchad.Add(exc.GetType().ToString());
                    lSchad.Add(exc.StackTrace);
                    exc = exc.InnerException;
                }
                Fehlermeldung = string.Join(Environment.NewLine, lSchad);
            }
        }
        /// <summary>
        /// The certificate created here is stored in the current user's store, so the thumbprint
        /// shown afterwards can be looked up with the Suche Zertifikat button.
        /// </summary>
        public void NeuesZertifikat2()
        {
            try
            {
                Fingerprint = null;
                var lZert = ZertifikatModell.ErzeugeZertifikat("TEST", "TEST");
                Fingerprint = lZert?.Thumbprint;
            }
            catch (Exception exc)
            {
                List<string> lSchad = new List<string>();
                while (exc != null)
                {
                    lSchad.Add(exc.GetType().ToString());
                    lSchad.Add(exc.StackTrace);
                    exc = exc.InnerException;
                }
                Fehlermeldung = string.Join(Environment.NewLine, lSchad);
            }
        }
        /// <summary>
        /// Uses the current field content as the thumbprint and replaces it with the found
        /// certificate's issuer. For the certificates created here, the issuer equals the subject.
        /// If nothing is found, or the field is empty, Fingerprint becomes null.
        /// </summary>
        public void SucheZertifikat()
        {
            try
            {
                var lZert = ZertifikatModell.SucheZertifikat(Fingerprint);
                Fingerprint = lZert?.Issuer;
            }
            catch (Exception exc)
            {
                List<string> lSchad = new List<string>();
                while (exc != null)
                {
                    lSchad.Add(exc.GetType().ToString());
                    lSchad.Add(exc.StackTrace);
                    exc = exc.InnerException;
                }
                Fehlermeldung = string.Join(Environment.NewLine, lSchad);
            }
        }
    }
}
