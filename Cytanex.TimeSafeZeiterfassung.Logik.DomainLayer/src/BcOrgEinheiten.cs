using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
#if !ORACLE
using System.Data.Entity.Infrastructure;
#endif
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcOrgEinheiten : IBcKomponente
    {
        #region Suche Org Einheiten

        #region Suche Org Einheiten Personal

        public static List<TOrgEinheit> SucheOrgEinheitenPersonal(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();
            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.Personal)
                {
                    case Berechtigung.RechtAufPersonal.KeinRecht:
                        break;
                    case Berechtigung.RechtAufPersonal.DurchgehendEroXBereich:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.VollzugriffOrgeinheiten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtAufPersonal.ÜberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                }
            }
            return lAlleOrgEinheiten.DistinctAufFeld(lOrgEinheit => lOrgEinheit.Id).ToList();
        }

        #endregion

        #region Suche Org Einheiten Einsatzplanung

        public static List<TOrgEinheit> SucheOrgEinheitenEinsatzplanung(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();
            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.Einsatzplanung)
                {
                    case Berechtigung.RechtEinsatzplanung.KeinRecht:
                        break;
                    case Berechtigung.RechtEinsatzplanung.NurVoll:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.VollzugriffOrgeinheiten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtEinsatzplanung.NurLesen:
                    case Berechtigung.RechtEinsatzplanung.DurchgehendEroXBereichLesen:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                }
            }
            return lAlleOrgEinheiten.DistinctAufFeld(lOrgEinheit => lOrgEinheit.Id).ToList();
        }

        #endregion

        #region Suche OrgEinheiten Zeitkontrolle

        public static List<TOrgEinheit> SucheOrgEinheitenZeitkontrolle(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter, bool pNurVollzugriff)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();
            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.Zeitkontrolle)
                {
                    case Berechtigung.RechtZeitkontrolle.NurZeitenBearbeiten:
                        if (!pNurVollzugriff)
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.VollzugriffOrgeinheiten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtZeitkontrolle.ZeitenUndArbeitszeitmodelleBearbeiten:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.VollzugriffOrgeinheiten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtZeitkontrolle.NurLesen:
                        if (!pNurVollzugriff)
                            return pAlle;
                        break;
                    case Berechtigung.RechtZeitkontrolle.NurLesenArbeitszeitmodelle:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtZeitkontrolle.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.DistinctAufFeld(lOrgEinheit => lOrgEinheit.Id).ToList();
        }

        #endregion

        #region Suche OrgEinheiten Auftragszeiten

        public static List<TOrgEinheit> SucheOrgEinheitenAuftragszeiten(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter, bool pNurVollzugriff)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();
            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.Auftragszeiten)
                {
                    case Berechtigung.RechtAufAuftragszeiten.NurLesen:
                        if (!pNurVollzugriff)
                            return pAlle;
                        break;
                    case Berechtigung.RechtAufAuftragszeiten.DurchgehendEroXBereich:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtAufAuftragszeiten.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.DistinctAufFeld(lOrgEinheit => lOrgEinheit.Id).ToList();
        }

        #endregion

        #region Suche Org Einheiten fremde Rapportieren im Web

        public static List<TOrgEinheit> SucheOrgEinheitenFremdeRappoertierenImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();
            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebFremdeRapportieren)
                {
                    case Berechtigung.RechtFremdeRapportierenImWeb.KeinRecht:
                        break;
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenMitDetails:
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenMitDetailsUndKommentare:
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenAlleFelder:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenTätigkeiten:
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenTätigkeitenUndKommentare:
                    case Berechtigung.RechtFremdeRapportierenImWeb.AuftragszeitenUeberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                }
            }
            return lAlleOrgEinheiten.DistinctAufFeld(lOrgEinheit => lOrgEinheit.Id).ToList();
        }

        /// <summary>
        /// Liefert alle möglichen Väter einer Org-Einheit, d.h. alle außer sich selber und den eigenen Kindern und Kindeskindern, bzw. alle, weil die Org-Einheit NICHTS aus dem DB 
        /// darstellt. Die Kindrekursion wird deshalb benötigt um, wenn jemand X bearbeitet, nicht X als möglichen Vater anzubieten, sonst würde man Schleifen bekommen.
        /// </summary>
        /// <param name="pTSZDB"></param>
        /// <param name="pOrgEinheit"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> BestimmeMöglicheVäter(TSZDB pTSZDB, TOrgEinheit pOrgEinheit)
        {
            List<TOrgEinheit> lOrgeinheiten = pTSZDB.tOrgEinheit.ToList();
            lOrgeinheiten.Remove(pOrgEinheit);
            List<TOrgEinheit> lKinder = BestimmeAlleKinderRekursiv(pOrgEinheit, new List<TOrgEinheit>());
            lKinder.ForEach(o => { lOrgeinheiten.Remove(o); });
            return lOrgeinheiten;
        }

        /// <summary>
        /// Liefert alle Kinder rekursiv.
        /// </summary>
        /// <param name="pOrgEinheit"></param>
        /// <param name="pKinder"></param>
        /// <returns></returns>
        private static List<TOrgEinheit> BestimmeAlleKinderRekursiv(TOrgEinheit pOrgEinheit, List<TOrgEinheit> pKinder)
        {
            foreach (TOrgEinheit lKind in pOrgEinheit.OrgEinheiten)
            {
                pKinder.Add(lKind);
                BestimmeAlleKinderRekursiv(lKind, pKinder);
            }
            return pKinder;
        }


        #endregion

        #region Suche OrgEinheiten Fremde Buchungen im Web

        public static List<TOrgEinheit> SucheOrgEinheitenFremdeBuchungenImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter, Berechtigung.RechtFremdeBuchungenImWeb pMindestrecht)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                if (lBerechtigung.WebFremdeBuchungenBearbeiten >= pMindestrecht)
                {
                    switch (lBerechtigung.WebFremdeBuchungenBearbeiten)
                    {
                        case Berechtigung.RechtFremdeBuchungenImWeb.KeinRecht:
                            break;
                        case Berechtigung.RechtFremdeBuchungenImWeb.RechteGemässOrgEinheiten:
                        case Berechtigung.RechtFremdeBuchungenImWeb.LesenAendernUndNeu:
                        case Berechtigung.RechtFremdeBuchungenImWeb.RechteGemässOrgEinheitenUndNeu:
                            {
                                List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                                lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                            }
                            break;
                        case Berechtigung.RechtFremdeBuchungenImWeb.Lesen:
                        case Berechtigung.RechtFremdeBuchungenImWeb.LesenUndAendern:
                        case Berechtigung.RechtFremdeBuchungenImWeb.UeberAlleOrgEinheiten:
                            return pAlle;
                        default:
                            throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                    }
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }

        #endregion

        

        #region Suche OrgEinheiten Anträge im Web bewilligen / rückgängig

        public static List<TOrgEinheit> SucheOrgEinheitenAnträgeBewilligenImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebAnträge)
                {
                    case Berechtigung.RechtAnträgeBewilligenImWeb.LesenAendernZeitenAendern:
                    case Berechtigung.RechtAnträgeBewilligenImWeb.LesenAendernBewilligung:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtAnträgeBewilligenImWeb.Admin:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtAnträgeBewilligenImWeb.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }

        #endregion

        #region Suche OrgEinheiten Anträge im web stellen

        /// <summary>
        /// legt eine Liste von OrgEinheiten fest in welche man Anträge stellen kann
        /// </summary>
        /// <param name="pAlle"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> SucheOrgEinheitenAnträgeStellenImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebAnträgeStellen)
                {
                    case Berechtigung.RechtAnträgeStellenImWeb.LesenAendernUndNeu:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;

                    case Berechtigung.RechtAnträgeStellenImWeb.UeberAlleOrgEinheiten:
                        return pAlle;

                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtAnträgeStellenImWeb.KeinRecht:
                        break;

                    case Berechtigung.RechtAnträgeStellenImWeb.Lesen:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }

        #endregion

        #region Suche OrgEinheiten Zeiteinträge im Web

        public static List<TOrgEinheit> SucheOrgEinheitenRechtZeiteinträgeImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebZeiteinträge)
                {
                    case Berechtigung.RechtWebZeiteinträge.LesenUndAendernBuchungen:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtWebZeiteinträge.Admin:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtWebZeiteinträge.KeinRecht:
                        break;

                    case Berechtigung.RechtWebZeiteinträge.LesenUndAendernTageskommentare:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }

        #endregion

        #region Suche OrgEinheiten Tagessummen im Web

        public static List<TOrgEinheit> SucheOrgEinheitenRechtTagessummenImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebTagessummen)
                {
                    case Berechtigung.RechtTagessummenImWeb.AendernAnwesenheit:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWeb, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtTagessummenImWeb.Admin:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());

                    case Berechtigung.RechtTagessummenImWeb.KeinRecht:
                        break;

                    case Berechtigung.RechtTagessummenImWeb.Lesen:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }

        #endregion

        #region Suche OrgEinheiten Jahresübersicht im Web

        /// <summary>
        /// Bestimmt welche Org-Einheiten für das aktuelle Recht Jahresübersicht im Web relevant sind.
        /// </summary>
        /// <param name="pAlle"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> SucheOrgEinheitenRechtJahresübersichtImWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebJahresübersicht)
                {
                    case Berechtigung.RechtJahresübersichtImWeb.Lesen:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWebUebersichten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtJahresübersichtImWeb.UeberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                    case Berechtigung.RechtJahresübersichtImWeb.KeinRecht:
                        break;
                    case Berechtigung.RechtJahresübersichtImWeb.UeberPersoenlich:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }
        #endregion
        #endregion

        #region Suche OrgEinheiten Anwesenheitsübersicht

        /// <summary>
        /// Bestimmt welche Org-Einheiten für das aktuelle Recht Anwesenheitsübersicht im Web relevant sind.
        /// </summary>
        /// <param name="pAlle"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> SucheOrgEinheitenAnwesenheitsÜbersicht(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebAnwesenheitsübersicht)
                {
                    case Berechtigung.RechtAnwesenheitsübersicht.Lesen:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWebUebersichten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtAnwesenheitsübersicht.UeberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                    case Berechtigung.RechtAnwesenheitsübersicht.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }
        #endregion

        #region Suche OrgEinheiten Buchungsübersicht

        /// <summary>
        /// Bestimmt welche Org-Einheiten für das aktuelle Buchungsübersicht im Web relevant sind.
        /// </summary>
        /// <param name="pAlle"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> SucheOrgEinheitenBuchungsübersicht(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebBuchungsübersicht)
                {
                    case Berechtigung.RechtBuchungsübersicht.Lesen:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWebUebersichten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtBuchungsübersicht.UeberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                    case Berechtigung.RechtBuchungsübersicht.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }
        #endregion

        #region Suche OrgEinheiten Planungsansicht Web

        /// <summary>
        /// Bestimmt welche Org-Einheiten für das aktuelle Recht Planungsansicht im Web relevant sind.
        /// </summary>
        /// <param name="pAlle"></param>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> SucheOrgEinheitenPlanungsansichtWeb(List<TOrgEinheit> pAlle, List<TBenutzer> pMitarbeiter)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = new List<TOrgEinheit>();

            foreach (TBenutzer lMitarbeiter in pMitarbeiter)
            {
                Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
                switch (lBerechtigung.WebPlanungsansicht)
                {
                    case Berechtigung.RechtPlanungsansichtWeb.Lesen:
                        {
                            List<TOrgEinheit> lOrgEinheitenAusRecht = LiefereOrgEinheitenAusIDs(pAlle, lBerechtigung.OrgeinheitenWebUebersichten, lMitarbeiter.TOrgEinheit);
                            lAlleOrgEinheiten.AddRange(lOrgEinheitenAusRecht);
                        }
                        break;
                    case Berechtigung.RechtPlanungsansichtWeb.UeberAlleOrgEinheiten:
                        return pAlle;
                    default:
                        throw new NotImplementedException("Unbekannte Berechtigung " + lBerechtigung.ToString());
                    case Berechtigung.RechtPlanungsansichtWeb.KeinRecht:
                        break;
                }
            }
            return lAlleOrgEinheiten.Distinct().ToList();
        }
        #endregion

        #region Helfer
        /// <summary>
        /// filters a list of orgeinheits on a guid list
        /// </summary>
        /// <param name="pListeDerOrgEinheiten">list of relevant org units</param>
        /// <param name="pOrgEinheiten">list of orgunits to filter</param>
        /// <param name="pInklusiveOrgEinheit">OrgEunheit welche den Mitarbeiter inne hat z.B. im Web</param>
        private static void FiltereOrgEinheiten(List<Guid> pListeDerOrgEinheiten, ref List<TOrgEinheit> pOrgEinheiten, TOrgEinheit pInklusiveOrgEinheit = null)
        {
            IEnumerable<TOrgEinheit> lGefiltert = pOrgEinheiten.Where(lOE => pListeDerOrgEinheiten.Contains(lOE.Id));
            pOrgEinheiten = lGefiltert.ToList();
            if (pInklusiveOrgEinheit == null)
                return;

            IEnumerable<Guid> lIds = pOrgEinheiten.Select(lOrgEinheit => lOrgEinheit.Id);
            if (pListeDerOrgEinheiten.Contains(Guid.Empty) && !lIds.Contains(pInklusiveOrgEinheit.Id))
            {
                pOrgEinheiten.Add(pInklusiveOrgEinheit);
            }
        }

        /// <summary>
        /// Sucht aus einer Liste von Org-Einheiten die von den IDs aus Berechtigung.VollzugriffOrgeinheiten angegebenen Org-Einheiten heraus.
        /// </summary>
        /// <param name="pAlleOrgEinheiten"></param>
        /// <param name="pOrgEinheitenAusRecht"></param>
        /// <param name="pEigeneOrgEinheit"></param>
        /// <returns></returns>
        public static List<TOrgEinheit> LiefereOrgEinheitenAusIDs(List<TOrgEinheit> pAlleOrgEinheiten, List<Guid> pOrgEinheitenAusRecht, TOrgEinheit pEigeneOrgEinheit = null)
        {
            List<TOrgEinheit> lAlleOrgEinheiten = pAlleOrgEinheiten.Where(lOE => pOrgEinheitenAusRecht.Contains(lOE.Id)).ToList();

            if (pEigeneOrgEinheit == null)
                return lAlleOrgEinheiten.ToList();

            if (pOrgEinheitenAusRecht.Contains(Guid.Empty) && !pOrgEinheitenAusRecht.Contains(pEigeneOrgEinheit.Id))
            {
                lAlleOrgEinheiten.Add(pEigeneOrgEinheit);
            }

            return lAlleOrgEinheiten;
        }

        /// <summary>
        /// Erzeugt einen Org-Einheit-Eintrag.
        /// </summary>
        /// <param name="pName"></param>
        /// <returns></returns>
        public static TOrgEinheit LiefereOrgEinheitEintrag(string pName)
        {
            return new TOrgEinheit(pName);
        }

        /// <summary>
        /// Erzeugt einen Org-Einheit-objekt im Framework.
        /// </summary>
        /// <param name="pDB"></param>
        /// <returns></returns>
        public static TOrgEinheit NeueOrgEinheit(TSZDB pDB)
        {
            TOrgEinheit lOrgEinheit = pDB.tOrgEinheit.Add(new TOrgEinheit());
            lOrgEinheit.Id = Guid.NewGuid();
            return lOrgEinheit;
        }

        /// <summary>
        /// Checks if an OrgEinheit has Employees or TAGs.
        /// </summary>
        /// <param name="pOrgEinheit"></param>
        /// <returns></returns>
        public static bool WirdOrgEinheitGebraucht(TOrgEinheit pOrgEinheit)
        {
            return pOrgEinheit.Mitarbeiter.Any() || pOrgEinheit.tPlantagStamm.Any();
        }

        #endregion

        public static void Lösche(TSZDB pDB, TOrgEinheit pOrgEinheit)
        {
            pDB.tOrgEinheit.Remove(pOrgEinheit);
        }

        #region IBcKomponente Member

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {

        }

        #endregion
    }
}
