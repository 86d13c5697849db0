using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1
{
    [Route("API/V1/Zusammenfassung")]
    public class ZusammenfassungController : ControllerBasis
    {
        public ZusammenfassungController()
        {
        }

        #region POST

        /// <summary>
        /// Liefert die Zusammenfassung eines Mitarbeiters im angegebenen Zeitraum.
        /// </summary>
        /// <param name="pParameter">Parameter für die Suche nach der Zusammenfassung.</param>
        /// <returns>Gibt ein IActionResult zurück.</returns>

        [SwaggerResponse(StatusCodes.Status200OK, Description = "Liefert die Zusammenfassung eines Mitarbeiters im angegebenen Zeitraum.")]
        [HttpPost]
        public IActionResult POST([FromBody] ZusammenfassungPostParameter pParameter)
        {
            try
            {
                var resultat = HoleZusammenfassung(pParameter);
                return Ok(resultat);
            }
            catch (ApplicationException ex)
            {
                return BadRequest(ex.Message, new ZusammenfassungPostParameter() { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
            }
        }

        /// <summary>
        /// Holt die Zusammenfassung basierend auf den angegebenen Parametern.
        /// </summary>
        /// <remarks>
        /// Verwendet Klassen TBenutzer, TSZDB und ZusammenfassungPostResultat.
        /// Führt Berechnungen auf Basis der vorhandenen Daten durch.
        /// </remarks>
        /// <param name="pParameter">Die Parameter für die Suche nach der Zusammenfassung.<br>Wenn 'pParameter' ungültige Werte hat, löst die Methode eine ApplicationException aus.</br></param>
        /// <exception cref="ApplicationException">Wenn die Parameter fehlen oder die PersonalNr leer ist.<br /> <br />Wenn Von oder Bis DateTime Nullwert ist.</exception>

        private ZusammenfassungPostResultat HoleZusammenfassung(ZusammenfassungPostParameter pParameter)
        {
            if (pParameter is null)
            {
                throw new ApplicationException("Parameter fehlt!");
            }

            if (string.IsNullOrEmpty(pParameter.PersonalNr))
            {
                throw new ApplicationException("Personalnummer darf nicht NULL oder Leer sein!");
            }

            if (!pParameter.Von.HasValue)
            {
                throw new ApplicationException("Von-Datum darf nicht Leer sein!");
            }

            if (!pParameter.Bis.HasValue)
            {
                throw new ApplicationException("Bis-Datum darf nicht Leer sein!");
            }

            using var db = TSZDBFunktionen.NeueDBZumÄndern();
            TBenutzer? mitarbeiter = db.SucheMitarbeiter(pPersNr: pParameter.PersonalNr).FirstOrDefault();

            var mitarbeiterIDs = new List<Guid>();
            if (mitarbeiter is not null)
            {
                mitarbeiterIDs.Add(mitarbeiter.Id);
            }

            bool geräteÜberfällig = BcGeräte.SindGeräteÜberfällig(db, mGlobaleDaten.Value);
            ZusammenfassungPostResultat zusammenfassung = new();
            if (mitarbeiter is null)
            {
                zusammenfassung.FehlerInfo = "Mitarbeiter mit PersNr " + pParameter.PersonalNr + " nicht gefunden.";
                return zusammenfassung;
            }

            if (!mitarbeiter.Aktiv)
            {
                zusammenfassung.FehlerInfo = "Mitarbeiter mit PersNr " + pParameter.PersonalNr + " nicht mehr aktiv.";
                return zusammenfassung;
            }

            bool fehlerVorhandenFusszeile = BcGeräte.SindGeräteÜberfällig(db, mGlobaleDaten.Value);
            List<TTagessumme> tagessummen = BcTagessummen.SucheTagessummen(db, mitarbeiterIDs, pParameter.Von.Value, pParameter.Bis.Value, mGlobaleDaten.Value, fehlerVorhandenFusszeile, out Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcTagessummen.TSStatus tsStatus);

            zusammenfassung.IstZeit = tagessummen.Sum(x => x.IstZeit);
            zusammenfassung.Sollzeit = tagessummen.Sum(x => x.SollZeit);
            zusammenfassung.FehlerVorhanden = !tsStatus.BuchungenSindFehlerfrei;

            return zusammenfassung;
        }

        #endregion POST

    }

    /// <summary>
    /// Parameter für die Suche nach der Zusammenfassung.
    /// </summary>
    public class ZusammenfassungPostParameter
    {
        /// <summary>
        /// Liefert die Personal-Nr. des abzufragenden Mitarbeiters.
        /// </summary>
        public String? PersonalNr { get; set; }


        /// <summary>
        /// Liefert das abzufragende Datum-Von.
        /// </summary>
        public DateTime? Von { get; set; }


        /// <summary>
        /// Liefert das abzufragende Datum-Bis.
        /// </summary>
        public DateTime? Bis { get; set; }


    }

    /// <summary>
    /// Resultat der Zusammenfassung.
    /// </summary>
    public class ZusammenfassungPostResultat
    {
        public Int32 Sollzeit { get; set; }         // integer	Gesamtsollzeit im abgefragten Zeitraum in Sekunden.
        public Int32 IstZeit { get; set; }        // integer	Gesamtistzeit im abgefragten Zeitraum in Sekunden.
        public Boolean FehlerVorhanden { get; set; } // Bool	Flag, ob in dem abgefragten Zeitraum Fehler in den Zeiterfassungsdaten des abgefragten Mitarbeiters vorhanden sind.
        public String? FehlerInfo { get; set; } //String	Ausgabe wird nur bei Fehlern gesetzt.
    }
}
