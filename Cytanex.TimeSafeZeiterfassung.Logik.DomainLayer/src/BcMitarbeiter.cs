/*
 * Manages employee records for time tracking: it handles login checks, password hashes,
 * licence-limited creation and reactivation, and the dated chain of work-time models and month-end
 * closings. Lookups go through TSZDBEx.SucheMitarbeiter, and the string or bool filters passed to
 * it decide what counts as a match. New employees are built in order: licence check, entity with
 * device number, first closing, first work-time model. The model and closing dates are bound
 * together, both by the delete and date checks here and by the save hooks that IBcKomponente
 * routes through ObjektWirdGespeichert. The only static state is the last device user number
 * handed out.
 */
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Most members are static helpers that take the database context; only the save hooks and
    /// MarkiereFürAbgleich need an instance.
    /// </summary>
    public class BcMitarbeiter : IBcKomponente
    {
        /// <summary>
        /// Last device user number given out by ErzeugeGeräteBenutzerNummer, shared by all callers;
        /// -1 until the first one is given out.
        /// </summary>
        private static int mGeräteBenutzerNr = -1;

        /// <summary>
        /// Finds the employee whose latest closing lies furthest back among staff with no exit
        /// date, and reports how many days ago it was.
        /// </summary>
        public static BcMitarbeiter.AbschlussInfo BestimmeÄltestenAktuellstenAbschluss(TSZDB pDB, List<Guid> pOrgEinheitenIDs = null)
        {
            // If no employee qualifies, the name stays empty and the date stays DateTime.MaxValue,
            // so the day count comes out as a large negative number.
            string mitarbeiterName = string.Empty;
            DateTime ältestesAbschlussDatum = DateTime.MaxValue;
            // Searches the given org units with the search's true filter, the same one
            // AnzahlAktiveMitarbeiter counts with.
            foreach (TBenutzer benutzer in TSZDBEx.SucheMitarbeiter(pDB, null, null, null, pOrgEinheitenIDs, null, null, new bool?(true), null, null, null, null, null, null, null))
            {
                DateTime? austrittsDatum = benutzer.AustrittsDatum;
                // Strict less-than keeps the first employee found when two share the oldest
                // closing date; anyone with an exit date is skipped whatever their closing.
                if (!austrittsDatum.HasValue && benutzer.LetzterAbschluss.Datum < ältestesAbschlussDatum)
                {
                    mitarbeiterName = benutzer._Name;
                    ältestesAbschlussDatum = benutzer.LetzterAbschluss.Datum;
                }
            }
            return new BcMitarbeiter.AbschlussInfo()
            {
                MitarbeiterName = mitarbeiterName,
                AnzahlTageLetzterAbschluss = (int)DateTime.Today.Subtract(ältestesAbschlussDatum).TotalDays
            };
        }

        /// <summary>
        /// Returns true when no matching employee exists and throws when the login is ambiguous, so
        /// callers only get a plain answer for exactly one match.
        /// </summary>
        public static bool IstInaktiv(TSZDB pDB, string pLogin)
        {
            List<TBenutzer> gefundeneMitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), pLogin, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null);
            if (gefundeneMitarbeiter.Any<TBenutzer>())
            {
                if (gefundeneMitarbeiter.Count == 1)
                    return gefundeneMitarbeiter.First<TBenutzer>().IstAusgetreten(DateTime.Today);
                throw new FacException(FacException.ExDetail.ODatMehrereBenutzer, "Mehrere Mitarbeiter mit Login '" + pLogin + "' sind aktiv!", (Exception)null);
            }
            return true;
        }

        /// <summary>
        /// Returns the matching employee or null. It gets there in steps: find by login among staff
        /// not yet gone, retry once with the other login spelling of a domain account, then accept
        /// auto-login or a TimeSafe or Windows password.
        /// </summary>
        public static TBenutzer PrüfeAnmeldung(TSZDB pDB, string pLogin, string pPasswort = null, bool pAutoLogin = false)
        {
            // An empty login never matches anyone, even with auto-login.
            if (string.IsNullOrEmpty(pLogin))
                return (TBenutzer)null;
            // Staff whose exit date is reached as of the current moment are filtered out here, so
            // a departed employee cannot log in with any password.
            List<TBenutzer> mitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), pLogin, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Where<TBenutzer>((Func<TBenutzer, bool>)(x => !x.IstAusgetreten(DateTime.Now))).ToList<TBenutzer>();
            if (!mitarbeiter.Any<TBenutzer>())
            {
                LoginDaten loginDaten = new LoginDaten(pLogin, (string)null);
                // The retry only happens for logins that carry a domain, since only those have a
                // second spelling.
                if (!string.IsNullOrEmpty(loginDaten.Domäne))
                {
                    string alternativerLogin;
                    // A user principal name is retried as its domain\login form; a domain\login
                    // form is turned into a principal name through the directory, which may return
                    // nothing.
                    if (loginDaten.IstUserPrincipalName)
                        alternativerLogin = loginDaten.SAMDomäneLogin;
                    else
                        alternativerLogin = BcActiveDirectory.LiefereUserPrincipalName(loginDaten.Domäne, loginDaten.Login);
                    if (!string.IsNullOrEmpty(alternativerLogin))
                        mitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), alternativerLogin, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Where<TBenutzer>((Func<TBenutzer, bool>)(x => !x.IstAusgetreten(DateTime.Now))).ToList<TBenutzer>();
                }
            }
            // With several matches the first one returned by the search wins.
            TBenutzer benutzer = mitarbeiter.FirstOrDefault<TBenutzer>();
            if (benutzer == null)
                return (TBenutzer)null;
            // Auto-login skips every password check; only the lookup above decides.
            if (pAutoLogin)
                return benutzer;
            // The stored hash is tried first; only if it fails is the directory asked.
            if (BcMitarbeiter.StimmtDasTimeSafePasswort(benutzer.WebPasswort, pPasswort))
                return benutzer;
            // The directory check uses the login as entered, not the alternative spelling used for
            // the retry.
            if (BcMitarbeiter.StimmtDasWindowsPasswort(pLogin, pPasswort))
                return benutzer;
            return (TBenutzer)null;
        }

        /// <summary>
        /// Checks a password against the directory, but only for logins with a domain; an empty
        /// password is rejected before any directory call.
        /// </summary>
        public static bool StimmtDasWindowsPasswort(string pLogin, string pPasswort)
        {
            if (string.IsNullOrEmpty(pPasswort))
                return false;
            LoginDaten pLoginDaten = new LoginDaten(pLogin, pPasswort);
            return !string.IsNullOrEmpty(pLoginDaten.Domäne) && BcActiveDirectory.PrüfePasswort(pLoginDaten);
        }

        /// <summary>
        /// Compares by hashing the candidate the same way as stored, so the plain password is never
        /// kept. The null guard is needed because hashing null would throw.
        /// </summary>
        public static bool StimmtDasTimeSafePasswort(string pPasswortHash, string pPasswort)
        {
            if (pPasswort == null)
                return false;
            return pPasswortHash == BcMitarbeiter.VerschlüsslePasswort(pPasswort);
        }

        /// <summary>
        /// Changes the TimeSafe password after re-checking the current one through PrüfeAnmeldung.
        /// The current password may therefore be either the TimeSafe or the Windows one. The new
        /// hash is set on the entity only; no save happens here.
        /// </summary>
        public static void ÄnderePasswort(
          TSZDB pDB,
          string pLogin,
          string pPasswortAktuell,
          string pPasswortNeu1,
          string pPasswortNeu2)
        {
            TBenutzer benutzer = BcMitarbeiter.PrüfeAnmeldung(pDB, pLogin, pPasswortAktuell, false);
            // The message texts passed here are short keys that tell the three failure cases
            // apart, all under the same detail code.
            if (benutzer == null)
                throw new FacException(FacException.ExDetail.DatPasswortFalsch, "PasswortFalsch", (Exception)null);
            if (string.IsNullOrEmpty(pPasswortNeu1))
                throw new FacException(FacException.ExDetail.DatPasswortFalsch, "PasswortLeer", (Exception)null);
            if (pPasswortNeu1 != pPasswortNeu2)
                throw new FacException(FacException.ExDetail.DatPasswortFalsch, "PasswortBestätigung", (Exception)null);
            // The second entry only confirms the first, so whichever one passes is hashed.
            benutzer._WebPasswort = BcMitarbeiter.VerschlüsslePasswort(pPasswortNeu1);
        }

        /// <summary>
        /// A model may only be changed while no closing is dated on or after its start, because a
        /// closing fixes the months it covers.
        /// </summary>
        public static bool KannAZModellGeändertwerden(TBenutzerArbeitszeitModell pBenutzerAZModell)
        {
            return !pBenutzerAZModell.TBenutzer.Abschlüsse.Any<TAbschluss>((Func<TAbschluss, bool>)(A => A.Datum >= pBenutzerAZModell.GueltigAb));
        }

        /// <summary>
        /// Gives the earliest start a model may be moved to: the day after the later of the
        /// previous model's start and the latest closing. A previous model from January and a last
        /// closing on 31 March give 1 April. The first model, or one already covered by a closing,
        /// keeps its current date.
        /// </summary>
        public static DateTime BerechneGültigAbMinimum(TBenutzerArbeitszeitModell pAZModell)
        {
            if (!BcMitarbeiter.KannDasGültigAbDatumGeändertwerden(pAZModell))
                return pAZModell.GueltigAb;
            // Max on an empty sequence throws InvalidOperationException, so there must be an
            // earlier model here and, on the next line, at least one closing.
            DateTime dateTime1 = pAZModell.TBenutzer.ArbeitszeitModelle.Where<TBenutzerArbeitszeitModell>((Func<TBenutzerArbeitszeitModell, bool>)(A => A.GueltigAb < pAZModell.GueltigAb)).Max<TBenutzerArbeitszeitModell, DateTime>((Func<TBenutzerArbeitszeitModell, DateTime>)(A => A.GueltigAb));
            DateTime dateTime2 = pAZModell.TBenutzer.Abschlüsse.Max<TAbschluss, DateTime>((Func<TAbschluss, DateTime>)(A => A.Datum));
            if (dateTime1 > dateTime2)
                return dateTime1.AddDays(1.0);
            return dateTime2.AddDays(1.0);
        }

        public static bool KannDasGültigAbDatumGeändertwerden(TBenutzerArbeitszeitModell pBenutzerAZModell)
        {
            // The first model is pinned because the first closing is derived from it on save. Any
            // other model is pinned once a closing reaches its start date.
            return !pBenutzerAZModell.TBenutzer.ErstesAZModell.Id.Equals(pBenutzerAZModell.Id) && !pBenutzerAZModell.TBenutzer.Abschlüsse.Any<TAbschluss>((Func<TAbschluss, bool>)(A => A.Datum >= pBenutzerAZModell.GueltigAb));
        }

        /// <summary>
        /// Looks up the employee whose login matches "Muster" in the search, or returns null.
        /// </summary>
        public static TBenutzer LiefereDemoBenutzer(TSZDB pDB)
        {
            return TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), "Muster", new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).FirstOrDefault<TBenutzer>();
        }

        /// <summary>
        /// Builds an in-memory user with wide rights, not added to the database. The asterisk
        /// appended to the login name sets it apart from the stored login it is built from.
        /// </summary>
        public static TBenutzer ErzeugeSuperUser(string pLoginName)
        {
            TBenutzer superUser = new TBenutzer(pLoginName + "*");
            // The web login name is taken from NachnameDB as the constructor left it.
            superUser.WebBenutzerName = superUser.NachnameDB;
            superUser.TBerechtigung = new TBerechtigung();
            superUser.TBerechtigung._Berechtigung = new Berechtigung();
            superUser.TBerechtigung._Berechtigung.Zeitkontrolle = Berechtigung.RechtZeitkontrolle.Vollkontrolle;
            superUser.TBerechtigung._Berechtigung.Personal = Berechtigung.RechtAufPersonal.Vollzugriff;
            superUser.TBerechtigung._Berechtigung.Arbeitsmodell = Berechtigung.Recht.ErlaubtPrivil;
            superUser.TBerechtigung._Berechtigung.System = Berechtigung.Recht.ErlaubtPrivil;
            superUser.TBerechtigung._Berechtigung.Plugins = Berechtigung.Recht.ErlaubtPrivil;
            superUser.TBerechtigung._Berechtigung.WebBuchungenBearbeiten = Berechtigung.RechtEigeneBuchungenImWeb.ErlaubtVollzugriff;
            superUser.TBerechtigung._Berechtigung.Zeitkontrolle = Berechtigung.RechtZeitkontrolle.Vollkontrolle;
            superUser.TBerechtigung._Berechtigung.WebAnträge = Berechtigung.RechtAnträgeBewilligenImWeb.Bewilligen;
            superUser.TBerechtigung._Berechtigung.WebAnträgeStellen = Berechtigung.RechtAnträgeStellenImWeb.Erlaubt;
            superUser.TBerechtigung._Berechtigung.WebAnwesenheitsübersicht = Berechtigung.RechtAnwesenheitsübersicht.Eigene;
            // The detail lists replace any defaults, so only the values listed here show in those
            // views.
            superUser.TBerechtigung._Berechtigung.DetailsAnwesenheit = new List<Berechtigung.DetailsAnwesenheitsübersichtWert>()
      {
        Berechtigung.DetailsAnwesenheitsübersichtWert.Arbeitszeit,
        Berechtigung.DetailsAnwesenheitsübersichtWert.Anwesend
      };
            superUser.TBerechtigung._Berechtigung.DetailsBuchungsübersicht = new List<Berechtigung.DetailsBuchungsübersichtWert>()
      {
        Berechtigung.DetailsBuchungsübersichtWert.Buchungen,
        Berechtigung.DetailsBuchungsübersichtWert.DifferenzGueltigkeitsAuswertung,
        Berechtigung.DetailsBuchungsübersichtWert.DifferenzTotal,
        Berechtigung.DetailsBuchungsübersichtWert.Abschluss,
        Berechtigung.DetailsBuchungsübersichtWert.UrlaubstageTotal,
        Berechtigung.DetailsBuchungsübersichtWert.AnmerkungAktuellerMonat
      };
            superUser.TBerechtigung._Berechtigung.DetailsPlanungsübersicht = new List<Berechtigung.DetailsPlanungsübersichtWert>()
      {
        Berechtigung.DetailsPlanungsübersichtWert.Arbeitszeit,
        Berechtigung.DetailsPlanungsübersichtWert.Anwesenheit
      };
            superUser.TBerechtigung._Berechtigung.WebBuchungsübersicht = Berechtigung.RechtBuchungsübersicht.Eigene;
            superUser.TBerechtigung._Berechtigung.WebEigeneRapportieren = Berechtigung.RechtEigeneRapportierenImWeb.ErlaubtVollzugriff;
            superUser.TBerechtigung._Berechtigung.WebFremdeBuchungenBearbeiten = Berechtigung.RechtFremdeBuchungenImWeb.Lesend;
            superUser.TBerechtigung._Berechtigung.WebFremdeRapportieren = Berechtigung.RechtFremdeRapportierenImWeb.ErlaubtVollzugriff;
            superUser.TBerechtigung._Berechtigung.WebJahresübersicht = Berechtigung.RechtJahresübersichtImWeb.Vollzugriff;
            superUser.TBerechtigung._Berechtigung.WebPlanungsansicht = Berechtigung.RechtPlanungsansichtWeb.Eigene;
            superUser.TBerechtigung._Berechtigung.WebRapportieren = Berechtigung.RechtEigeneRapportierenImWeb.ErlaubtVollzugriff;
            superUser.TBerechtigung._Berechtigung.WebStempeln = Berechtigung.RechtWebterminal.ErlaubtVollzugriff;
            superUser.TBerechtigung._Berechtigung.WebTagessummen = Berechtigung.RechtTagessummenImWeb.Vollzugriff;
            superUser.TBerechtigung._Berechtigung.WebZeiteinträge = Berechtigung.RechtWebZeiteinträge.Aendern;
            return superUser;
        }

        /// <summary>
        /// Counts what the search returns with its true filter; exit dates are not looked at here,
        /// so this is the number the licence check compares.
        /// </summary>
        public static int AnzahlAktiveMitarbeiter(TSZDB pDB)
        {
            return TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), (string)null, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Count;
        }

        /// <summary>
        /// Only staff from the same search take part in the fingerprint match; scores below
        /// pMindestScore (50 unless given) are left to BcFingerabdruckVergleich to drop.
        /// </summary>
        public static List<TBenutzer> SucheMitarbeiterMitFingerabdruck(TSZDB pDB, Fingerabdruck pFingerabdruck, int pMindestScore = 50)
        {
            return BcFingerabdruckVergleich.SucheMitarbeiter(pFingerabdruck, TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), (string)null, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null), pMindestScore);
        }

        public static void SetzePruefpunkteZurück(TSZDB pDB)
        {
            // Loads every user with ToList first, so the set is not being enumerated while
            // entities are changed. Users with no closing get default(DateTime), the DateTime
            // minimum.
            foreach (TBenutzer benutzer in pDB.tBenutzer.ToList<TBenutzer>())
                benutzer.Pruefpunkt = benutzer.DatumLetzterAbschluss.GetValueOrDefault();
        }

        /// <summary>
        /// Creates a ready-to-use employee. The licence check runs inside ErzeugeNurMitarbeiter
        /// before anything is added, so a full licence leaves the database untouched.
        /// </summary>
        public static TBenutzer NeuerMitarbeiter(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            TBenutzer mitarbeiter = BcMitarbeiter.ErzeugeNurMitarbeiter(pDB, pGlobaleDaten.Lizenz);
            // The closing is created for yesterday and moved to that month's end: on the 10th it
            // lands on the last day of this month, on the 1st on the last day of last month.
            BcMitarbeiter.ErzeugeNeuenAbschluss(pDB, mitarbeiter, pGlobaleDaten.Uhr.AktuelleZeit.Date.AddDays(-1.0));
            BcMitarbeiter.NeuesMitarbeiterAZModell(pDB, mitarbeiter);
            mitarbeiter.Startdatum = pGlobaleDaten.Uhr.AktuelleZeit.Date;
            return mitarbeiter;
        }

        /// <summary>
        /// Adds the bare employee entity with defaults and a photo row; closings and work-time
        /// models are left to the callers.
        /// </summary>
        private static TBenutzer ErzeugeNurMitarbeiter(
          TSZDB pDB,
          ILizenzInformation pLizenz)
        {
            // Throws when the licence is full, before the entity is created.
            BcMitarbeiter.ZusätzlicherMitarbeiterMöglich(pDB, pLizenz);
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TBenutzer nurMitarbeiter = pDB.tBenutzer.Add(pDB.tBenutzer.Create());
            // Only fills the device number when none is set yet, so a fresh entity always draws
            // the next free one.
            BcMitarbeiter.ErzeugeGeräteBenutzerNummer(nurMitarbeiter, pDB);
            nurMitarbeiter.Aktiv = true;
            // Fixed default authentication mode, copied from the template in the copy overload.
            nurMitarbeiter.Authentifizierungsmodus = 31;
            nurMitarbeiter.AustrittsDatum = new DateTime?();
            nurMitarbeiter.Pruefpunkt = Konstanten.DatumInitialisierung;
            nurMitarbeiter.TBerechtigung = pDB.tBerechtigung.FirstOrDefault<TBerechtigung>();
            nurMitarbeiter.TOrgEinheit = pDB.tOrgEinheit.FirstOrDefault<TOrgEinheit>();
            nurMitarbeiter.Id = Guid.NewGuid();
            // Hashes a fresh random GUID, so no known password matches until one is set through
            // ÄnderePasswort.
            nurMitarbeiter.WebPasswort = BcMitarbeiter.VerschlüsslePasswort(Guid.NewGuid().ToString());
            TBenutzerPassbild tbenutzerPassbild = pDB.TBenutzerPassbild.Add(new TBenutzerPassbild());
            // The photo row carries the same IDDB key as its employee.
            tbenutzerPassbild.IDDB = nurMitarbeiter.IDDB;
            nurMitarbeiter.TBenutzerPassbild = tbenutzerPassbild;
            return nurMitarbeiter;
        }

        /// <summary>
        /// Creates an employee from a template employee. It copies the template's flags, rights and
        /// org unit, plus the template's first work-time model and first closing with their dates.
        /// </summary>
        public static TBenutzer NeuerMitarbeiter(
          TSZDB pDB,
          TBenutzer pMitarbeiter,
          GlobaleDaten pGlobaleDaten)
        {
            TBenutzer mitarbeiter = BcMitarbeiter.ErzeugeNurMitarbeiter(pDB, pGlobaleDaten.Lizenz);
            mitarbeiter.Aktiv = pMitarbeiter.Aktiv;
            mitarbeiter.AuthentifizierungsmodusDB = pMitarbeiter.AuthentifizierungsmodusDB;
            mitarbeiter.TBerechtigung = pMitarbeiter.TBerechtigung;
            mitarbeiter.TOrgEinheit = pMitarbeiter.TOrgEinheit;
            mitarbeiter.InAnwesenheitsübersichtAusblenden = pMitarbeiter.InAnwesenheitsübersichtAusblenden;
            // DupliziereMitarbeiterAZModell attaches the new model to the template employee, so
            // the next lines move it to the new employee and take it off the template.
            TBenutzerArbeitszeitModell mitarbeiterAZModell = BcMitarbeiter.DupliziereMitarbeiterAZModell(pDB, pMitarbeiter.ErstesAZModell, pGlobaleDaten.Uhr.AktuelleZeit.Date);
            mitarbeiterAZModell.Name = pMitarbeiter.ErstesAZModell.Name;
            mitarbeiterAZModell.TBenutzer = mitarbeiter;
            // The copy gets the template's start date in place of the one Dupliziere worked out
            // from the template's own history.
            mitarbeiterAZModell.GueltigAb = pMitarbeiter.ErstesAZModell.GueltigAb;
            mitarbeiter.ArbeitszeitModelle.Add(mitarbeiterAZModell);
            // Without this removal the template would keep an extra model with the same start date
            // as its first one.
            pMitarbeiter.ArbeitszeitModelle.Remove(mitarbeiterAZModell);
            // ErzeugeNeuenAbschluss rounds the date up to month end, so the exact template date is
            // set again afterwards.
            TAbschluss mitarbeiterAbschluss = BcMitarbeiter.ErzeugeNeuenAbschluss(pDB, mitarbeiter, pMitarbeiter.ErsterAbschluss.Datum);
            mitarbeiterAbschluss.Name = pMitarbeiter.ErsterAbschluss.Name;
            mitarbeiterAbschluss.Datum = pMitarbeiter.ErsterAbschluss.Datum;
            return mitarbeiter;
        }

        /// <summary>
        /// Finds another user, active or not, with the same web login name; an empty name never
        /// counts as a duplicate. Comparing Ids keeps a user from matching itself.
        /// </summary>
        public static TBenutzer SucheLoginDoublette(TSZDB pDB, TBenutzer pBenutzer)
        {
            if (string.IsNullOrEmpty(pBenutzer._WebBenutzerName))
                return (TBenutzer)null;
            return TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), pBenutzer._WebBenutzerName, new bool?(), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Where<TBenutzer>((Func<TBenutzer, bool>)(o => o.Id != pBenutzer.Id)).FirstOrDefault<TBenutzer>();
        }

        /// <summary>
        /// Does not delete anything: it toggles the active flag. Deactivating clears the card
        /// number so the card no longer shows up in SucheRFIDDoublette. Reactivating counts against
        /// the licence and throws before the flag flips when the licence is full.
        /// </summary>
        public static void Lösche(TSZDB pDB, TBenutzer pBenutzer, ILizenzInformation pLizenz)
        {
            if (pBenutzer.Aktiv)
            {
                pBenutzer.Aktiv = false;
                pBenutzer.GeraeteKartenNr = (string)null;
            }
            else
            {
                BcMitarbeiter.ZusätzlicherMitarbeiterMöglich(pDB, pLizenz);
                pBenutzer.Aktiv = true;
            }
        }

        /// <summary>
        /// Throws when active staff have reached the licence: with 10 licensed users, 10 active
        /// employees block the next one and 9 let it through.
        /// </summary>
        private static void ZusätzlicherMitarbeiterMöglich(TSZDB pDB, ILizenzInformation pLizenz)
        {
            int anzahl = BcMitarbeiter.AnzahlAktiveMitarbeiter(pDB);
            if (anzahl >= pLizenz.AnzahlUser)
                throw new FacException(FacException.ExDetail.DatLicenceArbeitsMaenner, (string)null, (Exception)null, pLizenz.AnzahlUser, anzahl);
        }

        /// <summary>
        /// Clears both stored fingerprints in both template formats; a new enrolment is needed
        /// afterwards.
        /// </summary>
        public static void LöscheFingerabdrücke(TBenutzer pBenutzer)
        {
            pBenutzer.Fingerabdruck1V2006 = (string)null;
            pBenutzer.Fingerabdruck2V2006 = (string)null;
            pBenutzer.Fingerabdruck1V2007 = (string)null;
            pBenutzer.Fingerabdruck2V2007 = (string)null;
        }

        /// <summary>
        /// An employee without a card number has no duplicate.
        /// </summary>
        public static TBenutzer SucheRFIDDoublette(TSZDB pDB, TBenutzer pMitarbeiter)
        {
            if (string.IsNullOrEmpty(pMitarbeiter.GeraeteKartenNr))
                return (TBenutzer)null;
            return BcMitarbeiter.SucheRFIDDoublette(pDB, pMitarbeiter.Id, pMitarbeiter.GeraeteKartenNr);
        }

        /// <summary>
        /// Searches all users, active or not, for the card number and ignores the given Id. This
        /// overload does not screen out an empty number itself.
        /// </summary>
        public static TBenutzer SucheRFIDDoublette(TSZDB pDB, Guid pMitarbeiterID, string pGeraeteKartenNr)
        {
            return TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), (string)null, new bool?(), pGeraeteKartenNr, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Where<TBenutzer>((Func<TBenutzer, bool>)(o => o.Id != pMitarbeiterID)).FirstOrDefault<TBenutzer>();
        }

        /// <summary>
        /// Same duplicate check for staff numbers; an empty number never counts as a duplicate.
        /// </summary>
        public static TBenutzer SuchePersonalNrDoublette(TSZDB pDB, TBenutzer pMitarbeiter)
        {
            if (string.IsNullOrEmpty(pMitarbeiter.PersonalNummer))
                return (TBenutzer)null;
            return TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), (string)null, new bool?(), (string)null, pMitarbeiter.PersonalNummer, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null).Where<TBenutzer>((Func<TBenutzer, bool>)(o => o.Id != pMitarbeiter.Id)).FirstOrDefault<TBenutzer>();
        }

        /// <summary>
        /// Builds a default work-time model and attaches it to the employee and to the set. The
        /// start date is left for the caller to set.
        /// </summary>
        public static TBenutzerArbeitszeitModell NeuesMitarbeiterAZModell(
          TSZDB pDB,
          TBenutzer pMitarbeiter)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TBenutzerArbeitszeitModell azModell = pDB.tBenutzerArbeitszeitModell.Create();
            // Defaults: 480 minutes per vacation day and 20 vacation days, until a caller copies
            // values from another model.
            azModell.AnzMinutenProUrlaubstag = 480;
            azModell.AnzUrlaubstage = 20M;
            azModell.Id = Guid.NewGuid();
            azModell.TBenutzer = pMitarbeiter;
            // Every weekday gets the first day programme; its Id is read directly, so at least one
            // day programme must exist or this throws.
            azModell.TFeiertagsKalender = pDB.tFeiertagsKalender.FirstOrDefault<TFeiertagsKalender>();
            azModell.ProgrammMontagID = azModell.ProgrammDienstagID = azModell.ProgrammMittwochID = azModell.ProgrammDonnerstagID = azModell.ProgrammFreitagID = azModell.ProgrammSamstagID = azModell.ProgrammSonntagID = pDB.tTagesprogramm.FirstOrDefault<TTagesprogramm>().Id;
            azModell.TWochenprogramm = pDB.tWochenprogramm.FirstOrDefault<TWochenprogramm>();
            azModell.AZRegelMonat = pDB.tAZRegelMonat.FirstOrDefault<TAZRegelMonat>();
            pMitarbeiter.ArbeitszeitModelle.Add(azModell);
            pDB.tBenutzerArbeitszeitModell.Add(azModell);
            return azModell;
        }

        /// <summary>
        /// Creates a closing for the employee, always placed on the last day of the month of the
        /// date given.
        /// </summary>
        internal static TAbschluss ErzeugeNeuenAbschluss(
          TSZDB pDB,
          TBenutzer pMitarbeiter,
          DateTime pAbschlussDatum)
        {
            TAbschluss nurAbschluss = pDB.tAbschluss.Add(new TAbschluss());
            nurAbschluss.Datum = pAbschlussDatum;
            // First of the month, plus one month, minus one day: 15 February becomes 1 February,
            // then 1 March, then 28 or 29 February by year.
            nurAbschluss.Datum = new DateTime(nurAbschluss.Datum.Year, nurAbschluss.Datum.Month, 1).AddMonths(1).AddDays(-1.0);
            nurAbschluss.Id = Guid.NewGuid();
            nurAbschluss.SaldoGleitzeit = 0;
            nurAbschluss.SummeFerienbezug = 0;
            nurAbschluss.TBenutzer = pMitarbeiter;
            pMitarbeiter.Abschlüsse.Add(nurAbschluss);
            pDB.tAbschluss.Add(nurAbschluss);
            return nurAbschluss;
        }

        /// <summary>
        /// Copies a model's vacation figures and programmes into a new model for the same employee,
        /// named "_". Its start is the earliest allowed date, but never before pHeute.
        /// </summary>
        public static TBenutzerArbeitszeitModell DupliziereMitarbeiterAZModell(
          TSZDB pDB,
          TBenutzerArbeitszeitModell pOriginalAZModell,
          DateTime pHeute)
        {
            TBenutzerArbeitszeitModell neuesMitarbeiterAzModell = BcMitarbeiter.NeuesMitarbeiterAZModell(pDB, pOriginalAZModell.TBenutzer);
            neuesMitarbeiterAzModell.AnzMinutenProUrlaubstag = pOriginalAZModell.AnzMinutenProUrlaubstag;
            neuesMitarbeiterAzModell.AnzUrlaubstage = pOriginalAZModell.AnzUrlaubstage;
            // The start is set to the maximum first so that every other model and every closing
            // count as earlier when the minimum is worked out next.
            neuesMitarbeiterAzModell.GueltigAb = DateTime.MaxValue.Date;
            neuesMitarbeiterAzModell.GueltigAb = BcMitarbeiter.BerechneGültigAbMinimum(neuesMitarbeiterAzModell).Date;
            // Example: a minimum of 1 April with pHeute on 20 May gives 20 May; a minimum of 1
            // June stays.
            if (neuesMitarbeiterAzModell.GueltigAb < pHeute)
                neuesMitarbeiterAzModell.GueltigAb = pHeute.Date;
            neuesMitarbeiterAzModell.Name = "_";
            neuesMitarbeiterAzModell.ProgrammMontag = pOriginalAZModell.ProgrammMontag;
            neuesMitarbeiterAzModell.ProgrammDienstag = pOriginalAZModell.ProgrammDienstag;
            neuesMitarbeiterAzModell.ProgrammMittwoch = pOriginalAZModell.ProgrammMittwoch;
            neuesMitarbeiterAzModell.ProgrammDonnerstag = pOriginalAZModell.ProgrammDonnerstag;
            neuesMitarbeiterAzModell.ProgrammFreitag = pOriginalAZModell.ProgrammFreitag;
            neuesMitarbeiterAzModell.ProgrammSamstag = pOriginalAZModell.ProgrammSamstag;
            neuesMitarbeiterAzModell.ProgrammSonntag = pOriginalAZModell.ProgrammSonntag;
            neuesMitarbeiterAzModell.TFeiertagsKalender = pOriginalAZModell.TFeiertagsKalender;
            neuesMitarbeiterAzModell.TWochenprogramm = pOriginalAZModell.TWochenprogramm;
            neuesMitarbeiterAzModell.AZRegelMonat = pOriginalAZModell.AZRegelMonat;
            neuesMitarbeiterAzModell.AZRegelFeiertag = pOriginalAZModell.AZRegelFeiertag;
            return neuesMitarbeiterAzModell;
        }

        /// <summary>
        /// SHA-256 over the UTF-16 bytes, returned as Base64, always 44 characters. The same input
        /// always gives the same string, which the password checks rely on.
        /// </summary>
        public static string VerschlüsslePasswort(string pPasswort)
        {
            return Convert.ToBase64String(new SHA256Managed().ComputeHash(Encoding.Unicode.GetBytes(pPasswort)));
        }

        /// <summary>
        /// Adds a model for one employee that starts on pGültigAb. Programmes and rules come from
        /// pAZModell, while vacation figures and the holiday calendar come from the model in force
        /// on that date. Returns null, and adds nothing, when no model starts on or before it.
        /// </summary>
        public static TBenutzerArbeitszeitModell WeiseAZModellZuMitGültigkeitsdatum(
          TSZDB pDB,
          TBenutzerArbeitszeitModell pAZModell,
          TBenutzer pMitarbeiter,
          DateTime pGültigAb)
        {
            TBenutzerArbeitszeitModell pLetztesModell = (TBenutzerArbeitszeitModell)null;
            List<TBenutzerArbeitszeitModell> sortiertNachDatum = pMitarbeiter.AZModelleSortiertNachDatum;
            // Walks the date-sorted list from the end, so the first hit is the latest model
            // starting on or before the date. With models from January and July and a date in May,
            // the January model is picked.
            for (int index = sortiertNachDatum.Count - 1; index >= 0; --index)
            {
                if (sortiertNachDatum[index].GueltigAb <= pGültigAb)
                {
                    pLetztesModell = sortiertNachDatum[index];
                    break;
                }
            }
            if (pLetztesModell == null)
                return (TBenutzerArbeitszeitModell)null;
            TBenutzerArbeitszeitModell mitarbeiterAzModell = BcMitarbeiter.NeuesMitarbeiterAZModell(pDB, pMitarbeiter);
            mitarbeiterAzModell.AnzMinutenProUrlaubstag = pLetztesModell.AnzMinutenProUrlaubstag;
            mitarbeiterAzModell.AnzUrlaubstage = pLetztesModell.AnzUrlaubstage;
            mitarbeiterAzModell.GueltigAb = pGültigAb;
            mitarbeiterAzModell.Name = pAZModell.Name;
            mitarbeiterAzModell.ProgrammMontag = pAZModell.ProgrammMontag;
            mitarbeiterAzModell.ProgrammDienstag = pAZModell.ProgrammDienstag;
            mitarbeiterAzModell.ProgrammMittwoch = pAZModell.ProgrammMittwoch;
            mitarbeiterAzModell.ProgrammDonnerstag = pAZModell.ProgrammDonnerstag;
            mitarbeiterAzModell.ProgrammFreitag = pAZModell.ProgrammFreitag;
            mitarbeiterAzModell.ProgrammSamstag = pAZModell.ProgrammSamstag;
            mitarbeiterAzModell.ProgrammSonntag = pAZModell.ProgrammSonntag;
            mitarbeiterAzModell.TFeiertagsKalender = pLetztesModell.TFeiertagsKalender;
            mitarbeiterAzModell.TWochenprogramm = pAZModell.TWochenprogramm;
            mitarbeiterAzModell.AZRegelMonat = pAZModell.AZRegelMonat;
            mitarbeiterAzModell.AZRegelFeiertag = pAZModell.AZRegelFeiertag;
            return mitarbeiterAzModell;
        }

        /// <summary>
        /// Applies every given model to every selected employee, each with the template's own start
        /// date. As in the single-employee version, vacation figures and holiday calendar come from
        /// that employee's model in force then.
        /// </summary>
        public static void WeiseAZModellZu(
          TSZDB pDB,
          List<TBenutzerArbeitszeitModell> pAZModelle,
          List<TBenutzer> pMitarbeiterSelektion)
        {
            foreach (TBenutzer tbenutzer in pMitarbeiterSelektion)
            {
                foreach (TBenutzerArbeitszeitModell pAZModell in pAZModelle)
                {
                    TBenutzerArbeitszeitModell pLetztesAZModell = (TBenutzerArbeitszeitModell)null;
                    // The lookup runs again for each template, because each template has its own
                    // start date.
                    List<TBenutzerArbeitszeitModell> sortiertNachDatum = tbenutzer.AZModelleSortiertNachDatum;
                    for (int index = sortiertNachDatum.Count - 1; index >= 0; --index)
                    {
                        if (sortiertNachDatum[index].GueltigAb <= pAZModell.GueltigAb)
                        {
                            pLetztesAZModell = sortiertNachDatum[index];
                            break;
                        }
                    }
                    // Employees with no model starting on or before that date are skipped without
                    // notice.
                    if (pLetztesAZModell != null)
                    {
                        TBenutzerArbeitszeitModell mitarbeiterAzModell = BcMitarbeiter.NeuesMitarbeiterAZModell(pDB, tbenutzer);
                        mitarbeiterAzModell.AnzMinutenProUrlaubstag = pLetztesAZModell.AnzMinutenProUrlaubstag;
                        mitarbeiterAzModell.AnzUrlaubstage = pLetztesAZModell.AnzUrlaubstage;
                        mitarbeiterAzModell.GueltigAb = pAZModell.GueltigAb;
                        mitarbeiterAzModell.Name = pAZModell.Name;
                        mitarbeiterAzModell.ProgrammMontag = pAZModell.ProgrammMontag;
                        mitarbeiterAzModell.ProgrammDienstag = pAZModell.ProgrammDienstag;
                        mitarbeiterAzModell.ProgrammMittwoch = pAZModell.ProgrammMittwoch;
                        mitarbeiterAzModell.ProgrammDonnerstag = pAZModell.ProgrammDonnerstag;
                        mitarbeiterAzModell.ProgrammFreitag = pAZModell.ProgrammFreitag;
                        mitarbeiterAzModell.ProgrammSamstag = pAZModell.ProgrammSamstag;
                        mitarbeiterAzModell.ProgrammSonntag = pAZModell.ProgrammSonntag;
                        mitarbeiterAzModell.TFeiertagsKalender = pLetztesAZModell.TFeiertagsKalender;
                        mitarbeiterAzModell.TWochenprogramm = pAZModell.TWochenprogramm;
                        mitarbeiterAzModell.AZRegelMonat = pAZModell.AZRegelMonat;
                        mitarbeiterAzModell.AZRegelFeiertag = pAZModell.AZRegelFeiertag;
                    }
                }
            }
        }

        /// <summary>
        /// Removes a work-time model. The first model can never be removed, and neither can one
        /// with any closing dated after its start. A closing dated exactly on the start day does
        /// not block it.
        /// </summary>
        public static void Lösche(TSZDB pDB, TBenutzerArbeitszeitModell pBenutzerAZModell)
        {
            if (pBenutzerAZModell.Equals((object)pBenutzerAZModell.TBenutzer.ErstesAZModell))
                throw new FacException(FacException.ExDetail.AbschlussLetztesModell, (string)null, (Exception)null);
            foreach (TAbschluss sortiertNachDatum in pBenutzerAZModell.TBenutzer.AbschlüsseSortiertNachDatum)
            {
                if (sortiertNachDatum.Datum > pBenutzerAZModell.GueltigAb)
                    throw new FacException(FacException.ExDetail.AbschlussErstesModell, (string)null, (Exception)null);
            }
            pBenutzerAZModell.TBenutzer.ArbeitszeitModelle.Remove(pBenutzerAZModell);
            pDB.tBenutzerArbeitszeitModell.Remove(pBenutzerAZModell);
        }

        /// <summary>
        /// Closings can only be removed from the end of the chain, and the first one always stays,
        /// so every employee keeps at least one closing.
        /// </summary>
        public static void Lösche(TSZDB pDB, TAbschluss pAbschluss)
        {
            if (!pAbschluss.Equals((object)pAbschluss.TBenutzer.LetzterAbschluss))
                throw new FacException(FacException.ExDetail.AbschlussNichtLetzter, (string)null, (Exception)null);
            if (pAbschluss.Equals((object)pAbschluss.TBenutzer.ErsterAbschluss))
                throw new FacException(FacException.ExDetail.AbschlussLetzter, (string)null, (Exception)null);
            // Bookings are detached first so none still point at the removed closing.
            foreach (TBuchung buchung in pAbschluss.Buchungen)
                buchung.TAbschluss = (TAbschluss)null;
            pAbschluss.TBenutzer.Abschlüsse.Remove(pAbschluss);
            pDB.tAbschluss.Remove(pAbschluss);
        }

        /// <summary>
        /// Returns the model in force on a date: the latest one starting on or before it. It
        /// returns null when the date is after the exit date; no exit date means no limit.
        /// </summary>
        public static TBenutzerArbeitszeitModell BestimmeAZModell(
          TBenutzer pBenutzer,
          DateTime pDatum)
        {
            List<TBenutzerArbeitszeitModell> sortiertNachDatum = pBenutzer.AZModelleSortiertNachDatum;
            for (int index = sortiertNachDatum.Count - 1; index >= 0; --index)
            {
                TBenutzerArbeitszeitModell azModell = sortiertNachDatum[index];
                if (azModell.GueltigAb <= pDatum)
                {
                    // Example: exit on 30 June and a date of 1 July give null even though a model
                    // was found.
                    if (pDatum > pBenutzer.AustrittsDatum.GetValueOrDefault(DateTime.MaxValue))
                        return (TBenutzerArbeitszeitModell)null;
                    return azModell;
                }
            }
            // Reached only when the date is before every model start. The earliest model is then
            // used, and the exit date is not checked on this path.
            return pBenutzer.AZModelleSortiertNachDatum.FirstOrDefault<TBenutzerArbeitszeitModell>();
        }

        /// <summary>
        /// Latest closing strictly before the date, or null. With closings at the end of January
        /// and February, asking for the end of February returns the January one.
        /// </summary>
        internal static TAbschluss BestimmeAbschluss(TBenutzer pBenutzer, DateTime pDatum)
        {
            return pBenutzer.Abschlüsse.Where<TAbschluss>((Func<TAbschluss, bool>)(A => A.Datum < pDatum)).OrderByDescending<TAbschluss, DateTime>((Func<TAbschluss, DateTime>)(A => A.Datum)).FirstOrDefault<TAbschluss>();
        }

        /// <summary>
        /// Chooses the day programme for a date. A fully paid holiday uses the model's holiday rule
        /// when one is set. Any other day uses the weekday's programme.
        /// </summary>
        public static Guid BestimmeTagesprogrammID(
          TBenutzerArbeitszeitModell pAZModell,
          DateTime pDatum,
          TFeiertag pFeiertag)
        {
            // A holiday paid below 100 percent, or a model without a holiday rule, falls through
            // to the normal weekday programme.
            if (pFeiertag != null && pAZModell.AZRegelFeiertag != null && pFeiertag.ProzBezahlt >= 100.0M)
                return pAZModell.AZRegelFeiertagID.GetValueOrDefault();
            switch (pDatum.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return pAZModell.ProgrammMontagID;
                case DayOfWeek.Tuesday:
                    return pAZModell.ProgrammDienstagID;
                case DayOfWeek.Wednesday:
                    return pAZModell.ProgrammMittwochID;
                case DayOfWeek.Thursday:
                    return pAZModell.ProgrammDonnerstagID;
                case DayOfWeek.Friday:
                    return pAZModell.ProgrammFreitagID;
                case DayOfWeek.Saturday:
                    return pAZModell.ProgrammSamstagID;
                case DayOfWeek.Sunday:
                    return pAZModell.ProgrammSonntagID;
                default:
                    throw new ArgumentOutOfRangeException(nameof(pDatum));
            }
        }

        /// <summary>
        /// Save hook: sends each saved object to its own check by type and throws for any other
        /// type. Checks that throw stop the save.
        /// </summary>
        public void ObjektWirdGespeichert(
          TSZDB pDB,
          IDatenObjekt pObjekt,
          DateTime pZeitpunkt)
        {
            if (pObjekt is TBenutzer)
            {
                this.ObjektWirdGespeichert(pDB, (TBenutzer)pObjekt, pZeitpunkt);
            }
            else
            {
                if (!(pObjekt is TAbschluss))
                {
                    if (pObjekt is TBenutzerArbeitszeitModell)
                    {
                        this.ObjektWirdGespeichert(pDB, (TBenutzerArbeitszeitModell)pObjekt, pZeitpunkt);
                        return;
                    }
                    throw new ArgumentException("Unbekannter Objekttyp", nameof(pObjekt));
                }
                this.ObjektWirdGespeichert(pDB, (TAbschluss)pObjekt, pZeitpunkt);
            }
        }

        private void ObjektWirdGespeichert(
          TSZDB pDB,
          TBenutzerArbeitszeitModell pBenutzerArbeitszeitModell,
          DateTime pZeitpunkt)
        {
            // Two models of one employee may not share a start date; the Id check keeps the model
            // from clashing with itself.
            if (pBenutzerArbeitszeitModell.TBenutzer.ArbeitszeitModelle.Where<TBenutzerArbeitszeitModell>((Func<TBenutzerArbeitszeitModell, bool>)(lModell => lModell.GueltigAb == pBenutzerArbeitszeitModell.GueltigAb && !pBenutzerArbeitszeitModell.Id.Equals(lModell.Id))).Any<TBenutzerArbeitszeitModell>())
                throw new FacException(FacException.ExDetail.AZModellDatumSelbe, (string)null, (Exception)null);
            // A model may not start before any existing closing; one starting on the closing day
            // itself passes.
            if (pBenutzerArbeitszeitModell.TBenutzer.Abschlüsse.Where<TAbschluss>((Func<TAbschluss, bool>)(lAbschluss => pBenutzerArbeitszeitModell.GueltigAb < lAbschluss.Datum)).Any<TAbschluss>())
                throw new FacException(FacException.ExDetail.AZModellDatumLaenger, (string)null, (Exception)null);
        }

        private void ObjektWirdGespeichert(
          TSZDB pDB,
          TAbschluss pAbschluss,
          DateTime pZeitpunkt)
        {
        }

        /// <summary>
        /// Before an employee is saved, it gets a device number if missing and its modification
        /// time is stamped.
        /// </summary>
        private void ObjektWirdGespeichert(
          TSZDB pDB,
          TBenutzer pBenutzer,
          DateTime pZeitpunkt)
        {
            BcMitarbeiter.ErzeugeGeräteBenutzerNummer(pBenutzer, pDB);
            // The first closing always ends the day before the first model starts, so moving that
            // model's start moves the closing too.
            pBenutzer.ErsterAbschluss.Datum = pBenutzer.ErstesAZModell.GueltigAb.AddDays(-1.0);
            pBenutzer.LetzteModifikation = pZeitpunkt;
        }

        /// <summary>
        /// Numbers above zero are kept, so an employee's device number stays the same across saves.
        /// </summary>
        private static void ErzeugeGeräteBenutzerNummer(TBenutzer pBenutzer, TSZDB pDB)
        {
            if (pBenutzer.GeraeteBenutzerNr > 0)
                return;
            pBenutzer.GeraeteBenutzerNr = TSZDBEx.LiefereNächsteGeräteBenutzerNr(pDB);
            BcMitarbeiter.mGeräteBenutzerNr = pBenutzer.GeraeteBenutzerNr;
        }

        internal void MarkiereFürAbgleich(TBenutzer pMitarbeiter)
        {
            pMitarbeiter.MarkiereFürAbgleich();
        }

        /// <summary>
        /// Marks active employees whose exit date has passed since their last change, so the change
        /// is picked up for sync. The timestamp written here makes this happen only once per
        /// employee.
        /// </summary>
        internal static void MarkiereMitarbeiterDieAustrittErreichtHaben(
          TSZDB pDB,
          IUhr pUhr)
        {
            DateTime aktuelleZeit = pUhr.AktuelleZeit;
            foreach (TBenutzer tbenutzer in TSZDBEx.SucheMitarbeiter(pDB, new Guid?(), (List<Guid>)null, new Guid?(), (List<Guid>)null, new Guid?(), (string)null, new bool?(true), (string)null, (string)null, new int?(), new bool?(), new DateTime?(), (string)null, (List<string>)null))
            {
                DateTime? austrittsDatumDb = tbenutzer.AustrittsDatumDB;
                DateTime dateTime = tbenutzer.LetzteModifikationDB;
                // First condition: the exit date lies after the last change, meaning the exit has
                // not been processed since it was entered.
                if (austrittsDatumDb.HasValue ? austrittsDatumDb.GetValueOrDefault() > dateTime : false)
                {
                    austrittsDatumDb = tbenutzer.AustrittsDatumDB;
                    dateTime = aktuelleZeit.Date;
                    // Second condition: the exit date is before today. Exit on the 10th, last
                    // change on the 5th, run on the 11th: marked, and the change time becomes the
                    // 11th. On the next run the 10th is no longer after it, so the employee is
                    // skipped.
                    if (austrittsDatumDb.HasValue ? austrittsDatumDb.GetValueOrDefault() < dateTime : false)
                    {
                        tbenutzer.MarkiereFürAbgleich();
                        tbenutzer.LetzteModifikationDB = aktuelleZeit;
                    }
                }
            }
        }

        /// <summary>
        /// Result of BestimmeÄltestenAktuellstenAbschluss; the setters are internal, so only this
        /// assembly fills it.
        /// </summary>
        public struct AbschlussInfo
        {
            public int AnzahlTageLetzterAbschluss { get; internal set; }

            public string MitarbeiterName { get; internal set; }
        }
    }
}
