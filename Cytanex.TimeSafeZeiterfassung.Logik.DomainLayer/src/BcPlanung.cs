using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcPlanung : IBcKomponente
    {
        #region statische Methoden

        /// <summary>
        /// Verarbeitet das Löschen des Plantag-Objektes
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pPlantagStamm"></param>
        public static void Lösche(TSZDB pDB, TPlantagStamm pPlantagStamm)
        {
            // A pattern that still has planned days is not removed, because those rows are needed
            // for the closing calculation; the active flag is toggled instead, so a second call
            // reactivates it.
            if ((pPlantagStamm.Plantag == null ? false : pPlantagStamm.Plantag.Count() > 0))
            {
                /// Bei Löschen des Stammes nur als Pattern setzen. Die Plantag-Datensätze werden benötigt. 
                /// Wg. Abschlussberechnung
                pPlantagStamm.Aktiv = !pPlantagStamm.Aktiv;
            }
            else
            {
                pDB.tPlantagStamm.Remove(pPlantagStamm);
            }
        }
        /// <summary>
        /// Verarbeitet das Löschen des Plantag-Objektes
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pPlantag"></param>
        public static void Lösche(TSZDB pDB, TPlantag pPlantag)
        {
            // Moving the check point to the day before the removed date makes that day count again
            // in the next recalculation.
            pPlantag.TBenutzer.Pruefpunkt = pPlantag.Datum.Date.AddDays(-1);
            pDB.tPlantag.Remove(pPlantag);
        }
        /// <summary>
        /// Called for every saved object; the casts yield null for other types, and both handlers
        /// return early on null.
        /// </summary>
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            BehandlePlantag(pDB, pObjekt as TPlantag);
            BehandlePlantagStamm(pDB, pObjekt as TPlantagStamm);
        }

        /// <param name="pDB"></param>
        /// <param name="pPlantagStamm"></param>
        private void BehandlePlantagStamm(TSZDB pDB, TPlantagStamm pPlantagStamm)
        {
            if (pPlantagStamm?.Plantag == null)
            {
                return;
            }

            // Every employee planned with this pattern gets the check point reset to the last
            // closing, or the default date if none exists, so all their open days are
            // recalculated.
            foreach (var lMitarbeiter in pPlantagStamm.Plantag.Select(p => p.TBenutzer)
                .DistinctAufFeld(o => o.Id).ToList().DistinctAufFeld(o => o.Id))
            {
                lMitarbeiter.Pruefpunkt = lMitarbeiter.DatumLetzterAbschluss.GetValueOrDefault();
            }
        }

        private void BehandlePlantag(TSZDB pDB, TPlantag lPlan)
        {
            if (lPlan == null)
            {
                return;
            }

            // Planned days on or before the employee's last closing are rejected, because closed
            // periods must not change.
            if (lPlan.Datum.Date <= lPlan.TBenutzer.LetzterAbschluss.Datum)
            {
                throw new FacException(FacException.ExDetail.Abschluss, "Abschluss vorhanden!");
            }

            // The check point moves back only when the pattern carries a daily working-time rule,
            // since only then does the plan affect the calculation.
            if (lPlan.PlantagStamm.TagesAZRegelID != null)
            {
                lPlan.TBenutzer.Pruefpunkt = lPlan.Datum.Date.AddDays(-1);
            }
        }

        /// <summary>
        /// Erzeugt einen neuen Plantagstamm
        /// </summary>
        /// <param name="pDB"></param>
        /// <returns></returns>
        public static TPlantagStamm NeuerPlantagStamm(TSZDB pDB)
        {
            // New patterns start active with colour -1, which the planning view reads as no own
            // plan colour.
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TPlantagStamm lPlanStamm = pDB.tPlantagStamm.Add(pDB.tPlantagStamm.Create());
            lPlanStamm.id = Guid.NewGuid();
            lPlanStamm.Aktiv = true;
            lPlanStamm.FarbCode = -1;
            return lPlanStamm;
        }

        /// <summary>
        /// dupliziert ein Pattern
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pMuster"></param>
        /// <returns></returns>
        public static TPlantagStamm DuplizierePlantagStamm(TSZDB pDB, TPlantagStamm pMuster)
        {
            TPlantagStamm lPlanStamm = NeuerPlantagStamm(pDB);
            // The copy gets the suffix "2" so its name differs from the source; planned days are
            // not copied.
            lPlanStamm.Bezeichnung = pMuster.Bezeichnung + "2";
            lPlanStamm.Kürzel = pMuster.Kürzel;
            lPlanStamm.FarbCode = pMuster.FarbCode;
            lPlanStamm.OrgEinheitID = pMuster.OrgEinheitID;
            lPlanStamm.TagesAZRegelID = pMuster.TagesAZRegelID;
            lPlanStamm.PlanSollzeitBeiMehrfachbuchungVerwenden = pMuster.PlanSollzeitBeiMehrfachbuchungVerwenden;
            lPlanStamm.PlanSollzeit = pMuster.PlanSollzeit;
            return lPlanStamm;
        }

        /// <summary>
        /// sucht alle relevanten Mitarbeiter für die Planung (unter Berücksichtigung der Organisationseinheit)
        /// </summary>
        /// <param name="pOrgeinheitID"></param>
        /// <returns></returns>
        public static List<TBenutzer> SucheMitarbeiter(TSZDB pTSZDB, List<Guid> pMitarbeiterIDs, Guid? pOrgeinheitID, DateTime pVon, DateTime pBis)
        {
            // Starts with the employees that are active in the database for the given IDs.
            List<TBenutzer> lMitarbeiter = pTSZDB.SucheMitarbeiter(null, pMitarbeiterIDs, pAktiv: true).ToList();

            /// ---------------  Hinzufügen von Emit aktivem Status, welche aber im Planungsmonat nicht mehr aktiv sind, aber im Planungsmonat über Planungen noch die ursprüngliche Org haben
            IQueryable<Guid> lEingeplanteMitarbeiter = pTSZDB.tPlantag.Where(lPlan => lPlan.Datum >= pVon && lPlan.Datum <= pBis && lPlan.PlantagStamm.OrgEinheitID.HasValue && pOrgeinheitID == lPlan.PlantagStamm.OrgEinheitID).Select(lPlan => lPlan.BenutzerID).Distinct();
            // Adds employees with a planned day in the period under a pattern of this unit, so
            // people who left or moved still show where they were planned. A null unit matches no
            // plan, because plans without a unit are excluded.
            lMitarbeiter.AddRange(pTSZDB.tBenutzer.Where(x => lEingeplanteMitarbeiter.Contains(x.IDDB)));
            // Duplicates arise when an employee is found both ways; Distinct removes them by
            // reference equality.
            return lMitarbeiter.Distinct().ToList();
        }

        /// <summary>
        /// sucht alle relevanten Pläne für die Planung (unter Berücksichtigung der Organisationseinheit)
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pOrgeinheitID"></param>
        /// <param name="pDienstpläne"></param>
        /// <returns></returns>
        public static List<TPlantagStamm> SucheDienstpläne(TSZDB pDB, Guid? pOrgeinheitID, List<TPlantag> pDienstpläne)
        {
            var lAktiveReguläreDienstpläne = pDB.tPlantagStamm.Where(lDienstplan => lDienstplan.aktivDB == 1);
            // Patterns already used by the given planned days are kept even when inactive, so
            // existing entries still have a row to show.
            var lNichtMehrAktiveReguläreDienstpläneMitPlanungen = pDienstpläne.Where(lPlantag => lPlantag != null).Select(lPlantag => lPlantag.PlantagStamm).Distinct();

            List<TPlantagStamm> lDienstpläne = lAktiveReguläreDienstpläne.ToList();
            lDienstpläne.AddRange(lNichtMehrAktiveReguläreDienstpläneMitPlanungen);
            lDienstpläne = lDienstpläne.Distinct().ToList();

            foreach (var lDienstplan in lDienstpläne)
            {
                // Sort key: patterns of the selected unit come first (-2), then those without a
                // unit (-1), then the weekend entry (0), then those of other units (1). Within
                // each group they sort by short code.
                if (pOrgeinheitID == lDienstplan.OrgEinheitID)
                {
                    lDienstplan.Sortierung = -2;
                }
                else if (lDienstplan.OrgEinheitID == null)
                {
                    lDienstplan.Sortierung = -1;
                }
                else if (lDienstplan.OrgEinheitID != null)
                {
                    lDienstplan.Sortierung = 1;
                }
            }

            #region null-Sollzeit für Wochenende

            // The null entry is the weekend choice with no target time; callers must allow null in
            // the list.
            lDienstpläne.Add(null);

            #endregion

            lDienstpläne = lDienstpläne.OrderBy(lDienstplan => lDienstplan == null ? 0 : lDienstplan.Sortierung)
                .ThenBy(lDienstplan => lDienstplan?.Kürzel).ToList();

            return lDienstpläne;
        }


        /// <summary>
        /// erzeugt eine Planung eines Mitarbeiters an dem ein Datum nacht der gewünschten Regel
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pPlantagStamm"></param>
        /// <param name="pDatum"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static TPlantag ErzeugeNeuenPlantag(TSZDB pDB, TPlantagStamm pPlantagStamm, DateTime pDatum, TBenutzer pMitarbeiter)
        {
            TPlantag lPlanung = pDB.tPlantag.Add(new TPlantag());
            lPlanung.id = Guid.NewGuid();
            lPlanung.Datum = pDatum;
            lPlanung.PlantagStamm = pPlantagStamm;
            lPlanung.TBenutzer = pMitarbeiter;
            return lPlanung;
        }

        /// <summary>
        /// setzt für jeden übergebenen Mitarbeiter einen Planabschluss
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pPerDatum"></param>
        /// <param name="pMitarbeiterListe"></param>
        public static void ErzeugeAbschluss(TSZDB pDB, DateTime pPerDatum, List<TBenutzer> pMitarbeiterListe)
        {
            pMitarbeiterListe.ForEach(x => x.PlanAbschluss = pPerDatum);
        }
        #endregion

        #region statische Methoden
        /// <summary>
        /// bestimmt die Summe aller IstZeit-Buchungspositionen aus der übergebenen Buchungsliste
        /// </summary>
        /// <param name="pBuchungen"></param>
        /// <returns></returns>
        public static int BestimmeIstzeit(List<TBuchung> pBuchungen)
        {
            // Adds up only the actual-time bookings; a booking not yet calculated counts as 0.
            return pBuchungen.Where(lBu => lBu.TBuchungsArt.IstZeit).Sum(lBu => lBu.BerechneteDauer ?? 0);
        }

        /// <summary>
        /// erzeugt den Inhalt für den Detailtooltip einer Zelle in den Planungslisten
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <param name="pMitDetails"></param>
        /// <returns></returns>
        public static string BestimmeToolTip(PlantagDaten pPlantagDaten, bool pMitDetails = true)
        {
            List<string> lToolTipPartitionen = new List<string>();
            string lName = pPlantagDaten.Tagesprogramm?.Name;
            string lKBezeichnung = string.Empty;

            TPlantagStamm lPlantagstamm = pPlantagDaten.Plantag?.PlantagStamm;
            if (lPlantagstamm != null)
            {
                // A pattern's working-time rule name takes precedence over the day programme's
                // name in the tooltip.
                lKBezeichnung = lPlantagstamm._KürzelBezeichnung;
                if (lPlantagstamm.TagesAZRegel != null)
                {
                    lName = lPlantagstamm.TagesAZRegel.Name;
                }
            }

            // The one flag sets all three detail switches of the overview tooltip together.
            lToolTipPartitionen.Add(BcÜbersichten.BestimmeÜbersichtsTooltip(pPlantagDaten.AktiveBuchungen, pPlantagDaten.FeiertagName, lName, lKBezeichnung, pMitDetails, pMitDetails, pMitDetails));
            return string.Join(Environment.NewLine, lToolTipPartitionen);
        }

        /// <summary>
        /// erzeugt die Parameter für das Anlegen des Zelleninhalts für die Planungslisten
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <param name="pPlanungAnzeigen"></param>
        /// <param name="pAZModellAnzeigen"></param>
        /// <param name="pBuchungsFarbe"></param>
        /// <param name="pBuchungsStatusAnzeigen"></param>
        /// <param name="pFeiertageAnzeigen"></param>
        /// <returns></returns>
        public static BildParameter BestimmeBildParameter(PlantagDaten pPlantagDaten, bool pPlanungAnzeigen, bool pAZModellAnzeigen, BcÜbersichten.BuchungsfarbeWert pBuchungsFarbe, bool pBuchungsStatusAnzeigen, bool pFeiertageAnzeigen)
        {
            if (NurPlanfarbeAnzeigen(pPlantagDaten, pPlanungAnzeigen, pBuchungsFarbe))
            {
                // The cell shows only the pattern colour; the booking-based colouring is skipped.
                return new BildParameter { Farbe1 = pPlantagDaten.Plantag.PlantagStamm.FarbCode };
            }

            return BcÜbersichten.BestimmeBildParameter(pPlantagDaten.AktiveBuchungen, pPlantagDaten.FeiertagName, pPlantagDaten.Tagesprogramm, pAZModellAnzeigen, pBuchungsFarbe, pBuchungsStatusAnzeigen, pFeiertageAnzeigen);
        }
        /// <summary>
        /// The plan colour is shown only when there is a plan with its own colour and planning
        /// display is on. It is then shown when booking colours are off, or when the day has no
        /// active bookings.
        /// </summary>
        private static bool NurPlanfarbeAnzeigen(PlantagDaten pPlantagDaten, bool pPlanungAnzeigen, BcÜbersichten.BuchungsfarbeWert pBuchungenAnzeigen)
        {
            if (pPlantagDaten.Plantag == null)
            {
                return false;
            }
            if (pPlantagDaten.Plantag.PlantagStamm.FarbCode == -1)
            {
                return false;
            }
            if (!pPlanungAnzeigen)
            {
                return false;
            }
            if (pBuchungenAnzeigen == BcÜbersichten.BuchungsfarbeWert.None)
            {
                return true;
            }
            // Active bookings take precedence over the plan colour.
            if (pPlantagDaten.AktiveBuchungen.Count > 0)
            {
                return false;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Verwahrt zusammengefasste Informationen iim Rahmen der Plandatenbestimmung
    /// </summary>
    public class PlantagDaten
    {
        public DateTime Datum { get; set; }
        public TBenutzer Mitarbeiter { get; set; }
        public TPlantag Plantag { get; set; }
        public List<TBuchung> AktiveBuchungen { get; set; }
        public TTagesprogramm Tagesprogramm { get; set; }
        public string FeiertagName { get; set; }
        public int AZRegelFarbe { get; set; }
        public int Sollzeit { get; set; }
        public int Istzeit { get; set; }
        public int Unverplant
        {
            get
            {
                // Time still unplanned: target time minus the plan's own target time minus actual
                // time. For example, 480 - 300 - 120 = 60, in whatever unit the three values
                // share. A missing plan or plan target time counts as 0.
                return Sollzeit - (Plantag?.PlanSollzeit ?? 0) - Istzeit;
            }
        }
    }
}
