/*
 * Lets clients check that the API is reachable by returning the program version and the current
 * server time, with no parameters. It derives from ApiController rather than ControllerBasis and
 * answers both GET and POST on the same route.
 */
using System;
using System.Net;
using System.Web.Http;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Testet die API Keine Authentifizierung erforderlich
    /// </summary>
    [Route("API/V1/Test")]
    public class TestController : ApiController
    {

        public class TESTPostParameter
        {
        }

        public class TESTPostResultat
        {
            /// <summary>
            /// The internal setters let only this assembly assign the values; serialization still
            /// reads the public getters.
            /// </summary>
            public string SoftwareVersion { get; internal set; }
            public DateTime ServerZeit { get; internal set; }
        }


        /// <summary>
        /// Gibt die Testdaten zurück:  { SoftwareVersion: "25.1.1" , ServerZeit: "2023-07-14T10:21:54.731+02:00"}
        /// </summary>
        /// <remarks>
        /// Keine Parameter und keine Authentifizierung erforderlich
        /// </remarks>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Software-Version und die aktuelle Zeit auf dem Server \n\r Benötigt weder eine Authentifizierung noch Parameter", typeof(TESTPostResultat))]
        [HttpPost]
        [HttpGet]
        public IHttpActionResult POST()
        {
            try
            {
                TESTPostResultat vDaten = HoleDaten();
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                // Uses ApiController's single-argument BadRequest, since this class does not
                // derive from ControllerBasis.
                return BadRequest(ex.Message);
            }
        }
       
        private TESTPostResultat HoleDaten()
        {

            using (var d = Global.DBStart())
            {
                var vRückgabe = new TESTPostResultat { 
                    SoftwareVersion = BcSystemeinstellungen.ProgrammVersionMitBeta
                };
                GlobaleDaten vGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                // The time comes from the clock in GlobaleDaten rather than from DateTime.Now, so
                // it follows whatever clock that object supplies.
                vRückgabe.ServerZeit = vGlobaleDaten.Uhr.AktuelleZeit;

                return vRückgabe;
            }
        }
    }
}
