/*
 * Provides a REST endpoint under API/V1/Auftrag that searches orders (POST) and creates or updates
 * one order (PUT). Both actions delegate to private helpers that open their own database context.
 * Any ApplicationException from a helper is turned into a 400 response whose body carries the
 * message and an empty parameter object as an example. PUT looks the order up first by number and
 * then by ID, creates it if neither matches, copies only the fields the request actually set, and
 * saves through the base class. A PUT answers 201 for a new order and 200 for an existing one.
 */
using Newtonsoft.Json;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1;

[Route("API/V1/Auftrag")]
public class AuftragController : ControllerBasis
{
    public AuftragController()
    {
    }

    [SwaggerResponse(200, Description = "Liefert die Aufträge welche die angegebenen Kriterien erfüllen. \n\r Wenn ein Parameter auf null gesetzt wird, wird er nicht beachtet.")]
    [HttpPost]
    public IActionResult POST([FromBody] AuftragPostParameter pParameter)
    {
        try
        {
            AuftragPostResultat ergebnis = HoleAuftragsDaten(pParameter);
            return Ok(ergebnis);
        }
        catch (ApplicationException e)
        {
            // The empty AuftragPostParameter is returned as an example of the expected request
            // shape; it carries the defaults of an empty Auftragsnummer and Aktiv true.
            return BadRequest(e.Message, new AuftragPostParameter());
        }
    }

    [SwaggerResponse(200, Description = "Speichert die angegebenen Daten in den Auftrag mit der angegebenen Auftragsnummer.")]
    [SwaggerResponse(201, Description = "Erzeugt einen neuen Auftrag mit den angegebenen Daten, sofern noch kein Auftrag mit der angegebenen Auftragsnummer vorhanden ist.")]
    [HttpPut]
    public IActionResult PUT([FromBody] AuftragPutParameter pParameter)
    {
        try
        {
            // neuerDatensatz is set inside SpeichereAuftragsDaten and only chooses the status
            // code; the response body is the same shape for created and updated orders.
            AuftragPutResultat ergebnis = SpeichereAuftragsDaten(pParameter, out bool neuerDatensatz);
            return OkPut(neuerDatensatz, ergebnis);
        }
        catch (ApplicationException e)
        {
            return BadRequest(e.Message, new AuftragPutParameter());
        }
    }

    private AuftragPostResultat HoleAuftragsDaten(AuftragPostParameter pParameter)
    {
        // A body that cannot be bound arrives as null and becomes a 400 here instead of a
        // NullReferenceException.
        if (pParameter == null)
        {
            throw new ApplicationException("Parameter fehlt!");
        }

        using var db = TSZDBFunktionen.NeueDB();

        // Unless the JSON overrides them, the parameter defaults are passed on, so a body without
        // Aktiv searches with Aktiv true.
        var auftraege = db.SucheAufträge(pParameter.Aktiv, pParameter.Auftragsnummer, pParameter.ID);

        AuftragPostResultat ergebnis = new AuftragPostResultat();

        // No match yields a 200 response with an empty Datensätze list, not an error.
        foreach(var auftrag in auftraege)
        {
            AuftragGetResultatEintrag rückgabeAuftrag = new AuftragGetResultatEintrag()
            {
                Auftragsnummer = auftrag.Auftragsnummer,
                ID = auftrag.Id,
                Bezeichnung = auftrag.Bezeichnung,
                ZeitvorgabeInMinuten = auftrag.Zeitvorgabe,
                VerwendetInMinuten = auftrag.ZeitVerwendet,
                Bemerkungen = auftrag.Bemerkungen,
                Aktiv = auftrag.Aktiv
            };

            ergebnis.Datensätze.Add(rückgabeAuftrag);
        }

        return ergebnis;
    }

    private AuftragPutResultat SpeichereAuftragsDaten(AuftragPutParameter pParameter, out bool pNeuerDatensatz)
    {
        using var db = TSZDBFunktionen.NeueDBZumÄndern();

        if (pParameter == null)
        {
            throw new ApplicationException("Parameter fehlt!");
        }

        // The number is always written to the order in SpeichereParameterInAuftrag, so a PUT
        // without one is rejected before any lookup.
        if (!pParameter.Auftragsnummer.HatInhalt())
        {
            throw new ApplicationException("AuftragsNr fehlt!");
        }

        TAuftrag auftrag = null;

        if (!String.IsNullOrEmpty(pParameter.Auftragsnummer)) //Probe anhand der Auftragsnummer machen
        {
            // Only the first order returned for the number is used if several match.
            auftrag = db.SucheAufträge(null, pParameter.Auftragsnummer, null).FirstOrDefault();
        }

        if (pParameter.ID != null) //Probe anhand der ID machen
        {
            // A record found by ID replaces the number match; if the ID finds nothing, the number
            // match is kept. Example: number "A-1" matches order X and the ID belongs to order Y,
            // so Y is updated and gets Auftragsnummer "A-1".
            auftrag = db.tAuftrag.Find(pParameter.ID.Value) ?? auftrag;
        }

        // A new order is created only when neither lookup found one.
        pNeuerDatensatz = auftrag == null;

        if (pNeuerDatensatz)
        {
            auftrag = BcAuftrag.ErzeugeNeuenAuftrag(db);
        }

        // Must run after the lookup or creation, since it writes onto whichever entity was chosen.
        SpeichereParameterInAuftrag(ref auftrag, pParameter);

        // The order is saved with the given employee as the one who made the change; an unknown ID
        // throws ApplicationException from the base class and becomes a 400.
        Speichere(db, pParameter.GeaendertDurchMitarbeiterID);

        // The result is read from the saved entity, so it shows values not set by this request
        // too.
        return ErstellePostResultat(auftrag);
    }

