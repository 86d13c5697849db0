/*
 * Saves a TSZDB context with change stamps, checks its EF structure and runs raw SQL against the
 * database. Speichere returns at once when nothing changed. Otherwise it can build a "time,
 * editor" text, pass each changed entity of the listed types to its business component, and then
 * call the context's own save. Every failure discards the pending changes and reaches the caller
 * as a FacException. PrüfeDBVerbindung first tests the raw connection through FühreSQLAus, then
 * builds a context and reads its settings table before handing the context back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Properties;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff
{
    public class BcTSZDB
    {

        /// <summary>
        /// Speichert die Daten der <see cref="TSZDB"/>-Instanz
        /// </summary>
        /// <param name="pDB">Der <see cref="TSZDB"/>, der gespeichert werden soll</param>
        public static void Speichere(TSZDB pDB, GlobaleDaten pGlobaleDaten, bool pÄnderungMarkieren = true)
        {
            // The early return and the marking both sit inside the try, so an exception from any
            // component callback also discards the pending changes.
            try
            {
                // With no pending changes there is no stamping, no save, and
                // AutoDetectChangesEnabled is not touched.
                if (!pDB.ÄnderungenSindVorhanden)
                    return;

                // Detection stays on through the marking and the save, and is switched back off
                // after pDB.Speichere returns.
                pDB.Configuration.AutoDetectChangesEnabled = true;
                // With pÄnderungMarkieren false, entities are saved without ObjektWirdGespeichert
                // callbacks and keep their current LetzteAenderung.
                if (pÄnderungMarkieren)
                {
                    // One timestamp is read once and used both in the text and in every callback,
                    // so all entities in one save share the same instant.
                    DateTime jetzt = pGlobaleDaten.Uhr.AktuelleZeit;
                    // The result has the form "<date>, <name>". For example, a 17-character date
                    // and a 40-character name give 17 + 2 + 40 = 59 characters, which the
                    // truncation below cuts to 50.
                    string letzteÄnderung = jetzt.ToString(DatumsFormat.DatumKompaktMitStundenMinutenSekunden) + ", ";
                    if (pGlobaleDaten.AngemeldeterMitarbeiter == null)
                        letzteÄnderung += "(System)";
                    else
                        letzteÄnderung += pGlobaleDaten.AngemeldeterMitarbeiter._Name;
                    // Math.Min keeps Substring in range: a 30-character text stays whole, while a
                    // 59-character one becomes its first 50 characters.
                    letzteÄnderung = letzteÄnderung.Substring(0, Math.Min(50, letzteÄnderung.Length)); // _szLetzteAenderung muss immer kleiner/gleich 50 sein
                    // The changed entries are fetched once, and each following call filters this
                    // same list by entity type.
                    List<DbEntityEntry> GeänderteDBObjekte = pDB.GeänderteObjekte;
                    // Changed entities whose type is not listed here are saved without a callback
                    // or stamp. Several types share one component class, such as TAbschluss and
                    // TBenutzerArbeitszeitModell with BcMitarbeiter, and each call gets a fresh
                    // component instance. Callbacks run type by type in the order written here.
                    MarkiereZuSpeicherndeObjekte<TSystemeinstellungen>(pDB, GeänderteDBObjekte, new BcSystemeinstellungen(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TBenutzer>(pDB, GeänderteDBObjekte, new BcMitarbeiter(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TBerechtigung>(pDB, GeänderteDBObjekte, new BcBerechtigungen(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TGerät>(pDB, GeänderteDBObjekte, new BcGeräte(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TOrgEinheit>(pDB, GeänderteDBObjekte, new BcOrgEinheiten(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TBuchungsArt>(pDB, GeänderteDBObjekte, new BcBuchungsarten(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TAbschluss>(pDB, GeänderteDBObjekte, new BcMitarbeiter(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TBenutzerArbeitszeitModell>(pDB, GeänderteDBObjekte, new BcMitarbeiter(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TBuchung>(pDB, GeänderteDBObjekte, new BcBuchungen(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TFeiertag>(pDB, GeänderteDBObjekte, new BcFeiertage(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TFeiertagsKalender>(pDB, GeänderteDBObjekte, new BcFeiertage(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TTagesprogramm>(pDB, GeänderteDBObjekte, new BcTagesprogramme(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TWochenprogramm>(pDB, GeänderteDBObjekte, new BcWochenprogramme(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TAZRegelMonat>(pDB, GeänderteDBObjekte, new BcAZRegelnMonat(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TZeiteintrag>(pDB, GeänderteDBObjekte, new BcZeiteinträge(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TFehlerArt>(pDB, GeänderteDBObjekte, new BcFehlerArten(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TStempelFunktion>(pDB, GeänderteDBObjekte, new BcStempelFunktion(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TAntragsArt>(pDB, GeänderteDBObjekte, new BcAntrag(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TAntrag>(pDB, GeänderteDBObjekte, new BcAntrag(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TAuftrag>(pDB, GeänderteDBObjekte, new BcAuftrag(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TArbeitsschritt>(pDB, GeänderteDBObjekte, new BcArbeitsschritt(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TKostenstelle>(pDB, GeänderteDBObjekte, new BcKostenstelle(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TPlantagStamm>(pDB, GeänderteDBObjekte, new BcPlanung(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TPlantag>(pDB, GeänderteDBObjekte, new BcPlanung(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TLohnart>(pDB, GeänderteDBObjekte, new BcLohn(), letzteÄnderung, jetzt);
                    MarkiereZuSpeicherndeObjekte<TStellvertretung>(pDB, GeänderteDBObjekte, new BcStellvertretungen(), letzteÄnderung, jetzt);

                }
                pDB.Speichere(false);
                pDB.Configuration.AutoDetectChangesEnabled = false;
            }
            catch (FacException)
            {
                // Pending changes are discarded before the original FacException is rethrown
                // unchanged, so the context does not carry the failed change set into a later
                // save.
                pDB.VerwerfeÄnderungen();
                throw;
            }
            catch (Exception ex)
            {
                pDB.VerwerfeÄnderungen();
                // Any other exception is wrapped as a FacException with detail STD and the
                // original as inner exception.
                throw new FacException(FacException.ExDetail.STD, null, ex);
            }
        }

        /// <summary>
        /// For each entry whose entity is a DatenTyp, the component callback runs first and
        /// LetzteAenderung is set afterwards. Any value the callback writes to LetzteAenderung is
        /// therefore overwritten.
        /// </summary>
        private static void MarkiereZuSpeicherndeObjekte<DatenTyp>(TSZDB pDB, IEnumerable<DbEntityEntry> pObjekte, IBcKomponente pBC, string pLetzteÄnderung, DateTime pZeitpunkt) where DatenTyp : IDatenObjekt
        {
            // Where is deferred, so the type test runs while the foreach enumerates.
            pObjekte = pObjekte.Where(o => o.Entity is DatenTyp);
            foreach (var GeändertesObjekt in pObjekte)
            {
                IDatenObjekt ds = (IDatenObjekt)GeändertesObjekt.Entity;
                pBC.ObjektWirdGespeichert(pDB, ds, pZeitpunkt);
                ds.LetzteAenderung = pLetzteÄnderung;
            }
        }

        /// <summary>
        /// Prüft die Datenstruktur im EF
        /// </summary>
        public static void PrüfeDB(TSZDB pDB)
        {
            try
            {
                // Any error from the structure test is rethrown as a FacException with detail
                // EF_DB and the original as inner exception.
                TSZDBEx.TesteStruktur(pDB);
            }
            catch (Exception ex)
            {
                throw new FacException(FacException.ExDetail.EF_DB, "EF Validation Error", ex);
            }
        }

        /// <summary>
        /// Führt eine SQL-Anweisung auf der SQL-Datenbank aus und gibt das Ergebnis der Query als DataReader zurück
        /// </summary>
        /// <param name="pConnectionString">Connection-String</param>
        /// <param name="pSQLStatement">SQL-Anweisung</param>
        /// <returns></returns>
        public static IDataReader FühreSQLAus(string pConnectionString, string pSQLStatement, int pTimeOutInSekunden = 90)
        {
            // The connection is closed when the caller disposes the returned reader.
            var Connection = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection(pConnectionString);
            // The timeout is given in seconds and defaults to 90. A value of 0 means ADO.NET waits
            // without a limit.
            var Comand = Connection.CreateCommand();
            Comand.CommandText = pSQLStatement;
            Comand.CommandTimeout = pTimeOutInSekunden;
            Connection.Open();
            return Comand.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// The check has two stages. An error in the raw SQL stage becomes a FacException with
        /// detail EF_DB and the original message. An error in the context stage propagates as it
        /// is. On success, the caller owns the returned context.
        /// </summary>
        public static TSZDB PrüfeDBVerbindung(string pConnectionString)
        {
            try
            {
                // The reader is disposed at once, which also closes its connection because it was
                // opened with CloseConnection.
                FühreSQLAus(pConnectionString, Resources.Datenbank_ErzeugeSystemeinstellungDBVersion).Dispose();
            }
            catch (Exception ex)
            {
                throw new FacException(FacException.ExDetail.EF_DB, ex.Message, ex);
            }

            try
            {
                var db = new TSZDB(pConnectionString, false);
                // ToList forces a real query through the EF model, so mapping or access errors
                // appear here and not later in the caller.
                _ = db.tSystemeinstellungen.ToList();
                return db;
            }
            catch (Exception)
            {
                throw;
            }

        }

    }

}
