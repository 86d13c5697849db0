/*
 * Delivers per-day totals for one or more employees over a time range, covering target time,
 * actual time and the balances of the time accounts. POST first builds GlobaleDaten from the
 * server path. HoleTagessumme then validates the body, resolves the persons through
 * BestimmeUserIDListe and asks BcGeräte whether devices are overdue, passing that flag with the
 * range to BcTagessummen.SucheTagessummen. Each returned TTagessumme is copied into a flat entry,
 * including a vacation balance converted from minutes to days. Validation failures become a
 * BadRequest carrying a sample body for the last day.
 */
using System;
using System.Collections.Generic;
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
    /// Liefert die Tagestotale des angegebenen Timeframes per PersonalNr + Timestamps. User muss in Berechtigung(en): MAÜbersicht  und  Zeitrechnung Ansehen
    /// </summary>
    [Route("API/V1/Tagessumme")]
    public class TagessummeController : ControllerBasis
    {
        /// <summary>
        /// Anhand der Organisationseinheiten-Liste oder der Personalnummer Mitarbeiter suchen; wenn keine Personalnummer als Parameter mitgegeben wird, alle Summen der Organisationseinheitenliste zurückgeben
        /// </summary>
        public class TagessummePostParameter
        {
            public string PersonalNr { get; set; }
            /// <summary>
            /// Nullable so that a missing date is detected and reported instead of silently
            /// defaulting; both ends of the range are required.
            /// </summary>
            public DateTime? Von { get; set; }
            public DateTime? Bis { get; set; }

            /// <summary>
            /// Forwarded together with PersonalNr to BestimmeUserIDListe, which decides which
            /// employees are included.
            /// </summary>
            public List<string> OrganisationseinheitenListe { get; set; }
        }

        public class TagessummePostResultat
        {
            public List<TagessummePostResultatEintrag> Datensätze { get; private set; } = new List<TagessummePostResultatEintrag>();
        }

        public class TagessummePostResultatEintrag
        {
            public string PersonalNr { get; set; }
            public string Status { get; set; }
            public DateTime Datum { get; set; }
            /// <summary>
            /// The integer time fields are copied unchanged from TTagessumme; their unit is defined
            /// there.
            /// </summary>
            public int Sollzeit { get; set; }
            public int Istzeit { get; set; }
            public int Auftragszeit { get; set; }
            public int Gleitzeit { get; set; }
            public int Ferien { get; set; }
            public int Zeitkonto3 { get; set; }
            public int Zeitkonto4 { get; set; }
            public int Zeitkonto5 { get; set; }
            public int Zeitkonto6 { get; set; }
            public int Zeitkonto7 { get; set; }
            /// <summary>
            /// Nullable, mirroring the day total's Ruhezeit.
            /// </summary>
            public int? Ruhezeit { get; set; }
            public string Bemerkung { get; set; }
            public string Arbeitszeitregel { get; set; }
            public bool FehlerIstAktiv { get; set; }
            public string UrlaubsSaldoFormatiert { get; set; }
            /// <summary>
            /// Derived in HoleTagessumme from FerienSaldo and the minutes per vacation day of the
            /// working-time model.
            /// </summary>
            public decimal UrlaubsSaldoInTagen { get; set; }
            public int UrlaubsTagHatMinuten { get; set; }
            public string TagesArbeitszeitRegel { get; set; }
        }

        public TagessummeController()
        {
        }

        /// <summary>
        /// Gibt die Tagessummen zu gewünschten Zeitraum zurück
        /// 
        /// </summary>
        /// <param name="pParameter">{ PersonalNr: "", Von: '20.06.2017 00:00', Bis: '21.07.2017 23:30', OrganisationseinheitenListe: [""], }</param>
        /// <remarks>
        /// Zeitpunkt/Timestamp einer Abfrage gilt inklusive (z.B. von: 1.1.2015 08:00:00 bis 31.12.2015 17:00:00).
        /// </remarks>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Tagessummen eines Mitarbeiters im angegebenen Zeitraum.", typeof(TagessummePostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] TagessummePostParameter pParameter)
        {
            try
            {
                // Built for each request before any validation, so an error while building it is
                // not turned into a BadRequest.
                GlobaleDaten vGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                TagessummePostResultat vDaten = HoleTagessumme(pParameter, vGlobaleDaten);
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                // The sample body spans from 24 hours before now up to now, using the server's
                // local time.
                return BadRequest(ex.Message, new TagessummePostParameter { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
            }
        }

        private TagessummePostResultat HoleTagessumme(TagessummePostParameter pParameter, GlobaleDaten pGlobaleDaten)
        {
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");
            // Checked in order: missing body first, then Von, then Bis; the first failure decides
            // the message.
            if(!pParameter.Von.HasValue)
                throw new ParameterUngültigException("Von-Datum darf nicht Leer sein!");
            if (!pParameter.Bis.HasValue)
                throw new ParameterUngültigException("Bis-Datum darf nicht Leer sein!");

            using (var d = Global.DBStart())
            {
                // UserId oder PersonalNr übersetzen
                List<Guid> vUserIDListe = BestimmeUserIDListe(d, pParameter.PersonalNr, null, pParameter.OrganisationseinheitenListe);

                // Daten aus DB holen
                bool vGeraeteIstÜberfällig = BcGeräte.SindGeräteÜberfällig(d, pGlobaleDaten);
                BcTagessummen.TSStatus vTSStatus;
                // Von and Bis are read with .Value, which relies on the HasValue checks above;
                // without those checks, a missing date would throw InvalidOperationException
                // instead of producing a 400.
                List<TTagessumme> vTS = BcTagessummen.SucheTagessummen(d, vUserIDListe,pParameter.Von.Value ,pParameter.Bis.Value , pGlobaleDaten, vGeraeteIstÜberfällig, out vTSStatus);

                // Rückgabe-Objekt aufbauen
                TagessummePostResultat vRückgabe = new TagessummePostResultat();
                foreach (var vT in vTS)
                {
                    var vPEintrag = new TagessummePostResultatEintrag
                    {
                        PersonalNr = vT.TBenutzer.PersonalNummerDB,
                        Status = vT._BuchungsStatus.ToString(),
                        Datum = vT.Datum,
                        Sollzeit = vT.SollZeit,
                        Istzeit = vT.IstZeit,
                        Auftragszeit = vT.AuftragszeitTotal,
                        Gleitzeit = vT.GleitzeitSaldo,
                        Ferien = vT.FerienSaldo,
                        Zeitkonto3 = vT.ZK3Saldo,
                        Zeitkonto4  = vT.ZK4Saldo,
                        Zeitkonto5 = vT.ZK5Saldo,
                        Zeitkonto6 = vT.ZK6Saldo,
                        Zeitkonto7 = vT.ZK7Saldo,
                        Ruhezeit = vT.Ruhezeit,
                        Bemerkung = vT.Bemerkung,
                        Arbeitszeitregel = vT.TBenutzerAZModell?.Name,
                        FehlerIstAktiv = vT._BuchungsStatus== Common.Konstanten.BuchungsStatus.mitFehlerIstAktiv,
                        UrlaubsSaldoFormatiert = vT._UrlaubsSaldo,
                        UrlaubsTagHatMinuten = (vT.TBenutzerAZModell.AnzMinutenProUrlaubstag==0? vT.FerienSaldo : vT.TBenutzerAZModell.AnzMinutenProUrlaubstag),
                        UrlaubsSaldoInTagen = (vT.TBenutzerAZModell.AnzMinutenProUrlaubstag == 0 ? 1.0M : Math.Round((decimal)vT.FerienSaldo / (decimal)vT.TBenutzerAZModell.AnzMinutenProUrlaubstag,3)),
                        TagesArbeitszeitRegel= vT.ColAZModell
                    };
                    vRückgabe.Datensätze.Add(vPEintrag);
                }

                return vRückgabe;
            }
        }
    }
}
