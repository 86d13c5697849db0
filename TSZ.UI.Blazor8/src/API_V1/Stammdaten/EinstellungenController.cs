/*
 * Serves a POST endpoint that returns the system settings a client needs: the definitions of seven
 * time accounts and the licence information. The action calls a helper that opens a database
 * connection, reads the cached system settings and copies them into a result object, which is sent
 * back as JSON.
 */
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace TSZ.UI.Blazor8.API_V1.Stammdaten
{
    [Route("API/V1/Einstellungen")]
    public class EinstellungenController : ControllerBasis
    {
        /// <summary>
        /// Only ApplicationException turns into a 400 response carrying its message; any other
        /// exception leaves the action unhandled.
        /// </summary>
        [SwaggerResponse(200,
            Description = "Liefert die Systeminstellungen")]
        [HttpPost]
        public IActionResult POST()
        {
            try
            {
                var lResultat = HoleSystemeinstellungen();

                return Ok(lResultat);
            }
            catch (ApplicationException ex)
            {
                return BadRequest((ex.Message));
            }
        }

        private EinstellungenPostResultat HoleSystemeinstellungen()
        {
            // The using declaration disposes the connection when the method returns, after the
            // settings have been copied into the result.
            using var lDB = TSZDBFunktionen.NeueDBZumÄndern();

            var lResultat = new EinstellungenPostResultat();

            var lSystemeinstellungen = BcSystemeinstellungen.SystemEinstellungLesen(lDB).SystemEinstellungenCache;

            // Accounts 1 and 2 are always reported as active; accounts 3 to 7 take their Aktiv
            // value from the matching ZK…Sichtbar setting, so their order and numbering stay
            // fixed.
            lResultat.Zeitkonten.Add(new() { Nummer = 1, Aktiv = true, Name = lSystemeinstellungen.ZK1Bezeichnung, Kuerzel = lSystemeinstellungen.ZK1Kürzel, });
            lResultat.Zeitkonten.Add(new() { Nummer = 2, Aktiv = true, Name = lSystemeinstellungen.ZK2Bezeichnung, Kuerzel = lSystemeinstellungen.ZK2Kürzel });
            lResultat.Zeitkonten.Add(new() { Nummer = 3, Aktiv = lSystemeinstellungen.ZK3Sichtbar, Name = lSystemeinstellungen.ZK3Bezeichnung, Kuerzel = lSystemeinstellungen.ZK3Kürzel });
            lResultat.Zeitkonten.Add(new() { Nummer = 4, Aktiv = lSystemeinstellungen.ZK4Sichtbar, Name = lSystemeinstellungen.ZK4Bezeichnung, Kuerzel = lSystemeinstellungen.ZK4Kürzel });
            lResultat.Zeitkonten.Add(new() { Nummer = 5, Aktiv = lSystemeinstellungen.ZK5Sichtbar, Name = lSystemeinstellungen.ZK5Bezeichnung, Kuerzel = lSystemeinstellungen.ZK5Kürzel });
            lResultat.Zeitkonten.Add(new() { Nummer = 6, Aktiv = lSystemeinstellungen.ZK6Sichtbar, Name = lSystemeinstellungen.ZK6Bezeichnung, Kuerzel = lSystemeinstellungen.ZK6Kürzel });
            lResultat.Zeitkonten.Add(new() { Nummer = 7, Aktiv = lSystemeinstellungen.ZK7Sichtbar, Name = lSystemeinstellungen.ZK7Bezeichnung, Kuerzel = lSystemeinstellungen.ZK7Kürzel });

            // The licence does not come from the database but from mGlobaleDaten.
            lResultat.Lizenz = mGlobaleDaten.Value.Lizenz;


            return lResultat;
        }
    }

    public class EinstellungenPostResultat
    {
        public ILizenzInformation Lizenz { get; internal set; }

        /// <summary>
        /// The list starts out empty and cannot be replaced from outside, so callers fill it with
        /// Add.
        /// </summary>
        public List<AntragsartPostResultatZeitkonto> Zeitkonten { get; private set; } = [];
    }

    public class AntragsartPostResultatZeitkonto
    {
        public int Nummer { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The internal setters let only code in this assembly assign these values, while the
        /// getters still put them into the JSON output.
        /// </summary>
        public bool Aktiv { get; internal set; }
        public string Kuerzel { get; internal set; }
    }
}
