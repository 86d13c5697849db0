/*
 * Serves a POST endpoint that turns a date range, plus an optional organisational unit and
 * optional personnel numbers, into a PDF daily-totals report. The action validates the input.
 * Inside one database session it then resolves the employee IDs, loads the global settings,
 * fetches the daily totals and exports the built report into a memory stream, whose bytes are
 * returned. A ParameterUngültigException thrown anywhere along this path becomes a 400 response.
 * Other exceptions are not caught here.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1.Berichte;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Results;
using Swashbuckle.Swagger.Annotations;
using Swashbuckle.Swagger;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Liefert den Tagessummenbericht
    /// </summary>
    [Route("API/V1/TagessummenBericht")]
    public class TagessummenBerichtController : ControllerBasis
    {

        /// <summary>
        /// Bildet einen Tagessummenbericht für alle Mitarbeiter gemäss den Parametern.
        /// </summary>
        /// <param name="pParameter">Die Parameter (Datum von bis, etc.) können hier reingegeben werden.</param>
        /// <seealso cref="TagessummenBerichtPostResultat"/>
        [HttpPost]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Liefert einen Tagessummenbericht für alle Mitarbeiter gemäss den Parametern. (Sprache: de, en, fr)", Type = typeof(List<TagessummenBerichtPostResultat>))]
        public IHttpActionResult POST([FromBody] TagessummenBerichtPostParameter pParameter)
        {
            // Only ParameterUngültigException is turned into a BadRequest. Anything else
            // propagates out of the action unchanged.
            try
            {
                var lResultat = BildeTagessummenbericht(pParameter);
                return Ok(lResultat);
            }
            catch (ParameterUngültigException e)
            {
                // The message is returned together with a freshly created, empty parameter
                // instance.
                return BadRequest(e.Message, new TagessummenBerichtPostParameter());
            }
        }

        /// <summary>
        /// Bildet den Tagessummenbericht als PDFBericht.
        /// </summary>
        /// <param name="pParameter">Der TagesummenberichtParameter mit den eingaben für diese Operation.</param>
        /// <returns>Ergebnis der Operation.</returns>
        private static TagessummenBerichtPostResultat BildeTagessummenbericht(TagessummenBerichtPostParameter pParameter)
        {
            // A missing request body reaches this method as null.
            if (pParameter == null)
            {
                throw new ParameterUngültigException("Parameter fehlt!");
            }
            // Von and Bis are checked up front so that the later .Value accesses in
            // ErzeugeTagessummenBericht cannot throw.
            if (!pParameter.Von.HasValue) throw new ParameterUngültigException("Parameter Von fehlt!");
            if (!pParameter.Bis.HasValue) throw new ParameterUngültigException("Parameter Bis fehlt!");

            // The same database instance serves both the employee lookup and the totals query. It
            // is disposed only after the PDF bytes have been copied out.
            using (var lDB = Global.DBStart())
            {
                var lMitarbeiterIDListe = LiefereMitarbeiterIDListe(pParameter, lDB);
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                var lReport = ErzeugeTagessummenBericht(lDB, pParameter, lGlobaleDaten, lMitarbeiterIDListe);
                // ToArray copies the whole buffer regardless of the stream position, so the stream
                // does not need to be rewound after export.
                return new TagessummenBerichtPostResultat { PDF = lReport.ToArray() };
            }
        }

        /// <summary>
        /// Selects the employees for the report. With neither filter set, all employees found by
        /// SucheMitarbeiter are used. Otherwise the result is the union of both filters. Example:
        /// numbers "17" and "42" plus a unit containing employees 42 and 55 yield the IDs for 17,
        /// 42 and 55.
        /// </summary>
        private static List<Guid> LiefereMitarbeiterIDListe(TagessummenBerichtPostParameter pParameter, TSZDB pDB)
        {
            var lEsIstMitarbeiterListeVorhanden = (pParameter.MitarbeiterPersonalNrListe != null) && (pParameter.MitarbeiterPersonalNrListe.Count > 0);

            if (!pParameter.OrganisationsEinheit.HatInhalt() && !lEsIstMitarbeiterListeVorhanden)
            {
                return TSZDBEx.SucheMitarbeiter(pDB).Select(o => o.Id).ToList();
            }

            var lMitarbeiterIDListe = new List<Guid>();

            if (lEsIstMitarbeiterListeVorhanden)
            {
                lMitarbeiterIDListe.AddRange(LiefereMitarbeiterIDs(pDB, pParameter.MitarbeiterPersonalNrListe));
            }

            if (pParameter.OrganisationsEinheit.HatInhalt())
            {
                // Only the first matching organisational unit is used. A name that matches nothing
                // aborts the request.
                var lOrgEinheit = TSZDBEx.SucheOrgEinheiten(pDB, pParameter.OrganisationsEinheit).FirstOrDefault();
                if (lOrgEinheit == null) throw new ParameterUngültigException("Keine Organisationseinheit mit der Bezeichnung " + pParameter.OrganisationsEinheit + " gefunden!");
                lMitarbeiterIDListe.AddRange(TSZDBEx.SucheMitarbeiter(pDB, null, null, lOrgEinheit.Id).Select(o => o.Id).ToList());
            }

            // Removes IDs that were picked up by both filters, keeping first-occurrence order.
            return lMitarbeiterIDListe.Distinct().ToList();
        }

        /// <summary>
        /// Every personnel number must resolve. The first one that does not aborts the whole
        /// request. Repeated numbers yield repeated IDs, which the caller removes.
        /// </summary>
        private static List<Guid> LiefereMitarbeiterIDs(TSZDB pDB, List<string> pMitarbeiterPersonalNrListe)
        {
            var lResult = new List<Guid>();

            foreach (var lMitarbeiterPersNr in pMitarbeiterPersonalNrListe)
            {
                var lMitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, pPersNr: lMitarbeiterPersNr);
                if (lMitarbeiter.Count <= 0) throw new ParameterUngültigException("Kein Miterbeiter mit der Personal-Nr. " + lMitarbeiterPersNr + " gefunden!");
                // If several employees share a personnel number, only the first one found is
                // taken.
                lResult.Add(lMitarbeiter.FirstOrDefault().Id);
            }

            return lResult;
        }

        private static MemoryStream ErzeugeTagessummenBericht(TSZDB pDB, TagessummenBerichtPostParameter pParameter, GlobaleDaten pGlobaleDaten, List<Guid> pMitarbeiterIDListe)
        {
            var lTagessummen = BcTagessummen.SucheTagessummen(pDB, pMitarbeiterIDListe, pParameter.Von.Value, pParameter.Bis.Value, pGlobaleDaten, true, out _);
            // An empty result produces a 400 response instead of an empty PDF.
            if (lTagessummen.Count <= 0) throw new ParameterUngültigException("Keine Daten zu den Mitarbeitern im angegebenen Zeitpunkt vorhanden!");

            // The report factory is handed over as a delegate together with the requested
            // language, which may be null or empty.
            var lReport = BcRESTBericht.Erzeuge(pParameter.Sprache,
                  () => FacBerichte.LiefereTagessummenBericht(lTagessummen, pParameter.Von.Value, pParameter.Bis.Value, false, pGlobaleDaten));

            // The caller owns the returned stream and reads it with ToArray.
            var lStream = new MemoryStream();
            FacBerichte.PDFExporter().Export(lReport, lStream);
            return lStream;
        }

        /// <summary>
        /// Parameter für die POST Operation
        /// </summary>
        public class TagessummenBerichtPostParameter
        {
            /// <summary>
            /// Der Von Zeitpunkt des Auswertungsbereiches
            /// </summary>
            public DateTime? Von { get; set; }

            /// <summary>
            /// Der Bis Zeitpunkt des Auswertungsbereiches
            /// </summary>
            public DateTime? Bis { get; set; }

            /// <summary>
            /// optional, Bezeichnung der Organisationseinheit. Rekursiv (alle untergeordneten Mitarbeiter)
            /// </summary>
            public string OrganisationsEinheit { get; set; }

            /// <summary>
            /// optional, Liste von Mitarbeiter-Personalnummern.
            /// </summary>
            public List<string> MitarbeiterPersonalNrListe { get; set; }

            /// <summary>
            /// Kann optional gesetzt werden. Achtung: Muss eine gezogene Sprache sein. Wenn NULL oder leer wird die Sprache für den Server gezogen.
            /// </summary>
            public string Sprache { get; set; }
        }

        /// <summary>
        /// Resultat der POST Operation.
        /// </summary>
        public class TagessummenBerichtPostResultat
        {
            /// <summary>
            /// Der Report als PDF.
            /// </summary>
            public byte[] PDF { get; set; }
        }
    }
}
