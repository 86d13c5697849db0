/*
 * Extension methods that give a sync event a display text and a bitmap for the admin tool. Both
 * instance methods read only the event's Art value: the text comes from Resx.String, and the image
 * comes from a switch over Art in the enum overload. Because the icon overload takes the enum
 * itself, code holding only an Art value gets the same image as code holding a whole event.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using System.Drawing;

    public static class EreignisExtension
    {
        public static string Bezeichnung(this TAbgleichEreignis pThis)
        {
            return Resx.String(pThis.Art);
        }

        public static Bitmap Icon(this TAbgleichEreignis pThis)
        {
            // Delegates to the enum overload, so the mapping lives in one switch.
            return Icon(pThis.Art);
        }
        public static Bitmap Icon(this TAbgleichEreignis.AbgleichEreignisArtWert pArt)
        {
            switch (pArt)
            {
                case TAbgleichEreignis.AbgleichEreignisArtWert.Programm_Start:
                    return Properties.Resources.atm_fav_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Start:
                    return Properties.Resources.play_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Ende:
                    return Properties.Resources.stop_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Error:
                    return Properties.Resources.remove_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.System_Info:
                    return Properties.Resources.atm_32;
                // System_Info and System share the same image.
                case TAbgleichEreignis.AbgleichEreignisArtWert.System:
                    return Properties.Resources.atm_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Config_Load:
                    return Properties.Resources.config_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_User:
                    return Properties.Resources.user_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Dienstleistungen:
                    return Properties.Resources.check_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Firma:
                    return Properties.Resources.clients_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Notification:
                    return Properties.Resources.mail_32;
                case TAbgleichEreignis.AbgleichEreignisArtWert.Sync_Core:
                    return Properties.Resources.info_32;
                // Any Art value without a case, including values added later, yields null, so
                // callers must cope with no image.
                default:
                    return null;
            }
        }
    }
}
