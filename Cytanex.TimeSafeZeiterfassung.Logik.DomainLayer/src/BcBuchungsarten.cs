using System;
using System.Collections.Generic;
using System.Linq;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Bc für Buchungsarten
    /// </summary>
    public class BcBuchungsarten : IBcKomponente
    {
        /// <summary>
        /// Erzeugt die neue Buchungsart eines Programms 
        /// </summary>
        public static TBuchungsArt NeueBuchungsArt(TSZDB pDB)
        {
            // A new type starts active, counts fully as actual time with 100 percent share, adds
            // nothing to holiday or flexitime, and carries no colour.
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var lNeu = pDB.tBuchungsArt.Add(pDB.tBuchungsArt.Create());
            lNeu.Id = Guid.NewGuid();
            lNeu.Aktiv = true;
            lNeu.AnteilProz = 100;
            lNeu.FerienFaktor = 0;
            lNeu.GleitzeitFaktor = 0;
            lNeu.IstZeit = true;
            lNeu.FarbCode = -1;
            // Assigned to all organisational units by default.
            lNeu.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString(); // Globale Org einheit, standardmäßig
            return lNeu;
        }

        #region IBcKomponente Members
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            BehandleBuchungsart(pDB, pObjekt as TBuchungsArt);
        }
        #endregion // IBcKomponente Members

        private void BehandleBuchungsart(TSZDB pDB, TBuchungsArt pBuchungsart)
        {
            if(pBuchungsart == null)
                return;

            // Prüfpunkte zurücksetzen
            BcMitarbeiter.SetzePruefpunkteZurück(pDB);
        }

        /// <summary>
        /// Add throws on duplicate Ids. A null pAktive is passed on unchanged to the search.
        /// </summary>
        internal static Dictionary<Guid,TBuchungsArt> ListeDerBuchungsarten(TSZDB pDB, bool? pAktive = null) 
        {
            Dictionary<Guid,TBuchungsArt> lListe = new Dictionary<Guid, TBuchungsArt>();
            foreach (var lBuchungsart in pDB.SucheBuchungsarten(null, pAktive))
            {
                lListe.Add(lBuchungsart.Id, lBuchungsart);
            }
            return lListe;
        }
        /// <summary>
        /// Sind im DB zur Buchungsart keine Abhängigkeiten besteht, dann löchen.
        /// Sind Abhängigkeiten vorhanden wird die BuchungsArt Inaktive gestellt.
        /// </summary>
        public static void Lösche(TSZDB pDB, TBuchungsArt pBuchungsart, GlobaleDaten pGlobaleDaten)
        {
            // Deletion only happens when no reference below is found; each reference toggles Aktiv
            // and returns instead.
            var lID = pBuchungsart.Id;

            // The automatic error booking type is never removed, only toggled.
            if (lID.Equals(pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler))
            {
                // This is a toggle, so calling Lösche on an inactive type in use makes it active
                // again.
                pBuchungsart.Aktiv = !pBuchungsart.Aktiv; // inaktiv geschaltet
                return;
            }
            var lProgramme = pDB.SucheTagesprogramme();
            foreach (var tTagesprogramm in lProgramme)
            {
                var lParameter = tTagesprogramm._TPParameter;
                // Any of these six day-programme parameters referring to the type counts as use.
                if (lID.Equals(lParameter.AutoAbsenzBuchungsArtID) ||
                    lID.Equals(lParameter.MaxKorrekturBuchungsArtID) ||
                    lID.Equals(lParameter.PausenKorrekturBuchungsartID) ||
                    lID.Equals(lParameter.SaldoLimiteBuchungsArtID) ||
                    lID.Equals(lParameter.SperrzeitBuchungsArtID) ||
                    lID.Equals(lParameter.ZuschlagBuchungsArtID))  // buchungsart wird in diesem programm verwendet
                {
                    pBuchungsart.Aktiv = !pBuchungsart.Aktiv;   // inaktiv geschaltet
                    return;
                }
            }

            var lWochenRegel = pDB.SucheAZRegelnWoche();
            foreach (var lW_en in lWochenRegel)
            {
                var lParameter = lW_en._WPParameter;
                if (lID.Equals(lParameter.MaxKorrekturBuchungsArtID))
                {
                    pBuchungsart.Aktiv = !pBuchungsart.Aktiv; // inaktiv geschaltet
                    return; // Bu_Art wird noch verwendet
                }
            }

            var lMonatsRegeln = pDB.SucheAZRegelnMonat();
            foreach (var lM_os in lMonatsRegeln)
            {
                var lParameter = lM_os._Parameter;
                if (lID.Equals(lParameter.GZSaldoMaximumKorrekturBuchungsArtID))
                {
                    pBuchungsart.Aktiv = !pBuchungsart.Aktiv; // inaktiv geschaltet
                    return; // Bu_Art wird noch verwendet
                }
            }

            if (pBuchungsart.tStempelFunktion.Any())              // Tastenfunktion Stempeln auf Buchungsart zeigen
            {
                pBuchungsart.Aktiv = !pBuchungsart.Aktiv; // inaktiv geschaltet
                return;
            }
            if (pBuchungsart.tBuchung.Any())              // Buchungen zugeordnet
            {
                pBuchungsart.Aktiv = !pBuchungsart.Aktiv; // inaktiv geschaltet
                return;
            }
            
            // Reached only when no day programme, weekly or monthly rule, stamp function or
            // booking refers to the type.
            pDB.tBuchungsArt.Remove(pBuchungsart);
        }
    }
}
