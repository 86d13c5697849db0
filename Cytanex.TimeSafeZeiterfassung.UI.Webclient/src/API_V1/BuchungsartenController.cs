/*
 * Returns booking types (Buchungsarten) for a POST body holding an optional name and an optional
 * active flag. The flow matches the application-type endpoint. POST calls HoleBuchungsarten, and
 * validation problems surface as ParameterUngültigException, which becomes a BadRequest with an
 * empty parameter object. Each database record is then projected onto a flat result entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Liefert die Buchungsarten gemäss den Parametern.
    /// </summary>
    [Route("API/V1/Buchungsarten")]
    public class BuchungsartenController : ControllerBasis
    {
        public class BuchungsartenPostParameter
        {
            public string Name { get; set; }
            /// <summary>
            /// Left null to skip active filtering; it is forwarded as the second argument of
            /// SucheBuchungsarten, whose first argument is passed as null.
            /// </summary>
            public bool? Aktiv { get; set; }
        }

        public class BuchungsartPostResultat
        {
            public List<BuchungsartPostResultatEintrag> Datensätze { get; private set; } =
                new List<BuchungsartPostResultatEintrag>();
        }

        public class BuchungsartPostResultatEintrag
        {
            public string Name { get; set; }
            /// <summary>
            /// Filled from the record's Kürzel, not from its Name, even though the application-type
            /// result uses the same property name for a name.
            /// </summary>
            public string Buchungsart { get; set; }
            public bool Istzeit { get; set; }
            public bool InAnwesenheitUebersichtAnzeigen { get; set; }
            public bool AlsAnwesendAnzeigen { get; set; }
            /// <summary>
            /// Mapped from the record's SichtbarImWeb flag.
            /// </summary>
            public bool ImWebClientErlauben { get; set; }
            public bool Aktiv { get; set; }
        }
        

        /// <summary>
        /// Gibt die Buchungsarten zurück
        /// </summary>
        /// <param name="pParameter">{ Name: "", }</param>
        /// <remarks>
        /// Falls kein Parameter angegeben ist, wird ein Beispiel- und Mustereintrag angezeigt
        /// </remarks>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Buchungsarten gemäss den Parametern.", typeof(BuchungsartPostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] BuchungsartenPostParameter pParameter)
        {
            try
            {
                BuchungsartPostResultat vDaten = HoleBuchungsarten(pParameter);
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                // Exceptions of any other type are not caught here and leave this method
                // unhandled.
                return BadRequest(ex.Message, new BuchungsartenPostParameter());
            }
        }


        private BuchungsartPostResultat HoleBuchungsarten(BuchungsartenPostParameter pParameter)
        {
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");


            using (var d = Global.DBStart())
            {
                // Daten aus DB holen
                List<TBuchungsArt> listBuchungsArten = d.SucheBuchungsarten(null,pParameter.Aktiv);

                // Exact, case-sensitive match via string.Equals. Every record with that name is
                // kept, so several records sharing a name are all returned.
                if (pParameter.Name.HatInhalt())
                    listBuchungsArten = listBuchungsArten.Where(o => o.Name.Equals(pParameter.Name)).ToList();

                // Checked only when a name was given, so an unknown name produces a 400 instead of
                // an empty 200 result.
                if (pParameter.Name.HatInhalt() && !listBuchungsArten.Any())
                    throw new ParameterUngültigException("Buchungsart mit Name: " + pParameter.Name + " nicht gefunden.");

                // Rückgabe-Objekt aufbauen
                var vRückgabe = new BuchungsartPostResultat();
                foreach (var vBA in listBuchungsArten)
                    vRückgabe.Datensätze.Add(new BuchungsartPostResultatEintrag
                    {
                        Name = vBA.Name,
                        Buchungsart = vBA.Kürzel,
                        Istzeit = vBA.IstZeit,
                        InAnwesenheitUebersichtAnzeigen = vBA.InAnwesenheitUebersichtAnzeigen,
                        AlsAnwesendAnzeigen = vBA.AlsAnwesendAnzeigen,
                        ImWebClientErlauben = vBA.SichtbarImWeb,
                        Aktiv = vBA.Aktiv
                    });

                // Returned inside the using block, so the context is disposed only after all
                // fields have been copied.
                return vRückgabe;
            }
        }
    }
}