    /// <summary>
    /// Auftragsnummer is always written; the other fields change only when their WurdeGesetzt flag
    /// is true, so fields left out of the JSON keep their stored values.
    /// </summary>
    private void SpeichereParameterInAuftrag(ref TAuftrag pAuftrag, AuftragPutParameter pParameter)
    {
        pAuftrag.Auftragsnummer = pParameter.Auftragsnummer;

        if (pParameter.BezeichnungWurdeGesetzt)
        {
            pAuftrag.Bezeichnung = pParameter.Bezeichnung;
        }

        if (pParameter.ZeitvorgabeInMinutenWurdeGesetzt)
        {
            pAuftrag.Zeitvorgabe = pParameter.ZeitvorgabeInMinuten;
        }

        if (pParameter.BemerkungenWurdeGesetzt)
        {
            pAuftrag.Bemerkungen = pParameter.Bemerkungen;
        }

        if (pParameter.AktivWurdeGesetzt)
        {
            pAuftrag.Aktiv = pParameter.Aktiv;
        }
    }


    private AuftragPutResultat ErstellePostResultat(TAuftrag pAuftrag)
    {
        AuftragPutResultat rückgabeAuftrag = new AuftragPutResultat()
        {
            Auftragsnummer = pAuftrag.Auftragsnummer,
            ID = pAuftrag.Id,
            Bezeichnung = pAuftrag.Bezeichnung,
            ZeitvorgabeInMinuten = pAuftrag.Zeitvorgabe,
            VerwendetInMinuten = pAuftrag.ZeitVerwendet,
            Bemerkungen = pAuftrag.Bemerkungen,
            Aktiv = pAuftrag.Aktiv
        };

        return rückgabeAuftrag;
    }
}

public class AuftragPostParameter
{
    /// <summary>
    /// Empty string and Aktiv true are the defaults passed to the search when the body leaves these
    /// out.
    /// </summary>
    public string Auftragsnummer { get; set; } = string.Empty;
    public Guid? ID { get; set; }
    public bool? Aktiv { get; set; } = true;
}

public class AuftragPostResultat
{
    public List<AuftragGetResultatEintrag> Datensätze { get; private set; } = new List<AuftragGetResultatEintrag>();
}

public class AuftragGetResultatEintrag
{
    public string Auftragsnummer { get; set; }
    public Guid ID { get; set; }
    public string Bezeichnung { get; set; }
    public int? ZeitvorgabeInMinuten { get; set; }
    /// <summary>
    /// Computed from the minute value and sent in the response next to it.
    /// </summary>
    public string Zeitvorgabe
    {
        get
        {
            return ZeitvorgabeInMinuten.MinutenToString(false, false);
        }
    }
    public int? VerwendetInMinuten { get; set; }
    public string Verwendet
    {
        get
        {
            return VerwendetInMinuten.MinutenToString(false, false);
        }
    }
    public string Bemerkungen { get; set; }
    public bool Aktiv { get; set; }
}

/// <summary>
/// Each optional field sits in an OptionalerParameter so the controller can tell a field left out
/// from one set to null or false; the WurdeGesetzt flags are excluded from JSON.
/// </summary>
public class AuftragPutParameter
{
    public string Auftragsnummer { get; set; }
    public Guid? ID { get; set; }

    private OptionalerParameter<string> mBezeichnung = new OptionalerParameter<string>();
    public string Bezeichnung { get { return mBezeichnung?.Wert; } set { mBezeichnung.Wert = value; } }

    [JsonIgnore]
    public bool BezeichnungWurdeGesetzt { get { return mBezeichnung.WertWurdeGesetzt; } }


    private OptionalerParameter<int?> mZeitvorgabeInMinuten = new OptionalerParameter<int?>();
    public int? ZeitvorgabeInMinuten { get { return mZeitvorgabeInMinuten?.Wert; } set { mZeitvorgabeInMinuten.Wert = value; } }

    [JsonIgnore]
    public bool ZeitvorgabeInMinutenWurdeGesetzt { get { return mZeitvorgabeInMinuten.WertWurdeGesetzt; } }

    private OptionalerParameter<string> mBemerkungen = new OptionalerParameter<string>();
    public string Bemerkungen { get { return mBemerkungen.Wert; } set { mBemerkungen.Wert = value; } }

    [JsonIgnore]
    public bool BemerkungenWurdeGesetzt { get { return mBemerkungen.WertWurdeGesetzt; } }

    private OptionalerParameter<bool> mAktiv = new OptionalerParameter<bool>();
    public bool Aktiv { get { return mAktiv.Wert; } set { mAktiv.Wert = value; } }

    [JsonIgnore]
    public bool AktivWurdeGesetzt { get { return mAktiv.WertWurdeGesetzt; } }

    /// <summary>
    /// Wrapped like the other fields but without a flag; it is passed straight to the base-class
    /// save as the employee making the change.
    /// </summary>
    private OptionalerParameter<Guid?> mGeaendertDurchMitarbeiterID = new OptionalerParameter<Guid?>();
    public Guid? GeaendertDurchMitarbeiterID { get { return mGeaendertDurchMitarbeiterID.Wert; } set { mGeaendertDurchMitarbeiterID.Wert = value; } }
}

/// <summary>
/// Adds nothing, so a PUT response has the same fields as one search entry.
/// </summary>
public class AuftragPutResultat : AuftragGetResultatEintrag
{
}
