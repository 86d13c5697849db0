/*
 * Runs the background device synchronisation loop. Starte stores a dictionary of connected
 * devices, keyed by device Guid, and starts ThreadProzedur on a background thread unless one is
 * already alive; Stoppe aborts that thread and joins it. Each pass rereads the global data and
 * waits the polling time. When the system settings ask for it, the pass restarts the services. At
 * a set interval it also checks the DB version, forms bookings and collects each active employee's
 * balances for yesterday. Then, for every visible database device that also appears in the
 * dictionary, it pushes settings, employees, clock and balances, and reads the stored time
 * entries. FacService hands the same dictionary to BcGeräteServer, so every access here goes
 * through the dictionary's SyncRoot lock.
 */
using System;
using System.Collections.Generic;
using Cytanex4.Common.Logging;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using System.Threading;
using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Instances carry only the dictionary reference; the worker thread is held in a static field,
    /// so any instance can stop the thread another one started.
    /// </summary>
    class BcService
    {
        /// <summary>
        /// Set by Starte; it stays null until then, so the lock helpers below must not run before
        /// Starte.
        /// </summary>
        private Dictionary<Guid, IGerät> mVerbundeneGeräte;


        private static readonly ILogger mLogger = LogFactory.Neu(MethodInfo.GetCurrentMethod().DeclaringType);


        public BcService()
        {
        }

        /// <summary>
        /// The loop ends only through break: on a restart request, or when the DB version check or
        /// cleanup fails. Other exceptions are caught per pass and the loop goes on. A
        /// ThreadAbortException is re-raised by the runtime at the end of each catch block, so an
        /// abort ends the method once the stop has been logged.
        /// </summary>
        private void ThreadProzedur()
        {
            // Empties the shared dictionary before the first pass, so device entries present when
            // the thread starts are not synchronised.
            LöscheVerbundeneGeräte();

            // Resets the restart flag and saves it before the loop; otherwise the flag that caused
            // this start would trigger the check in the first pass again and restart the services
            // endlessly.
            GlobaleDaten globalData = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
            globalData.SystemEinstellungen.SetzeAbgleichdienstNeustartZurück();
            BcSystemeinstellungen.SpeichereSystemeinstellungen(globalData);

            IAbgleichLog abgleichlog = FacService.LiefereAbgleichLog(globalData);
            abgleichlog.AbgleichWurdeGestartet(globalData.NeueTSZDBZumÄndern, globalData.Uhr.AktuelleZeit, "TSZ-Geräteabgleich");

            // Both start at DateTime's default minimum value. The first pass therefore always runs
            // the periodic block, and it treats the clock as having jumped, which forces a clock
            // sync on every connected device.
            DateTime lLetzterGeräteAbgleich = new DateTime();
            DateTime lLetzterUhrverlustCheck = new DateTime();

            // Extra delay after a failed pass: 0 for the first failure, then 1000 and 2000 for the
            // next ones, and so on. It is reset to 0 after any pass that succeeds.
            int lWarteZeit = 0;

            // Filled only inside the periodic block; passes in between upload the balances
            // collected last time.
            List<MitarbeiterSaldoInformation> lMitarbeiterSaldi = new List<MitarbeiterSaldoInformation>();

            while (true)
            {
                IGerät gerät = null;

                try
                {
                    // Reread on every pass, so changed settings and polling times take effect
                    // without a restart.
                    globalData = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);

                    // The wait comes before the work, so even the first pass starts after one
                    // polling interval.
                    ThreadFunktionen.Warte(globalData.Einstellungen.AbgleichPollingZeit);


                    // One database context per pass; the device loop reads and saves through it,
                    // and it is disposed when the pass ends or throws.
                    using (TSZDB tszDB = globalData.NeueTSZDBZumÄndern)
                    {
                        SystemEinstellungen systemEinstellungen = BcSystemeinstellungen.SystemEinstellungLesen(tszDB).SystemEinstellungenCache;

                        // Neustart nach DB-Update Dienst neu starten, bis neue Einstellungen relevant sind
                        if (systemEinstellungen.AbgleichDienstNeuStarten)
                        {

                            // The restart runs on a separate thread because FacService.Stoppe
                            // reaches BcService.Stoppe, which aborts this very thread; run here,
                            // the abort would cut off the following Starte. The wait gives the
                            // stop time to arrive, and break ends the loop if it has not.
                            Thread lStartNeu = new Thread(StarteDiensteNeu);
                            lStartNeu.Start();
                            ThreadFunktionen.Warte(30000);
                            break;
                        }


                        // Runs once more than IntervallSystemUpdateInSek seconds have passed since
                        // the last completed run; with 300 and a last run at 10:00:00, the next
                        // run is on the first pass after 10:05:00.
                        if (globalData.Uhr.AktuelleZeit > lLetzterGeräteAbgleich.AddSeconds(globalData.Einstellungen.IntervallSystemUpdateInSek))
                        {
                            try
                            {
                                // An invalid DB version or a failed cleanup ends the thread for
                                // good: the error is logged and the stop recorded before break.
                                // gerät is still null here, so no device is attached to the error.
                                if (BcDBUpdates.IstDBUpdateNotwendig(systemEinstellungen))
                                    throw new FacException(FacException.ExDetail.GT_DBVersionNichtGueltig, "DB Version ist nicht gültig.");

                                BcAbgleichLog.LöscheAlteEreignisse(tszDB, globalData);
                            }
                            catch (Exception ex)
                            {
                                abgleichlog.AllgemeinerGeräteFehler(tszDB, gerät, ex, globalData.Uhr.AktuelleZeit);
                                abgleichlog.AbgleichWurdeGestoppt(tszDB, globalData.Uhr.AktuelleZeit, "TSZ-Geräteabgleich");
                                break;
                            }

                            globalData.Uhr.BestimmeAbweichung(tszDB);

                            // The overdue flag is passed into both the booking step and the daily
                            // sum calculation below.
                            bool lIstGeräteabgleichÜberfällig = BcGeräte.SindGeräteÜberfällig(tszDB, globalData);

                            // A separate write context. Each step is saved on its own, so leaver
                            // marks are stored even if forming bookings throws.
                            using (TSZDB writeDB = globalData.NeueTSZDBZumÄndern)
                            {
                                BcMitarbeiter.MarkiereMitarbeiterDieAustrittErreichtHaben(writeDB, globalData.Uhr);
                                writeDB.Speichere(true);

                                BcBuchungen.BildeBuchungen(writeDB, globalData, lIstGeräteabgleichÜberfällig, null);
                                writeDB.Speichere(true);
                            }

                            lMitarbeiterSaldi.Clear();

                            // Yesterday at 00:00. A pass at 08:30 on any day yields the previous
                            // day, which is then used as both start and end of the daily sum
                            // range.
                            DateTime lGestern = globalData.Uhr.AktuelleZeit.Date.AddDays(-1);

                            foreach (TBenutzer benutzer in TSZDBEx.SucheMitarbeiter(
                                     tszDB,
                                     pAktiv: true))
                            {
                                // Employees who have left as of today get no balance entry and so
                                // never show on a device.
                                if (benutzer.IstAusgetreten(globalData.Uhr.AktuelleZeit.Date))
                                    continue;

                                // A fresh write context per employee, so each daily sum
                                // calculation is saved and disposed on its own.
                                using (TSZDB writeDB = globalData.NeueTSZDBZumÄndern)
                                {
                                    // Takes the single sum for yesterday, or null. With null,
                                    // every balance below becomes null through the ?. operators.
                                    TTagessumme lTagessumme = BcTagessummen.SucheTagessummen(
                                        writeDB,
                                        new List<Guid>() { benutzer.Id },
                                        lGestern,
                                        lGestern,
                                        globalData,
                                        lIstGeräteabgleichÜberfällig,
                                        out BcTagessummen.TSStatus lTSStatus).FirstOrDefault();

                                    writeDB.Speichere(true);
                                    MitarbeiterSaldoInformation lSaldoInfo = new MitarbeiterSaldoInformation()
                                    {
                                        Fehlerfrei = lTSStatus.BuchungenSindFehlerfrei,
                                        ID = benutzer.Id,
                                        PersNr = benutzer.PersonalNummer,
                                        Name = benutzer._Name,
                                        GeraeteBenutzerNr = benutzer.GeraeteBenutzerNr,
                                        OrgEinheitIDs = benutzer.OrgEinheiten.Select(o => o.Id).ToList(),
                                        KartenNr = benutzer.GeräteKartenNr,
                                        GZSaldo = KonvertierFunktionen.MinutenToString(lTagessumme?.GleitzeitSaldo, false, false),
                                        ZK3Saldo = lTagessumme?._ZK3Saldo,
                                        ZK4Saldo = lTagessumme?._ZK4Saldo,
                                        ZK5Saldo = lTagessumme?._ZK5Saldo,
                                        ZK6Saldo = lTagessumme?._ZK6Saldo,
                                        ZK7Saldo = lTagessumme?._ZK7Saldo,
                                        UrlSaldo = lTagessumme?._UrlaubsSaldo,
                                        PerDatum = lGestern
                                    };
                                    lMitarbeiterSaldi.Add(lSaldoInfo);
                                }
                            }

                            // Set only when the whole block completes; if any step throws, the
                            // block runs again on the next pass.
                            lLetzterGeräteAbgleich = globalData.Uhr.AktuelleZeit;
                        }

                        // True when the application clock moved more than the allowed number of
                        // seconds since the previous pass, in either direction. With a limit of
                        // 600, a previous pass at 10:00 and now 10:15, 900 > 600 forces a clock
                        // sync on every device. The polling wait itself counts toward this gap.
                        bool lUhrverlustCheckV3 = Math.Abs(lLetzterUhrverlustCheck.Subtract(globalData.Uhr.AktuelleZeit).TotalSeconds)
                                                     > globalData.Einstellungen.MaximaleAbweichungZurLetztenUhrPrüfungInSek;

                        lLetzterUhrverlustCheck = globalData.Uhr.AktuelleZeit;

                        // Visible devices come from the database; only those also in the connected
                        // dictionary are processed, the rest are skipped.
                        List<TGerät> lGeräte = TSZDBEx.SucheGeräte(tszDB, pAusgeblendet: false);

                        for (int i = 0; i < lGeräte.Count; i++)
                        {
                            TGerät geräteDB = lGeräte[i];

                            // Assigned to the outer variable so the outer catch can name the
                            // failing device in the log.
                            gerät = LiefereVerbundenesGerät(geräteDB.Id);

                            if (gerät == null) continue;

                            // Refreshes the entity so the timestamps read next are current.
                            TSZDBEx.Aktualisiere(tszDB, geräteDB);

                            try
                            {
                                DateTime lLetzteGerätemodifikation = geräteDB.LetzteModifikation;

                                DateTime lGeräteLetzterGeräteDurchgeführterAbgleich = geräteDB.LetzterAbgleichDB;

                                // Taken before any device work, so the stored last-sync time is
                                // the moment this device's sync began.
                                DateTime lAktuellerGeräteAbgleich = globalData.Uhr.AktuelleZeit;

                                // Employees changed since this device's last sync; these are the
                                // only ones written to the device.
                                List<TBenutzer> lMitarbeiter = TSZDBEx.SucheMitarbeiter(
                                    tszDB,
                                    pFürAbgleichSeit: lGeräteLetzterGeräteDurchgeführterAbgleich);

                                // Next due time: the device's own interval, or else the system
                                // default, in seconds. With a last sync at 10:00:00 and an
                                // interval of 900, the device is due after 10:15:00.
                                DateTime lAbgleichIntervall = geräteDB.AbgleichIntervall != null ?
                                                              lGeräteLetzterGeräteDurchgeführterAbgleich.AddSeconds((double)geräteDB.AbgleichIntervall)
                                                              : lGeräteLetzterGeräteDurchgeführterAbgleich.AddSeconds(systemEinstellungen.GeräteAbgleichIntervall);

                                // When true at the end, time entries are read and the last-sync
                                // time is saved. It becomes true when the device is due, when
                                // settings were pushed, or when at least one employee was written.
                                bool lIstErSchonAbgeglichen = false;

                                if (globalData.Uhr.AktuelleZeit > lAbgleichIntervall)
                                    lIstErSchonAbgeglichen = true;

                                //Uhrenabgleich bei grossem Uhrensprung oder nach Abgleich-Intervall definierten Zeiten
                                DateTime lNächsterGeräteAbgleich = BerechneNächstenUhrenAbgleich(gerät.LetzterUhrenAbgleich);
                                // Combines the clock-jump check with the 5-hour slot computed by
                                // BerechneNächstenUhrenAbgleich.
                                bool lIstUhrenAbgleichNotwendig = lUhrverlustCheckV3 || globalData.Uhr.AktuelleZeit > lNächsterGeräteAbgleich;

                                // Settings are pushed only if the device needs them and the
                                // database entry has changed since the last sync or the device is
                                // newly connected.
                                if (gerät.GeräteDatenSpeichernNotwendig == true)
                                {
                                    if (lLetzteGerätemodifikation > lGeräteLetzterGeräteDurchgeführterAbgleich || gerät.IstNeuVerbunden == true)
                                    {
                                        try
                                        {
                                            gerät.StarteKommunikation();

                                            // A device that has never been synced is initialised.
                                            // Its modification time is set one second after this
                                            // pass's sync time, so it stays later than the
                                            // last-sync value stored at the end. The device clock
                                            // is set right away, and the employee list is limited
                                            // to those who have not left.
                                            if (lGeräteLetzterGeräteDurchgeführterAbgleich <= Konstanten.DatumInitialisierung)
                                            {
                                                abgleichlog.GeräteInitialisierung(tszDB, gerät, globalData.Uhr.AktuelleZeit);
                                                TSZDBEx.Aktualisiere(tszDB, geräteDB);
                                                geräteDB.LetzteModifikation = lAktuellerGeräteAbgleich.AddSeconds(1);

                                                gerät.WillkommensText = "Init...";
                                                gerät.Initialisieren();

                                                gerät.UhrAbgleichen(globalData.Uhr.AktuelleZeit);
                                                lMitarbeiter = lMitarbeiter.Where(o => !o.IstAusgetreten(lAktuellerGeräteAbgleich)).ToList(); // Alle nicht ausgetretenen Mitarbeiter
                                            }

                                            abgleichlog.GeräteUpdate(tszDB, gerät, globalData.Uhr.AktuelleZeit);

                                            // Parameter
                                            gerät.Lautstärke = geräteDB.Lautstaerke;
                                            // These values are only assigned here;
                                            // SpeichereGerätedaten writes them to the device.
                                            gerät.Schliesszeit = geräteDB.Schliesszeit;
                                            gerät.WiegandModus = geräteDB.WiegandModus;
                                            gerät.WillkommensText = geräteDB.WillkommensText;
                                            gerät.FPPraezision = geräteDB.FPPraezision;
                                            gerät.SpeichereGerätedaten();

                                            // Stempelfunktionen
                                            List<TStempelFunktion> lStempelFunktionenDB = TSZDBEx.SucheStempelFunktionen(
                                                tszDB,
                                                pSichtbar: true);

                                            // Only the visible punch functions that apply to this
                                            // device are sent.
                                            lStempelFunktionenDB = BcGeräte.FiltereStempelfunktionenNachGerät(geräteDB, lStempelFunktionenDB);

                                            gerät.SpeichereStempelfunktionen(lStempelFunktionenDB);

                                            // Standardfunktion
                                            gerät.Standardfunktion = geräteDB.StandardFunktion;

                                            // Zeitschema
                                            SpeichereZeitschema(geräteDB, gerät, tszDB);

                                            // Entries are read even when the device is not yet
                                            // due.
                                            lIstErSchonAbgeglichen = true;
                                        }
                                        catch (FacException)
                                        {
                                            throw;
                                        }
                                        catch (Exception ex)
                                        {
                                            // FacException passes through unchanged. Any other
                                            // error is rethrown with the device identification
                                            // appended to its message.
                                            throw new System.ApplicationException(String.Format("{0}{1}Gerät: {2}", ex.Message, Environment.NewLine, gerät.Identifikation));
                                        }
                                    }
                                }

                                if (gerät.BenutzerSpeichernIstNotwendig == true)
                                {
                                    // Written in name order. Employees who have left are still
                                    // written, but only the others get a log entry.
                                    foreach (TBenutzer lMitarbeiter1 in lMitarbeiter.OrderBy(o => o._Name))
                                    {
                                        lIstErSchonAbgeglichen = true;

                                        try
                                        {
                                            if (!lMitarbeiter1.IstAusgetreten(globalData.Uhr.AktuelleZeit))
                                            {
                                                abgleichlog.MitarbeiterUpdate(tszDB, gerät, lMitarbeiter1, globalData.Uhr.AktuelleZeit);
                                            }
                                            // Communication is started again for every employee
                                            // before the write.
                                            gerät.StarteKommunikation();
                                            gerät.SpeichereBenutzer(lMitarbeiter1, true, globalData);
                                        }
                                        catch (FacException)
                                        {
                                            throw;
                                        }
                                        catch (ThreadAbortException)
                                        {
                                            // Abort and FacException keep their type instead of
                                            // being wrapped.
                                            throw;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new System.ApplicationException(String.Format("{0}{1}Gerät: {2},{1} Mitarbeiter:{3}", ex.Message, Environment.NewLine, gerät.Identifikation, lMitarbeiter1._Name));
                                        }

                                        mLogger.Log(Level.Debug, "Benutzer {0} auf Gerät {1} synchronsiert", lMitarbeiter1._Name, gerät.Identifikation);
                                    }
                                }

                                if (lIstUhrenAbgleichNotwendig == true)
                                {
                                    try
                                    {
                                        gerät.StarteKommunikation();

                                        // Only the log entry depends on the device's flag; the
                                        // clock is set on every clock sync.
                                        if (gerät.GeräteUhrAbgleichenNotwendig == true)
                                        {
                                            abgleichlog.UhrUpdate(tszDB, gerät, globalData.Uhr.AktuelleZeit);
                                        }

                                        gerät.UhrAbgleichen(globalData.Uhr.AktuelleZeit);

                                        // Mitarbeiter-Saldo
                                        List<MitarbeiterSaldoInformation> lSaldi = FiltereNachGerät(lMitarbeiterSaldi, geräteDB.SaldoAnzeigeOrgeinheitenIDs);

                                        gerät.SpeichereBenutzerSaldoAufGerät(tszDB, abgleichlog, globalData, lSaldi);
                                    }
                                    catch (FacException)
                                    {
                                        throw;
                                    }
                                    catch (ThreadAbortException)
                                    {
                                        throw;
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new System.ApplicationException(String.Format("{0}{1}Gerät: {2}", ex.Message, Environment.NewLine, gerät.Identifikation));
                                    }
                                }

                                if (lIstErSchonAbgeglichen == true)
                                {
                                    int lAnzahlEinträge;

                                    try
                                    {
                                        // A failed read is retried once, after waiting 10000. If
                                        // the retry fails too, the error goes to the outer catch
                                        // and is wrapped with the device identification; the
                                        // original exception is kept as the inner one.
                                        try
                                        {
                                            gerät.StarteKommunikation();

                                            // Zeiteinträge lesen
                                            lAnzahlEinträge = gerät.ZeiteinträgeLesen(tszDB, globalData);
                                        }
                                        catch (Exception)
                                        {
                                            new FacException(FacException.ExDetail.GT_FehlerBeiDerServicebehandlung, string.Format("Gerät {0}: Anzahl Einträge konnte nicht gelesen werden, neuer Versuch!", gerät.Identifikation));

                                            ThreadFunktionen.Warte(10000);
                                            lAnzahlEinträge = gerät.ZeiteinträgeLesen(tszDB, globalData);
                                        }
                                    }
                                    catch (FacException)
                                    {
                                        throw;
                                    }
                                    catch (Exception ex)
                                    {
                                        throw new System.ApplicationException(String.Format("{0}{1}Gerät: {2}", ex.Message, Environment.NewLine, gerät.Identifikation), ex);
                                    }

                                    TSZDBEx.Aktualisiere(tszDB, geräteDB);

                                    // The last-sync time is saved before the entries are deleted
                                    // from the device. If saving throws, the entries stay on the
                                    // device for the next pass.
                                    gerät.SetzeLetztenAbgleich(geräteDB, lAktuellerGeräteAbgleich);
                                    tszDB.Speichere(true);

                                    // With zero entries nothing is deleted and no success is
                                    // logged.
                                    if (lAnzahlEinträge > 0)
                                    {
                                        gerät.ZeiteinträgeLöschen(lAnzahlEinträge);

                                        abgleichlog.AbgleichErfolgreichBeendet(tszDB, gerät, "Anzahl Zeiteinträge gelesen: " + lAnzahlEinträge, globalData.Uhr.AktuelleZeit);
                                    }
                                }

                                gerät.BeendeKommunikation();
                                // From now on, settings are pushed again only when the database
                                // entry changes.
                                gerät.IstNeuVerbunden = false;
                            }
                            catch (Exception)
                            {
                                // Any failure drops this device from the dictionary and disposes
                                // it, then leaves this pass. The remaining devices are skipped
                                // until the next pass, and this device is served again only once
                                // it is back in the dictionary.
                                EntferneVerbundenesGerät(gerät);
                                gerät.Dispose();
                                throw;
                            }
                        }

                        // Cleared so that errors after the device loop are not attributed to the
                        // last device.
                        gerät = null;
                    }

                    mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + " Anzahl Handles: " + Process.GetCurrentProcess().HandleCount);

                    // A successful pass resets the retry delay.
                    lWarteZeit = 0;
                }
                catch (Exception ex)
                {
                    try
                    {
                        // GetBaseException also catches an abort that was wrapped in an
                        // ApplicationException by the handlers above.
                        if (ex.GetBaseException() is System.Threading.ThreadAbortException)
                        {
                            mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + "- ThreadAbort Exception -> Beende Thread ");
                            abgleichlog.AbgleichWurdeGestoppt(globalData.NeueTSZDBZumÄndern, globalData.Uhr.AktuelleZeit, "TSZ-Geräteabgleich");
                        }
                        else if (ex is OutOfMemoryException)
                        {
                            // Out-of-memory is logged and rethrown, which leaves the thread
                            // procedure.
                            mLogger.Log(Level.Error, "{1}-{0}\n {2}", ex, "EXCEPTION: ", MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                            throw;
                        }
                        else
                        {
                            // Every other error is logged with the current device, if any; the
                            // delay then grows by 1000 for the next failure.
                            mLogger.Log(Level.Debug, "{1}-{0}\n {2}", ex, "EXCEPTION: ", MethodInfo.GetCurrentMethod().Name, ex.StackTrace);
                            abgleichlog.AllgemeinerGeräteFehler(globalData.NeueTSZDBZumÄndern, gerät, ex, globalData.Uhr.AktuelleZeit);
                            ThreadFunktionen.Warte(lWarteZeit);
                            lWarteZeit += 1000;
                        }
                    }
                    catch (Exception)
                    {
                        // If logging the error fails as well, the loop still waits and raises the
                        // delay.
                        ThreadFunktionen.Warte(lWarteZeit);
                        lWarteZeit += 1000;
                    }
                }
            }
        }

        /// <summary>
        /// Wenn Zeitschema gesetzt, dann auf Gerät schreiben
        /// </summary>
        private void SpeichereZeitschema(TGerät pGerätDB, IGerät pGerät, TSZDB pDB)
        {
            // A null setting leaves the device schedule untouched; true writes the stored
            // schedule, false writes an empty one.
            if (pGerätDB.Zeitschema == null)
                return;

            Zeitschema lZeitschema = pGerätDB.Zeitschema.Value ? BcZeitschema.LeseZeitschema(pDB).ZeitschemaCache
                                                               : BcZeitschema.LeeresZeitschema();

            pGerät.SpeichereZeitschema(lZeitschema);
        }

        /// <summary>
        /// Saldi für Benutzerliste auf Gerät filtern
        /// </summary>
        private List<MitarbeiterSaldoInformation> FiltereNachGerät(List<MitarbeiterSaldoInformation> pMitarbeiterSaldi,
                                                                    List<object> pOrgeinheitenIDs)
        {
            // Guid.Empty in the list means the device shows all balances. The list must not be
            // null, because Contains is called on it first.
            if (pOrgeinheitenIDs.Contains(Guid.Empty)) // alle anzeigen
                return pMitarbeiterSaldi;

            // Keeps employees with at least one org unit in the list; those with no org units are
            // dropped. For a list {A}, an employee in {A, B} stays and one in {B} is removed.
            return pMitarbeiterSaldi.Where(o =>
            {
                return o.OrgEinheitIDs?.Any(p => pOrgeinheitenIDs?.Contains(p) == true) == true;
            }).ToList();
        }

        private void EntferneVerbundenesGerät(IGerät lGerät)
        {
            lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
            {
                // Removes and disposes inside the lock, so no other user of the dictionary can
                // fetch the entry in between.
                mVerbundeneGeräte.Remove(lGerät.GeräteID);
                lGerät.Dispose();
            }
        }

        /// <summary>
        /// Returns null when the device is not connected; the caller skips it.
        /// </summary>
        private IGerät LiefereVerbundenesGerät(Guid pID)
        {
            IGerät lGerät = null;

            lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
            {
                if (mVerbundeneGeräte.ContainsKey(pID))
                    lGerät = mVerbundeneGeräte[pID];
            }

            return lGerät;
        }

        private void LöscheVerbundeneGeräte()
        {
            lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
            {
                mVerbundeneGeräte.Clear();
            }
        }

        private void StarteDiensteNeu()
        {
            // A failed stop is only logged, so the start is still attempted after the short wait.
            try
            {
                FacService.Stoppe();
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.Info, "StarteDiensteNeu - Fehler", ex);
            }


            try
            {
                ThreadFunktionen.Warte(50);
                FacService.Starte();
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.Info, "StarteDiensteNeu - Fehler", ex);
            }
        }

        internal void Starte(ref Dictionary<Guid, IGerät> pVerbundeneGeräte)
        {
            // The dictionary is stored even when a thread is already running, so later lock helper
            // calls on this instance can use it.
            mVerbundeneGeräte = pVerbundeneGeräte;

            if (ThreadLäuftBereits())
            {
                mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + "- Thread läuft bereits! ");
                return;
            }

            //Neuen Thread starten
            mServerThread = new Thread(ThreadProzedur);
            mServerThread.Name = MethodInfo.GetCurrentMethod().DeclaringType.Name;
            // Background, so the thread does not keep the process alive.
            mServerThread.IsBackground = true;
            mServerThread.Start();

            mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + "- Thread wurde erzeugt ");
        }

        internal void Stoppe()
        {
            // Waits at most 5000 for the thread to end and returns even if it is still running.
            if (ThreadLäuftBereits() == true)
            {
                mServerThread.Abort();
                mServerThread.Join(5000);
            }
        }

        /// <summary>
        /// Static, so all instances share one thread and the check in Starte stops a second loop
        /// from being started.
        /// </summary>
        private static Thread mServerThread;

        private bool ThreadLäuftBereits()
        {
            if (mServerThread == null)
            {
                return false;
            }

            return mServerThread.IsAlive;
        }

        /// <summary>
        /// Cuts the last sync time back to the start of a 5-hour slot beginning at 01:00, then adds
        /// 5 hours; minutes and seconds are dropped. A last sync at 13:40 maps to 11:00 and then
        /// 16:00. Hour 0 also maps to 01:00, because C# integer division truncates -1/5 to 0,
        /// giving 06:00. Hours 21 to 23 map to 21:00, giving 02:00 the next day.
        /// </summary>
        private DateTime BerechneNächstenUhrenAbgleich(DateTime pLetzterUhrenAbgleich)
        {
            DateTime lNächsterUhrenAbgleich = pLetzterUhrenAbgleich;
            int lTagUndStunden = ((lNächsterUhrenAbgleich.Hour - 1) / 5) * 5 + 1; //Division in Ganzzahlen -> Rundet Uhrzeit auf die nächsten 5 Stunden
            lNächsterUhrenAbgleich = new DateTime(lNächsterUhrenAbgleich.Year, lNächsterUhrenAbgleich.Month, lNächsterUhrenAbgleich.Day, lTagUndStunden, 0, 0);
            lNächsterUhrenAbgleich = lNächsterUhrenAbgleich.AddHours(5); //Neuer AbgleichBesteht aus den ersten gerundeten 5 Stunden + 5 Stunden
            return lNächsterUhrenAbgleich;
        }
    }
}
