/*
 * Stamping endpoint under API/V1/Zeiteintrag: a PUT records one clock event for an employee
 * identified by personnel number, with optional order, work step and cost centre given by their
 * numbers. ErstelleZeiteintrag checks the body, resolves the references, fills in defaults for
 * time and terminal, stamps through BcZeiteinträge and saves. ErstellePutResultat maps the stored
 * entry back to numbers for the response. Validation errors arrive as ApplicationException and
 * become a 400 with an empty sample body.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Linq;
using TSZ.UI.Blazor8.Logik;
using Common = Cytanex.TimeSafeZeiterfassung.Common;

namespace TSZ.UI.Blazor8.API_V1
{
    [Route("API/V1/Zeiteintrag")]
    public class ZeiteintragController : ControllerBasis
    {
        [SwaggerResponse(201,
            Description = "Erzeugt einen neuen Zeiteintrag mit den angegebenen Daten.")]
        [HttpPut]
        public IActionResult PUT([FromBody] ZeiteintragPutParameter pParameter)
        {
            try
            {
                // lNeuerDatensatz is always true after a successful call, because every stamp
                // creates a new entry.
                var lResultat = ErstelleZeiteintrag(pParameter, out bool lNeuerDatensatz);

                return OkPut(lNeuerDatensatz, lResultat);
            }
            catch (ApplicationException ex)
            {
                return BadRequest(ex.Message, new ZeiteintragPutParameter());
            }
        }

        private ZeiteintragPutResultat ErstelleZeiteintrag(ZeiteintragPutParameter pParameter, out bool pNeuerDatensatz)
        {
            if (pParameter == null)
            {
                throw new ApplicationException("Parameter fehlt!");
            }

            // PersonalNr and StempelFkt are mandatory; order, work step and cost centre are
            // optional.
            if (string.IsNullOrEmpty(pParameter.PersonalNr))
            {
                throw new ApplicationException("PersonalNr fehlt!");
            }

            if (pParameter.StempelFkt == null)
            {
                throw new ApplicationException("Stempelfunktion fehlt!");
            }

            using var lDB = TSZDBFunktionen.NeueDBZumÄndern();

            var lBenutzer = Common.Daten.TSZDBEx.SucheMitarbeiter(lDB, pPersNr: pParameter.PersonalNr)
                .FirstOrDefault();

            // Unlike the optional references, an unknown employee is always rejected, with a
            // message naming the personnel number.
            if (lBenutzer == null)
            {
                throw new ApplicationException("Mitarbeiter '" + pParameter.PersonalNr + "' existiert nicht!");
            }

            var lAuftrag = SucheZuParameter(() => Common.Daten.TSZDBEx.SucheAufträge(lDB, pNummer: pParameter.AuftragNr).FirstOrDefault(), pParameter.AuftragNr, "AuftragNr");
            var lArbeitsschritt = SucheZuParameter(() => Common.Daten.TSZDBEx.SucheArbeitsschritte(lDB, pNummer: pParameter.ArbeitsschrittNr).FirstOrDefault(), pParameter.ArbeitsschrittNr, "ArbeitsschrittNr");
            var lKostenstelle = SucheZuParameter(() => Common.Daten.TSZDBEx.SucheKostenstellen(lDB, pNummer: pParameter.KostenstellNr).FirstOrDefault(), pParameter.KostenstellNr, "KostenstellNr");

            // Without a Zeitpunkt, the stamp uses the current time of the shared clock.
            var lZeitpunkt = mGlobaleDaten.Value.Uhr.AktuelleZeit;

            if (pParameter.Zeitpunkt != null)
            {
                lZeitpunkt = pParameter.Zeitpunkt.Value;
            }

            var lIP = HttpContext.Request.HttpContext.Connection.RemoteIpAddress?.ToString();
            var lURL = HttpContext.Request.GetDisplayUrl();

            var lTerminalInfo = pParameter.TerminalInfo;
            if (lTerminalInfo == null)
            {
                // The default terminal info is the remote IP, then " >> ", then the full request
                // URL. The IP part is empty when the connection has no remote address.
                lTerminalInfo = lIP + " >> " + lURL;
            }

            var lTerminalName = pParameter.TerminalName;
            if (lTerminalName == null)
            {
                // The default terminal name is the machine name of the server handling the
                // request, not that of the caller.
                lTerminalName = Environment.MachineName;
            }

            // The device type is fixed to Webclient, and no geodata are recorded.
            var lEintrag = BcZeiteinträge.Stempeln(lDB, lBenutzer.Id, pParameter.StempelFkt.Value, lZeitpunkt,
                lAuftrag, lArbeitsschritt, lKostenstelle, "Webclient", lTerminalName, lTerminalInfo, pGeodaten: null, pParameter.Kommentar);

            Speichere(lDB);

            pNeuerDatensatz = true;

            return ErstellePutResultat(lEintrag);
        }

        /// <summary>
        /// References that are not set come back as null numbers, and the personnel number is read
        /// through the entry's employee.
        /// </summary>
        private ZeiteintragPutResultat ErstellePutResultat(Common.Daten.TZeiteintrag pZeiteintrag)
        {
            var lResultat = new ZeiteintragPutResultat()
            {
                Zeitpunkt = pZeiteintrag.Zeitpunkt,
                Funktion = pZeiteintrag._Funktion,
                PersonalNr = pZeiteintrag.TBenutzer?.PersonalNummer,
                Terminal = pZeiteintrag._Terminal,
                Terminalinfo = pZeiteintrag.TerminalInfo,
                AuftragNr = pZeiteintrag.TAuftrag?.Auftragsnummer,
                Arbeitsschritt = pZeiteintrag.TArbeitsschritt?.Nummer,
                KostenstellNr = pZeiteintrag.TKostenstelle?.Nummer,
                Koordinaten = pZeiteintrag.Geodaten,
                Kommentar = pZeiteintrag.Kommentar
            };

            return lResultat;
        }
    }

    /// <summary>
    /// Request body of the V1 stamp. References are given by business numbers, and StempelFkt is
    /// nullable so that a missing value can be reported.
    /// </summary>
    public class ZeiteintragPutParameter
    {
        public DateTime? Zeitpunkt { get; set; }
        public string PersonalNr { get; set; }
        public int? StempelFkt { get; set; }
        public string AuftragNr { get; set; }
        public string ArbeitsschrittNr { get; set; }
        public string KostenstellNr { get; set; }
        public string Kommentar { get; set; }
        public string TerminalInfo { get; set; }
        public string TerminalName { get; set; }
    }

    /// <summary>
    /// Response body that echoes the stored entry, with references shown as numbers.
    /// </summary>
    public class ZeiteintragPutResultat
    {
        public DateTime Zeitpunkt { get; set; }
        public string Funktion { get; set; }
        public string PersonalNr { get; set; }
        public string Terminal { get; set; }
        public string Terminalinfo { get; set; }
        public string AuftragNr { get; set; }
        public string Arbeitsschritt { get; set; }
        public string KostenstellNr { get; set; }
        public string Koordinaten { get; set; }
        public string Kommentar { get; set; }
    }
}
