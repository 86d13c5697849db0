/*
 * Serves POST requests for application types (Antragsarten). It reads them from the database,
 * optionally narrowed by active state and exact name, and returns them as flat result entries.
 * POST hands the work to HoleAntragsarten, which throws ParameterUngültigException for a missing
 * body or an unknown name. POST turns that exception into a BadRequest carrying an empty parameter
 * object, and does not catch any other exception. The nested classes are the request and response
 * shapes that the JSON body is bound to and serialized from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Liefert die Antragsarten. User muss in Berechtigung(en): Antragsarten Bearbeiten
    /// </summary>
    [Route("API/V1/Antragsarten")]
    public class AntragsartenController : ControllerBasis
    {
        /// <summary>
        /// Anhand der Parameter wird die Antragsart zurückgegeben
        /// </summary>
        public class AntragsartenPostParameter
        {
            public string Name { get; set; }
            /// <summary>
            /// Nullable so a caller can omit it; the value is passed unchanged to
            /// SucheAntragsarten, which does the active filtering in the query.
            /// </summary>
            public bool? Aktiv { get; set; }
        }

        public class AntragsartPostResultat
        {
            /// <summary>
            /// Initialised inline and settable only from inside, so a result always has a list,
            /// which is empty when nothing matches; callers fill it with Add.
            /// </summary>
            public List<AntragsartPostResultatEintrag> Datensätze { get; private set; } =
                new List<AntragsartPostResultatEintrag>();
        }

        public class AntragsartPostResultatEintrag
        {
            public string Name { get; set; }
            /// <summary>
            /// Carries the name of the linked booking type, not the booking type object.
            /// </summary>
            public string Buchungsart { get; set; }
            /// <summary>
            /// Several flags are renamed from the data model: FünfzigProzentErlaubt comes from
            /// HalberTagErlaubt, HundertProzentErlaubt from GanzerTagErlaubt and
            /// IndividuelleZeitangabeErlaubt from VonBisDauerErlaubt.
            /// </summary>
            public bool FünfzigProzentErlaubt { get; set; }
            public bool HundertProzentErlaubt { get; set; }
            public bool IndividuelleProzentErlaubt { get; set; }
            public bool IndividuelleZeitangabeErlaubt { get; set; }
            public bool NurAnTagenMitSollzeit { get; set; }
            public bool StellvertreterErlauben { get; set; }
            public bool Aktiv { get; set; }
        }   

        /// <summary>
        /// Gibt die Antragsarten zurück
        /// </summary>
        /// <param name="pParameter">{ Name: "", Aktiv: true }</param>
        /// <remarks>
        /// Falls kein Parameter angegeben ist, wird ein Beispiel- und Mustereintrag angezeigt
        /// </remarks>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Antragsarten gemäss den Parametern.", typeof(AntragsartPostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] AntragsartenPostParameter pParameter)
        {
            try
            {
                AntragsartPostResultat vDaten = HoleAntragsarten(pParameter);
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                // Only validation failures become a 400, and the message is sent together with a
                // freshly created parameter object.
                return BadRequest(ex.Message, new AntragsartenPostParameter());
            }
        }
        
        private AntragsartPostResultat HoleAntragsarten(AntragsartenPostParameter pParameter)
        {
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");

            // The database context is disposed when the using block ends, which is after the
            // result list has been fully built from the loaded records.
            using (var vDB = Global.DBStart())
            {
                // Daten aus DB holen
                List<TAntragsArt> listAntragsarten = vDB.SucheAntragsarten(pParameter.Aktiv);

                // Name filtering happens in memory after the query, using string.Equals, which
                // compares ordinally and case-sensitively: "Ferien" does not match "ferien".
                if (pParameter.Name.HatInhalt())
                    listAntragsarten = listAntragsarten.Where(o => o.Name.Equals(pParameter.Name)).ToList();

                // An empty result counts as an error only when a name was given; without a name,
                // an empty list is returned with status 200.
                if (pParameter.Name.HatInhalt() && !listAntragsarten.Any())
                    throw new ParameterUngültigException("Antragsart mit Name: " + pParameter.Name + " nicht gefunden.");

                // Rückgabe-Objekt aufbauen
                var vRückgabe = new AntragsartPostResultat();
                foreach (var vAA in listAntragsarten)
                    vRückgabe.Datensätze.Add(
                        new AntragsartPostResultatEintrag
                        {
                            Name = vAA.Name,
                            Buchungsart = vAA.Buchungsart.Name,
                            FünfzigProzentErlaubt = vAA.HalberTagErlaubt,
                            HundertProzentErlaubt = vAA.GanzerTagErlaubt,
                            IndividuelleProzentErlaubt = vAA.IndividuelleProzentzahlErlaubt,
                            IndividuelleZeitangabeErlaubt = vAA.VonBisDauerErlaubt,
                            NurAnTagenMitSollzeit = vAA.NurAnTagenMitSollzeit,
                            StellvertreterErlauben = vAA.StellvertreterZulassen,
                            Aktiv = vAA.Aktiv
                        }
                    );

                return vRückgabe;
            }
        }
    }
}
