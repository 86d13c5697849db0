/*
 * Creates, duplicates and deletes week programs and month rules in the TSZDB context. When a week
 * program is saved, it resets the check point of the users whose work time models refer to it. New
 * entities are added to the context before their fields are set, so new programs and duplicates
 * are inserted on the next save, and removals also take effect on save.
 */
using System;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Gibt die Business Objekt an, welche mit Wochenprogramme ihren Methoden arbeiten soll.
    /// </summary>
    public class BcWochenprogramme : IBcKomponente
    {
        #region Methoden

        #region statische Methoden

        /// <summary>
        /// Dupliziert ein Wochenprogramm.
        /// </summary>
        public static TWochenprogramm DupliziereWochenprogramm(TSZDB pDB, TWochenprogramm pWochenprogramm)
        {
            // The copy gets a new Id from NeuesWochenprogramm, and its name gets " 2" appended;
            // for example, "Standard" becomes "Standard 2".
            TWochenprogramm lDup = NeuesWochenprogramm(pDB);

            lDup.WPParameter = pWochenprogramm.WPParameter;
            lDup.Name = pWochenprogramm.Name + " 2";

            return lDup;
        }

        public static TWochenprogramm NeuesWochenprogramm(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var lneuesWochenprogramm = pDB.tWochenprogramm.Add(pDB.tWochenprogramm.Create());
            lneuesWochenprogramm.Id = Guid.NewGuid();
            lneuesWochenprogramm.Name = "";
            
            // A new program starts with an empty WPParameter and an empty name.
            lneuesWochenprogramm._WPParameter = new WPParameter();

            return lneuesWochenprogramm;
        }

        #endregion statische Methoden


        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            // Only a TWochenprogramm reaches the handler; the as-cast turns any other object into
            // null, which is skipped.
            BehandleWochenAZRegel(pObjekt as TWochenprogramm);
        }

        private void BehandleWochenAZRegel(TWochenprogramm pWochenAZRegel)
        {
            if (pWochenAZRegel == null)
                return;

            // Each linked user is handled once by Id, and their Pruefpunkt is set to
            // DatumLetzterAbschluss, or DateTime.MinValue when none is set.
            foreach (TBenutzer tmpBenutzer in pWochenAZRegel.BenutzerArbeitszeitModell.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id).ToList().DistinctAufFeld(o => o.Id))
                tmpBenutzer.Pruefpunkt = tmpBenutzer.DatumLetzterAbschluss.GetValueOrDefault();
        }

        #region Löschungen
        
        public static void Lösche(TSZDB pDB, TWochenprogramm pWochenprogramm)
        {
            pDB.tWochenprogramm.Remove(pWochenprogramm);
        }
        
        /// <summary>
        /// This overload removes a month rule from tAZRegelMonat; the row is deleted on the next
        /// save.
        /// </summary>
        public static void Lösche(TSZDB pDB, TAZRegelMonat pRegel)
        {
            pDB.tAZRegelMonat.Remove(pRegel);
        }
        #endregion Löschungen

        #endregion Methoden
    }
}
