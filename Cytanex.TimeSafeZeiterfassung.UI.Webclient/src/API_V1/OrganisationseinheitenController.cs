/*
 * Lists organisational units by name for a POST request. POST hands the work to
 * HoleOrganisationseinheiten, where a missing body raises ParameterUngültigException, and POST
 * answers that with a BadRequest carrying an empty parameter object. Unlike the other lookup
 * endpoints here, filtering by name is left entirely to SucheOrgEinheiten. An empty result is not
 * treated as an error.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Liefert die Organisationseinheiten gemäss den Parametern. User muss in Berechtigung(en): Organisationseinheiten Ansicht
    /// </summary>
    [Route("API/V1/Organisationseinheiten")]
    public class OrganisationseinheitenController : ControllerBasis
    {
        public class OrganisationseinheitenPostParameter
        {
            /// <summary>
            /// Passed as is to the database search; it is not validated here, so a null or empty
            /// value reaches SucheOrgEinheiten unchanged.
            /// </summary>
            public string Name { get; set; }
        }

        public class OrganisationseinheitenPostResultat
        {
            public List<OrganisationseinheitenPostResultatEintrag> Datensätze { get; private set; } =
                new List<OrganisationseinheitenPostResultatEintrag>();
        }

        public class OrganisationseinheitenPostResultatEintrag
        {
            /// <summary>
            /// Only the unit's name is exposed in the response.
            /// </summary>
            public string Name { get; set; }
        }
        

        /// <summary>
        /// Gibt die Organisationseinheiten zurück, welche den Parametern entsprechen
        /// </summary>
        /// <param name="pParameter">{ Name: "", }</param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Organisationseinheiten gemäss den Parametern.", typeof(OrganisationseinheitenPostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] OrganisationseinheitenPostParameter pParameter)
        {
            try
            {
                OrganisationseinheitenPostResultat vDaten = HoleOrganisationseinheiten(pParameter);
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                return BadRequest(ex.Message, new OrganisationseinheitenPostParameter());
            }
        }


        private OrganisationseinheitenPostResultat HoleOrganisationseinheiten(OrganisationseinheitenPostParameter pParameter)
        {
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");


            using (var d = Global.DBStart())
            {
                // Daten aus DB holen
                List<TOrgEinheit> vOrgEinheiten = d.SucheOrgEinheiten(pParameter.Name);

                // Rückgabe-Objekt aufbauen
                var vRückgabe = new OrganisationseinheitenPostResultat();
                foreach (var vOE in vOrgEinheiten)
                    vRückgabe.Datensätze.Add(new OrganisationseinheitenPostResultatEintrag { Name = vOE.Name });

                return vRückgabe;
            }
        }     
    }
}
