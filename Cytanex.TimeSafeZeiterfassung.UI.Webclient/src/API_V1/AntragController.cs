/*
 * Web API endpoints for requests (TAntrag). GET (query string) and POST (body) return the requests
 * of a set of employees that start within a date range, optionally filtered by status. PUT changes
 * the request named by ID, setting its decision, or creates a new request when no ID is given. The
 * private helpers validate input by throwing ParameterUngültigException, which each action turns
 * into a BadRequest; every other exception passes through. Each operation opens its own TSZDB
 * context, saves any changes with Global.SpeichereDB inside it, and returns results mapped to
 * AntragPostResultatEintrag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Http;
using System.Web.Http.Results;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Swashbuckle.Swagger.Annotations;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
  /// <summary>
  /// All three actions share this path; the HTTP verb decides whether GET, POST or PUT runs.
  /// </summary>
  [Route("API/V1/Antrag")]
  public class AntragController : ControllerBasis
  {
    /// <summary>
    /// Liefern der Anträge eines Mitarbeiters im angegebnen Zeitraum
    /// </summary>
    [SwaggerResponse(HttpStatusCode.OK, "Liefert die Anträge eines Mitarbeiters im angegebenen Zeitraum.", typeof(AntragPostResultat))]
    [HttpGet]
    public IHttpActionResult GET([FromUri]AntragPostParameter pParameter)
    {
      try
      {
        // Parameters bind from the query string, so Von and Bis must be URL-encoded; a "+" in a
        // time zone offset has to be sent as %2b.
        var lAntrag = HoleAnträge(pParameter);
        return Ok(lAntrag);
      }
      catch(ParameterUngültigException ex)
      {
        // Only validation failures get here; the message is extended with an example of a valid
        // query string.
        return BadRequest(ex.Message + "\r\n Die URL sollte wie folgt aussehen: http://localhost:63014/API/V1/Antrag/?PersonalNr=33&Von=2000-01-01T00:00:00.0000000&Bis=2021-06-22T14:01:18.8156654%2b02:00", null);
      }
    }

    /// <summary>
    /// Same query as GET, but the parameters come from the request body.
    /// </summary>
    [SwaggerResponse(HttpStatusCode.OK, "Liefert die Anträge der Mitarbeiter im angegebenen Zeitraum. (Status: Offen, Abgelehnt, Bewilligt, OffenModifiziert)", typeof(AntragPostResultat))]
    [HttpPost]
    public IHttpActionResult POST([FromBody]AntragPostParameter pParameter)
    {
      try
      {
        var lAntrag = HoleAnträge(pParameter);
        return Ok(lAntrag);
      }
      catch(ParameterUngültigException ex)
      {
        // The second argument is a parameter object covering the last day up to now, built at the
        // time of the error.
        return BadRequest(ex.Message, new AntragPostParameter { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
      }
    }

    [SwaggerResponse(HttpStatusCode.OK, "Setzt den Status eines Antrags. (Status: Abgelehnt, Bewilligt)", typeof(AntragPostResultat))]
    [HttpPut]
    public IHttpActionResult PUT([FromBody]AntragPutParameter pParameter)
    {
      try
      {
        // An unreadable body leaves pParameter null, so a missing or malformed body is reported
        // before the create/change branch is chosen.
        if (pParameter == null)
        {
          throw new ParameterUngültigException("Parameter-Format ungültig!");
        }
        // A present, non-empty ID means change; a null or Guid.Empty ID means create, so { "ID":
        // "00000000-0000-0000-0000-000000000000" } runs the create checks.
        var lVar = pParameter.ID != null && pParameter.ID != System.Guid.Empty ? ÄndereAntrag(pParameter) : ErstelleAntrag(pParameter);

        return Ok(lVar);
      }
      catch (ParameterUngültigException ex)
      {
        return BadRequest(ex.Message, new AntragPutParameter { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
      }
    }

    /// <summary>
    /// Shared by GET and POST; a null parameter object, a missing Von or a missing Bis is rejected
    /// before the database is opened.
    /// </summary>
    private AntragPostResultat HoleAnträge(AntragPostParameter pParameter)
    {
      if (pParameter == null)
      {
        throw new ParameterUngültigException("Parameter fehlt!");
      }
      if (!pParameter.Von.HasValue)
      {
        throw new ParameterUngültigException("Von-Datum darf nicht leer sein!");
      }
      if (!pParameter.Bis.HasValue)
      {
        throw new ParameterUngültigException("Bis-Datum darf nicht leer sein!");
      }

      using (TSZDB lDB = Global.DBStart())
      {
        // The user ID list is built from PersonalNr, Organisationseinheit and
        // OrganisationseinheitenListe and then narrows the search to those users.
        List<Guid> lListe = BestimmeUserIDListe(lDB, pParameter.PersonalNr, pParameter.Organisationseinheit, pParameter.OrganisationseinheitenListe);

        TAntrag.AntragsStatus? lStatus = null;
        // An empty Status leaves lStatus null for SucheAnträge; a non-empty one must parse to an
        // AntragsStatus name, and the parse is case-sensitive, so "offen" is rejected with the
        // error below.
        if (pParameter.Status.HatInhalt() && Enum.TryParse(pParameter.Status, out TAntrag.AntragsStatus lStatusParse))
        {
          lStatus = lStatusParse;
        }
        else if (pParameter.Status.HatInhalt())
          throw new ParameterUngültigException("Ungültiger Status: " + pParameter.Status);

        // Only the start date is compared, with both bounds inclusive: a request from Jan 30 to
        // Feb 5 is not returned for Von = Feb 1, Bis = Feb 28, because its Von lies before Feb 1.
        var lAnträge = lDB.SucheAnträge(lStatus, false, lListe).Where(x => x.Von >= pParameter.Von).Where(x => x.Von <= pParameter.Bis);

        var lResultat = new AntragPostResultat();
        // The filtered query is deferred; AddRange enumerates it here, which has to happen before
        // the using block disposes lDB.
        lResultat.Datensätze.AddRange(from lAntrag in lAnträge select new AntragPostResultatEintrag(lAntrag));
        return lResultat;
      }
    }

    /// <summary>
    /// Change path: validates that only decision fields are present, loads the request and the
    /// decider, applies the status change, then overwrites Begründung, Stellvertretung and
    /// LetzteAenderung and saves.
    /// </summary>
    private static object ÄndereAntrag(AntragPutParameter pParameter)
    {
      PrüfeParameterAntragÄndern(pParameter);

      using (TSZDB lDB = Global.DBStart())
      {
        var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);

        // Looks the request up by ID; an unknown ID yields null and a BadRequest.
        TAntrag lBetroffenerAntrag = lDB.SucheAnträge(null, false, null, null, pParameter.ID).FirstOrDefault();

        if (lBetroffenerAntrag == null)
        {
          throw new ParameterUngültigException($"Kein Antrag mit der ID: {pParameter.ID} vorhanden!");
        }

        TBenutzer lEntscheider = lDB.SucheMitarbeiter(null, null, null, null, null, null, null, null, pParameter.EntscheiderPersonalNr).FirstOrDefault();
        if (lEntscheider == null)
        {
          throw new ParameterUngültigException("Parameter EntscheiderPersonalNr: kein Mitarbeiter mit der ID: " + pParameter.EntscheiderPersonalNr + " vorhanden!");
        }

        // An empty StellvertreterPersonalNr keeps the current deputy. A given number is not
        // checked for a match, so one that finds no employee sets Stellvertretung to null, unlike
        // ErstelleAntrag, which throws.
        var lStellvertreter = string.IsNullOrEmpty(pParameter.StellvertreterPersonalNr) ? lBetroffenerAntrag.Stellvertretung : lDB.SucheMitarbeiter(null, null, null, null, null, null, null, null, pParameter.StellvertreterPersonalNr).FirstOrDefault();

        // The status change runs before the other fields are written, so an invalid or disallowed
        // status stops the whole change and nothing is saved.
        BehandleAntrag(lDB, pParameter, lBetroffenerAntrag, lEntscheider.Id);

        //Begruendung ändern
        lBetroffenerAntrag.Begründung = pParameter.Begruendung;

        //Stellvertretung ändern
        lBetroffenerAntrag.Stellvertretung = lStellvertreter;

        // Stored as a string produced by ToString of the clock's current time, so its format
        // follows the server culture.
        lBetroffenerAntrag.LetzteAenderung = lGlobaleDaten.Uhr.AktuelleZeit.ToString();
        
        // Must run inside the using block, before lDB is disposed.
        Global.SpeichereDB(lDB);

        return new AntragPostResultatEintrag(lBetroffenerAntrag);
      }
    }

    /// <summary>
    /// Only Bewilligt and Abgelehnt may be set; Offen, OffenModifiziert and any other value that
    /// parses go to the default branch and are rejected. Only approval is given the database
    /// context.
    /// </summary>
    private static void BehandleAntrag(TSZDB pDB, AntragPutParameter pParameter, TAntrag pAntrag, Guid pEntscheiderId)
    {
      if (!Enum.TryParse(pParameter.Status, out TAntrag.AntragsStatus lStatus))
        throw new ParameterUngültigException("Ungültiger Status: " + pParameter.Status);

      switch (lStatus)
      {
        case TAntrag.AntragsStatus.Bewilligt:
          BcAntrag.AntragBewilligen(pDB, pAntrag, pEntscheiderId);
          break;
        case TAntrag.AntragsStatus.Abgelehnt:
          BcAntrag.AntragAblehnen(pAntrag, pEntscheiderId);
          break;
        default:
          throw new ParameterUngültigException("Setzen des Status " + pParameter.Status + " nicht zulässig!");
      }
    }

    /// <summary>
    /// Change requests may carry only ID, Status, EntscheiderPersonalNr, Begruendung and
    /// StellvertreterPersonalNr; any field used for creating a request causes a rejection.
    /// </summary>
    private static void PrüfeParameterAntragÄndern(AntragPutParameter pParameter)
    {
      if (pParameter == null)
      {
        throw new ParameterUngültigException("Parameter fehlt!");
      }
      if (pParameter.ID == null || pParameter.ID == Guid.Empty)
      {
        throw new ParameterUngültigException("Antrag Ändern: ID darf nicht leer sein!");
      }
      // Only null is checked here; an empty or unknown status still fails later in
      // BehandleAntrag's TryParse.
      if (pParameter.Status == null)
      {
        throw new ParameterUngültigException("Antrag Ändern: Status darf nicht leer sein!");
      }
      if (!pParameter.EntscheiderPersonalNr.HatInhalt())
      {
        throw new ParameterUngültigException("Antrag Ändern: EntscheiderPersonalNr darf nicht leer sein!");
      }
      if (pParameter.PersonalNr.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter PersonalNr ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.Von != null)
      {
        throw new ParameterUngültigException("Parameter Von ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.Bis != null)
      {
        throw new ParameterUngültigException("Parameter Bis ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.Antragsart != null)
      {
        throw new ParameterUngültigException("Parameter Antragsart ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.Dauer.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter Dauer ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.UhrzeitVon.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter UhrzeitVon ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.UhrzeitBis.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter UhrzeitBis ist beim Ändern von Anträgen nicht zulässig!");
      }
      if (pParameter.Beschreibung.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter Beschreibung ist beim Ändern von Anträgen nicht zulässig!");
      }
    }

    /// <summary>
    /// Erstellt einen neuen Antrag
    /// </summary>
    private object ErstelleAntrag(AntragPutParameter pParameter)
    {
      // Create path: validates the field combination, resolves the applicant, the optional deputy
      // and the request type, parses the duration and the times, then creates, saves and maps the
      // request.
      PrüfeParameterAntragErstellen(pParameter);

      using (TSZDB lDB = Global.DBStart())
      {
        TBenutzer lBenutzer = lDB.SucheMitarbeiter(null, null, null, null, null, null, null, null, pParameter.PersonalNr).FirstOrDefault();
        if (lBenutzer == null)
        {
          throw new ParameterUngültigException("Parameter PersonalNr: kein Mitarbeiter mit der Personal-Nr: '" + pParameter.PersonalNr + "' vorhanden!");
        }

        TBenutzer lStellvertreter = null;
        if (!string.IsNullOrEmpty(pParameter.StellvertreterPersonalNr))
        {
          lStellvertreter = lDB.SucheMitarbeiter(null, null, null, null, null, null, null, null, pParameter.StellvertreterPersonalNr).FirstOrDefault();
          // Unlike the change path, an unknown deputy number is rejected here.
          if (lStellvertreter == null)
          {
            throw new ParameterUngültigException("StellvertreterPersonalNr: kein Mitarbeiter mit der Personalnummer '" + pParameter.StellvertreterPersonalNr + "' gefunden.");
          }
        }

        // Requires an exact, case-sensitive match on the type's Name; with several matches the
        // first one is used.
        TAntragsArt lAntragsArt = lDB.SucheAntragsarten(true).FirstOrDefault(o => o.Name.Equals(pParameter.Antragsart));
        if (lAntragsArt == null)
        {
          throw new ParameterUngültigException("Parameter Antragsart: keine Antragsart mit der Bezeichnung: '" + pParameter.Antragsart + "' vorhanden!");
        }

        // A "%" anywhere in Dauer marks a percentage: "50%" becomes "50 ", is trimmed to "50" and
        // parsed as 50. Any other value goes through LiefereDauer and is treated as minutes.
        bool lIstDauerInProzent = pParameter.Dauer != null && pParameter.Dauer.Contains('%');

        int lDauer = 0;
        // A null Dauer with times given passes through LiefereDauer with lDauer = 0, so the
        // time-range case gets past this check.
        if ((lIstDauerInProzent && !int.TryParse(pParameter.Dauer.Replace('%', ' ').Trim(), out lDauer)) || (!lIstDauerInProzent && !LiefereDauer(pParameter, out lDauer)))
        {
          throw new ParameterUngültigException("Dauer: ungültiges Eingabeformat, varlangtes Format 13:15 (hh:mm)!");
        }

        // Exactly one of the two duration values is non-zero: a percentage gives minutes 0, and a
        // time gives percent 0.
        int lDauerInMinuten = lIstDauerInProzent ? 0 : lDauer;
        int lDauerInProzent = lIstDauerInProzent ? lDauer : 0;

        // A percentage selects DauerOptionenWert.Dauer; every other input, including a Dauer given
        // as a time, selects UhrzeitZeitraum.
        DauerOptionenWert lDauerOption = lIstDauerInProzent ? DauerOptionenWert.Dauer : DauerOptionenWert.UhrzeitZeitraum;

        int? lVonInMinuten = KonvertierFunktionen.NullableMinutenFromString(pParameter.UhrzeitVon, true);
        // An empty UhrzeitVon is allowed and stays null; only a non-empty value that fails to
        // convert is rejected. The same applies to UhrzeitBis below.
        if (pParameter.UhrzeitVon.HatInhalt() && !lVonInMinuten.HasValue)
        {
          throw new ParameterUngültigException("Parameter UhrzeitVon: ungültiges Eingabeformat, varlangtes Format 13:15 (hh:mm)!");
        }

        int? lBisInMinuten = KonvertierFunktionen.NullableMinutenFromString(pParameter.UhrzeitBis, true);
        if (pParameter.UhrzeitBis.HatInhalt() && !lBisInMinuten.HasValue)
        {
          throw new ParameterUngültigException("Parameter UhrzeitBis: ungültiges Eingabeformat, varlangtes Format 13:15 (hh:mm)!");
        }

        String lBeschreibung = pParameter.Beschreibung == null ? "" : pParameter.Beschreibung;

        GlobaleDaten lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
        // Von and Bis are known to have values because PrüfeParameterAntragErstellen already
        // checked them; the out value of AntragErzeugen is discarded.
        var lAntrag = BcAntrag.AntragErzeugen(lDB, pParameter.Von.Value, pParameter.Bis.Value, lBenutzer, lAntragsArt, lDauerOption, lVonInMinuten, lBisInMinuten, lDauerInMinuten, lDauerInProzent, lBeschreibung, lGlobaleDaten, null, out _);
        lAntrag.Stellvertretung = lStellvertreter;
        lAntrag.LetzteAenderung = lGlobaleDaten.Uhr.AktuelleZeit.ToString();

        Global.SpeichereDB(lDB);

        return new AntragPostResultatEintrag(lAntrag);
      }
    }

    /// <summary>
    /// Returns true with pWert 0 when Dauer is null, true with the converted minutes when it
    /// converts, and false otherwise, for example for a non-empty value that does not convert.
    /// </summary>
    private static bool LiefereDauer(AntragPutParameter pParameter, out int pWert)
    {
      int? lVonInMinuten = KonvertierFunktionen.NullableMinutenFromString(pParameter.Dauer, true);
      pWert = !lVonInMinuten.HasValue ? 0 : lVonInMinuten.Value;

      return pParameter.Dauer == null || lVonInMinuten.HasValue;
    }

    private static void PrüfeParameterAntragErstellen(AntragPutParameter pParameter)
    {
      if (pParameter == null)
      {
        throw new ParameterUngültigException("Parameter fehlt!");
      }
      if (!pParameter.PersonalNr.HatInhalt())
      {
        throw new ParameterUngültigException("Antrag Erstellen: PersonalNr darf nicht leer sein!");
      }
      if (!pParameter.Von.HasValue)
      {
        throw new ParameterUngültigException("Antrag Erstellen: Von darf nicht leer sein!");
      }
      if (!pParameter.Bis.HasValue)
      {
        throw new ParameterUngültigException("Antrag Erstellen: Bis darf nicht leer sein!");
      }
      if (pParameter.Antragsart == null)
      {
        throw new ParameterUngültigException("Antrag Erstellen: Antragsart darf nicht leer sein!");
      }
      // Exactly one form is allowed. Both times together with Dauer, or neither, is rejected. Only
      // UhrzeitVon together with Dauer passes, because lIstVonBis is false while lIstDauer is
      // true.
      bool lIstVonBis = pParameter.UhrzeitVon.HatInhalt() && pParameter.UhrzeitBis.HatInhalt();
      bool lIstDauer = pParameter.Dauer.HatInhalt();
      if (lIstVonBis == lIstDauer)
      {
        throw new ParameterUngültigException("Antrag Erstellen: definieren Sie entweder UhrzeitVon und UhrzeitBis oder die Dauer!");
      }
      // Status and decider belong only to the change path; a new request gets its status from
      // AntragErzeugen.
      if (pParameter.Status != null)
      {
        throw new ParameterUngültigException("Parameter Status ist bei neuen Anträgen nicht setzbar!");
      }
      if (pParameter.EntscheiderPersonalNr.HatInhalt())
      {
        throw new ParameterUngültigException("Parameter EntscheiderPersonalNr ist bei neuen Anträgen nicht setzbar!");
      }
    }

    #region Parameterklassen
    public class AntragPostParameter
    {
      public String PersonalNr { get; set; }

      public DateTime? Von { get; set; }

      public DateTime? Bis { get; set; }

      public String Organisationseinheit { get; set; }

      public List<string> OrganisationseinheitenListe { get; set; }

      public String Status { get; set; }
    }

    public class AntragPutParameter
    {
      /// <summary>
      /// Chooses the PUT branch: null or Guid.Empty creates a request, any other value changes it.
      /// </summary>
      public Guid? ID { get; set; }

      public String PersonalNr { get; set; }

      public DateTime? Von { get; set; }
      
      public DateTime? Bis { get; set; }
      
      public String Antragsart { get; set; }
      
      public String Status { get; set; }
      
      public String EntscheiderPersonalNr { get; set; }
      
      /// <summary>
      /// Either a percentage such as "50%" or a time value in the hh:mm form named in the error
      /// messages.
      /// </summary>
      public string Dauer { get; set; }
      
      public string Beschreibung { get; set; }

      public String UhrzeitVon { get; set; }
      
      public String UhrzeitBis { get; set; }

      public string Begruendung { get; set; }

      public string StellvertreterPersonalNr { get; set; }
    }
    #endregion


    #region Resultatklasse
    public class AntragPostResultat
    {
      /// <summary>
      /// The setter is private and the list starts out empty, so callers add entries with AddRange
      /// and never replace the list.
      /// </summary>
      public List<AntragPostResultatEintrag> Datensätze { get; private set; } = new List<AntragPostResultatEintrag>();
    }

    public class AntragPostResultatEintrag
    {
      /// <summary>
      /// Optional links (Art, Buchungsart, EntschiedenDurch, Stellvertretung) map to null when they
      /// are missing, but Antragsteller is read directly and must be set.
      /// </summary>
      public AntragPostResultatEintrag(TAntrag pAntrag)
      {
        ID = pAntrag.ID;
        Von = pAntrag.Von;
        Bis = pAntrag.Bis;
        Antragsart = pAntrag.Art?.Name;
        Buchungsart = pAntrag.Art?.Buchungsart?.Name;
        // Enum values are returned as their names, for example "Bewilligt", rather than as
        // numbers; DauerOption below is handled the same way.
        Status = pAntrag.Status.ToString();
        PersonalNr = pAntrag.Antragsteller.PersonalNummer;
        Organisationseinheit = pAntrag.Antragsteller._Orgeinheiten;
        Beschreibung = pAntrag.Beschreibung;
        EntschiedenDurch = pAntrag.EntschiedenDurch?._Name;
        Begruendung = pAntrag.Begründung;
        Antragsdatum = pAntrag.Antragsdatum;
        LetzteAenderung = pAntrag.LetzteAenderung;
        Stellvertretung = pAntrag.Stellvertretung?._Name;
        UhrzeitVon = pAntrag.UhrzeitVon;
        UhrzeitBis = pAntrag.UhrzeitBis;
        Dauer = pAntrag.Dauer;
        DauerOption = pAntrag.DauerOption.ToString();
      }
      
      public Guid? ID { get; set; }
      
      public DateTime Von { get; set; }

      public DateTime Bis { get; set; }

      public String Antragsart { get; set; }

      public String Buchungsart { get; set; }

      public String Status { get; set; }

      public String PersonalNr { get; set; }

      public String Organisationseinheit { get; set; }

      public String Beschreibung { get; set; }

      public String EntschiedenDurch { get; set; }

      public String Begruendung { get; set; }

      public DateTime? Antragsdatum { get; set; }

      public String LetzteAenderung { get; set; }

      public String Stellvertretung { get; set; }
      
      public int? UhrzeitVon { get; set; }
      
      public int? UhrzeitBis { get; set; }
      
      public int? Dauer { get; set; }
      
      public string DauerOption { get; set; }
    }
    #endregion
  }
}
