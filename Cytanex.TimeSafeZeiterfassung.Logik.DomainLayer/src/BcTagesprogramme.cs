/*
 * Creates, duplicates, deletes and inspects day programs (TTagesprogramm) in the TSZDB context,
 * and fills unset booking type IDs of their parameters. New programs are added to the context
 * before their fields are set, and duplicates reuse that path, so both are inserted on the next
 * save. When a day program is saved, ObjektWirdGespeichert gathers every user linked to it through
 * the work time model relations or the plan days, and sets each user's Pruefpunkt back to their
 * last closing date. The nested AZRegelCache looks up day, week and month rules by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    #region BcTagesprogramme Klasse

    /// <summary>
    /// Gibt die Business Objekt an, welche mit Tagesprogrammen ihren Methoden arbeiten soll.
    /// </summary>
    public class BcTagesprogramme : IBcKomponente
    {
        #region Methoden

        #region statische Methoden

        /// <summary>
        /// Erzeugt ein neues Tagesprogramm.
        /// </summary>
        public static TTagesprogramm NeuesTagesprogramm(TSZDB pDB)
        {
            // The entity is added to the context before its fields are set, so it is inserted on
            // the next save with the values assigned below.
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var lNeuesTagesprogramm = pDB.tTagesprogramm.Add(pDB.tTagesprogramm.Create());

            // The defaults for a new program are a new Guid key, an empty name, active, and a new
            // TPParameter with overlap checks on, absence not ignored and IntPausenMindestDauer
            // 15.
            lNeuesTagesprogramm.Id = Guid.NewGuid();
            lNeuesTagesprogramm.Name = "";
            lNeuesTagesprogramm.Aktiv = true;
            lNeuesTagesprogramm._TPParameter = new TPParameter();
            lNeuesTagesprogramm._TPParameter.ZeitüberschneidungenPrüfen = true;
            lNeuesTagesprogramm._TPParameter.AbsenzIgnorieren = false;
            lNeuesTagesprogramm._TPParameter.IntPausenMindestDauer = 15;
            return lNeuesTagesprogramm;
        }

        /// <summary>
        /// Dupliziert ein Tagesprogramm.
        /// </summary>
        public static TTagesprogramm DupliziereTagesprogramm(TSZDB pDB, TTagesprogramm pOriginal)
        {
            // The copy is a new tracked entity with its own Id and Aktiv true, whatever the
            // original's Aktiv.
            TTagesprogramm lDup = NeuesTagesprogramm(pDB);

            // Example: an original named "Früh" gives a copy named "Früh 2"; duplicating "Früh"
            // again gives another "Früh 2", since existing names are not checked.
            lDup.Name = pOriginal.Name + " 2";
            // The original's TPParameter is assigned after NeuesTagesprogramm has set its
            // defaults, and LöscheCache is called on the copy only after this assignment.
            lDup.TPParameter = pOriginal.TPParameter;
            lDup.LöscheCache();
            return lDup;
        }


        /// <summary>
        /// Ermittelt ob ein Tagesprogramm bereits von einem Benutzer oder Plantag verwendet wird.
        /// </summary>
        /// <returns>True=Tagesprogramm wird verwendet</returns>
        public static bool WirdTagesprogrammNochVerwendet(TTagesprogramm pTagesprogramm)
        {
            // The nine relations are checked in order, and || stops at the first non-empty one.
            // The result is false only when all nine are empty; a program referenced by a single
            // tPlantagStamm entry and nothing else returns true.
            return
            (
                pTagesprogramm.tBenutzerArbeitszeitModell.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell1.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell2.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell3.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell4.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell5.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModell6.Any()
             || pTagesprogramm.tBenutzerArbeitszeitModellFeiertag.Any()
             || pTagesprogramm.tPlantagStamm.Any()
            );
        }

        /// <summary>
        /// Each of the nine booking type IDs is filled only when it is null, so values already set
        /// are kept. For example, with SperrzeitBuchungsArtID already set to X and the rest null, X
        /// stays and the other eight get pDefaultBuchungsartID.
        /// </summary>
        public static void SetzeDefaultBuchungsarten(TPParameter pParameter, Guid pDefaultBuchungsartID)
        {
            if (!pParameter.AutoAbsenzBuchungsArtID.HasValue)
                pParameter.AutoAbsenzBuchungsArtID = pDefaultBuchungsartID;

            if (!pParameter.BezPausenAbzugBuchungsartID.HasValue)
                pParameter.BezPausenAbzugBuchungsartID = pDefaultBuchungsartID;

            if (!pParameter.BezPausenBuchungsartID.HasValue)
                pParameter.BezPausenBuchungsartID = pDefaultBuchungsartID;

            if (!pParameter.MaxKorrekturBuchungsArtID.HasValue)
                pParameter.MaxKorrekturBuchungsArtID = pDefaultBuchungsartID;

            if (!pParameter.PausenKorrekturBuchungsartID.HasValue)
                pParameter.PausenKorrekturBuchungsartID = pDefaultBuchungsartID;

            if (!pParameter.SaldoLimiteBuchungsArtID.HasValue)
                pParameter.SaldoLimiteBuchungsArtID = pDefaultBuchungsartID;

            if (!pParameter.SperrzeitBuchungsArtID.HasValue)
                pParameter.SperrzeitBuchungsArtID = pDefaultBuchungsartID;

            if (!pParameter.VorholzeitBuchungsArtID.HasValue)
                pParameter.VorholzeitBuchungsArtID = pDefaultBuchungsartID;

            if (!pParameter.ZuschlagBuchungsArtID.HasValue)
                pParameter.ZuschlagBuchungsArtID = pDefaultBuchungsartID;
        }

        /// <summary>
        /// Inverts Aktiv instead of setting a given value: an active program becomes inactive and
        /// an inactive one active, so two calls restore the first state.
        /// </summary>
        public static void SetzeStatusAktiv(TSZDB pDB, TTagesprogramm pTagesprogramm)
        {
            pTagesprogramm.Aktiv = !pTagesprogramm.Aktiv;
        }

        /// <summary>
        /// Marks the entity as deleted in the context, and the row goes on the next save; this
        /// method does not call WirdTagesprogrammNochVerwendet itself.
        /// </summary>
        public static void Lösche(TSZDB pDB, TTagesprogramm pObjekt)
        {
            pDB.tTagesprogramm.Remove(pObjekt);
        }

        #endregion statische Methoden

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            // For an object that is not a TTagesprogramm, the as-cast yields null and
            // BehandleTagesAZRegel returns at once.
            BehandleTagesAZRegel(pObjekt as TTagesprogramm);
        }

        private void BehandleTagesAZRegel(TTagesprogramm pTagesAZRegel)
        {
            if (pTagesAZRegel == null)
                return;

            // Each relation's users are unique by Id within that relation, but one user can come
            // from several relations. A user in both tBenutzerArbeitszeitModell1 and
            // tBenutzerArbeitszeitModell3 is in the list twice.
            var lListeZuÄnderndeBenutzer = pTagesAZRegel.tBenutzerArbeitszeitModell.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id).ToList();
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell1.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell2.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell3.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell4.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell5.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModell6.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tBenutzerArbeitszeitModellFeiertag.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id));
            // The Plantag entries of every plan day master are flattened, so a user appears once
            // per plan day until DistinctAufFeld cuts them to one per Id.
            lListeZuÄnderndeBenutzer.AddRange(pTagesAZRegel.tPlantagStamm.SelectMany(o => o.Plantag.ToList().Select(p => p.TBenutzer)).DistinctAufFeld(o => o.Id));

            // The final DistinctAufFeld on Id handles each user once. When DatumLetzterAbschluss
            // is null, GetValueOrDefault gives DateTime.MinValue.
            foreach (TBenutzer tmpBenutzer in lListeZuÄnderndeBenutzer.DistinctAufFeld(o => o.Id))
                tmpBenutzer.Pruefpunkt = tmpBenutzer.DatumLetzterAbschluss.GetValueOrDefault();
        }

        #region Klasse AZRegelCache

        /// <summary>
        /// Liefert Arbeitszeitregeln aus der Datenbank.
        /// </summary>
        internal class AZRegelCache
        {
            #region Felder

            /// <summary>
            /// Datenbank, in der die Regeln liegen
            /// </summary>
            private TSZDB mDB;
            #endregion Felder

            #region Konstruktoren

            /// <summary>
            /// Only holds the given context; the class stores no results, and each lookup below
            /// goes to that context.
            /// </summary>
            public AZRegelCache(TSZDB pDB)
            {
                mDB = pDB;
            }

            #endregion Konstruktoren

            #region Methoden

            /// <summary>Liefert die Tagesregel
            /// </summary>
            public TTagesprogramm LiefereTP(Guid pID)
            {
                // DbSet.Find looks up by primary key, first among entities the context already
                // tracks, then in the database, and returns null when no row has that Id.
                return mDB.tTagesprogramm.Find(pID);
            }

            /// <summary>Liefert die Wochenregel
            /// </summary>
            public TWochenprogramm LiefereWP(Guid pID)
            {
                // Same Find lookup for week programs, null for an unknown Id.
                return mDB.tWochenprogramm.Find(pID);
            }

            /// <summary>Liefert die Monatregel
            /// </summary>
            public TAZRegelMonat LiefereMP(Guid pID)
            {
                // Same Find lookup for month rules in tAZRegelMonat.
                return mDB.tAZRegelMonat.Find(pID);
            }
            #endregion Methoden
        }

        #endregion Klasse AZRegelCache

        #endregion Methoden
    }

    #endregion BcTagesprogramme Klasse
}
