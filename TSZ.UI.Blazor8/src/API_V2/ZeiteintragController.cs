/*
 * Version 2 of the stamping endpoint, under API/V2/Zeiteintrag. It follows the V1 flow, but
 * employee, order, work step and cost centre are addressed by Guid and looked up by primary key.
 * The request and response classes declared here share their names with the V1 ones. Within this
 * namespace they take precedence over the imported API_V1 types, so the controller binds and
 * returns the ID-based shapes.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.API_V1;

namespace TSZ.UI.Blazor8.API_V2;
[Route("API/V2/Zeiteintrag")]
public class ZeiteintragController : ControllerBasis
{
    public ZeiteintragController()
    {
    }

    [SwaggerResponse(201, Description = "Erzeugt einen neuen Zeiteintrag mit den angegebenen Daten.")]
    [HttpPut]
    public IActionResult PUT([FromBody] ZeiteintragPutParameter pParameter)
    {
        try
        {
            ZeiteintragPutResultat ergebnis = ErstelleZeiteintrag(pParameter, out bool neuerDatensatz);
            return OkPut(neuerDatensatz, ergebnis);
        }
        catch (ApplicationException e)
        {
            return BadRequest(e.Message, new ZeiteintragPutParameter());
        }
    }

    private ZeiteintragPutResultat ErstelleZeiteintrag(ZeiteintragPutParameter pParameter, out bool pNeuerDatensatz)
    {
        if (pParameter == null)
        {
            throw new ApplicationException("Parameter fehlt!");
        }

        // Only StempelFkt is checked up front; there is no personnel number to validate.
        if(!pParameter.StempelFkt.HasValue)
        {
            throw new ApplicationException("Stempelfunktion fehlt!");
        }

        using var db = TSZDBFunktionen.NeueDBZumÄndern();
        // MitarbeiterID is a non-nullable Guid, so a body without it binds Guid.Empty and the
        // lookup runs with that value.
        TBenutzer mitarbeiter = db.tBenutzer.Find(pParameter.MitarbeiterID);

        if(mitarbeiter == null)
        {
            throw new ApplicationException("Mitarbeiter existiert nicht!");
        }

        // Time and terminal defaults follow V1: the current clock time, the remote IP plus the
        // request URL, and the server machine name.
        var zeitpunkt = mGlobaleDaten.Value.Uhr.AktuelleZeit;

        if(pParameter.Zeitpunkt != null)
        {
            zeitpunkt = pParameter.Zeitpunkt.Value;
        }

        string remoteip = HttpContext.Request.HttpContext.Connection.RemoteIpAddress?.ToString();
        string requestUrlInfo = Microsoft.AspNetCore.Http.Extensions.UriHelper.GetDisplayUrl(HttpContext.Request);

        var terminalInfo = pParameter.TerminalInfo;

        if (terminalInfo == null)
        {
            terminalInfo = remoteip + " >> " + requestUrlInfo;
        }

        var terminal = pParameter.TerminalName;

        if(terminal == null)
        {
            terminal = Environment.MachineName;
        }

        // The named arguments skip pGeodaten, so it takes the method's default value. The three
        // optional references are fetched with Find by their IDs.
        var zeiteintrag = BcZeiteinträge.Stempeln(db, mitarbeiter.Id,
            pParameter!.StempelFkt!.Value,
            zeitpunkt,
            db.tAuftrag.Find(pParameter.AuftragID),
            db.tArbeitsschritt.Find(pParameter.ArbeitsschrittID),
            db.tKostenstelle.Find(pParameter.KostenstelleID),
            pTerminalInfo: terminalInfo,
            pGeräteTyp: "Webclient",
            pClientName: terminal, 
            pKommentar: pParameter.Kommentar);

        Speichere(db);

        pNeuerDatensatz = true;

        return ErstellePutResultat(zeiteintrag);
    }

    /// <summary>
    /// Returns the foreign-key IDs straight from the entry instead of resolved numbers.
    /// </summary>
    private ZeiteintragPutResultat ErstellePutResultat(TZeiteintrag pZeiteintrag)
    {
        ZeiteintragPutResultat ergebnis = new()
        {
            Zeitpunkt = pZeiteintrag.Zeitpunkt,
            Funktion = pZeiteintrag._Funktion,
            MitarbeiterID = pZeiteintrag.BenutzerID,
            Terminal = pZeiteintrag._Terminal,
            Terminalinfo = pZeiteintrag.TerminalInfo,
            AuftragID = pZeiteintrag.AuftragID,
            ArbeitsschrittID = pZeiteintrag.ArbeitsschrittID,
            KostenstelleID = pZeiteintrag.KostenstelleID,
            Koordinaten = pZeiteintrag.Geodaten,
            Kommentar = pZeiteintrag.Kommentar
        };

        return ergebnis;
    }
}

/// <summary>
/// MitarbeiterID identifies the employee; the three reference IDs are nullable and optional.
/// </summary>
public class ZeiteintragPutParameter
{
    public DateTime? Zeitpunkt { get; set; }
    public Guid MitarbeiterID { get; set; }
    public int? StempelFkt { get; set; }
    public Guid? AuftragID { get; set; }
    public Guid? ArbeitsschrittID { get; set; }
    public Guid? KostenstelleID { get; set; }
    public string Kommentar { get; set; }
    public string TerminalInfo { get; set; }
    public string TerminalName { get; set; }
}

public class ZeiteintragPutResultat
{
    public DateTime Zeitpunkt { get; set; }
    public string Funktion { get; set; }
    public Guid MitarbeiterID { get; set; }
    public string Terminal { get; set; }
    public string Terminalinfo { get; set; }
    public Guid? AuftragID { get; set; }
    public Guid? ArbeitsschrittID { get; set; }
    public Guid? KostenstelleID { get; set; }
    public string Koordinaten { get; set; }
    public string Kommentar { get; set; }
}
