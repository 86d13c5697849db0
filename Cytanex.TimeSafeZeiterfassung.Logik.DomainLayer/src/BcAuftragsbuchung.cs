/*
 * Finds order data, meaning order, work step and cost centre, either from an employee's latest
 * entries or from typed-in numbers. LiefereLetzteAuftragsInformation weighs the last time entry
 * against the last booking. SucheAuftragsdaten fills the private Auftragsdaten holder from three
 * separate lookups. BestimmeEindeutigeAuftragsdaten folds a list into one such holder when all
 * entries agree. The save hook does no work.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Kümmert sich irgendwie um Aufträge
    /// </summary>
    public class BcAuftragsbuchung : IBcKomponente
    {
        #region IBcKomponente Members

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
        }

        #endregion

        /// <summary>
        /// ermittelt die zuletzt angemeldete oder abgemeldete Auftragsinformationen, egal ob Commitet oder nicht
        /// </summary>
        public static IAuftragsObjekt LiefereLetzteAuftragsInformation(TSZDB pDB, Guid pMitarbeiterID, DateTime pJetzt)
        {
            var letztesANBuchung = TSZDBEx.SucheLetztenZeiteintrag(pDB, pMitarbeiterID, pJetzt);
            var letzteNormaleBuchung = TSZDBEx.SucheLetzteBuchung(pDB, pMitarbeiterID, pJetzt);
            // Either search may find nothing: with one missing the other is returned, and with
            // both missing the result is null.
            if(letztesANBuchung == null)
                return letzteNormaleBuchung;
            if (letzteNormaleBuchung == null)
                return letztesANBuchung;
            var lZeitpunkt = letzteNormaleBuchung.Datum;
            // The booking's end is Datum plus Geht minutes, or Datum alone when Geht is null; e.g.
            // Datum 08:00 and Geht 240 give 12:00, so a time entry at 11:30 loses to the booking.
            if (lZeitpunkt.AddMinutes(letzteNormaleBuchung.Geht ?? 0) > letztesANBuchung.Zeitpunkt)
                return letzteNormaleBuchung;
            // A time entry linked to a booking that is not deleted yields that booking; with no
            // linked booking the null-conditional gives null, which is not false, so the entry
            // itself is returned.
            if (letztesANBuchung.TBuchung?.Geloescht == false)
                return letztesANBuchung.TBuchung;
            return letztesANBuchung;
        }

        #region Auftragsnummer-Feld

        /// <summary>
        /// Each empty number leaves its field null and only the first match of each search is kept,
        /// so the result is never null even when nothing is found.
        /// </summary>
        public static IAuftragsObjekt SucheAuftragsdaten(TSZDB pDB, string pAuftragsNummer, string pArbeitsschrittNummer, string pKostenstelleNr)
        {
            Auftragsdaten auftragsDaten = new Auftragsdaten();
            if (!string.IsNullOrEmpty(pAuftragsNummer))
                auftragsDaten.TAuftrag = TSZDBEx.SucheAufträge(pDB, true, pAuftragsNummer).FirstOrDefault();
            if (!string.IsNullOrEmpty(pArbeitsschrittNummer))
                auftragsDaten.TArbeitsschritt = TSZDBEx.SucheArbeitsschritte(pDB, true, pArbeitsschrittNummer).FirstOrDefault();
            if (!string.IsNullOrEmpty(pKostenstelleNr))
                auftragsDaten.TKostenstelle = TSZDBEx.SucheKostenstellen(pDB, null, pKostenstelleNr, true, true).FirstOrDefault();
            return auftragsDaten;
        }

        private class Auftragsdaten : IAuftragsObjekt
        {
            public TAuftrag TAuftrag { get; set; }
            public TArbeitsschritt TArbeitsschritt { get; set; }
            public TKostenstelle TKostenstelle { get; set; }
        }

        internal static IAuftragsObjekt BestimmeEindeutigeAuftragsdaten(List<IAuftragsObjekt> pDatensätze)
        {
            // The anonymous type compares all three values, so Count is 1 only when every entry
            // names the same order, step and cost centre; an empty list gives 0 and thus null.
            var daten = pDatensätze.Select(o => new { o.TArbeitsschritt, o.TAuftrag, o.TKostenstelle }).Distinct();
            if (daten.Count() == 1)
            {
                return new Auftragsdaten()
                {
                    TArbeitsschritt = daten.First().TArbeitsschritt,
                    TAuftrag = daten.First().TAuftrag,
                    TKostenstelle = daten.First().TKostenstelle,
                };
            }
            return null;

        }
        #endregion // Auftragsnummer-Feld
    }
}
