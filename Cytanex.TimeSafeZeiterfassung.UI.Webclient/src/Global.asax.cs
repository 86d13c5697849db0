/*
 * Sets up the web application on start: it works out the site's root folder, clears the picture
 * cache in the background, opens and checks the database, then registers Web API attribute routes
 * with JSON-only output. The static fields hold root folder, connection string and version for the
 * whole process. ServerPfad must be set before DBStart or SpeichereDB run, since both read
 * settings from it. Each request passes ErlaubeCORSPreflight first.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Http;
using System.Web.Mvc;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public class Global : System.Web.HttpApplication
    {
        public static string ConnectionString;
        public static string ServerPfad;
        public static string Version;
        

        protected void Application_Start(object sender, EventArgs e)
        {
            Version = BcSystemeinstellungen.ProgrammVersionMitBeta;
            ServerPfad = Server.MapPath("");
            // If the app is mapped under a Services subfolder, the parent is used, e.g.
            // C:\site\Services becomes C:\site, so Bilder and settings resolve against the site
            // root.
            if (ServerPfad.EndsWith(@"\Services", StringComparison.CurrentCultureIgnoreCase))
            {
                ServerPfad = Path.GetDirectoryName(ServerPfad);
            }

            // The picture cache "Bilder" is not part of the checkout (an empty folder), so it is made here.
            Directory.CreateDirectory(Path.Combine(ServerPfad, "Bilder"));
            // Runs without being awaited, so startup goes on while old cached pictures are
            // deleted.
            System.Threading.Tasks.Task.Run(() => { LöscheBildDaten(); });

            DBStart();
            RegistriereAPI();
        }

        private void RegistriereAPI()
        {
            GlobalConfiguration.Configure(RegistriereWebApiConfig);
            SwaggerConfig.Register();
            System.Web.Mvc.GlobalFilters.Filters.Add(new System.Web.Mvc.HandleErrorAttribute());
            System.Web.Routing.RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

        }

        public static void RegistriereWebApiConfig(HttpConfiguration pKonfiguration)
        {
            pKonfiguration.SuppressHostPrincipal();
            pKonfiguration.MapHttpAttributeRoutes();

            // Clearing first leaves JSON as the only formatter, so responses are always serialized
            // as JSON.
            pKonfiguration.Formatters.Clear();
            pKonfiguration.Formatters.Add(new System.Net.Http.Formatting.JsonMediaTypeFormatter());
        }

        private void LöscheBildDaten()
        {
            string[] files = System.IO.Directory.GetFiles(Path.Combine(ServerPfad, "Bilder"));
            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }
        }

        public static TSZDB DBStart()
        {
            // Only the first call reads the settings and tests the schema; once ConnectionString
            // is set, each call returns a new TSZDB without testing.
            if (string.IsNullOrEmpty(ConnectionString))
            {
                ConnectionString = ApplikationsEinstellungen.Lesen(ServerPfad).TimeSafeConnection;

                try
                {
                    var db = new TSZDB(ConnectionString, false);
                    db.TesteStruktur();
                    return db;
                }
                catch (Exception ex) {  throw new FacException(FacException.ExDetail.DBLeider, "Ungültige Datenbank", ex); }
            }
            else return new TSZDB(ConnectionString, false);
        }

        protected void Application_BeginRequest()
        {
            // Http Options von Browsern errechtlichen um die Authentifizierungsurls zu testen
            ErlaubeCORSPreflight();
        }

        private void ErlaubeCORSPreflight()
        {
            // Only browser preflights, which are OPTIONS requests with an Origin header, end at
            // once with an empty response before routing.
            if (Request.HttpMethod != "OPTIONS") return;
            if (!Request.Headers.AllKeys.Contains("Origin")) return;
            Response.End();
        }

        internal static void SpeichereDB(TSZDB pDB)
        {
            var gd = BcSystemeinstellungen.ErzeugeGlobaleDaten(ServerPfad);
            BcTSZDB.Speichere(pDB, gd, true);
        }
    }
}
