/*
 * Sums the target and actual time of a single employee, identified by personnel number, over a
 * date range, and reports whether the underlying bookings contain errors. POST creates
 * GlobaleDaten and calls HoleZusammenfassung. That method looks the employee up, loads the day
 * totals through BcTagessummen.SucheTagessummen and adds them up. An unknown or inactive employee
 * is not an exception: the method returns a normal 200 result with FehlerInfo set. Only a missing
 * body or a missing personnel number becomes a BadRequest.
 */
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
    /// Liefert die Summen des ausgewählten Mitarbeiters im gewünschten Zeitraum. User muss über Geräte-Berechtigung verfügen.
    /// </summary>
    [Route("API/V1/Zusammenfassung")]
    public class ZusammenfassungController : ControllerBasis
    {
        public class ZusammenfassungPostParameter
        {
            public string PersonalNr { get; set; }
            /// <summary>
            /// Not nullable and not validated, so an omitted date stays at DateTime's default value
            /// and is passed on as is.
            /// </summary>
            public System.DateTime Von { get; set; }
            public System.DateTime Bis { get; set; }
        }

        public class ZusammenfassungPostResultat
        {
            public int Sollzeit { get; set; }
            public int IstZeit { get; set; }
            public bool FehlerVorhanden { get; set; }
            /// <summary>
            /// Set only for an unknown or inactive employee; in that case Sollzeit and IstZeit stay
            /// 0 and FehlerVorhanden stays false.
            /// </summary>
            public string FehlerInfo { get; set; }
        }

        public ZusammenfassungController()
        {
        }

        /// <summary>
        /// Gibt die Zusammenfassung zu gewünschten Zeitraum zurück
        /// 
        /// </summary>
        /// <param name="pParameter">{ PersonalNr: "", Von: '20.06.2017 00:00', Bis: '21.07.2017 23:30' }</param>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Liefert die Zusammenfassung eines Mitarbeiters im angegebenen Zeitraum.", typeof(ZusammenfassungPostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] ZusammenfassungController.ZusammenfassungPostParameter pParameter)
        {
            try
            {
                GlobaleDaten vGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                ZusammenfassungController.ZusammenfassungPostResultat vDaten = HoleZusammenfassung(pParameter, vGlobaleDaten);
                return Ok(vDaten);
            }
            catch (ParameterUngültigException ex)
            {
                // As in the day-total endpoint, the sample body covers the last 24 hours in the
                // server's local time.
                return BadRequest(ex.Message, new ZusammenfassungController.ZusammenfassungPostParameter { Von = System.DateTime.Now.AddDays(-1), Bis = System.DateTime.Now });
            }
        }

        private ZusammenfassungController.ZusammenfassungPostResultat HoleZusammenfassung(ZusammenfassungController.ZusammenfassungPostParameter pParameter, GlobaleDaten pGlobaleDaten)
        {
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");
            // Unlike the day-total endpoint, a personnel number is required here, because exactly
            // one employee is summed.
            if (string.IsNullOrEmpty(pParameter.PersonalNr))
                throw new ParameterUngültigException("Personalnummer darf nicht NULL oder Leer sein!");

            using (var d = Global.DBStart())
            {
                // TBenutzer aus DB holen
                var user = d.SucheMitarbeiter(null,null,null,null,null,null,null,null,pParameter.PersonalNr).FirstOrDefault();
                List<System.Guid> vUserIDListe = new List<System.Guid>();
                if (user != null)
                    vUserIDListe.Add(user.Id);
                

                // Web Info überfällig?
                bool vGeraeteIstÜberfällig = BcGeräte.SindGeräteÜberfällig(d, pGlobaleDaten);

                BcTagessummen.TSStatus vTSStatus;
                ZusammenfassungController.ZusammenfassungPostResultat vBenutzerRespons = new ZusammenfassungPostResultat() ;

                // Fehlermeldung
                if (user==null)
                {
                    vBenutzerRespons.FehlerInfo = "Mitarbeiter mit PersNr " + pParameter.PersonalNr + " nicht gefunden.";
                    return vBenutzerRespons;
                }
                // Checked after the null test, so user is dereferenced only when an employee was
                // found.
                if (!user.Aktiv)
                {
                    vBenutzerRespons.FehlerInfo = "Mitarbeiter mit PersNr " + pParameter.PersonalNr + " nicht mehr aktiv.";
                    return vBenutzerRespons;
                }

                // Web Info überfällig?
                vGeraeteIstÜberfällig = BcGeräte.SindGeräteÜberfällig(d, pGlobaleDaten);
                // Only the found user's ID is queried; the status out value is read below to fill
                // FehlerVorhanden.
                List<TTagessumme> vTS = BcTagessummen.SucheTagessummen(d, new System.Collections.Generic.List<System.Guid>() { user.Id }, pParameter.Von, pParameter.Bis, pGlobaleDaten, vGeraeteIstÜberfällig, out vTSStatus);

                // Plain sums over all returned days: for example, three days with SollZeit 480
                // each give a Sollzeit of 1440, and an empty list gives 0.
                vBenutzerRespons.IstZeit = vTS.Sum(x => x.IstZeit);
                vBenutzerRespons.Sollzeit = vTS.Sum(x => x.SollZeit);
                // True whenever the status reports that the bookings are not error-free.
                vBenutzerRespons.FehlerVorhanden = !vTSStatus.BuchungenSindFehlerfrei;
                
                return vBenutzerRespons;
            }
        }
    }
}
