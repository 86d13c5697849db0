/*
 * Answers a POST on API/V2/Tagessumme with one row for each daily total, following the same steps
 * as the V1 endpoint. It validates the body, opens a database handle, resolves user IDs via
 * BestimmeUserIDListe, gets the overdue-device flag from BcGeräte and fetches the totals from
 * BcTagessummen.SucheTagessummen. Selection here works only by employee ID and organisational-unit
 * IDs. Each row also carries the employee's Guid. Only ApplicationException is mapped to
 * BadRequest.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.API_V1;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V2;
[Route("API/V2/Tagessumme")]
public class TagessummeController : ControllerBasis
{
    [SwaggerResponse(200, Description = "Liefert die Tagessummen der Mitarbeiter im angegebenen Zeitraum.")]
    [HttpPost]
    public IActionResult POST([FromBody] TagessummePostParameter pParameter)
    {
        try
        {
            TagessummePostResultat ergebnis = HoleTagessummen(pParameter);
            return Ok(ergebnis);
        }
        catch (ApplicationException e)
        {
            // The sample parameter returned with the message spans the last day, from the current
            // local time minus one day up to the current local time.
            return BadRequest(e.Message, new TagessummePostParameter() { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
        }
    }

    private TagessummePostResultat HoleTagessummen(TagessummePostParameter pParameter)
    {
        if (pParameter == null)
        {
            throw new ApplicationException("Parameter fehlt!");
        }

        // Checking for null first lets the later Von.Value and Bis.Value reads succeed instead of
        // throwing.
        if (pParameter.Von == null)
        {
            throw new ApplicationException("Von-Datum darf nicht Leer sein!");
        }

        if (pParameter.Bis == null)
        {
            throw new ApplicationException("Bis-Datum darf nicht Leer sein!");
        }

        using var db = TSZDBFunktionen.NeueDBZumÄndern();
        // The personnel number, the third selector and the organisational-unit names are passed as
        // null. V2 callers can therefore select only by MitarbeiterID and
        // OrganisationseinheitenIDListe.
        var userIDs = BestimmeUserIDListe(db, null, pParameter.MitarbeiterID, null, null, pParameter.OrganisationseinheitenIDListe);

        var gerätFehlt = BcGeräte.SindGeräteÜberfällig(db, mGlobaleDaten.Value);
        var tagessummen = BcTagessummen.SucheTagessummen(db, userIDs, pParameter.Von.Value, pParameter.Bis.Value, mGlobaleDaten.Value, gerätFehlt, out BcTagessummen.TSStatus status);

        TagessummePostResultat ergebnis = new TagessummePostResultat();

        foreach (var tagessumme in tagessummen)
        {
            // Rows are mapped as in V1, with MitarbeiterID added. With 480 minutes per holiday day
            // and FerienSaldo 1200, UrlaubsSaldoInTagen is 2.5 and UrlaubsTagHatMinuten is 480.
            // With 0 minutes per day they become 1.0 and the raw FerienSaldo.
            ergebnis.Datensätze.Add(new TagessummePostResultatEintrag()
            {
                MitarbeiterID = tagessumme.TBenutzer.Id,
                PersonalNr = tagessumme.TBenutzer.PersonalNummerDB,
                Status = tagessumme._BuchungsStatus.ToString(),
                Datum = tagessumme.Datum,
                Sollzeit = tagessumme.SollZeit,
                Istzeit = tagessumme.IstZeit,
                Auftragszeit = tagessumme.AuftragszeitTotal,
                Gleitzeit = tagessumme.GleitzeitSaldo,
                Ferien = tagessumme.FerienSaldo,
                Zeitkonto3 = tagessumme.ZK3Saldo,
                Zeitkonto4 = tagessumme.ZK4Saldo,
                Zeitkonto5 = tagessumme.ZK5Saldo,
                Zeitkonto6 = tagessumme.ZK6Saldo,
                Zeitkonto7 = tagessumme.ZK7Saldo,
                Ruhezeit = tagessumme.Ruhezeit,
                Bemerkung = tagessumme.Bemerkung,
                Arbeitszeitregel = tagessumme.TBenutzerAZModell?.Name,
                FehlerIstAktiv = (tagessumme._BuchungsStatus == Konstanten.BuchungsStatus.Fehler),
                UrlaubsSaldoFormatiert = tagessumme._UrlaubsSaldo,
                UrlaubsTagHatMinuten = ((tagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag == 0)
                    ? tagessumme.FerienSaldo
                    : tagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag),
                UrlaubsSaldoInTagen = ((tagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag == 0)
                    ? 1.0m
                    : Math.Round((decimal)tagessumme.FerienSaldo / tagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag, 3)),
                TagesArbeitszeitRegel = tagessumme.ColAZModell
            });
        }

        // The result is returned after all rows are built, and the database handle is disposed as
        // the method exits.
        return ergebnis;
    }
}

/// <summary>
/// API_V1 is imported, but a simple name such as TagessummePostParameter resolves first to the type
/// declared in this namespace. The controller above therefore binds and returns these V2 classes.
/// </summary>
public class TagessummePostParameter
{
    public List<Guid> OrganisationseinheitenIDListe { get; set; }
    /// <summary>
    /// MitarbeiterID has a public setter here, unlike the internal one in V1, so it can be assigned
    /// from outside the assembly.
    /// </summary>
    public Guid? MitarbeiterID { get; set; }
    public DateTime? Von { get; set; }
    public DateTime? Bis { get; set; }
}

public class TagessummePostResultat
{
    public List<TagessummePostResultatEintrag> Datensätze { get; private set; } = new List<TagessummePostResultatEintrag>();
}

public class TagessummePostResultatEintrag
{
    public string PersonalNr { get; set; }
    public string Status { get; set; }
    public DateTime? Datum { get; set; }
    public int? Sollzeit { get; set; }
    public int? Istzeit { get; set; }
    public int? Auftragszeit { get; set; }
    public int? Gleitzeit { get; set; }
    public int? Ferien { get; set; }
    public int? Zeitkonto3 { get; set; }
    public int? Zeitkonto4 { get; set; }
    public int? Zeitkonto5 { get; set; }
    public int? Zeitkonto6 { get; set; }
    public int? Zeitkonto7 { get; set; }
    public int? Ruhezeit { get; set; }
    public string Bemerkung { get; set; }
    public string Arbeitszeitregel { get; set; }
    public bool FehlerIstAktiv { get; set; }
    public string UrlaubsSaldoFormatiert { get; set; }
    public decimal UrlaubsSaldoInTagen { get; set; } 
    public int UrlaubsTagHatMinuten { get; set; }
    public string TagesArbeitszeitRegel { get; set; }
    /// <summary>
    /// This non-nullable Guid is filled from TBenutzer.Id, so callers can identify the employee by
    /// Guid as well as by PersonalNr.
    /// </summary>
    public Guid MitarbeiterID { get; set; }
}
