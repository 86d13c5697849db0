using System.Drawing;
using System.Drawing.Imaging;

namespace TSZ.UI.Blazor8.Logik.HelferKlassen
{
    public static class BildverarbeitungsHelferKlasse
    {
        /// <summary>
        /// Das Bild als PNG in Base64 (ohne data-URL-Vorsatz); kein Bild gibt einen leeren Text.
        /// </summary>
        public static string BildZuBase64String(Image pBild)
        {
            if (pBild == null)
            {
                return string.Empty;
            }
            using var lStream = new MemoryStream();
            pBild.Save(lStream, ImageFormat.Png);
            return Convert.ToBase64String(lStream.ToArray());
        }
    }
}
