using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;
using Cytanex4.Common.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcZeiteinträge : IBcKomponente
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Erstellt eine Zeitbuchung
        /// </summary>
        /// <param name="pDB"></param>
        internal static TZeiteintrag NeuerZeitEintrag(TSZDB pDB)
        {
            // The entry is added to the context's set right away, so it is saved on the next save
            // unless detached; the caller fills in every other field.
            TZeiteintrag xZeiteintrag = pDB.tZeiteintrag.Add(new TZeiteintrag());
            // The Id is set here rather than by the database so callers can compare or reference
            // the entry before saving.
            xZeiteintrag.Id = Guid.NewGuid();

            return xZeiteintrag;
        }

        /// <summary>
        /// Sucht Doppelstempelungen im Satz der übergebenen Zeiteinträge
        /// </summary>
        /// <param name="pZeiteinträge"> zu untersuchende Einträge </param>
        /// <returns> Gefundene Fehleinträge </returns>
        internal static List<TZeiteintrag> SucheDoppelstempelungen(List<TZeiteintrag> pZeiteinträge)
        {
            var xGefundeneFehlerEinträge = new List<TZeiteintrag>();

            //Doppelstempelungen haben dieselben Eigenschaften und wurden kurz hintereinander erfasst
            //im Grunde wird jeder Zeiteintrag mit jedem anderen verglichen.
            foreach(var lZeiteintrag in pZeiteinträge.OrderBy(lZE => lZE.BenutzerID).ThenByDescending(lZE => lZE.Zeitpunkt).ToList())
            {
                // An entry already flagged is skipped, so the entry it duplicates is not flagged
                // as well and one of each pair stays unflagged.
                if (xGefundeneFehlerEinträge.Contains(lZeiteintrag))
                    continue; //die kann man vergessen, das andere ist bereits als Dopppelteintrag erkannt

                // Every entry is compared with every other one, so cost grows with the square of
                // the list size; an empty list gives an empty result.
                var xDoppelte = pZeiteinträge.Where(Z => ZeiteintragIstEineDoppelstempelung(lZeiteintrag, Z));
                // An entry that matches several kept entries can be added more than once.
                xGefundeneFehlerEinträge.AddRange(xDoppelte);
            }

            return xGefundeneFehlerEinträge;
        }

        /// <summary>
        /// Prüft ob zwei Zeitbuchungen eine Doppelstempelung darstellen.
        /// Kriterium: gleicher Zeitpunkt, gleicher Benutzer, gleiche Funktion, gleiche Uhr
        /// </summary>
        /// <param name="pZE1"></param>
        /// <param name="pZE2"></param>
        /// <returns></returns>
        private static bool ZeiteintragIstEineDoppelstempelung(TZeiteintrag pZE1, TZeiteintrag pZE2)
        {
            // An entry is never its own duplicate; two objects with the same Id also never count
            // as duplicates.
            if (pZE1.Id == pZE2.Id)
                return false;

            if (pZE1.GerätID != pZE2.GerätID)
                return false;

            if (pZE1.BenutzerID != pZE2.BenutzerID)
                return false;

            if (pZE1.FunktionDB != pZE2.FunktionDB)
                return false;

            // The comparison is symmetric, e.g. 08:00:03 against 08:00:00 gives -3 or 3 seconds,
            // and both pass.
            var xDifferenz = (pZE1.Zeitpunkt - pZE2.Zeitpunkt).TotalSeconds;

            // Exactly 5 seconds apart still counts as a duplicate; 5.1 seconds does not.
            if (Math.Abs(xDifferenz) > 5)
                return false; //5 Sekunden sollten der Grenzwert für Doppelstempelung sein

            return true;
        }

        /// <summary>
        /// Stempelt einen Benutzer an einem Client ein/aus. Die Buchung wird in die DB geschrieben
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pBenutzerID"></param>
        /// <param name="pFunktion"></param>
        /// <param name="pZeitpunkt"></param>
        /// <param name="pAuftrag"></param>
        /// <param name="pArbeitsschritt"></param>
        /// <param name="pKostenstelle"></param>
        /// <param name="pGeräteTyp"></param>
        /// <param name="pClientName"></param>
        /// <param name="pTerminalInfo"></param>
        /// <param name="pGeodaten"></param>
        /// <param name="pKommentar"></param>
        /// <returns></returns>
        public static TZeiteintrag Stempeln(TSZDB pDB, Guid pBenutzerID, int pFunktion, DateTime pZeitpunkt, TAuftrag pAuftrag, TArbeitsschritt pArbeitsschritt, TKostenstelle pKostenstelle, string pGeräteTyp, string pClientName, string pTerminalInfo, string pGeodaten = null, string pKommentar = null)
        {
            TZeiteintrag xZeiteintrag = NeuerZeitEintrag(pDB);
            // If no user with this Id is found the entry has no user set.
            xZeiteintrag.TBenutzer = pDB.SucheMitarbeiter(pID: pBenutzerID).FirstOrDefault();
            xZeiteintrag.FunktionDB = pFunktion;
            xZeiteintrag.Kommentar = pKommentar;

            var xGB = new BcGeräte();
            // Only the two device type names listed are handled; any other value leaves the device
            // unset and the following line fails on null.
            switch (pGeräteTyp)
            {
                case "Webclient":
                    xZeiteintrag.TGeraet = BcGeräte.WebClient(pDB, pClientName);
                    break;

                case "Windows-Terminal":
                    xZeiteintrag.TGeraet = BcGeräte.WindowsTerminal(pDB, pClientName);
                    break;
            }
            // Clears the hide flag and the last sync time, so a device used for stamping shows up
            // again and is treated as not yet synced.
            xZeiteintrag.TGeraet.Ausblenden = false;
            xZeiteintrag.TGeraet.LetzterAbgleich = null;

            xZeiteintrag.Zeitpunkt = pZeitpunkt;
            xZeiteintrag.TerminalInfo = pTerminalInfo;
            xZeiteintrag.Geodaten = pGeodaten;

            // Without a matching stamp function the order, step and cost centre stay null unless
            // they were passed in.
            var xStempelFunktion = pDB.SucheStempelFunktionen(pNummer: pFunktion).FirstOrDefault();

            //Auftragsdaten aus der Stempelfunktion auslesen wenn nicht explizit mitgeliefert
            if (pAuftrag == null)
                xZeiteintrag.TAuftrag = xStempelFunktion?.TAuftrag;
            else
                xZeiteintrag.TAuftrag = pAuftrag;

            if (pArbeitsschritt == null)
                xZeiteintrag.TArbeitsschritt = xStempelFunktion?.TArbeitsschritt;
            else
                xZeiteintrag.TArbeitsschritt = pArbeitsschritt;

            if (pKostenstelle == null)
                xZeiteintrag.TKostenstelle = xStempelFunktion?.TKostenstelle;
            else
                xZeiteintrag.TKostenstelle = pKostenstelle;

            return xZeiteintrag;
        }

        /// <summary>
        /// Setzt die letteren bekannten Auftragsdaten in den Zeiteintrag
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pZeiteintrag"></param>
        internal static void ÜbernehmeLetzteAuftragsdaten(TSZDB pDB, TZeiteintrag pZeiteintrag)
        {
            //Auftragsdaten ggf. bei null überschreiben damit die sensorischen Abfragen klappen
            var xAIIZeit = BcAuftragsbuchung.LiefereLetzteAuftragsInformation(pDB, pZeiteintrag.BenutzerID, pZeiteintrag.Zeitpunkt);

            // Each field is overwritten only when the last known order information holds a value,
            // so existing data is never cleared to null.
            if (xAIIZeit?.TAuftrag != null)
                pZeiteintrag.AuftragID = xAIIZeit.TAuftrag.Id;
            if (xAIIZeit?.TArbeitsschritt != null)
                pZeiteintrag.ArbeitsschrittID = xAIIZeit.TArbeitsschritt.Id;
            if (xAIIZeit?.TKostenstelle != null)
                pZeiteintrag.TKostenstelle = xAIIZeit.TKostenstelle;
        }

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt) { }

        /// <summary>
        /// Füllt Stempleinträge ab
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pStempleinträge"></param>
        public static void FülleStempleinträgeAb(TSZDB pDB, List<GeräteStempeleintrag> pStempleinträge, Guid pGeräteID, GlobaleDaten pGlobaleDaten)
        {
            // An empty list returns before any lookup; a null list throws.
            if (pStempleinträge.Count <= 0)
                return; //nichts zu tun

            var xGerät = pDB.SucheGeräte(pID: pGeräteID).FirstOrDefault();
            // Both hidden and hardware-relevant functions are loaded, so a punch whose function is
            // hidden can still be imported.
            var xAlleStempelFunktionen = pDB.SucheStempelFunktionen();
            var xGeräteStempelFunktionen = BcGeräte.FiltereStempelfunktionenNachGerät(xGerät, xAlleStempelFunktionen);

            foreach (var lEintrag in pStempleinträge)
            {
                var xStempelFunktion = xGeräteStempelFunktionen.FirstOrDefault(o => o.FunktionsNummer == lEintrag.Status);
                // Punches whose status matches no function on this device are dropped without
                // notice.
                if (xStempelFunktion == null)
                    continue;

                var xBenutzer = pDB.SucheMitarbeiter(pGeräteBenutzerNr: lEintrag.BenutzerNr, pAktiv: true).FirstOrDefault();
                // Punches of unknown or inactive users are dropped without notice.
                if (xBenutzer == null)
                    continue;

                //ist ein Eintrag mit Benutzer, Gerät, Zeitstpunkt und Funktion bereits vorhanden?
                var xZeiteinträge = pDB.SucheZeiteinträge(pMitarbeiterID: xBenutzer.IDDB, pZeitpunkt: lEintrag.Zeitstempel, pStempelfunktion: lEintrag.Status, pVonDiesemGerätID: pGeräteID);
                // The lookup matches user, time, function and device, so reading the same terminal
                // again does not create the entries a second time.
                if (xZeiteinträge.Any())
                    continue;//die kann man ignorieren, sind bereits importiert

                TZeiteintrag xZeiteintrag = NeuerZeitEintrag(pDB);
                xZeiteintrag.TBenutzer = xBenutzer;
                xZeiteintrag.BenutzerID = xBenutzer.Id;

                xZeiteintrag.Funktion = xStempelFunktion;

                //Geräteinformation (Client/Terminal)    
                xZeiteintrag.TGeraet = xGerät;
                xZeiteintrag.TerminalInfo = String.Format("{0}:{1}", xGerät.TCPAdresse, xGerät.TCPPort);
                xZeiteintrag.Zeitpunkt = lEintrag.Zeitstempel;

                // The last known order data is applied first, so the stamp function's own order,
                // step and cost centre below take precedence over it.
                if (pGlobaleDaten.SystemEinstellungen.AuftragsdatenInHWTerminalsÜbernehmen)
                    ÜbernehmeLetzteAuftragsdaten(pDB, xZeiteintrag);

                if (xStempelFunktion.TAuftrag != null) //optional aus der Stempelfunktion genommen
                    xZeiteintrag.TAuftrag = xStempelFunktion.TAuftrag;

                if (xStempelFunktion.TArbeitsschritt != null) //optional aus der Stempelfunktion genommen
                    xZeiteintrag.TArbeitsschritt = xStempelFunktion.TArbeitsschritt;

                if (xStempelFunktion.TKostenstelle != null)
                    xZeiteintrag.TKostenstelle = xStempelFunktion.TKostenstelle;

                //wenn auch mit aktualisierten Auftragsdaten noch nichts gefunden wurde
                //kommt die Kostenstelle aus dem Gerät bzw. Standard
                if (xZeiteintrag.TKostenstelle == null)
                    xZeiteintrag.TKostenstelle = BcKostenstelle.BestimmeStandardKostenstelle(xGerät, xBenutzer);
            }
        }
    }
}
