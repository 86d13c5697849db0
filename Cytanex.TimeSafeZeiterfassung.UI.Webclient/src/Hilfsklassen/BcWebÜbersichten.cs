/*
 * Points a table cell's background at a PNG in the site's Bilder folder. The PNG is drawn from the
 * image parameters only on first use, and later calls with the same Schlüssel reuse the file on
 * disk.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    public class BcWebÜbersichten
    {
        public static void SetzeBildEinerZelle(TableCell pZelle, BildParameter pBildParameter, HttpRequest pRequest)
        {
            var lDateiName = pBildParameter.Schlüssel + ".png";
            pZelle.Style.Add("background-image", "url(Bilder/" + lDateiName + ")");

            var lZielPfad = Path.Combine(pRequest.PhysicalApplicationPath, "Bilder");
            lZielPfad = Path.Combine(lZielPfad, lDateiName);

            // An existing file wins even if other parameters have changed.
            if (File.Exists(lZielPfad))
                return;

            var lBild = BcÜbersichten.GeneriereBild(pBildParameter, 26);
            lBild.Save(lZielPfad, ImageFormat.Png);
        }
    }
}
