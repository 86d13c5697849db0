/*
 * Keeps Exchange calendars in line with the program's own data: absence bookings, holidays and
 * duty-plan days from a reference date onward become desired calendar entries (Sollzustand), one
 * per target calendar. GleicheAb runs the steps in a fixed order. It builds and sorts the entries,
 * then copies stored Outlook IDs onto them from the TBuchungSync rows (creating rows for new
 * entries). It then creates or updates each appointment per calendar and writes the resulting ID
 * back, and finally deletes appointments and sync rows that no current entry matches. One database
 * context, mTSZDB, is shared with BcAppointment, and a static list remembers calendars that failed
 * to open so each failure is logged once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Microsoft.Exchange.WebServices.Data;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    /// <summary>
    /// Gleicht Buchungen, Feiertage und Dienstpläne mit den Exchange-Kalendern ab.
    /// </summary>
    public class BcExchangeAbgleich : IDisposable
    {
        /// <summary>
        /// Source of the settings, the clock and new database contexts; PrüfeAPIZugriffZertifikat
        /// and the error path of SynchronisiereSollzustandMitExchange use it.
        /// </summary>
        private GlobaleDaten mGlobaleDaten;
        /// <summary>
        /// Context created once in the constructor, shared with BcAppointment, and disposed in
        /// Dispose; every Speichere call of this class goes through it.
        /// </summary>
        private TSZDB mTSZDB;
        private SystemEinstellungen mEinstellungen;
        /// <summary>
        /// Receives information and error entries; most calls pass mTSZDB, so those entries depend
        /// on a later Speichere.
        /// </summary>
        private IAbgleichLog mAbgleichLog;
        private BcExchange mExchangeService;
        private BcAppointment mBcAppointment;
        /// <summary>
        /// Static, so it is shared by all instances in the process and survives between runs.
        /// PrüfeKalender uses it to log an opening failure only on the first failing run and to log
        /// recovery once the calendar opens again.
        /// </summary>
        private static List<string> mFehlerhafteKalender = new List<string>();

        /// <summary>
        /// Pairs one holiday with one employee, because a holiday calendar applies to several
        /// employees and each pair may yield its own and a general calendar entry.
        /// </summary>
        private struct MitarbeiterFeiertag
        {
            public TBenutzer Mitarbeiter;
            public TFeiertag Feiertag;
        }

        /// <summary>
        /// Pairs one duty-plan day with its employee so the entry builders can read the employee's
        /// calendar flags and name.
        /// </summary>
        private struct MitarbeiterPlantag
        {
            public TBenutzer Mitarbeiter;
            public TPlantag Plantag;
        }

        /// <summary>
        /// Erstellt den Exchange-Abgleich.
        /// </summary>
        public BcExchangeAbgleich(GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            mGlobaleDaten = pGlobaleDaten;
            mEinstellungen = mGlobaleDaten.SystemEinstellungen;
            mAbgleichLog = pAbgleichLog;
            // The context is kept for the object's lifetime and handed to BcAppointment below, so
            // both work on the same tracked data.
            mTSZDB = pGlobaleDaten.NeueTSZDBZumÄndern;
            ExchangeCredentials lCredentials = BestimmeCredentials(pGlobaleDaten.SystemEinstellungen);
            // Autodiscovery is requested only for service-credential access; login-and-password
            // access uses the configured service URL as given.
            bool lIstOnlineAutodiscovery = mEinstellungen.ExchangeZugriffArt == SystemEinstellungen.ExchangeZugriffArtWerte.MitAnmeldedatenDesDienstes;
            mExchangeService = new BcExchange(mEinstellungen.ExchangeServerVersion, mEinstellungen.ExchangeServiceUrl, lCredentials, lIstOnlineAutodiscovery);
            // BcAppointment counts the appointments it changes; LoggeAnzahlAbgeglicheneTermine
            // reads that count at the end of GleicheAb.
            mBcAppointment = new BcAppointment(mExchangeService, mEinstellungen, pAbgleichLog, mGlobaleDaten.Uhr, mTSZDB);
        }

        /// <summary>
        /// Maps the configured access type to Exchange credentials; any other value throws
        /// NotSupportedException, which makes the constructor fail before any Exchange object
        /// exists.
        /// </summary>
        private ExchangeCredentials BestimmeCredentials(SystemEinstellungen pSystemEinstellungen)
        {
            switch (pSystemEinstellungen.ExchangeZugriffArt)
            {
                case SystemEinstellungen.ExchangeZugriffArtWerte.MitAnmeldedatenDesDienstes:
                    return BcExchangeAPIZugriff.ErzeugeAPIZugriffCredentials(pSystemEinstellungen);
                case SystemEinstellungen.ExchangeZugriffArtWerte.MitAnmeldenameUndKennwort:
                    return new WebCredentials(pSystemEinstellungen.ExchangeLoginName, pSystemEinstellungen.ExchangeLoginPasswort);
                default:
                    throw new NotSupportedException("Exchange Zugriffsart unbekannt");
            }
        }

        /// <summary>
        /// Gleicht die E-Mail-Kalender ab.
        /// </summary>
        public void GleicheAb()
        {
            // Order matters in the steps below: the Outlook IDs must be on the entries before
            // Exchange is touched, and the cleanup must come last so it sees the sync rows created
            // or updated by the earlier steps.
            List<Sollzustand> lBuchungenSollListe = LiefereSollzustände();

            lBuchungenSollListe = lBuchungenSollListe.OrderBy(x => x.Kalender)
                                                     .ThenBy(x => x.Datum)
                                                     .ToList();

            // First linking pass: entries with a matching sync row take over its stored Outlook ID
            // so the existing appointment can be found; entries without one get a new row, and the
            // batch is saved once.
            VerknüpfeSollzustandMitSyncDB(lBuchungenSollListe, ÜbernehmeOutlookIDAusSync);
            SynchronisiereSollzustandMitExchange(lBuchungenSollListe);
            // Entries of calendars that were skipped or failed are still in the list, so their
            // sync rows count as wanted and are not deleted here.
            PrüfeNochNichtAbgeglicheneBuchungen(lBuchungenSollListe);

            LoggeAnzahlAbgeglicheneTermine();
        }

        private List<Sollzustand> LiefereSollzustände()
        {
            // With AnzahlMonateRückwirkend set to 3, the reference date is three months before
            // today and one further day earlier; PrüfeNochNichtAbgeglicheneBuchungen uses the same
            // formula.
            DateTime lReferenzdatum = DateTime.Today.AddMonths(-mEinstellungen.AnzahlMonateRückwirkend).AddDays(-1);

            List<Sollzustand> lResultat = new List<Sollzustand>();

            // The booking query is run with ToList first; each booking then yields zero to several
            // entries: own calendar, substitutes named in the comment or the request, and the
            // general calendar.
            LiefereAbsenzbuchungen(lReferenzdatum).ToList().ForEach(lBuchung => lResultat.AddRange(ErstelleSollzustand(lBuchung, mEinstellungen.Exchange_AllgemeinerKalender)));

            List<Sollzustand> lFeiertage = BestimmeSollzustandFeiertage(lReferenzdatum);
            lResultat.AddRange(lFeiertage);

            // Duty plans are read only for active employees; the flag and the general calendar
            // name are passed in because the called method is static.
            List<Sollzustand> lDienstpläne = BestimmeSollzustandDienstpläne(mTSZDB.SucheMitarbeiter(pAktiv: true), lReferenzdatum, mEinstellungen.ExchangeAbgleichDienstpläneAktiv, mEinstellungen.Exchange_AllgemeinerKalender);
            lResultat.AddRange(lDienstpläne);

            return lResultat;
        }

        /// <summary>
        /// Creates and stores a certificate for API-permission access only when that access is
        /// switched on and no certificate is recorded yet; later calls return early, so an existing
        /// certificate is not replaced.
        /// </summary>
        internal static void PrüfeAPIZugriffZertifikat(GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            // Only API access uses the certificate (BestimmeCredentials); login and password need none.
            if (pGlobaleDaten.SystemEinstellungen.ExchangeZugriffViaAPIPermission == false)
            {
                return;
            }

            if (pGlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikatVorhanden)
            {
                return;
            }
            
            // The customer name is read with a null-conditional, so a missing licence passes null
            // to ErzeugeZertifikat.
            X509Certificate2 lZertifikat = BcZertifikat.ErzeugeZertifikat("TimeSafe Zeiterfassung Exchange-Abgleich", pGlobaleDaten.Lizenz?.KundenName);

            // Thumbprint and certificate text are written into the settings and saved together
            // before the log entry is written.
            pGlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikatFingerabdruck = lZertifikat.Thumbprint;
            pGlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikat = BcZertifikat.ErzeugeAlsString(lZertifikat);
            BcSystemeinstellungen.SpeichereSystemeinstellungen(pGlobaleDaten);

            // A separate context is opened and disposed here because the method is static and has
            // no mTSZDB; it exists only to write and save the log entry.
            using (TSZDB lTSZDB = pGlobaleDaten.NeueTSZDBZumÄndern)
            {
                pAbgleichLog.AllgemeineInformation(lTSZDB, null, null, pGlobaleDaten.Uhr.AktuelleZeit, "Neues Zertifikat für Exchange-Abgleich erstellt, Thumbprint: " + pGlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikatFingerabdruck);
                lTSZDB.Speichere();
            }
        }

        /// <summary>
        /// Bestimmt die Feiertage ab dem Referenzdatum.
        /// </summary>
        private List<Sollzustand> BestimmeSollzustandFeiertage(DateTime pReferenzdatum)
        {
            // Switched off means no holiday entries at all; their sync rows are then unmatched and
            // removed in the cleanup step.
            if (!mEinstellungen.ExchangeAbgleichFeiertageAktiv)
            {
                return new List<Sollzustand>();
            }

            List<MitarbeiterFeiertag> lMitarbeiterFeiertagListe = LiefereFeiertage(pReferenzdatum).ToList();

            List<Sollzustand> lSollFeiertage = new List<Sollzustand>();
            // Own-calendar entries are added first, then general-calendar entries; builders return
            // null for skipped cases, which are filtered out below.
            lMitarbeiterFeiertagListe.ForEach(lMitarbeiterFeiertag => lSollFeiertage.Add(ErstelleSollzustandImEigenenKalender(lMitarbeiterFeiertag)));
            lMitarbeiterFeiertagListe.ForEach(lMitarbeiterFeiertag => lSollFeiertage.Add(ErstelleSollzustandImAllgemeinenKalender(lMitarbeiterFeiertag, mEinstellungen.Exchange_AllgemeinerKalender)));

            // The key joins FeiertagID and MitarbeiterID. General entries all carry Guid.Empty, so
            // if two employees share a holiday, their two general entries have the same key and
            // are reduced to one, while each own-calendar entry keeps its employee ID and stays.
            return lSollFeiertage.Where(o => o != null).DistinctAufFeld(o => $"{o.FeiertagID}{o.MitarbeiterID}").ToList();
        }

        private List<MitarbeiterFeiertag> LiefereFeiertage(DateTime pReferenzdatum)
        {
            List<MitarbeiterFeiertag> lResultat = new List<MitarbeiterFeiertag>();

            // Only active employees are considered; each contributes every holiday that
            // SucheFeiertage finds for their working-time models.
            foreach (TBenutzer lMitarbeiter in mTSZDB.SucheMitarbeiter(pAktiv: true))
            {
                SucheFeiertage(lMitarbeiter, pReferenzdatum).ForEach(x => lResultat.Add(new MitarbeiterFeiertag
                {
                    Feiertag = x,
                    Mitarbeiter = lMitarbeiter
                }));
            }

            return lResultat;
        }

        /// <summary>
        /// Bestimmt die Feiertage des Mitarbeiters ab dem Referenzdatum anhand seiner Arbeitszeitmodelle.
        /// </summary>
        private List<TFeiertag> SucheFeiertage(TBenutzer pMitarbeiter, DateTime pReferenzdatum)
        {
            List<TFeiertag> lResultat = new List<TFeiertag>();

            // The list is reversed so the loop visits the model sorted last first. lBisDatum then
            // holds the start date of the model visited just before, MaxValue for the first.
            List<TBenutzerArbeitszeitModell> lAZModelleSortiert = pMitarbeiter.AZModelleSortiertNachDatum;
            lAZModelleSortiert.Reverse();

            DateTime lBisDatum = DateTime.MaxValue;
            foreach (TBenutzerArbeitszeitModell lAZModell in lAZModelleSortiert)
            {
                // Once the upper bound lies before the reference date, no older model can add a
                // holiday in range, so the loop ends early.
                if (lBisDatum < pReferenzdatum)
                {
                    return lResultat;
                }

                // Each model contributes holidays on or after the reference date and before
                // lBisDatum. With models A then B in sorted order, B takes holidays from the
                // reference date on, and A takes those before B's start date.
                IEnumerable<TFeiertag> lFt = lAZModell.TFeiertagsKalender.Feiertage.Where(x => x.Datum >= pReferenzdatum && x.Datum < lBisDatum);
                lResultat.AddRange(lFt);

                lBisDatum = lAZModell.GueltigAb;
            }

            return lResultat;
        }

        private IQueryable<TBuchung> LiefereAbsenzbuchungen(DateTime pReferenzdatum)
        {
            // Selects bookings whose type is in the configured absence types, that are not
            // deleted, belong to an active user and lie on or after the reference date.
            return mTSZDB.tBuchung.Where(lBu => mEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Contains(lBu.BuchungsArtID) && lBu.GelöschtDB == 0 && lBu.TBenutzerDB.AktivDB == 1 && lBu.DatumDB >= pReferenzdatum);
        }

        /// <summary>
        /// Returns null unless the employee's own-calendar sync is on and an e-mail address is
        /// present; the calendar is named by the stored e-mail address.
        /// </summary>
        private Sollzustand ErstelleSollzustandImEigenenKalender(MitarbeiterFeiertag pMitarbeiterFeiertag)
        {
            if (!pMitarbeiterFeiertag.Mitarbeiter.ExchangeKalenderAbgleichen)
            {
                return null;
            }

            if (string.IsNullOrEmpty(pMitarbeiterFeiertag.Mitarbeiter.EMailAdresse))
            {
                return null;
            }

            Sollzustand lSollzustand = new Sollzustand(pMitarbeiterFeiertag.Feiertag)
            {
                MitarbeiterID = pMitarbeiterFeiertag.Mitarbeiter.IDDB,
                Kalender = pMitarbeiterFeiertag.Mitarbeiter.emailadresseDB
            };

            string lInhalt;

            // At 100 percent paid, the title is the holiday name alone; at 50 percent, it is the
            // name followed by "(50%)".
            if (pMitarbeiterFeiertag.Feiertag.ProzBezahlt == 100)
            {
                lInhalt = pMitarbeiterFeiertag.Feiertag.Name;
            }
            else
            {
                lInhalt = $"{pMitarbeiterFeiertag.Feiertag.Name} ({pMitarbeiterFeiertag.Feiertag.ProzBezahlt}%)";
            }

            lSollzustand.TerminTitel = lInhalt;
            // Holidays are always shown as out of office in the employee's own calendar.
            lSollzustand.FreeBusy = LiefereAnwesenheitsWert(false);

            return lSollzustand;
        }

        /// <summary>
        /// General-calendar variant: the employee's general flag and a non-blank calendar name are
        /// both required, and MitarbeiterID is Guid.Empty so holiday entries for several employees
        /// share one sync key.
        /// </summary>
        private Sollzustand ErstelleSollzustandImAllgemeinenKalender(MitarbeiterFeiertag pMitarbeiterFeiertag, string pAllgemeinerKalender)
        {
            if (!pMitarbeiterFeiertag.Mitarbeiter.ExchangeAllgKalenderAbgleichen)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(pAllgemeinerKalender))
            {
                return null;
            }

            Sollzustand lSollzustand = new Sollzustand(pMitarbeiterFeiertag.Feiertag)
            {
                MitarbeiterID = Guid.Empty,
                Kalender = pAllgemeinerKalender
            };

            string lInhalt;

            if (pMitarbeiterFeiertag.Feiertag.ProzBezahlt == 100)
            {
                // The holiday calendar name is added because the general calendar shows holidays
                // from several holiday calendars.
                lInhalt = pMitarbeiterFeiertag.Feiertag.Name + " (" + pMitarbeiterFeiertag.Feiertag.TFeiertagsKalender.Name + ")";
            }
            else
            {
                lInhalt = $"{pMitarbeiterFeiertag.Feiertag.Name} ({pMitarbeiterFeiertag.Feiertag.TFeiertagsKalender.Name}, {pMitarbeiterFeiertag.Feiertag.ProzBezahlt}%)";
            }

            lSollzustand.TerminTitel = lInhalt;

            lSollzustand.FreeBusy = LiefereAnwesenheitsWert(false);

            return lSollzustand;
        }

        /// <summary>
        /// Builds duty-plan entries for the given employees; when the feature is off it returns an
        /// empty list.
        /// </summary>
        private static List<Sollzustand> BestimmeSollzustandDienstpläne(List<TBenutzer> pBenutzer, DateTime pReferenzdatum, bool pIstDienstplanAbgleichAktiviert, string pAllgemeinerExchangeKalender)
        {
            if (!pIstDienstplanAbgleichAktiviert)
            {
                return new List<Sollzustand>();
            }

            List<MitarbeiterPlantag> lPlantage = LiefereMitarbeiterPlantagListe(pBenutzer, pReferenzdatum).ToList();
            
            List<Sollzustand> lSollZustandDienstpläne = new List<Sollzustand>();
            lPlantage.ForEach(lMitarbeiterPlantag => lSollZustandDienstpläne.Add(ErstelleSollzustandImEigenenKalender(lMitarbeiterPlantag)));
            lPlantage.ForEach(lMitarbeiterPlantag => lSollZustandDienstpläne.Add(ErstelleSollzustandImAllgemeinenKalender(lMitarbeiterPlantag, pAllgemeinerExchangeKalender)));

            // Null results from the builders are removed; unlike holidays, no de-duplication
            // follows, as each entry belongs to its own plan day.
            lSollZustandDienstpläne = lSollZustandDienstpläne.Where(o => o != null).ToList();
            return lSollZustandDienstpläne.ToList();
        }

        private static List<MitarbeiterPlantag> LiefereMitarbeiterPlantagListe(List<TBenutzer> pBenutzer, DateTime pReferenzdatum)
        {
            List<MitarbeiterPlantag> lResultat = new List<MitarbeiterPlantag>();

            foreach (TBenutzer lMitarbeiter in pBenutzer)
            {
                SuchePlantage(lMitarbeiter, pReferenzdatum).ForEach(x => lResultat.Add(new MitarbeiterPlantag
                {
                    Plantag = x,
                    Mitarbeiter = lMitarbeiter
                }));
            }

            return lResultat;
        }

        /// <summary>
        /// Returns every plan day of the employee dated on or after the reference date, with no
        /// upper limit.
        /// </summary>
        private static List<TPlantag> SuchePlantage(TBenutzer pMitarbeiter, DateTime pReferenzdatum)
        {
            return pMitarbeiter.Plantage.Where(x => x.Datum >= pReferenzdatum).ToList().ToList();
        }

        /// <summary>
        /// Own-calendar entry for a plan day: titled with the plan template's Bezeichnung and shown
        /// as free, not out of office.
        /// </summary>
        private static Sollzustand ErstelleSollzustandImEigenenKalender(MitarbeiterPlantag pMitarbeiterPlantag)
        {
            if (!pMitarbeiterPlantag.Mitarbeiter.ExchangeKalenderAbgleichen)
            {
                return null;
            }

            if (string.IsNullOrEmpty(pMitarbeiterPlantag.Mitarbeiter.EMailAdresse))
            {
                return null;
            }

            Sollzustand lSollzustand = new Sollzustand(pMitarbeiterPlantag.Plantag)
            {
                MitarbeiterID = pMitarbeiterPlantag.Mitarbeiter.IDDB,
                Kalender = pMitarbeiterPlantag.Mitarbeiter.emailadresseDB
            };

            string lInhalt = pMitarbeiterPlantag.Plantag.PlantagStamm.Bezeichnung;

            lSollzustand.TerminTitel = lInhalt;

            lSollzustand.FreeBusy = LiefereAnwesenheitsWert(true);
                        
            return lSollzustand;
        }

        private static Sollzustand ErstelleSollzustandImAllgemeinenKalender(MitarbeiterPlantag pMitarbeiterPlantag, string pAllgemeinerKalender)
        {
            if (!pMitarbeiterPlantag.Mitarbeiter.ExchangeAllgKalenderAbgleichen)
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(pAllgemeinerKalender))
            {
                return null;
            }

            Sollzustand lSollzustand = new Sollzustand(pMitarbeiterPlantag.Plantag)
            {
                MitarbeiterID = Guid.Empty,
                Kalender = pAllgemeinerKalender
            };

            // The employee's name is put before the plan name because the general calendar holds
            // the plan days of many employees.
            string lInhalt = pMitarbeiterPlantag.Mitarbeiter._Name + " " + pMitarbeiterPlantag.Plantag.PlantagStamm.Bezeichnung;

            lSollzustand.TerminTitel = lInhalt;
            lSollzustand.FreeBusy = LiefereAnwesenheitsWert(true);

            return lSollzustand;
        }

        /// <summary>
        /// Builders append to one list in a fixed order: own calendar, substitutes from the
        /// comment, substitute from the request, general calendar; each may add nothing.
        /// </summary>
        private List<Sollzustand> ErstelleSollzustand(TBuchung pBuchung, string pAllgemeinerKalender)
        {
            List<Sollzustand> lResultat = new List<Sollzustand>();

            ErstelleSollzustandImEigenenKalender(pBuchung, lResultat);
            ErstelleSollzustandImEigenenKalenderDesStellvertretersAusKommentar(pBuchung, lResultat);
            ErstelleSollzustandImEigenenKalenderDesStellvertretersAusAntrag(pBuchung, lResultat);
            ErstelleSollzustandImAllgemeinenKalender(pBuchung, lResultat, pAllgemeinerKalender);

            return lResultat;
        }

        /// <summary>
        /// General-calendar entry for a booking, titled by the general-calendar template and always
        /// shown as free.
        /// </summary>
        private void ErstelleSollzustandImAllgemeinenKalender(TBuchung pBuchung, List<Sollzustand> pResultat, string pAllgemeinerKalender)
        {
            if (!pBuchung.TBenutzerDB.ExchangeAllgKalenderAbgleichen)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(pAllgemeinerKalender))
            {
                return;
            }

            Sollzustand lSollzustand = new Sollzustand(pBuchung)
            {
                MitarbeiterID = Guid.Empty,
                Kalender = pAllgemeinerKalender,
                TerminTitel = BcAppointment.BestimmeInhaltAusTemplate(mEinstellungen.Exchange_AllgemeinerKalender_Template, pBuchung),
                FreeBusy = LiefereAnwesenheitsWert(true)
            };

            pResultat.Add(lSollzustand);
        }

        /// <summary>
        /// Each address found in the booking's FehlerKommentar is looked up by exact match on the
        /// stored e-mail address; an unknown address is logged as an error and the loop goes on to
        /// the next one.
        /// </summary>
        private void ErstelleSollzustandImEigenenKalenderDesStellvertretersAusKommentar(TBuchung pBuchung, List<Sollzustand> pResultat)
        {
            foreach (string lEMailAdresse in  LiefereGültigeEMailAdressen(pBuchung.FehlerKommentar))
            {
                TBenutzer lStellvertreter = mTSZDB.tBenutzer.Where(x => x.emailadresseDB == lEMailAdresse).FirstOrDefault();

                if (lStellvertreter == null)
                {
                    Exception lExceptionStellvertreterNichtGefunden = new Exception($"Der Stellvertreter mit der E-Mail-Adresse '{lEMailAdresse}' wurde nicht gefunden (Buchung vom {pBuchung.Datum}.");
                    mAbgleichLog.AllgemeinerFehler(mTSZDB, string.Empty, lExceptionStellvertreterNichtGefunden, mGlobaleDaten.Uhr.AktuelleZeit, false);
                }
                else if (lStellvertreter.ExchangeKalenderAbgleichen)
                {
                    if (string.IsNullOrEmpty(lStellvertreter.emailadresseDB))
                    {
                        return;
                    }

                    // The substitute's entry is titled by the substitute template and shown as
                    // free, since the absence belongs to someone else.
                    Sollzustand lSollzustand = new Sollzustand(pBuchung)
                    {
                        MitarbeiterID = lStellvertreter.IDDB,
                        Kalender = lStellvertreter.emailadresseDB,
                        TerminTitel = BcAppointment.BestimmeInhaltAusTemplate(mEinstellungen.Stellvertreter_Template, pBuchung),
                        FreeBusy = LiefereAnwesenheitsWert(true)
                    };

                    pResultat.Add(lSollzustand);
                }
            }
        }

        private void ErstelleSollzustandImEigenenKalenderDesStellvertretersAusAntrag(TBuchung pBuchung, List<Sollzustand> pResultat)
        {
            // Null-conditionals end the method quietly when the booking has no request or the
            // request names no substitute.
            TBenutzer lStellvertreter = pBuchung?.Antrag?.Stellvertretung;
            if (lStellvertreter == null)
            {
                return;
            }

            if (!lStellvertreter.ExchangeKalenderAbgleichen)
            {
                return;
            }

            if (string.IsNullOrEmpty(lStellvertreter.emailadresseDB))
            {
                return;
            }

            Sollzustand lSollzustand = new Sollzustand(pBuchung)
            {
                MitarbeiterID = lStellvertreter.IDDB,
                Kalender = lStellvertreter.emailadresseDB,
                TerminTitel = BcAppointment.BestimmeInhaltAusTemplate(mEinstellungen.Stellvertreter_Template, pBuchung),
                FreeBusy = LiefereAnwesenheitsWert(true)
            };

            pResultat.Add(lSollzustand);
        }

        /// <summary>
        /// Entry in the booking owner's calendar; the booking type's AlsAnwesendAnzeigen decides
        /// between free and out of office.
        /// </summary>
        private void ErstelleSollzustandImEigenenKalender(TBuchung pBuchung, List<Sollzustand> pResultat)
        {
            if (!pBuchung.TBenutzerDB.ExchangeKalenderAbgleichen)
            {
                return;
            }

            if (string.IsNullOrEmpty(pBuchung.TBenutzer.EMailAdresse))
            {
                return;
            }

            Sollzustand lSollzustand = new Sollzustand(pBuchung)
            {
                MitarbeiterID = pBuchung.TBenutzerDB.IDDB,
                Kalender = pBuchung.TBenutzerDB.emailadresseDB,
                TerminTitel = BcAppointment.BestimmeInhaltAusTemplate(mEinstellungen.Buchung_Template, pBuchung),
                FreeBusy = LiefereAnwesenheitsWert(pBuchung.TBuchungsArt.AlsAnwesendAnzeigen)
            };

            pResultat.Add(lSollzustand);
        }

        /// <summary>
        /// True maps to Free and false to OOF; no other status is produced.
        /// </summary>
        private static LegacyFreeBusyStatus LiefereAnwesenheitsWert(bool pAnwesend)
        {
            return pAnwesend ? LegacyFreeBusyStatus.Free : LegacyFreeBusyStatus.OOF;
        }

        /// <summary>
        /// For each entry, finds the sync row with the same four IDs. A missing row is created; an
        /// existing one is passed to pTauschmethode, which copies the Outlook ID in one direction.
        /// Changes are saved once after the loop.
        /// </summary>
        private void VerknüpfeSollzustandMitSyncDB(List<Sollzustand> pSollzustände, Action<Sollzustand, TBuchungSync> pTauschmethode)
        {
            foreach (Sollzustand lSollzustand in pSollzustände)
            {
                IQueryable<TBuchungSync> lBuchungenAbgeglichenSync = mTSZDB.TBuchungSync.AsQueryable();

                TBuchungSync lTBuchungenSync = LiefereBuchungSyncZuSollzustand(lBuchungenAbgeglichenSync, lSollzustand);

                if (lTBuchungenSync == null)
                {
                    BcBuchungSync.Erzeuge(mTSZDB, lSollzustand.FeiertagID, lSollzustand.BuchungsID, lSollzustand.MitarbeiterID, null, lSollzustand.Datum, lSollzustand.Kalender, lSollzustand.PlantagID);
                }
                else
                {
                    pTauschmethode.Invoke(lSollzustand, lTBuchungenSync);
                }
            }

            mTSZDB.Speichere();
        }

        private static TBuchungSync LiefereBuchungSyncZuSollzustand(IQueryable<TBuchungSync> pBuchungSyncListe, Sollzustand pSollzustand)
        {
            // Matching uses only the holiday, booking, employee and plan-day IDs; calendar name
            // and date are not part of the key.
            return pBuchungSyncListe.Where(x => x.FeiertagID == pSollzustand.FeiertagID 
                                                     && x.BuchungsID == pSollzustand.BuchungsID 
                                                     && x.MitarbeiterID == pSollzustand.MitarbeiterID
                                                     && x.PlantagID == pSollzustand.PlantagID).FirstOrDefault();
        }

        /// <summary>
        /// Direction before the Exchange step: the entry takes the ID stored in the sync row.
        /// </summary>
        private void ÜbernehmeOutlookIDAusSync(Sollzustand pSollzustand, TBuchungSync pBuchungenSync)
        {
            pSollzustand.OutlookID = pBuchungenSync?.OutlookID;
        }

        /// <summary>
        /// Direction after an appointment was created or updated: the sync row takes the ID the
        /// entry now holds.
        /// </summary>
        private void ÜbernehmeOutlookIDAusSollzustand(Sollzustand pSollzustand, TBuchungSync pBuchungenSync)
        {
            pBuchungenSync.OutlookID = pSollzustand?.OutlookID;
        }

        private void SynchronisiereSollzustandMitExchange(List<Sollzustand> pSollzustände)
        {
            // Each distinct calendar is processed once, in sorted name order.
            foreach (string lKalendername in pSollzustände.Select(o => o.Kalender).Distinct().OrderBy(o => o))
            {
                mExchangeService.SetzeHeader(lKalendername);

                // A calendar that cannot be opened is skipped; its entries stay unsynced but still
                // protect their sync rows from deletion.
                if (PrüfeKalender(lKalendername))
                {
                    List<Sollzustand> lKalenderSollzustände = pSollzustände.Where(o => lKalendername.Equals(o.Kalender)).ToList();
                    try
                    {
                        SynchronisiereSollzustandDesKalendersMitExchange(lKalenderSollzustände);
                    }
                    catch (Exception ex)
                    {
                        // A thread abort ends the whole run without logging; any other exception
                        // is logged with a fresh context and the next calendar is processed.
                        if (ex.GetBaseException() is System.Threading.ThreadAbortException)
                        {
                            return;
                        }

                        mAbgleichLog.AllgemeinerFehler(mGlobaleDaten.NeueTSZDBZumÄndern, mGlobaleDaten.SystemEinstellungen.ExchangeServiceUrl, ex, mGlobaleDaten.Uhr.AktuelleZeit, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when BcAppointment can connect the calendar. On success, a calendar listed
        /// as failing is logged as available again and removed; on failure, only the first failure
        /// is logged and the calendar is listed.
        /// </summary>
        private bool PrüfeKalender(string pKalender)
        {
            try
            {
                mBcAppointment.VerbindeKalender(pKalender);

                if (mFehlerhafteKalender.Contains(pKalender))
                {
                    mAbgleichLog.AllgemeineInformation(mTSZDB, null, null, mGlobaleDaten.Uhr.AktuelleZeit, pKalender + " wieder verfügbar.");
                    mFehlerhafteKalender.Remove(pKalender);
                }

                return true;
            }
            catch (Exception ex)
            {
                if (mFehlerhafteKalender.Contains(pKalender))
                {
                    return false;
                }

                mFehlerhafteKalender.Add(pKalender);

                Exception exKalenderErstellFehler = new Exception("Der Kalender '" + pKalender + "' konnte nicht geöffnet werden! (" + ex.Message + ")", ex);
                mAbgleichLog.AllgemeinerFehler(mTSZDB, string.Empty, exKalenderErstellFehler, mGlobaleDaten.Uhr.AktuelleZeit, true);
                return false;
            }
        }

        private void SynchronisiereSollzustandDesKalendersMitExchange(List<Sollzustand> pSollzustände)
        {
            // Within one calendar, entries are processed newest date first.
            List<Sollzustand> lSollzustände = pSollzustände.OrderByDescending(o => o.Datum).ToList();

            foreach (Sollzustand lSollzustand in lSollzustände)
            {
                mExchangeService.SetzeHeader(lSollzustand.Kalender);
                Appointment lIstTermin;

                try
                {
                    // A ServiceResponseException while searching is logged, marks the calendar as
                    // failing and stops the remaining entries of this calendar; other exceptions
                    // reach the caller's catch.
                    lIstTermin = mBcAppointment.Suche(lSollzustand.OutlookID);
                }
                catch (ServiceResponseException ex)
                {
                    Exception exSuchFehler = new Exception($"Folgender Fehler ist beim Suchen des Termins für {lSollzustand.Kalender} vom {lSollzustand.Datum.ToString("d")} aufgetreten:{Environment.NewLine}{ex.ErrorCode}:{ex.Message}", ex);
                    mAbgleichLog.AllgemeinerFehler(mTSZDB, mExchangeService.ExchangeService.Url.ToString(), exSuchFehler, mGlobaleDaten.Uhr.AktuelleZeit, true);
                    mFehlerhafteKalender.Add(lSollzustand.Kalender);
                    return;
                }

                // No appointment found (for example, a new entry still without an Outlook ID)
                // means create; otherwise the found appointment is updated to match the entry.
                if (lIstTermin == null)
                {
                    mBcAppointment.Erzeuge(lSollzustand);
                }
                else
                {
                    mBcAppointment.Aktualisiere(lIstTermin, lSollzustand);
                }

                // Stores the Outlook ID and saves after every single entry, so IDs of appointments
                // already written are kept even if a later entry fails.
                VerknüpfeSollzustandMitSyncDB(new List<Sollzustand>() { lSollzustand }, ÜbernehmeOutlookIDAusSollzustand);

                // A short pause via ThreadFunktionen.Warte(1) is taken after each appointment.
                ThreadFunktionen.Warte(1);
            }
        }

        private void PrüfeNochNichtAbgeglicheneBuchungen(List<Sollzustand> pSollzustände)
        {
            // Sync rows dated after the reference date are loaded; rows dated exactly on it are
            // not loaded, so this step never deletes them.
            DateTime lReferenzdatum = DateTime.Today.AddMonths(-mEinstellungen.AnzahlMonateRückwirkend).AddDays(-1);

            IQueryable<TBuchungSync> lBuchungenAbgeglichenDB = mTSZDB.TBuchungSync.Where(x => x.Buchungsdatum > lReferenzdatum);
            List<TBuchungSync> lBuchungenAbgeglichenSync = lBuchungenAbgeglichenDB.ToList();

            foreach (Sollzustand lSollzustand in pSollzustände)
            {
                // The lookup runs against the query, and the found row is removed from the loaded
                // list; Remove only has an effect when the lookup yields the same object held in
                // that list.
                TBuchungSync lTBuchungenSync = LiefereBuchungSyncZuSollzustand(lBuchungenAbgeglichenDB, lSollzustand);

                if (lTBuchungenSync != null)
                {
                    lBuchungenAbgeglichenSync.Remove(lTBuchungenSync);
                }
            }
                
            // Rows left in the list match no current entry; their appointments are deleted first,
            // while the rows still exist, and the rows themselves afterwards.
            mBcAppointment.Lösche(mTSZDB, lBuchungenAbgeglichenSync, mEinstellungen.Exchange_AllgemeinerKalender);
            BcBuchungSync.Lösche(mTSZDB, lBuchungenAbgeglichenSync);
            
            mTSZDB.Speichere();
        }

        private void LoggeAnzahlAbgeglicheneTermine()
        {
            // Logs the success message only when BcAppointment changed at least one appointment.
            if (mBcAppointment.AnzahlAbgeglicheneTermine > 0)
            {
                string lInformation = string.Format("Termine geändert: {0}", mBcAppointment.AnzahlAbgeglicheneTermine);
                mAbgleichLog.AbgleichErfolgreichBeendet(mTSZDB, null, lInformation, mGlobaleDaten.Uhr.AktuelleZeit);
            }
        }

        /// <summary>
        /// Extracts address-like substrings with a regular expression and lowercases them; null or
        /// empty text gives an empty list, and a text with two addresses gives two entries in order
        /// of appearance.
        /// </summary>
        private List<string> LiefereGültigeEMailAdressen(string pText)
        {
            List<string> lResultat = new List<string>();

            if (string.IsNullOrEmpty(pText))
            {
                return lResultat;
            }

            System.Text.RegularExpressions.Regex lRegex = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            foreach (System.Text.RegularExpressions.Match lMatch in lRegex.Matches(pText))
            { 
                lResultat.Add(lMatch.Value.ToLower());
            }

            return lResultat;
        }

        /// <summary>
        /// Dispose Object
        /// </summary>
        public void Dispose()
        {
            // Disposes the shared context, switches off keep-alive on the Exchange connection and
            // drops both references, so the object cannot be used again afterwards.
            mTSZDB.Dispose();
            mExchangeService.ExchangeService.KeepAlive = false;
            mExchangeService = null;
            mBcAppointment = null;
        }
    }
}
