/*
 * Maps domain states to UI images and converts colours between the stored ARGB integers and HTML
 * hex codes. Booking, day-total and request states each select a fixed path under images/. A null
 * object gives an empty string, which lets the caller skip the image. Sync-service log entries get
 * MudBlazor material icons. Colour conversion in both directions goes through System.Drawing.Color
 * or direct hex parsing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbgleichEreignis;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Bilder und Farben der Oberfläche: Zustandsbilder (wwwroot/images), Symbole der Protokolleinträge
    /// und die Umrechnung der gespeicherten ARGB-Farben in HTML-Farbcodes.
    /// </summary>
    public static class IconLogik
    {
        /// <summary>
        /// Bild zum Zustand einer Buchung.
        /// </summary>
        public static string LiefereZustandBildUrl(TBuchung pBuchung)
        {
            // Bookings and day totals share the private status mapping, so the two always show the
            // same image for the same state.
            return pBuchung == null ? string.Empty : LiefereZustandBildUrl(pBuchung._BuchungsStatus);
        }

        /// <summary>
        /// Bild zum Zustand eines Tages (höchster Zustand seiner Buchungen).
        /// </summary>
        public static string LiefereZustandBildUrl(TTagessumme pTagessumme)
        {
            return pTagessumme == null ? string.Empty : LiefereZustandBildUrl(pTagessumme._BuchungsStatus);
        }

        /// <summary>
        /// Bild zum Zustand eines Antrags.
        /// </summary>
        public static string LiefereZustandBildUrl(TAntrag pAntrag)
        {
            if (pAntrag == null)
            {
                return string.Empty;
            }
            switch (pAntrag.Status)
            {
                case TAntrag.AntragsStatus.Bewilligt: return "images/antrag_bewilligt.png";
                case TAntrag.AntragsStatus.Abgelehnt: return "images/antrag_abgelehnt.png";
                case TAntrag.AntragsStatus.OffenModifiziert: return "images/antrag_offen_modifiziert.png";
                // Every status not listed, including a plain open request, gets the open-request
                // image.
                default: return "images/antrag_offen.png";
            }
        }

        private static string LiefereZustandBildUrl(Konstanten.BuchungsStatus pStatus)
        {
            switch (pStatus)
            {
                case Konstanten.BuchungsStatus.Modifiziert: return "images/zustand_modifiziert.png";
                case Konstanten.BuchungsStatus.Provisorisch: return "images/zustand_provisorisch.png";
                case Konstanten.BuchungsStatus.AntragHängig: return "images/zustand_antrag.png";
                case Konstanten.BuchungsStatus.AntragHängigModifiziert: return "images/zustand_antrag_modifiziert.png";
                case Konstanten.BuchungsStatus.FehlerPendent: return "images/zustand_fehler.png";
                // Original and any state not listed get the original image.
                default: return "images/zustand_original.png";
            }
        }

        /// <summary>
        /// Symbol eines Protokolleintrags des Abgleichdienstes.
        /// </summary>
        public static string LiefereBildZuAbgleichEreignis(AbgleichEreignisArtWert pArt)
        {
            switch (pArt)
            {
                case AbgleichEreignisArtWert.AllgemeinerFehler: return MudBlazor.Icons.Material.Filled.Error;
                case AbgleichEreignisArtWert.AbgleichStart: return MudBlazor.Icons.Material.Filled.PlayArrow;
                case AbgleichEreignisArtWert.AbgleichStop: return MudBlazor.Icons.Material.Filled.Stop;
                case AbgleichEreignisArtWert.AbgleichErfolgreichBeendet: return MudBlazor.Icons.Material.Filled.CheckCircle;
                // The device-related events (initialisation, update, connection, clock update) all
                // share the router icon.
                case AbgleichEreignisArtWert.GeräteInitialisierung:
                case AbgleichEreignisArtWert.GeräteUpdate:
                case AbgleichEreignisArtWert.GeräteVerbindung:
                case AbgleichEreignisArtWert.GeräteUhrUpdate: return MudBlazor.Icons.Material.Filled.Router;
                case AbgleichEreignisArtWert.MitarbeiterUpdate:
                case AbgleichEreignisArtWert.BenutzerSaldenWerdenGeschreiben: return MudBlazor.Icons.Material.Filled.Person;
                case AbgleichEreignisArtWert.MailVersendet: return MudBlazor.Icons.Material.Filled.Mail;
                // Unknown or newly added event kinds fall back to the info icon instead of
                // failing.
                default: return MudBlazor.Icons.Material.Filled.Info;
            }
        }

        /// <summary>
        /// #RRGGBB zur gespeicherten ARGB-Zahl (der Alphakanal entfällt).
        /// </summary>
        public static string KonvertiereArgbToHtmlFarbcode(int pArgb)
        {
            // Example: unchecked((int)0xFF1E5AA0) gives R=0x1E, G=0x5A, B=0xA0, hence "#1E5AA0".
            // The alpha byte 0xFF is dropped.
            return KonvertiereToHtmlFarbcode(Color.FromArgb(pArgb));
        }

        public static string KonvertiereArgbToHtmlFarbcode(int? pArgb)
        {
            // Null yields an empty string so that unset colours render as no colour.
            return pArgb.HasValue ? KonvertiereArgbToHtmlFarbcode(pArgb.Value) : string.Empty;
        }

        public static string KonvertiereToHtmlFarbcode(Color pFarbe)
        {
            // X2 gives two upper-case hex digits per channel, so the result is always seven
            // characters long.
            return $"#{pFarbe.R:X2}{pFarbe.G:X2}{pFarbe.B:X2}";
        }

        /// <summary>
        /// ARGB-Zahl (voll deckend) zu #RRGGBB bzw. #AARRGGBB; ein leerer oder ungültiger Code gibt Weiss.
        /// </summary>
        public static int KonvertiereHtmlToArgbFarbcode(string pHtmlFarbe)
        {
            // Null becomes empty and surrounding spaces and leading '#' characters are removed, so
            // " #1e5aa0 " and "1e5aa0" parse the same.
            string lCode = (pHtmlFarbe ?? string.Empty).Trim().TrimStart('#');
            if (lCode.Length == 6 && int.TryParse(lCode, System.Globalization.NumberStyles.HexNumber, null, out int lRgb))
            {
                // Six hex digits never exceed 0xFFFFFF, so the parsed value is non-negative. The
                // OR sets full opacity: "1e5aa0" gives 0xFF1E5AA0 as a negative int.
                return unchecked((int)0xFF000000) | lRgb;
            }
            // Eight digits are parsed as uint because values such as FF1E5AA0 exceed int.MaxValue.
            // The unchecked cast then keeps the bit pattern.
            if (lCode.Length == 8 && uint.TryParse(lCode, System.Globalization.NumberStyles.HexNumber, null, out uint lArgb))
            {
                return unchecked((int)lArgb);
            }
            // Any other length, such as three-digit shorthand, or any non-hex character gives
            // opaque white.
            return Color.White.ToArgb();
        }

        /// <summary>
        /// Bild als data-URL (PNG) für img-Elemente.
        /// </summary>
        public static string ConvertBitmapToBase64(Image pBild)
        {
            // The prefix turns the base64 text into a data URL that an img src can use directly.
            return "data:image/png;base64," + HelferKlassen.BildverarbeitungsHelferKlasse.BildZuBase64String(pBild);
        }
    }
}
