/*
 * Builds the balance overview report as a PDF for POST requests to API/V1/SaldoÜbersichtBericht.
 * The parameters are validated first, and then employee IDs are collected from an organisational
 * unit, a list of personnel numbers or both. Daily totals for the period are fetched next, and the
 * report is rendered into a memory stream whose bytes are returned. Input problems, including
 * unknown employees or units and an empty result, are raised as ParameterUngültigException, which
 * POST turns into a BadRequest. All database work shares one context opened in
 * BildeSaldoÜbersichtBericht.
 */
#region NameSpaces

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

#endregion NameSpaces

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    [RouteAttribute("API/V1/SaldoÜbersichtBericht")]
    public class SaldoÜbersichtBerichtController : ControllerBasis
    {
        #region HTTP

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(200, Type = typeof(List<SaldoÜbersichtBerichtPostResultat>), Description = "Liefert den Bericht Saldo-Übersicht für alle Mitarbeiter gemäss den Parametern. (Sprache: de, en, fr)")]
        [HttpPost]
        public IHttpActionResult POST([FromBody] SaldoÜbersichtBerichtPostParameter pParameter)
        {
            try
            {
                var lResultat = BildeSaldoÜbersichtBericht(pParameter);
                return Ok(lResultat);
            }
            catch (ParameterUngültigException ex)
            {
                return BadRequest(ex.Message, new SaldoÜbersichtBerichtPostParameter());
            }
        }

        #endregion HTTP

        #region Private-Funktionen

        private static SaldoÜbersichtBerichtPostResultat BildeSaldoÜbersichtBericht(SaldoÜbersichtBerichtPostParameter pParameter)
        {
            if (pParameter == null)
                throw new ParameterUngültigException($"Parameter fehlt!");

            if (pParameter.Von == null)
                throw new ParameterUngültigException($"Parameter {nameof(pParameter.Von)} fehlt!");

            if (pParameter.Bis == null)
                throw new ParameterUngültigException($"Parameter {nameof(pParameter.Bis)} fehlt!");

            // Equal values are rejected too, so Von and Bis set to the same moment fail here.
            if (pParameter.Von >= pParameter.Bis)
                throw new ParameterUngültigException($"Das {nameof(pParameter.Bis)}-Datum muss grösser sein als das {nameof(pParameter.Von)}-Datum!");

            using (var lDB = Global.DBStart())
            {
                List<Guid> lMitarbeiterIDListe = LiefereMitarbeiterIDListe(pParameter, lDB);
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                var lErgebnisStream = ErzeugeSaldoÜbersichtBericht(lDB, pParameter, lGlobaleDaten, lMitarbeiterIDListe);

                return new SaldoÜbersichtBerichtPostResultat { PDF = lErgebnisStream.ToArray() };
            }
        }

        private static List<Guid> LiefereMitarbeiterIDListe(SaldoÜbersichtBerichtPostParameter pParameter, TSZDB pDB)
        {
            bool lHatPersonalNrListe = pParameter.MitarbeiterPersonalNrListe != null && pParameter.MitarbeiterPersonalNrListe.Count > 0;
            // Without a unit and without personnel numbers, the report covers all active
            // employees. An empty list counts as absent.
            if (!pParameter.OrganisationsEinheit.HatInhalt() && !lHatPersonalNrListe)
                return pDB.SucheMitarbeiter(pAktiv: true).Select(o => o.Id).ToList();

            var lIDListe = new List<Guid>();

            // Listed personnel numbers are used whatever their active status, while employees of
            // the unit are limited to active ones.
            if (lHatPersonalNrListe)
                lIDListe.AddRange(LiefereMitarbeiterIDs(pDB, pParameter.MitarbeiterPersonalNrListe));

            if (pParameter.OrganisationsEinheit.HatInhalt())
            {
                // Only the first unit matching the given text is used.
                var lOrgEinheit = pDB.SucheOrgEinheiten(pParameter.OrganisationsEinheit).FirstOrDefault();
                if (lOrgEinheit == null)
                    throw new ParameterUngültigException("Keine Organisationseinheit mit der Bezeichnung " + pParameter.OrganisationsEinheit + " gefunden!");
                lIDListe.AddRange(pDB.SucheMitarbeiter(pOrgEinheitID: lOrgEinheit.Id, pAktiv: true).Select(o => o.Id).ToList());
            }
            // The two sources may overlap: numbers 17 and 42 plus a unit holding 42 and 55 give
            // the IDs of 17, 42 and 55, with 42 only once.
            return lIDListe.Distinct().ToList();
        }

        private static List<Guid> LiefereMitarbeiterIDs(TSZDB pDB, List<String> pMitarbeiterPersonalNrListe)
        {
            var lIDs = new List<Guid>();
            foreach (String lPersonalNr in pMitarbeiterPersonalNrListe)
            {
                var lMitarbeiter = pDB.SucheMitarbeiter(pPersNr: lPersonalNr);
                // One unknown number aborts the whole request. With several matches, the first is
                // used.
                if (lMitarbeiter.Count <= 0)
                    throw new ParameterUngültigException("Kein Miterbeiter mit der Personal-Nr. " + lPersonalNr + " gefunden!");
                lIDs.Add(lMitarbeiter.FirstOrDefault().Id);
            }
            return lIDs;
        }

        private static System.IO.MemoryStream ErzeugeSaldoÜbersichtBericht(TSZDB pDB, SaldoÜbersichtBerichtPostParameter pParameter, GlobaleDaten pGlobaleDaten, List<Guid> pMitarbeiterIDListe)
        {
            var lTagessummen = BcTagessummen.SucheTagessummen(pDB, pMitarbeiterIDListe, pParameter.Von.Value, pParameter.Bis.Value, pGlobaleDaten, true, out BcTagessummen.TSStatus lAbbruchStatus);
            // An empty set of daily totals ends the request as a BadRequest instead of producing
            // an empty PDF.
            if (lTagessummen.Count <= 0)
                throw new ParameterUngültigException("Keine Daten zu den Mitarbeitern im angegebenen Zeitpunkt vorhanden!");

            // The factory lambda captures pDB, so Erzeuge and the export below must run while the
            // caller's using block keeps the database open.
            IBericht lBericht = Berichte.BcRESTBericht.Erzeuge(pParameter.Sprache, () => FacBerichte.LiefereSaldoÜbersichtBericht(pDB, lTagessummen, pParameter.Von.Value, pParameter.Bis.Value, pGlobaleDaten));

            // The stream is returned positioned at its end. The caller uses ToArray, which copies
            // the whole buffer regardless of position.
            var lErgebnisStream = new System.IO.MemoryStream();
            FacBerichte.PDFExporter().Export(lBericht, lErgebnisStream);
            return lErgebnisStream;
        }
        #endregion Private-Funktionen

        #region Classes

        public class SaldoÜbersichtBerichtPostParameter
        {
            public String OrganisationsEinheit { get; set; }
            /// <summary>
            /// The defaults apply only when the body omits the property: Von becomes the first day
            /// of the current month at midnight, and Bis the current time. An explicit null is
            /// rejected by the validation.
            /// </summary>
            public DateTime? Von { get; set; } = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            public DateTime? Bis { get; set; } = DateTime.Now;
            public List<String> MitarbeiterPersonalNrListe { get; set; }
            /// <summary>
            /// Passed unchanged to BcRESTBericht.Erzeuge, and the values named in the POST
            /// description are de, en and fr.
            /// </summary>
            public String Sprache { get; set; }
        }

        public class SaldoÜbersichtBerichtPostResultat
        {
            /// <summary>
            /// Serialized as a Base64 string in the JSON response.
            /// </summary>
            public Byte[] PDF { get; set; }
        }

        #endregion Classes
    }
}
