/*
 * Creates, stores, finds and exports self-signed RSA certificates in the current user's personal
 * store. ErzeugeZertifikat puts the new certificate in place of any stored one with the same
 * simple name. SucheZertifikat finds a certificate by thumbprint, and ErzeugeAlsString renders the
 * public certificate as PEM text. Each method opens its own store object from
 * MeinZertifikatsspeicher and disposes it.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    using System;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    internal static class BcZertifikat
    {
        internal static X509Certificate2 ErzeugeZertifikat(string pSubject, string? pKundenName)
        {
            // 2048-bit key, signed with SHA-256 and PKCS#1 padding.
            RSA lRSA = RSA.Create(2048);
            CertificateRequest lAnforderung = new CertificateRequest("CN=" + pSubject + ";O=Cytanex.li;OU=" + pKundenName, lRSA, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // Marked as not a certificate authority, with a subject key identifier from the public
            // key and key usage limited to signature and key encipherment.
            lAnforderung.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            lAnforderung.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(lAnforderung.PublicKey, false));
            lAnforderung.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DigitalSignature, false));
            // Valid from midnight of the previous day until 25 years from now, so it is usable at
            // once.
            X509Certificate2 lZertifikatOriginal = lAnforderung.CreateSelfSigned(DateTimeOffset.Now.Date.AddDays(-1), DateTimeOffset.Now.AddYears(25));
            // Über PFX neu laden, damit der private Schlüssel dauerhaft gespeichert wird - https://stackoverflow.com/questions/42786986/how-to-create-a-valid-self-signed-x509certificate2-programmatically-not-loadin
            X509Certificate2 lZertifikat = new X509Certificate2(lZertifikatOriginal.Export(X509ContentType.Pfx, string.Empty), string.Empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            lZertifikat.FriendlyName = pSubject;

            using (X509Store lSpeicher = MeinZertifikatsspeicher)
            {
                lSpeicher.Open(OpenFlags.ReadWrite);
                // FindBySubjectName matches substrings, so the exact, case-insensitive check of
                // the simple name below removes only certificates named exactly pSubject.
                foreach (X509Certificate2 lAlteZertifikatDefinition in lSpeicher.Certificates.Find(X509FindType.FindBySubjectName, pSubject, false))
                {
                    if (string.Equals(lAlteZertifikatDefinition.GetNameInfo(X509NameType.SimpleName, false), pSubject, StringComparison.OrdinalIgnoreCase))
                    {
                        lSpeicher.Remove(lAlteZertifikatDefinition);
                    }
                }

                // The stored copy is the reloaded one with its persisted key; the returned
                // original has the same thumbprint because it is the same certificate.
                lSpeicher.Add(lZertifikat);
                lSpeicher.Close();
            }

            return lZertifikatOriginal;
        }

        internal static X509Certificate2? SucheZertifikat(string? pFingerabdruck)
        {
            if (string.IsNullOrEmpty(pFingerabdruck))
            {
                return null;
            }

            using (X509Store lSpeicher = MeinZertifikatsspeicher)
            {
                lSpeicher.Open(OpenFlags.ReadOnly);
                // validOnly is false, so expired or untrusted certificates are found too; the
                // first match is taken.
                X509Certificate2Collection lCollection = lSpeicher.Certificates.Find(X509FindType.FindByThumbprint, pFingerabdruck, false);
                X509Certificate2? lZertifikat = null;
                if (lCollection.Count > 0)
                {
                    lZertifikat = lCollection[0];
                }

                lSpeicher.Close();
                return lZertifikat;
            }
        }

        internal static string ErzeugeAlsString(X509Certificate2 pZertifikat)
        {
            // X509ContentType.Cert exports only the public certificate, and InsertLineBreaks
            // breaks the base64 text every 76 characters.
            return "-----BEGIN CERTIFICATE-----\r\n" + System.Convert.ToBase64String(pZertifikat.Export(X509ContentType.Cert), Base64FormattingOptions.InsertLineBreaks) + "\r\n-----END CERTIFICATE-----";
        }

        private static X509Store MeinZertifikatsspeicher
        {
            get
            {
                // Returns a new store object on each access, so each using block owns and disposes
                // its own.
                return new X509Store(StoreName.My, StoreLocation.CurrentUser);
            }
        }
    }
}
