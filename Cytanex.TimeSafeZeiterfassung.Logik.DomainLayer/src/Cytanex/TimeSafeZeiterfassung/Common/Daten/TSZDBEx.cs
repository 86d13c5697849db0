using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten {


  public static class TSZDBEx {

    /// <summary>   Aktualisiert die übergebenen Objekte im Datnebankkontext.  </summary>
    /// <param name="pDB">              The Datenbankkontext.   </param>
    /// <param name="pObjekte">         Die zu aktualisierenden Objekte.   </param>
    public static void Aktualisiere( this TSZDB pDB, IEnumerable<object> pObjekte) {

      if (pObjekte == null) {
        return;
      }
      //
      foreach (var lObjekt in pObjekte) {
        pDB.Aktualisiere(lObjekt);
      }

    }
    
    /// <summary>   Aktualisiert das übergebene Objekt im Datnebankkontext.  </summary>
    /// <param name="pDB">              The Datenbankkontext.   </param>
    /// <param name="pObjekt">         Das zu aktualisierende Objekt.   </param>
    public static void Aktualisiere( this TSZDB pDB, object pObjekt) {

      if (pObjekt == null) {
        return;
      }
      //
      var lEntry = pDB.Entry(pObjekt);
      if (lEntry == null) {
        return;
      }

      var lState = lEntry.State;
      switch (lState) {
        case System.Data.Entity.EntityState.Deleted:
        case System.Data.Entity.EntityState.Added:
        case System.Data.Entity.EntityState.Detached:
          break;
        case System.Data.Entity.EntityState.Unchanged:
        case System.Data.Entity.EntityState.Modified:
          lEntry.Reload();
          break;
      }

    }


    public static void TesteStruktur(this TSZDB pDB) {
      try {
        var errors = pDB.GetValidationErrors();

        if (errors.Any()) {
          var lText = "EF-Validation Error" + Environment.NewLine;

          foreach (var lError in errors) {
            foreach (var lValidationError in lError.ValidationErrors) {
              lText += lValidationError.PropertyName + ": " + lValidationError.ErrorMessage + Environment.NewLine;
            }
          }

          throw new Common.Exceptions.FacException(Common.Exceptions.FacException.ExDetail.DatenbankDatenInkonsistent, lText);
        }
      }
      catch (System.Data.Entity.Validation.DbEntityValidationException exc) {
        var lText = "EF-Validation Error" + Environment.NewLine;
        foreach (var validationResult in exc.EntityValidationErrors) {
          lText = lText + validationResult.Entry.Entity.GetType().Name + ": ";
          foreach (var lError in validationResult.ValidationErrors) {
            lText = lText + lError.ErrorMessage + ", ";
          }
          lText += Environment.NewLine;
        }
        throw new Common.Exceptions.FacException(Common.Exceptions.FacException.ExDetail.DatenbankDatenInkonsistent, lText);
      }
      catch (Exception exc) {
        var loopException = exc;
        while (loopException != null) {
          loopException = loopException.InnerException;
        }
        throw;
      }
    }

    /// <summary>
    /// Führt einen SQL absatz aus und gibt dessen Ergebnis zurück. HINWEIS: Die Datenbankverbindung zum lesen des Ergebnisses endet mit der Rückgabe der Funktion!
    /// </summary>
    /// <param name="pSQLStatement">SQL-Absatz.</param>
    /// <param name="pTimeOutInSekunden">Timeout in Sekunden.</param>
    /// <returns></returns>
    static System.Data.IDataReader FühreSQLAus(this TSZDB pDB, string pSQLStatement, int pTimeOutInSekunden = 90) {

      var lConnectionString = pDB.Database.Connection.ConnectionString;
      
      return Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB.FühreSQLAus(lConnectionString, pSQLStatement, pTimeOutInSekunden);

    }


    public static Nullable<DateTime> LetztesBackup(this TSZDB pDB) {

      var lConnectionString = pDB.Database.Connection.ConnectionString;

      var lSQLServerConnString = new SQLServerConnString(lConnectionString);

      if (lSQLServerConnString.Backend == SQLServerConnString.BackendTyp.SQLite)
        return DateTime.Today;


      string lSQL = $" SELECT CONVERT( SmallDateTime , MAX(backup_finish_date)) as LastBackup FROM msdb.dbo.backupset WHERE type = 'D' and database_name = '{lSQLServerConnString.DatenbankName?.Replace("'", "''")}' GROUP BY database_name";

      using (var lReader = pDB.FühreSQLAus(lSQL))
      {

        if (lReader.Read()) {
          return (DateTime)lReader[0];
        }
      }

      return null;
    }


    public static void BackupDB(this TSZDB pDB) {

      var lConnectionString = pDB.Database.Connection.ConnectionString;

      var lSQLServerConnString = new SQLServerConnString(lConnectionString);

      if (lSQLServerConnString.Backend == SQLServerConnString.BackendTyp.SQLite)
        return;

      var lDatenbank = pDB.Database.Connection.Database;
      string lSQL = $" backup database [{lDatenbank?.Replace("]", "]]")}] TO disk='{lDatenbank?.Replace("'", "''")}.bak' with init";

      pDB.FühreSQLAus(lSQL).Dispose();

    }


    /// <summary>
    /// Liefert den Zeitversatz in Sekunden der Datenbank.
    /// geliefert wird: Server-Time - DB-Time; bei negativem Ergebnis geht der DB-Server zu schnell Differenz = TimeDB - TimeSVR
    /// </summary>
    /// <param name="pZeitpunkt">Zeitpunkt dr gegen Server-time geprüft wird - UTC!!!</param>
    /// \retval Zeitversatz in Sekunden
    public static int LiefereZeitOffset(this TSZDB pDB, DateTime pZeitpunkt) {
      string lSQL;
      System.Data.IDataReader lReader;
      try {
        lSQL = string.Format(" exec LiefereZeitOffset '{0}' ", pZeitpunkt.ToString("yyyyMMdd HH:mm:ss"));
        lReader = pDB.FühreSQLAus(lSQL);
      }
      catch (Exception) {
        lSQL = string.Format(" select DateDiff(ss, '{0}', GetDate()) ", pZeitpunkt.ToString("yyyyMMdd HH:mm:ss"));
        lReader = pDB.FühreSQLAus(lSQL);
      }
      if (lReader.Read()) {
        int lOffset=((int)lReader[0]);
        lReader.Dispose();
        return lOffset;
      }
      return 0;
    }


    /// <summary>
    /// Löscht die Einträge im Abgleichlogbuch die älter als pGrenze sind.
    /// </summary>
    /// <param name="pGrenze">Zeitgrenze.</param>
    public static void LöscheAbgleichLog(this TSZDB pDB, DateTime pGrenze) {
      string lSQL = string.Format(" delete from tAbgleichEreignis where zeitpunkt < '{0}' ", pGrenze.ToString("yyyyMMdd HH:mm:ss"));
      pDB.FühreSQLAus(lSQL).Dispose();
    }

    /// <summary>
    /// Liefert die nächste Inkrementierte Geräte-Benutzer-Nr.
    /// </summary>
    /// <returns></returns>
    public static int LiefereNächsteGeräteBenutzerNr(this TSZDB pDB) {

      int lGeräteBenutzerNr;
      // The highest device user number in use; no row when there is no employee yet.
      using (var lReader = pDB.FühreSQLAus("SELECT MAX([GeräteBenutzerNr]) FROM [dbo].[tBenutzer] HAVING COUNT(*) > 0")) {

        if (lReader.Read()) {
          lGeräteBenutzerNr = lReader.GetInt32(0);
        }
        else {
          lGeräteBenutzerNr = 1;
        }

      }

      lGeräteBenutzerNr++;

      return lGeräteBenutzerNr;

    }


    /// <summary>   Liefert alle Systemeinstellungen.   </summary>
    /// \retval Systemeinstellungen.
    public static List<TSystemeinstellungen> LiefereSystemEinstellungen(this TSZDB pDB) {

      return pDB.tSystemeinstellungen.ToList<TSystemeinstellungen>();

    }


    /// <summary>   Liefert die Id des Mitarbeiters über die Personalnummer.   </summary>
    /// <param name="pPersNr">  Personalnummer.    </param>
    /// \retval   NULL falls nichts gefunden wurde.
    public static Guid? SucheMitarbeiterId(this TSZDB pDB, string pPersNr) {
      var lResult = pDB.SucheMitarbeiter(pPersNr: pPersNr).FirstOrDefault();
      return lResult?.Id;
    }


    /// <summary>   Suchen den Mitarbeiter in der Tabelle .  </summary>
    /// <param name="pID">                    (Optional) Id der Id.  </param>
    /// <param name="pMitarbeiterIDs">        (Optional) Id der Mitarbeiter.  </param>
    /// <param name="pOrgEinheitID">          (Optional) Id der Org einheit.  </param>
    /// <param name="pOrgeinheitenIDs">       (Optional) Ids der Orgeinheiten.  </param>
    /// <param name="pKostenstelleID">        (Optional) Id der Kostenstelle.  </param>
    /// <param name="pAktiv">                 (Optional) the aktiv. </param>
    /// <param name="pLogin">                 (Optional) the login. </param>
    /// <param name="pRFID">                 (Optional) the rfid. </param>
    /// <param name="pPersNr">                (Optional) the pers nr. </param>
    /// <param name="pGeräteBenutzerNr">      (Optional) the gerate benutzer nr. </param>
    /// <param name="pInAnwÜbersichtausblenden">  (Optional) the in anw ubersichtausblenden. </param>
    /// <param name="pFürAbgleichSeit">       (Optional) the fur abgleich seit. </param>
    /// <param name="pEMail">                 (Optional) the email. </param>
    /// <returns/>
    /// \retval           The found Mitarbeiter.
    public static List<TBenutzer> SucheMitarbeiter(this TSZDB pDB, Guid? pID = null, List<Guid> pMitarbeiterIDs = null, Guid? pOrgEinheitID = null, List<Guid> pOrgeinheitenIDs = null, Guid? pKostenstelleID = null,
                                                   string pLogin = null, bool? pAktiv = null, string pRFID = null, string pPersNr = null, int? pGeräteBenutzerNr = null, bool? pInAnwÜbersichtausblenden = null, DateTime? pFürAbgleichSeit = null, string pEMail = null, List<string> pIncludes = null) {

      var lBenutzers = pDB.tBenutzer.AsQueryable();

      if (pID != null) {
        lBenutzers = lBenutzers.Where(o => o.IDDB == pID.Value);

        if (pID == Guid.Empty) {
          throw new NotImplementedException();
        }
      }
      if (pOrgEinheitID != null) {
        if (pOrgEinheitID != Guid.Empty) {
          lBenutzers = lBenutzers.Where(o => o.OrgEinheitID == pOrgEinheitID.Value || o.WeitereOrgEinheiten.Any(oe => oe.Id == pOrgEinheitID.Value));
        }
      }
      if (pKostenstelleID != null) {
        if (pKostenstelleID != Guid.Empty) {
          lBenutzers = lBenutzers.Where(o => o.KostenstellenID == pKostenstelleID.Value );
        }
      }



      if (pRFID != null) {
        lBenutzers = lBenutzers.Where(o => o.GeräteKartenNr == pRFID);
      }

      if (pGeräteBenutzerNr != null) {
        lBenutzers = lBenutzers.Where(o => o.GeräteBenutzerNr == pGeräteBenutzerNr);
      }

      if (pPersNr != null) {
        lBenutzers = lBenutzers.Where(o => o.PersonalNummerDB == pPersNr);
      }

      if (pLogin != null) {
        lBenutzers = lBenutzers.Where(o => o.WebBenutzerName.ToLower() == pLogin.Trim().ToLower());
      }

      if (pAktiv != null) {
        var lAktiv = KonvertierFunktionen.AlsByte(pAktiv.Value);
        lBenutzers = lBenutzers.Where(o => o.AktivDB == lAktiv);
      }


      if (pInAnwÜbersichtausblenden != null) {
        var lInAnwÜbersichtausblenden = KonvertierFunktionen.AlsByte(pInAnwÜbersichtausblenden.Value);
        lBenutzers = lBenutzers.Where(o => o.inanwesenheitsuebersichtausblendenByte == lInAnwÜbersichtausblenden);
      }

      if (pFürAbgleichSeit != null) {
        lBenutzers = lBenutzers.Where(o => o.LetzteModifikationDB >= pFürAbgleichSeit.Value);
      }

      if (pMitarbeiterIDs != null) {
        lBenutzers = lBenutzers.Where(o => pMitarbeiterIDs.Contains(o.IDDB));
      }

      if (pOrgeinheitenIDs != null) {
        lBenutzers = lBenutzers.Where(o => pOrgeinheitenIDs.Contains(o.OrgEinheitID)  || 
                                           o.WeitereOrgEinheiten.Any(oe => pOrgeinheitenIDs.Contains(oe.Id) ));
      }


      pEMail = pEMail?.ToLower();
      if (!string.IsNullOrEmpty(pEMail)) {
        lBenutzers = lBenutzers.Where(o => pEMail == o.emailadresseDB.ToLower());
      }

      if (pIncludes != null) {
        foreach (var lString in pIncludes) {
          lBenutzers = lBenutzers.Include(lString);
        }
      }


      return lBenutzers.ToList();
    }


    /// <summary>
    /// Sucht die OrgEinheiten nach den gegebenen Parametern.
    /// </summary>
    /// <param name="pName">(Optional) Name der Orgeinheit.</param>
    /// <param name="pID"></param>
    /// <returns></returns>
    public static List<TOrgEinheit> SucheOrgEinheiten(this TSZDB pDB, string pName = null, Guid? pID = null) {
      var lOrgEinheiten = pDB.tOrgEinheit.AsQueryable();
      if (pID != null) {
        if (pID != Guid.Empty) {
          lOrgEinheiten = lOrgEinheiten.Where(o => o.Id == pID.Value);
        }
      }
      if (!string.IsNullOrEmpty(pName)) {
        lOrgEinheiten = lOrgEinheiten.Where(o => o.Name == pName);
      }
      return lOrgEinheiten.ToList();
    }


    /// <summary>
    /// Sucht die Berechtigungen nach den gegebenen Parametern.
    /// </summary>
    /// <param name="pName">(Optional) Name der Berechtigung.</param>
    /// <returns></returns>
    public static List<TBerechtigung> SucheBerechtigungen(this TSZDB pDB, string pName = null) {

      var lBerechtigungen = pDB.tBerechtigung.AsQueryable();
      if (!string.IsNullOrEmpty(pName)) {
        lBerechtigungen = lBerechtigungen.Where(o => o.Name == pName);
      }

      return lBerechtigungen.ToList();

    }


    /// <summary>
    /// Sucht die Feiertagskalender nach den gegebenen Parametern.
    /// </summary>
    /// <param name="pName">(Optional) Name des Feiertagskalenders.</param>
    /// <returns></returns>
    public static List<TFeiertagsKalender> SucheFeiertagskalender(this TSZDB pDB, string pName = null) {

      var lKalender = pDB.tFeiertagsKalender.AsQueryable();
      if (!string.IsNullOrEmpty(pName)) {
        lKalender = lKalender.Where(o => o.Name == pName);
      }

      return lKalender.ToList();

    }


    /// <summary>
    /// Liefert alle Fehlerarten.
    /// </summary>
    /// <returns></returns>
    public static List<TFehlerArt> SucheFehlerarten(this TSZDB pDB) {

      var lFehlerArten = pDB.tFehlerArt.AsQueryable();

      return lFehlerArten.ToList();

    }


    /// <summary>
    /// Sucht nach Geräten.
    /// </summary>
    /// <param name="pAusgeblendet">(Optional) gibt an ob auch "ausgeblendete Geräte gesucht werden.</param>
    /// <param name="pID">GUID des zu suchenden Geräts.</param>
    /// <param name="pGeräteTyp">(Optional) Typ des Geräts (es muss immer der gesamte String angegeben werden).</param>
    /// <param name="pIdentifikation">(Optional) Serialnummer des Geräts (es muss immer der gesamte String angegeben werden).</param>
    /// <returns></returns>
    public static List<TGerät> SucheGeräte(this TSZDB pDB, bool? pAusgeblendet = null, Guid? pID = null, string pGeräteTyp = null, string pIdentifikation = null) {

      var lGeräte = pDB.tGerät.AsQueryable();

      if (pAusgeblendet != null) {
        var lParameter = KonvertierFunktionen.AlsByte(pAusgeblendet.Value);
        lGeräte = lGeräte.Where(o => o.ausblendenDB == lParameter);
      }
      if (pID != null) {
        lGeräte = lGeräte.Where(o => o.Id == pID.Value);
      }
      if (!string.IsNullOrEmpty(pGeräteTyp)) {
        lGeräte = lGeräte.Where(o => o.GeraeteTyp == pGeräteTyp);
      }
      if (!string.IsNullOrEmpty(pIdentifikation)) {
        lGeräte = lGeräte.Where(o => o.IdentifikationDB == pIdentifikation);
      }

      return lGeräte.ToList();

    }


    public static TKostenstelle SucheKostenstelle(this TSZDB pDB, Guid pID) {
      var query = pDB.tKostenstelle.Where(lKostenstelle => lKostenstelle.Id == pID).SingleOrDefault();
      return query;
    }

    /// <summary>   Sucht eine Kostenstelle.   </summary>
    /// <param name="pNummer">Kostenstellen Nummer.</param>
    /// <param name="pExakteSuche">Soll die Nummer</param>
    /// <remarks></remarks>
    public static List<TKostenstelle> SucheKostenstellen(this TSZDB pDB, Guid? pID = null, string pNummer = null, bool pExakteSuche = true, bool? pAktiv = null, string pSuchbegriff = null) {

      var query = pDB.tKostenstelle.AsQueryable();

      if (!string.IsNullOrEmpty(pNummer)) {
        if (pExakteSuche) {
          query = query.Where(o => o.Nummer == pNummer);
        }
        else {
          query = query.Where(o => o.Nummer.ToLower().Contains(pNummer.ToLower()));
        }
      }

      if (!string.IsNullOrEmpty(pSuchbegriff)) {
        if (pExakteSuche) {
          query = query.Where(o => o.Bezeichnung == pSuchbegriff);
        }
        else {
          query = query.Where(o => o.Bezeichnung.ToLower().Contains(pSuchbegriff.ToLower()));
        }
      }

      if (pAktiv != null) {
        var lAktiv = KonvertierFunktionen.AlsByte(pAktiv.Value);
        query = query.Where(o => ((int?)o.AktivDB) == lAktiv);
      }

      if (pID != null) {
        query = query.Where(o => o.Id == pID);
      }

      return query.ToList();

    }


    /// <summary>
    /// Sucht die im Buchungs-Zeitraum verwendeten Kostenstellen.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <returns>Die verwendeten Kostenstellen.</returns>
    public static List<TKostenstelle> SucheVerwendeteKostenstellen(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null) {
      var queryBuchungen = pDB.tBuchung.AsQueryable();

      if (pNachDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB <= pVorDiesemZeitpunkt);
      }

      queryBuchungen = queryBuchungen.Where(o => o.KostenstelleID != null);

      var queryTPlanTage = queryBuchungen.Select(o => o.KostenstelleID).Distinct();

      var queryKostenStellen = pDB.tKostenstelle.Join(queryTPlanTage,
              K => K.Id,
              ID => ID,
              //ResultSelector
              (K, ID) => K);
      return queryKostenStellen.ToList();
    }


    /// <summary>
    /// Sucht die im Buchungs-Zeitraum verwendeten Aufträge.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <returns>Die verwendeten Aufträge.</returns>
    public static List<TAuftrag> SucheVerwendeteAufträge(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null) {

      var queryBuchungen = pDB.tBuchung.AsQueryable();

      if (pNachDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB <= pVorDiesemZeitpunkt);
      }

      queryBuchungen = queryBuchungen.Where(o => o.AuftragID != null);

      var queryTPlanTage = queryBuchungen.Select(o => o.AuftragID).Distinct();

      var queryAufträge = pDB.tAuftrag.Join(queryTPlanTage,
              o => o.Id,
              ID => ID,
              //ResultSelector
              (o, ID) => o);
      return queryAufträge.ToList();
    }


    /// <summary>
    /// Sucht die im Buchungs-Zeitraum verwendeten Arbeitsschritte.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <returns>Die verwendeten Arbeitsschritte.</returns>
    public static List<TArbeitsschritt> SucheVerwendeteArbeitsschritte(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null) {

      var queryBuchungen = pDB.tBuchung.AsQueryable();

      if (pNachDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB <= pVorDiesemZeitpunkt);
      }

      queryBuchungen = queryBuchungen.Where(o => o.ArbeitsschrittID != null);

      var queryTPlanTage = queryBuchungen.Select(o => o.ArbeitsschrittID).Distinct();

      var querArbeitsschritte = pDB.tArbeitsschritt.Join(queryTPlanTage,
              o => o.Id,
              ID => ID,
              //ResultSelector
              (o, ID) => o);
      return querArbeitsschritte.ToList();
    }


    /// <summary>
    /// Sucht die im Buchungs-Zeitraum bebuchten Mitarbeiter.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Kostenstellen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <param name="pNurAuftragsbuchungen">(Optional) Falls nur Mitarbeiter mit Projektbuchungen gesucht werden sollen</param>
    /// <returns>Die verwendeten Mitarbeiter.</returns>
    public static List<TBenutzer> SucheVerwendeteMitarbeiter(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null, bool? pNurAuftragsbuchungen=null) {
      var queryBuchungen = pDB.tBuchung.AsQueryable();

      if (pNachDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        queryBuchungen = queryBuchungen.Where(o => o.DatumDB <= pVorDiesemZeitpunkt);
      }

      if (pNurAuftragsbuchungen.HasValue && pNurAuftragsbuchungen.Value) {
        queryBuchungen = queryBuchungen.Where(o => o.AuftragID != null || o.KostenstelleID != null || o.ArbeitsschrittID!=null);
      }

      var queryTBenutzer = queryBuchungen.Select(o => o.BenutzerID).Distinct();

      var queryBenutzers = pDB.tBenutzer.Join(queryTBenutzer,
              o => o.IDDB,
              ID => ID,
              //ResultSelector
              (o, ID) => o);
      return queryBenutzers.ToList();
    }


    /// <summary>
    /// Sucht die letzte Projektbuchung des Mitarbeiters, indem aus den Buchungen und den kommenden/gehenden Zeiteinträgen die ermittelt wird.
    /// </summary>
    /// <param name="pMitarbeiterId">ID des Mitarbeiters</param>
    /// \retval  AuftragsObjekt aus dem letztzn Buchung oder kommend
    public static Common.Interfaces.IAuftragsObjekt SucheLetzteAuftragsInformation(this TSZDB pDB, Guid pMitarbeiterId) {

      // Es sind immer Projektbelegungen, bedeutet Auftrag, Arbeitsschritt oder Kostenstelle
      // gibt es keine, wird es null sein
      // Hier wird immer erstmal nach den letzten Kommen gesucht, wenn es auch passende Buchungen gibt, dann wird geprüft welches das größere ist.
      // Es kann Sonderfälle geben. z.B. wie im folgenden Fall:
      // Auftrag 1 um 8:00 kommen, Auftrag 2 5min an 2 min nach Gehen wäre der letzte Stempelvorgang, somit ist es egal ob Auftrag 1 oder 2 zurückgeliert wird.
      // Auftrag 4 um 8:30 kommen, Auftrag 5 -5min an 
      // Es werden in 1. Schritt nur die Zeiteinträge betrachtet, dann den letzten bestimmt           
      var lLetzterKommenEintrag = pDB.tZeiteintrag.AsQueryable()
                                                  .Where(o=> o.AuftragID != null)
                                                  .Where(o=> o.BenutzerID == pMitarbeiterId)
                                                  .Where(o=> o.Funktion.verhaltenDB == 1)
                                                  .OrderByDescending(o => o.Zeitpunkt)
                                                  .FirstOrDefault();
      // es hat keinen Zweck einen leeren Eintag zu suchen
      // Es sind immer Projektbelegungen, bedeutet Auftrag, Arbeitsschritt oder Kostenstelle
      // gibt es keine, wird es null sein
      var lLetzteBuchung = pDB.tBuchung.AsQueryable()
                                            .Where(o => o.AuftragID != null)
                                            .Where(o => o.GelöschtDB == 0)
                                            .Where(o => o.BenutzerID == pMitarbeiterId)
                                            .OrderByDescending(o => o.DatumDB)
                                            .ThenByDescending(o => o.Geht)
                                            .ThenByDescending(o => o.Kommt)
                                            .FirstOrDefault();

      // es kann beides null sein.
      if (lLetzterKommenEintrag == null)
        return lLetzteBuchung;

      // nur Kommen vorhanden
      if (lLetzteBuchung == null)
        return lLetzterKommenEintrag;

      // wenn die Buchung nach dem letzten Gehen ist soll das Objekt der Buchung zurück geliefert werden
      if (lLetzteBuchung.Datum.AddMinutes(lLetzteBuchung.Geht.GetValueOrDefault()) > lLetzterKommenEintrag.Zeitpunkt)
        return lLetzteBuchung;

      // sonst Objekt des Zeiteintrags zurück geben
      return lLetzterKommenEintrag;
    }


    /// <summary>
    /// Sucht nach Buchungen.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Buchungen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Buchungen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <param name="pMitarbeiterID">(Optional) Gesucht wird nach Buchungen eines bestimmten Mitarbeiters.</param>
    /// <param name="pNurAktiveMitarbeiter">(Optional) Gesucht wird nur nach Buchungen von aktiven Mitarbeitern.</param>
    /// <param name="pBuchungsArtId">(Optional) Gesucht wird nach Buchungen einer bestimmten Buchungsart.</param>
    /// <param name="pBuchungsId">Gesucht wird nach einer bestimmten Buchung.</param>
    /// <param name="pNurGelöschte">(Optional) Gesucht wird nach gelöschten Buchungen.</param>
    /// <param name="pFehlerPendent">(Optional) Gesucht wird nach Buchungen mit unquittierten fehlern.</param>
    /// <param name="pNurProvisorische">(Optional) Gesucht wird nach Buchungen, die nur provisorisch angelegt wurden (aktuell: nur offene Anträge).</param>
    /// <param name="pDatum">(Optional) Buchungen für das angegebene Datum.</param>
    /// <param name="pAuftragID">(Optional) Gesucht wird nach Buchungen eines bestimmten Auftrags.</param>
    /// <param name="pKostenstelleID">(Optional) Gesucht wird nach Buchungen einer bestimmten Kostenstelle.</param>
    /// <param name="pArbeitsschrittID">(Optional) Gesucht wird nach Buchungen eines bestimmten Arbeitsschritts.</param>
    /// <param name="pNurAuftragsbuchungen">(Optional) Gesucht wird nur nach Buchungen, die einen Auftrag haben.</param>
    /// <param name="pAnzeigeFilter">(Optional) Gesucht wird nach Buchungen mit einem bestimmten Filter.</param>
    /// <returns>Die gefundenen Buchungen.</returns>
    public static List<TBuchung> SucheBuchungen(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null, Guid? pMitarbeiterID = null, List<Guid> pMitarbeiterIDs = null, bool? pNurAktiveMitarbeiter = null, Guid? pBuchungsArtId = null, Guid? pBuchungsId = null,
                                                bool? pNurGelöschte = null, bool? pFehlerPendent = null, bool? pNurProvisorische = null, DateTime? pDatum = null, Guid? pAuftragID = null, Guid? pKostenstelleID = null, Guid? pArbeitsschrittID = null, bool? pNurAuftragsbuchungen = null,
                                                Konstanten.TAnzeigeFilter? pAnzeigeFilter = null, Guid? pAntragsID = null, List<Guid> pBuchungsArtIDs=null, List<Guid?> pAuftragIDs = null, List<Guid?> pArbeitsschrittIDs = null) {

      var lBuchungen = pDB.tBuchung.AsQueryable();
      lBuchungen = lBuchungen.Include("TBuchungsArtDB");
      lBuchungen = lBuchungen.Include("TFehlerArt");
      lBuchungen = lBuchungen.Include("Antrag");
      if (pAntragsID != null) {
        lBuchungen = lBuchungen.Where(o => o.AntragsID == pAntragsID.Value);
      }
      
      if (pNachDiesemZeitpunkt != null) {
        lBuchungen = lBuchungen.Where(o => o.DatumDB >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        lBuchungen = lBuchungen.Where(o => o.DatumDB <= pVorDiesemZeitpunkt.Value);
      }

      if (pDatum != null) {
        var lVon = pDatum.Value.Date;
        var lBis = lVon.AddDays(1);
        lBuchungen = lBuchungen.Where(o => (o.DatumDB >= lVon) && (o.DatumDB < lBis));
      }

      if (pMitarbeiterID != null) {
        if (pMitarbeiterID != Guid.Empty) {
          lBuchungen = lBuchungen.Where(o => o.BenutzerID == pMitarbeiterID);
        }
      }

      if (pMitarbeiterIDs != null) {
        lBuchungen = lBuchungen.Where(o => pMitarbeiterIDs.Contains(o.BenutzerID));
      }


      if (pNurAktiveMitarbeiter != null) {
        var lAktiv = KonvertierFunktionen.AlsByte(pNurAktiveMitarbeiter.Value);
        lBuchungen = lBuchungen.Where(o => o.TBenutzerDB.AktivDB == lAktiv);
      }

      if (pNurAuftragsbuchungen != null) {
        if (pNurAuftragsbuchungen.Value) {
          lBuchungen = lBuchungen.Where(o => o.AuftragID != null);
        }
      }

      if (pBuchungsArtId != null) {
        if (pBuchungsArtId != Guid.Empty) {
          lBuchungen = lBuchungen.Where(o => o.BuchungsArtID == pBuchungsArtId);
        }
      }

      if (pBuchungsArtIDs != null) {
          lBuchungen = lBuchungen.Where(o => pBuchungsArtIDs.Contains(o.BuchungsArtID));
      }


      if (pAuftragIDs != null) {
          lBuchungen = lBuchungen.Where(o => pAuftragIDs.Contains(o.AuftragID));
      }

      if (pArbeitsschrittIDs != null) {
          lBuchungen = lBuchungen.Where(o => pArbeitsschrittIDs.Contains(o.ArbeitsschrittID));
      }
      

      if (pBuchungsId != null) {
        lBuchungen = lBuchungen.Where(o => o.Id == pBuchungsId);
      }

      if (pAnzeigeFilter != null) {
        switch (pAnzeigeFilter) {
          case Konstanten.TAnzeigeFilter.NUR_AKTIVE:
            pNurGelöschte = false;
            break;
          case Konstanten.TAnzeigeFilter.NUR_GELÖSCHTE:
            pNurGelöschte = true;
            break;
          case Konstanten.TAnzeigeFilter.ALLE:
            pNurGelöschte = null;
            break;
          case Konstanten.TAnzeigeFilter.NUR_FEHLERÜBERSICHT:
            pFehlerPendent = true;
            pNurGelöschte = false;
            break;
          case Konstanten.TAnzeigeFilter.NUR_PROVISORISCHE:
            pNurProvisorische = true;
            pNurGelöschte = false;
            break;
          default:
            throw new NotImplementedException(pAnzeigeFilter.ToString());
        }
      }


      if (pFehlerPendent != null) {
        if (pFehlerPendent.Value) {
          lBuchungen = lBuchungen.Where(o => o.FehlerArtID != null && o.FehlerQuittiertAm == null);
        }
      }

      if (pNurProvisorische != null) {
        if (pNurProvisorische.Value) {
          lBuchungen = lBuchungen.Where(o => o.visierungs_status == (byte)Konstanten.Visierungsstatus.offen || o.Antrag.statusInt==(int)TAntrag.AntragsStatus.Bearbeitung);
        }
      }

      if (pNurGelöschte != null) {
        var lGelöscht = KonvertierFunktionen.AlsByte(pNurGelöschte.Value);
        lBuchungen = lBuchungen.Where(o => o.GelöschtDB == lGelöscht);
      }

      if (pAuftragID != null) {
        lBuchungen = lBuchungen.Where(o => o.AuftragID == pAuftragID.Value);
      }

      if (pKostenstelleID != null) {
        lBuchungen = lBuchungen.Where(o => o.KostenstelleID == pKostenstelleID.Value);
      }

      if (pArbeitsschrittID != null) {
        lBuchungen = lBuchungen.Where(o => o.ArbeitsschrittID == pArbeitsschrittID.Value);
      }

      return lBuchungen.ToList();

    }


    /// <summary>   Suchen nach Buchungsarten.   </summary>
    /// <param name="pID">                          Id der Id. </param>
    /// <param name="pAktiv">                       Id des Aktiv. </param>
    /// <param name="pSichtbarImWeb">               (Optional) Id des sichtbarimweb. </param>
    /// <param name="pZugelassenFürOrgeinheiten">   (Optional) Ids der zugelassenfurorgeinheiten. </param>
    /// <returns/>
    /// \retval           The found Buchungsarten.
    public static List<TBuchungsArt> SucheBuchungsarten(this TSZDB pDB, Guid? pID = null, bool? pAktiv = null, bool? pSichtbarImWeb = null, IEnumerable<TOrgEinheit> pZugelassenFürOrgeinheiten=null) {

      var lBuchungsArten = pDB.tBuchungsArt.AsQueryable();

      if (pAktiv != null) {
        var lAktivByte = KonvertierFunktionen.AlsByte(pAktiv.Value);
        lBuchungsArten = lBuchungsArten.Where(o => o.aktivbyte == lAktivByte);
      }

      if (pSichtbarImWeb != null) {
        var lSichtbarByte = KonvertierFunktionen.AlsByte(pSichtbarImWeb.Value);
        lBuchungsArten = lBuchungsArten.Where(o => o.sichtbarimwebbyte == lSichtbarByte);
      }

      if (pID != null) {
        lBuchungsArten = lBuchungsArten.Where(o => o.Id == pID.Value);
      }


      if (pZugelassenFürOrgeinheiten != null) {
        var lOrgeinheitenIDs = pZugelassenFürOrgeinheiten.Select(oe => oe.Id.ToString()).ToList();

        lBuchungsArten = lBuchungsArten.Where(o => o.OrgeinheitenIDSerialisiert == null || 
                                                   o.OrgeinheitenIDSerialisiert.Contains(Konstanten.GUID_Alle.ToString()) || 
                                                   lOrgeinheitenIDs.Any(x => o.OrgeinheitenIDSerialisiert.Contains(x)) );
      }

      return lBuchungsArten.ToList();

    }

 
    /// <summary>   Suchen nach Stempelfunktionen.   </summary>
    /// <param name="pSichtbar">    Id des Sichtbar.  </param>
    /// <param name="pNummer">      Id der Nummer.    </param>
    /// <param name="pAktiv">       Id des Aktiv.     </param>
    /// <returns/>
    /// \retval           The found Stempel Funktionen.
    public static List<TStempelFunktion> SucheStempelFunktionen(this TSZDB pDB, bool? pSichtbar = null, int? pNummer = null, bool? pAktiv = null) {

      var lStempelFunktionen = pDB.tStempelFunktion.AsQueryable();

      if (pSichtbar != null) {
        lStempelFunktionen = lStempelFunktionen.Where(o => o.verhaltenDB != (byte)TStempelFunktion.VerhaltenWert.unsichtbar);
      }

      if (pAktiv != null) {
        if (pAktiv.Value) {
          lStempelFunktionen = lStempelFunktionen.Where(o => o.aktiv == true);
        } else {
          lStempelFunktionen = lStempelFunktionen.Where(o => o.aktiv != true);
        }
      }

      if (pNummer != null) {
        lStempelFunktionen = lStempelFunktionen.Where(o => o.FunktionsNummer == pNummer);
      }


      return lStempelFunktionen.ToList();

    }



    /// <summary>
    /// Sucht die Abgleich Ergebnisse nach den übergeben Suchkriterien.
    /// </summary>
    /// <param name="pSuchbegriff">Suchwort (bleibt es null oder ist es leer, wird nicht nach Suchwort gesucht)</param>
    /// <param name="pArt">(Optional) Abgleichereignisart.</param>
    /// <returns></returns>
    public static List<TAbgleichEreignis> SucheAbgleichEreignisse(this TSZDB pDB, string pSuchbegriff, TAbgleichEreignis.AbgleichEreignisArtWert? pArt) {

      var lLoggs = pDB.tAbgleichEreignis.AsQueryable();
      lLoggs = lLoggs.OrderByDescending(o => o.Zeitpunkt);

      if (!string.IsNullOrEmpty(pSuchbegriff)) {
        var lBegriff = pSuchbegriff.ToLower();
        lLoggs = lLoggs.Where(o => o.Gerät.ToLower().Contains(lBegriff) ||
                                   o.Server.ToLower().Contains(lBegriff) ||
                                   o.Information.ToLower().Contains(lBegriff) ||
                                   o.Mitarbeiter.ToLower().Contains(lBegriff));
      }

      if (pArt != null) {
        if (pArt > 0) {

          lLoggs = lLoggs.Where(o => o.artID == (int?)pArt);
        }
      }
      return lLoggs.Take(1000).ToList();

    }


    /// <summary>
    /// Sucht die Arbeitsschritte nach den Suchkriterien.
    /// </summary>
    /// <param name="pID">Id des Arbeitsschritt.</param>
    /// <returns></returns>
    public static TArbeitsschritt SucheArbeitsschritt(this TSZDB pDB, Guid pID) {
      var lRrgebnis = pDB.tArbeitsschritt.Where(lAS => lAS.Id == pID).SingleOrDefault();
      return lRrgebnis;
    }


    /// <summary>
    /// Sucht nach Arbeitsschritten.
    /// </summary>
    /// <param name="pAktiv">gibt an ob aktive oder inaktive Arbeitsschritte gesucht werden sollen.</param>
    /// <param name="pNummer">(Optional) ID des Arbeitsschritts</param>
    /// <param name="pZugelassenFürOrgeinheiten">(Optional) Aktuell zugeordnete Org.-Einheiten.</param>
    /// <returns>Die gefundenen Arbeitsschritte.</returns>
    public static List<TArbeitsschritt> SucheArbeitsschritte(this TSZDB pDB, bool? pAktiv = null, string pNummer = null, Guid? pID = null, IEnumerable<TOrgEinheit> pZugelassenFürOrgeinheiten=null) {

      var lArbeitsschritte = pDB.tArbeitsschritt.AsQueryable();

      if (pAktiv != null) {
        var lAktivByte = KonvertierFunktionen.AlsByte(pAktiv.Value);
        lArbeitsschritte = lArbeitsschritte.Where(o => o.AktivByte == lAktivByte);
      }

      if (!string.IsNullOrEmpty(pNummer)) {
        lArbeitsschritte = lArbeitsschritte.Where(o => o.Nummer == pNummer);
      }

      if (pID != null) {
        lArbeitsschritte = lArbeitsschritte.Where(o => o.Id == pID);
      }

      if (pZugelassenFürOrgeinheiten != null) {
        var lOrgeinheitenIDs = pZugelassenFürOrgeinheiten.Select(oe => oe.Id.ToString()).ToList();

        lArbeitsschritte = lArbeitsschritte.Where(
                              o => o.OrgeinheitenIDSerialisiert == null || 
                                   o.OrgeinheitenIDSerialisiert.Contains(Konstanten.GUID_Alle.ToString()) ||
                                   lOrgeinheitenIDs.Any(x => o.OrgeinheitenIDSerialisiert.Contains(x)));
      }

      return lArbeitsschritte.ToList();

    }


    /// <summary>
    /// Sucht die Aufträge nach den übergebenen Suchkriterien.
    /// </summary>
    /// <param name="pID">ID des Auftrags.</param>
    /// <returns></returns>
    public static TAuftrag SucheAuftrag(this TSZDB pDB, Guid pID) {
      var lRrgebnis = pDB.tAuftrag.Find(pID);
      return lRrgebnis;
    }


    /// <summary>
    /// Prüft anhand der Auftragsnummer, ob der Vorgang bereits geladen wurde.
    /// </summary>
    /// <param name="pAuftragsNr"></param>
    /// <returns></returns>
    public static Guid? SucheAuftragsId(this TSZDB pDB, string pAuftragsNr) {
      return pDB.SucheAufträge(pNummer: pAuftragsNr).FirstOrDefault()?.Id;
    }

    /// <summary>
    /// Sucht nach Aufträgen.
    /// </summary>
    /// <param name="pAktiv">Aktiv oder inaktiv</param>
    /// <param name="pNummer">(Optional) Die Auftragsnummer.</param>
    /// <param name="pID">(Optional) Die Id des Auftrags.</param>
    /// <param name="pZugelassenFürOrgeinheiten">(Optional) Die Org-Einheiten für die der Auftrag noch zugelassen ist.</param>
    /// <returns>Die gefundenen Aufträge.</returns>
    public static List<TAuftrag> SucheAufträge(this TSZDB pDB, bool? pAktiv = null, string pNummer = null, Guid? pID = null, IEnumerable<TOrgEinheit> pZugelassenFürOrgeinheiten=null){

      var lAufträge = pDB.tAuftrag.AsQueryable();

      if (pAktiv != null) {
        var lAktivByte = KonvertierFunktionen.AlsByte(pAktiv.Value);
        lAufträge = lAufträge.Where(o => o.AktivByte == lAktivByte);
      }

      if (!string.IsNullOrEmpty(pNummer)) {
        lAufträge = lAufträge.Where(o => o.Auftragsnummer == pNummer);
      }

      if (pID != null) {
        lAufträge = lAufträge.Where(o => o.Id == pID);
      }


      if (pZugelassenFürOrgeinheiten != null) {
        var lOrgeinheitenIDs = pZugelassenFürOrgeinheiten.Select(oe => oe.Id.ToString()).ToList();

        lAufträge = lAufträge.Where(o => o.OrgeinheitenIDSerialisiert == null ||
                                         o.OrgeinheitenIDSerialisiert.Contains(Konstanten.GUID_Alle.ToString()) ||
                                         lOrgeinheitenIDs.Any(x => o.OrgeinheitenIDSerialisiert.Contains(x)));

      }


      return lAufträge.ToList();

    }


    /// <summary>   Suchen nach Antragsarten.   </summary>
    /// <param name="pAktive">  Id des Aktive.  </param>
    /// <param name="pID">      Id der Id.      </param>
    /// <returns/>
    /// \retval           The found Antragsarten.
    public static List<TAntragsArt> SucheAntragsarten(this TSZDB pDB, bool? pAktive = null, Guid? pID = null) {

      var lAntragsArten = pDB.tAntragsArt.AsQueryable();

      if (pAktive != null) {
        var lAktivByte = KonvertierFunktionen.AlsByte(pAktive.Value);
        lAntragsArten = lAntragsArten.Where(o => o.aktivbyte == lAktivByte);
      }


      if (pID != null) {
        lAntragsArten = lAntragsArten.Where(o => o.ID == pID.Value);
      }


      return lAntragsArten.ToList();

    }



    /// <summary>   Sucht nach Anträgen.  </summary>
    /// <param name="pAntragStatus">                (Optional) the gesuchter antrag status. </param>
    /// <param name="pOhneMailAnAntragsteller">     (Optional) the ohne mail an antragsteller. </param>
    /// <param name="pAntragstellerIDs">            (Optional) the antragstellerids: wenn nur bestimmte Mitarbeiter gesucht werden. </param>
    /// <param name="pAntragsartID">                (Optional) the antragsartid: Wenn nur bestimmte Anträge gesucht werden. </param>
    /// <param name="pID">                          (Optional) the id: wenn ein bestimmter Antrag gesucht wird. </param>
    /// <returns/>
    /// \retval           The found Anträge.
    public static List<TAntrag> SucheAnträge(this TSZDB pDB, TAntrag.AntragsStatus? pAntragStatus=null, bool pOhneMailAnAntragsteller = false, List<Guid> pAntragstellerIDs=null, Guid? pAntragsartID=null, Guid? pID=null) {

      var lAnträge = pDB.tAntrag.AsQueryable();
      lAnträge = lAnträge.Where(o => o.Antragsteller.AktivDB == 1);

      if (pAntragstellerIDs != null) {
        lAnträge = lAnträge.Where(o => pAntragstellerIDs.Contains(o.Antragsteller.IDDB) );
      }

      if (pAntragsartID.HasValue) {
        lAnträge = lAnträge.Where(o => o.ArtID == pAntragsartID.Value);
      }

      if (pAntragStatus != null) {
        if (pAntragStatus.Value == TAntrag.AntragsStatus.Bearbeitung) {
          lAnträge = lAnträge.Where(o => o.statusInt == (int) pAntragStatus.Value || o.statusInt == (int)TAntrag.AntragsStatus.OffenModifiziert );
        } else {
          lAnträge = lAnträge.Where(o => o.statusInt == (int)pAntragStatus.Value);
        }
      }

      if (pOhneMailAnAntragsteller) {
        lAnträge = lAnträge.Where(o => o.MailVersandAntragsteller == null);
      }

      if (pID.HasValue) {
        lAnträge = lAnträge.Where(o => o.ID == pID.Value);
      }

      return lAnträge.ToList();


    }    

    /// <summary>
    /// Liefert den aktuellen Zeiteintrag anhand des Datums und der Zeit, wenn der Eintrag einen Funktonscode zwischen 1-3 anweist.
    /// Wichtig: wird gegen Server-Time geprüft!
    /// </summary>
    /// <param name="pMitarbeiterID">ID des Benutzers</param>
    /// <param name="pJetzt">Datum und Zeit - MUSS UTC SEIN</param> 
    /// \retval TZeiteintrag Zeiteintrag entsprechend des Datums, NULL wenn nicht vorhanden.
    public static TZeiteintrag SucheZeiteintragFürAnwesenheit(this TSZDB pDB, Guid pMitarbeiterID, DateTime pJetzt) {


      var lZeiteintrage = pDB.tZeiteintrag.AsQueryable()
                                          .Where(o => o.BenutzerID == pMitarbeiterID)
                                          .Where(o => o.Funktion.verhaltenDB == 1 || o.Funktion.verhaltenDB == 2 || o.Funktion.verhaltenDB == 3);

      // sehr grosszügiges Vorgehen, wenn ein Stempeleintrag "zu spät" vorgenommen wurde, sind die Ereignisse nicht mehr im erkennbaren Abwesenheitsbereich.
      // durch die Grosszügigkeit werden in der Anwesenheitsübersich aber alle Ereignisse markiert (Zeiteinträge und Buchungen)
      // die in den Buchungszeitraum fallen
      var lJetzt = pJetzt.AddSeconds(1);
      return lZeiteintrage.Where(o => o.Zeitpunkt <= lJetzt)
                          .OrderByDescending(o => o.Zeitpunkt)
                          .FirstOrDefault();

    }

    /// <summary>
    /// Liefert alle Tagesprogramme.
    /// </summary>
    /// <returns></returns>
    public static List<TTagesprogramm> SucheTagesprogramme(this TSZDB pDB, string pName = null, bool? pAktive = null) {
      var lTagesprogramme = pDB.tTagesprogramm.AsQueryable();

      if (!string.IsNullOrEmpty(pName)) {
        lTagesprogramme = lTagesprogramme.Where(o => o.Name == pName);
      }
      if (pAktive != null) {
        var lAktivByte = KonvertierFunktionen.AlsByte(pAktive.Value);
        lTagesprogramme = lTagesprogramme.Where(o => o.aktivDB == lAktivByte);
      }



      return lTagesprogramme.ToList();

    }


    /// <summary>
    /// Liefert alle AZ-Regeln Monat.
    /// </summary>
    /// <returns></returns>
    public static List<TAZRegelMonat> SucheAZRegelnMonat(this TSZDB pDB, string pName = null) {

      var lAZRegelnMonat = pDB.tAZRegelMonat.AsQueryable();
      if (!string.IsNullOrEmpty(pName)) {
        lAZRegelnMonat = lAZRegelnMonat.Where(o => o.Name == pName);
      }

      return lAZRegelnMonat.ToList();

    }


    /// <summary>
    /// Liefert alle AZ-Regeln Woche.
    /// </summary>
    /// <returns></returns>
    public static List<TWochenprogramm> SucheAZRegelnWoche(this TSZDB pDB, string pName = null) {

      var lAZRegelnWoche = pDB.tWochenprogramm.AsQueryable();
      if (!string.IsNullOrEmpty(pName)) {
        lAZRegelnWoche = lAZRegelnWoche.Where(o => o.Name == pName);
      }

      return lAZRegelnWoche.ToList();

    }


    /// <summary>
    /// Prüft ob von diesem Gerät irgendwelche Zeiteinträge existieren.
    /// </summary>
    /// <param name="pGerätID">ID des Geräts.</param>
    /// <returns></returns>
    public static bool HatGerätZeiteinträge(this TSZDB pDB, Guid pGerätID) {

      return pDB.tZeiteintrag.AsQueryable().Where(o => o.GerätID == pGerätID).Any();

    }


    /// <summary>Sucht die Zeiteinträge nach den angegebenen parametern.</summary>
    /// <param name="pMitarbeiterID">(optional)Id des Mitarbeiters.</param>
    /// <param name="pUnverbucht">(optional) Id des Unverbucht.</param>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Zeiteinträgen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Zeiteinträgen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <param name="pVonDiesemGerätID">(Optional) Id des Vondiesemgerät.</param>
    /// <param name="pZeitpunkt">(Optional) Zeitpunkt des Eintrags.</param>
    /// <param name="pStempelfunktion">(optional) code der Stempelfunktion.</param>
    /// <returns>Die gefundenen Zeiteinträge.</returns>
    public static List<TZeiteintrag> SucheZeiteinträge(this TSZDB pDB, Guid? pMitarbeiterID = null, List<Guid> pMitarbeiterIDs = null, bool? pUnverbucht = null, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null, Guid? pVonDiesemGerätID = null, DateTime? pZeitpunkt = null, int? pStempelfunktion=null) {

      var lZeiteinträge = pDB.tZeiteintrag.AsQueryable();

      if (pUnverbucht != null) {
        if (pUnverbucht.Value) {
          lZeiteinträge = lZeiteinträge.Where(o => o.BuchungsID == null);
        } else {
          lZeiteinträge = lZeiteinträge.Where(o => o.BuchungsID != null);
        }
      }

      if (pNachDiesemZeitpunkt != null) {
        lZeiteinträge = lZeiteinträge.Where(o => o.Zeitpunkt >= pNachDiesemZeitpunkt.Value);
      }

      if (pVorDiesemZeitpunkt != null) {
        var lVor = pVorDiesemZeitpunkt.Value.Date.AddDays(1);
        lZeiteinträge = lZeiteinträge.Where(o => o.Zeitpunkt <= lVor);
      }

      if (pVonDiesemGerätID != null) {
        lZeiteinträge = lZeiteinträge.Where(o => o.GerätID == pVonDiesemGerätID.Value);
      }

      if (pMitarbeiterID != null) {
        lZeiteinträge = lZeiteinträge.Where(o => o.BenutzerID == pMitarbeiterID.Value);
      }

      if (pMitarbeiterIDs != null) {
        lZeiteinträge = lZeiteinträge.Where(o => pMitarbeiterIDs.Contains(o.TBenutzer.IDDB));
      }


      if (pZeitpunkt != null) {
        lZeiteinträge = lZeiteinträge.Where(o => o.Zeitpunkt.Equals(pZeitpunkt.Value));
      }

      if (pStempelfunktion != null) {
        lZeiteinträge = lZeiteinträge.Where(o => o.FunktionDB == pStempelfunktion.Value);
      }

      return lZeiteinträge.ToList();
    }


    /// <summary>
    /// Liefert den zuletzt durchgeführten Zeiteintrag eines Mitarbeiters.
    /// </summary>
    /// <param name="pMitarbeiterID">ID des Mitarbeiters, für den der Zeiteintrag geliefert werden soll..</param>
    /// <param name="pJetzt">Zeitpunkt ab dem der letzte Zeiteintrag gesucht wird.</param>
    /// <returns>Zeiteintrag.</returns>
    public static TZeiteintrag SucheLetztenZeiteintrag(this TSZDB pDB, Guid pMitarbeiterID, DateTime pJetzt) {

      var lZeiteintrage = pDB.tZeiteintrag.AsQueryable()
                                          .Where(o => o.BenutzerID == pMitarbeiterID)
                                          .Where(o => o.Zeitpunkt <= pJetzt)
                                          .OrderByDescending(o => o.Zeitpunkt);

      return lZeiteintrage.FirstOrDefault();

    }


    /// <summary>
    /// Liefert die zuletzt durchgeführte Buchung eines Mitarbeiters.
    /// </summary>
    /// <param name="pMitarbeiterID">ID des Mitarbeiters, für den die Buchung geliefert werden soll..</param>
    /// <param name="pJetzt">Zeitpunkt ab dem die letzte Buchung gesucht wird.</param>
    /// <returns>Buchung.</returns>
    public static TBuchung SucheLetzteBuchung(this TSZDB pDB, Guid pMitarbeiterID, DateTime pJetzt) {
      var lZeiteintrage = pDB.tBuchung.AsQueryable()
                                          .Where(o => o.BenutzerID == pMitarbeiterID)
                                          .Where(o => o.GelöschtDB == 0)
                                          .Where(o => o.DatumDB  <= pJetzt)
                                          .OrderByDescending(o => o.DatumDB);

      return lZeiteintrage.FirstOrDefault();
    }


    /// <summary>
    /// Sucht nach Plantagsstunden-Stammsätzen.
    /// </summary>
    /// <param name="pAktiv">(Optional) gibt an ob nach aktiven- oder inaktiven Stammsätzen gesucht wird.</param>
    /// <param name="pOrgeinheitID">(Optional) ID der Org.-Einheit.</param>
    /// <returns>Die gefundenen Plantagsstunden-Stammsätze.</returns>
    public static List<TPlantagStamm> SuchePlantagStamm(this TSZDB pDB, bool? pAktiv = null, Guid? pOrgeinheitID = null) {

      var lPlantagStamms = pDB.tPlantagStamm.AsQueryable();

      if (pAktiv != null) {
        var lAktiv = KonvertierFunktionen.AlsByte(pAktiv.Value);
        lPlantagStamms = lPlantagStamms.Where(o => o.aktivDB == lAktiv);
      }

      if (pOrgeinheitID != null) {
        lPlantagStamms = lPlantagStamms.Where(o => o.OrgEinheitID == pOrgeinheitID.Value || o.OrgEinheitID == null);
      }

      return lPlantagStamms.ToList();
    }


    /// <summary>
    /// Sucht nach Plantageinträgen.
    /// </summary>
    /// <param name="pNachDiesemZeitpunkt">(Optional) Gesucht wird nach Plantageinträgen im Zeitraum ab diesem Zeitpunkt.</param>
    /// <param name="pVorDiesemZeitpunkt">(Optional) Gesucht wird nach Plantageinträgen im Zeitraum bis diesem Zeitpunkt.</param>
    /// <param name="pMitarbeiterID">(Optional) Gesucht wird nach Plantageinträgen eines bestimmten Mitarbeiters.</param>
    /// <returns>Die gefundenen Plantageinträge.</returns>
    public static List<TPlantag> SuchePlantage(this TSZDB pDB, DateTime? pNachDiesemZeitpunkt = null, DateTime? pVorDiesemZeitpunkt = null, Guid? pMitarbeiterID = null) {
      
      var lPlantadge = pDB.tPlantag.AsQueryable();
      lPlantadge = lPlantadge.Include("PlantagStamm");

      if (pNachDiesemZeitpunkt != null) {
        lPlantadge = lPlantadge.Where(o => o.Datum >= pNachDiesemZeitpunkt);
      }

      if (pVorDiesemZeitpunkt != null) {
        lPlantadge = lPlantadge.Where(o => o.Datum <= pVorDiesemZeitpunkt.Value);
      }

      if (pMitarbeiterID != null) {
        if (pMitarbeiterID != Guid.Empty) {
          lPlantadge = lPlantadge.Where(o => o.BenutzerID == pMitarbeiterID);
        }
      }

      return lPlantadge.ToList();

    }


    /// <summary>
    /// Liefert alle Lohnarten.
    /// </summary>
    /// <returns></returns>
    public static List<TLohnart> SucheLohnarten(this TSZDB pDB) {

      return pDB.tLohnarten.ToList();

    }

    /// <summary>
    /// liefert die Stellvertretungen des Benutzers
    /// </summary>
    /// <param name="pBenutzerID">ID des Benutzers für den die Stellvertertung gesucht wird</param>
    /// <param name="pNurAlsStellvertreter">nur als Stellvertreter oder desjenigen für den eingestellt werden soll</param>
    /// <param name="pAktivAnDiesemTag">optional: in Stellvertretung an diesem Tag</param>
    /// <param name="pNachDiesemZeitpunkt">optional: ab diesem Tag</param>
    /// <returns></returns>
    public static List<TStellvertretung> SucheStellvertretungenEinesMitarbeiters(this TSZDB pDB, Guid pBenutzerID, bool pNurAlsStellvertreter = false, DateTime? pAktivAnDiesemTag = null, DateTime? pNachDiesemZeitpunkt = null) {

      var lStellvertretungen = pDB.tStellvertretung.AsQueryable();
      if (pAktivAnDiesemTag != null) {
        pAktivAnDiesemTag = pAktivAnDiesemTag.Value.Date;
        lStellvertretungen = lStellvertretungen.Where(o => o.Von <= pAktivAnDiesemTag && o.Bis >= pAktivAnDiesemTag);
      }

      if (pNachDiesemZeitpunkt != null) {
        pNachDiesemZeitpunkt = pNachDiesemZeitpunkt.Value.Date;
        lStellvertretungen = lStellvertretungen.Where(o => o.Von > pNachDiesemZeitpunkt);
      }


      if (pNurAlsStellvertreter) {
        lStellvertretungen = lStellvertretungen.Where(o => o.StellvertretenderMitarbeiterID == pBenutzerID);
      } else {
        lStellvertretungen = lStellvertretungen.Where(o => o.StellvertretenderMitarbeiterID == pBenutzerID || o.ZuVertretenderMitarbeiterID == pBenutzerID);
      }

      return lStellvertretungen.ToList();


    }






  }

}
