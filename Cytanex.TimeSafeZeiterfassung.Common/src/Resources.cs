using System.Drawing;
using System.IO;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Images of the Common part (state icons of bookings and day totals). The originals are not in the
    /// repository: each is a blank 32x32 placeholder PNG embedded from src/Ressourcen.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap stop_32 => Lade("stop_32");
        internal static Bitmap check_32 => Lade("check_32");
        internal static Bitmap check_edit_32 => Lade("check_edit_32");
        internal static Bitmap remove_32 => Lade("remove_32");
        internal static Bitmap caution_32 => Lade("caution_32");
        internal static Bitmap caution_edit_32 => Lade("caution_edit_32");
        internal static Bitmap executive_32 => Lade("executive_32");
        internal static Bitmap edit_32 => Lade("edit_32");
        internal static Bitmap lock_32 => Lade("lock_32");
        internal static Bitmap home_32 => Lade("home_32");

        private static Bitmap Lade(string pName)
        {
            using (Stream lStream = typeof(Resources).Assembly.GetManifestResourceStream("Cytanex.TimeSafeZeiterfassung.Common.Ressourcen." + pName + ".png"))
            {
                // Bitmap needs its stream for its lifetime: copy into an own bitmap.
                using (Bitmap lBild = new Bitmap(lStream))
                    return new Bitmap(lBild);
            }
        }
    }
}
