// Stand-in for Cytanex4.Common.Utilities.RsaVerschlüsselung of the maker's framework.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cytanex4.Common.Utilities
{
    /// <summary>
    /// Encrypts short secrets (passwords in settings files) with an RSA key of this machine. The key
    /// pair is created on first use and kept in the common application data folder. An encrypted text
    /// starts with <see cref="Kennung"/>; any other text counts as plain and passes
    /// <see cref="Entschlüssle"/> unchanged.
    /// </summary>
    public static class RsaVerschlüsselung
    {
        private const string Kennung = "RSA:";
        private static readonly object mSperre = new object();
        private static string mSchlüsselXml;

        public static string Verschlüssle(string pText)
        {
            if (string.IsNullOrEmpty(pText) || pText.StartsWith(Kennung, StringComparison.Ordinal))
                return pText;
            using (RSA lRsa = ErzeugeRsa())
            {
                byte[] lDaten = lRsa.Encrypt(Encoding.UTF8.GetBytes(pText), RSAEncryptionPadding.OaepSHA1);
                return Kennung + Convert.ToBase64String(lDaten);
            }
        }

        public static string Entschlüssle(string pText)
        {
            if (string.IsNullOrEmpty(pText) || !pText.StartsWith(Kennung, StringComparison.Ordinal))
                return pText;
            using (RSA lRsa = ErzeugeRsa())
            {
                byte[] lDaten = lRsa.Decrypt(Convert.FromBase64String(pText.Substring(Kennung.Length)), RSAEncryptionPadding.OaepSHA1);
                return Encoding.UTF8.GetString(lDaten);
            }
        }

        private static RSA ErzeugeRsa()
        {
            RSA lRsa = RSA.Create();
            lRsa.KeySize = 2048;
            lRsa.FromXmlString(LiefereSchlüssel(lRsa));
            return lRsa;
        }

        private static string LiefereSchlüssel(RSA pNeu)
        {
            lock (mSperre)
            {
                if (mSchlüsselXml != null)
                    return mSchlüsselXml;

                string lDatei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cytanex4", "RsaSchluessel.xml");
                try
                {
                    if (File.Exists(lDatei))
                        return mSchlüsselXml = File.ReadAllText(lDatei);
                    Directory.CreateDirectory(Path.GetDirectoryName(lDatei));
                    mSchlüsselXml = pNeu.ToXmlString(true);
                    File.WriteAllText(lDatei, mSchlüsselXml);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // No shared folder to keep the key in: this process keeps its key in memory.
                    mSchlüsselXml = mSchlüsselXml ?? pNeu.ToXmlString(true);
                }
                return mSchlüsselXml;
            }
        }
    }
}
