/*
 * Handles requests (TAntrag) and request types (TAntragsArt) on a TSZDB context. A request is
 * created as pending together with its bookings through BcBuchungen. Approval or rejection then
 * sets its status and decider and appends the justification to every booking's FehlerKommentar.
 * VersendeMails later picks up decided requests to notify the applicant, and pending requests to
 * remind possible approvers. Those approvers come from the same admin-tool and web-client
 * permission checks that decide who may approve. The pending-request searches turn the org units a
 * user may see into member IDs and then query the pending requests of those members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Almost every member is static and receives the context as a parameter. The only instance
    /// member is ObjektWirdGespeichert, which does nothing.
    /// </summary>
    public class BcAntrag : IBcKomponente
    {
        /// <summary>
        /// A request type that still has requests is never removed; its Aktiv flag is flipped
        /// instead. Calling this on an inactive type that has requests therefore reactivates it.
        /// For example, Aktiv false with three requests becomes Aktiv true. A type without requests
        /// is removed from the context.
        /// </summary>
        public static void Lösche(global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB pDB, TAntragsArt pAntragsArt)
        {
            if (pAntragsArt.Anträge.Any())
            {
                pAntragsArt.Aktiv = !pAntragsArt.Aktiv;
            }
            else
            {
                pDB.tAntragsArt.Remove(pAntragsArt);
            }
        }

        /// <summary>
        /// Removes a request and all its bookings, but only while none of those bookings is closed,
        /// meaning TAbschlussDB is set.
        /// </summary>
        public static void Lösche(global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB pDB, TAntrag pAntrag)
        {
            // The check runs before anything is removed, so when the exception is thrown nothing
            // has been staged for deletion.
            if (pAntrag.Buchungen.Where((TBuchung x) => x.TAbschlussDB != null).Any())
            {
                throw new FacException(FacException.ExDetail.BuchungenBereitsAbgeschlossen, "Buchungen sind bereits abgeschlossen");
            }

            // The bookings are removed together with the request, so none of them stays behind
            // pointing to a removed request.
            pDB.tBuchung.RemoveRange(pAntrag.Buchungen);
            pDB.tAntrag.Remove(pAntrag);
        }

        /// <summary>
        /// Does nothing; saving an object triggers no request-specific logic here.
        /// </summary>
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
        }

        public static TAntragsArt NeueAntragsArt(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TAntragsArt lArt = pDB.tAntragsArt.Add(pDB.tAntragsArt.Create());
            // A new type gets its key here and starts active, so it is usable at once.
            lArt.ID = Guid.NewGuid();
            lArt.Aktiv = true;
            return lArt;
        }

        /// <summary>
        /// Creates a pending request for the range pDatumVon to pDatumBisUndMit inclusive, and
        /// creates its bookings in the same step. pMitarbeiterOhneErstellteBuchungen is passed
        /// straight through from BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter.
        /// </summary>
        public static TAntrag AntragErzeugen(TSZDB pDB,
            DateTime pDatumVon,
            DateTime pDatumBisUndMit,
            TBenutzer pAntragsteller,
            TAntragsArt pAntragsArt,
            DauerOptionenWert pDauerOption,
            int? pUhrzeitVon,
            int? pUhrzeitBis,
            int? pDauer,
            int pProzentual,
            string pKommentar,
            GlobaleDaten pGlobaleDaten,
            TBenutzer pStellvertretung,
            out TBenutzer pMitarbeiterOhneErstellteBuchungen)
        {
            // Only the upper time is checked. A null pUhrzeitBis passes, because a lifted
            // comparison with null is false, and pUhrzeitVon is not checked at all.
            if (pUhrzeitBis > 2880)
            {
                throw new NotSupportedException("Anträge dürfen im Zeitraum 0:00-*24:00 erzeugt werden");
            }

            // Add returns the same entity, so the following assignments fill in the tracked
            // request.
            TAntrag lAntrag = pDB.tAntrag.Add(new TAntrag());
            lAntrag.ID = Guid.NewGuid();
            lAntrag.MitarbeiterID = pAntragsteller.Id;
            lAntrag.ArtID = pAntragsArt.ID;
            lAntrag.Beschreibung = pKommentar;
            lAntrag.Bis = pDatumBisUndMit;
            lAntrag.Status = TAntrag.AntragsStatus.Pendent;
            lAntrag.Von = pDatumVon;
            lAntrag.UhrzeitVon = pUhrzeitVon;
            lAntrag.UhrzeitBis = pUhrzeitBis;
            lAntrag.DauerOption = pDauerOption;

            // The stored Dauer depends on the option. Minuten stores pDauer, which may be null,
            // and Prozentual stores pProzentual. Every other option stores null. For example,
            // Prozentual with pProzentual 50 stores 50 even if pDauer is 480, although pDauer is
            // still passed on to the booking creation below.
            switch (pDauerOption)
            {
                case DauerOptionenWert.Minuten:
                    lAntrag.Dauer = pDauer;
                    break;

                case DauerOptionenWert.Prozentual:
                    lAntrag.Dauer = pProzentual;
                    break;

                default:
                    lAntrag.Dauer = null;
                    break;
            }

            // The time comes from the injected clock pGlobaleDaten.Uhr, the same clock that
            // VersendeMails compares against.
            lAntrag.Antragsdatum = pGlobaleDaten.Uhr.AktuelleZeit;

            // All seven DayOfWeek values are passed, so no weekday is excluded by this argument.
            // Whether days without target time are skipped is left to the type's
            // NurAnTagenMitSollzeit flag. The bookings receive lAntrag as their request and start
            // with visa status Unbekannt.
            BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(pDB,
                    pDatumVon,
                    pDatumBisUndMit,
                    pAntragsArt.NurAnTagenMitSollzeit,
                    pAntragsteller,
                    pAntragsArt.Buchungsart,
                    pDauerOption,
                    pUhrzeitVon,
                    pUhrzeitBis,
                    pDauer,
                    pProzentual,
                    lAntrag,
                    pKommentar,
                    TBuchung.VisierungsStatusWert.Unbekannt,
                    pGlobaleDaten,
                    Enum.GetValues(typeof(DayOfWeek)).OfType<DayOfWeek>().ToList(),
                    out pMitarbeiterOhneErstellteBuchungen);

            // The deputy is only recorded here. AntragBewilligen turns it into an actual deputy
            // arrangement later.
            lAntrag.Stellvertretung = pStellvertretung;

            return lAntrag;
        }

        /// <summary>
        /// Marks the request approved, records the decider and appends the justification to the
        /// bookings. A deputy arrangement is created only when the request names one. Unlike
        /// AntragAblehnen, there is no check for closed bookings, and the bookings remain
        /// undeleted.
        /// </summary>
        public static void AntragBewilligen(TSZDB pDB, TAntrag pAntrag, Guid pEntscheiderId)
        {
            pAntrag.Status = TAntrag.AntragsStatus.Bewilligt;
            pAntrag.entschiedendurchID = pEntscheiderId;
            SetzeBegründungInBuchungsKommentar(pAntrag);

            if (pAntrag.Stellvertretung == null)
            {
                return;
            }
            BcStellvertretungen.ErzeugeStellvertretungAusAntrag(pDB, pAntrag);
        }

        /// <summary>
        /// Rejection refuses requests whose bookings are already closed. It uses
        /// ExDetail.Allgemein, where Lösche uses BuchungenBereitsAbgeschlossen. The bookings are
        /// only flagged Geloescht and are not removed from the context, so they stay linked to the
        /// rejected request.
        /// </summary>
        public static void AntragAblehnen(TAntrag pAntrag, Guid pEntscheiderID)
        {
            if (pAntrag.Buchungen.Where((TBuchung x) => x.TAbschlussDB != null).Any())
            {
                throw new FacException(FacException.ExDetail.Allgemein, "Buchungen sind bereits abgeschlossen");
            }
            // The status is set only after the check, so a failed check leaves the request
            // unchanged.
            pAntrag.Status = TAntrag.AntragsStatus.Abgelehnt;
            pAntrag.entschiedendurchID = pEntscheiderID;
            foreach (TBuchung lBuchung in pAntrag.Buchungen)
            {
                lBuchung.Geloescht = true;
            }
            SetzeBegründungInBuchungsKommentar(pAntrag);
        }

        /// <summary>
        /// Appends the request's justification to every booking's FehlerKommentar, on a new line
        /// when a comment already exists. For example, an existing comment "alt" and a
        /// justification "Ferien" give "alt", a line break and "Ferien". An empty comment gives
        /// just "Ferien". Each call appends again, so calling it twice duplicates the text.
        /// </summary>
        public static void SetzeBegründungInBuchungsKommentar(TAntrag pAntrag)
        {
            foreach (TBuchung lBuchung in pAntrag.Buchungen)
            {
                // A StringBuilder built from a null string starts empty, so bookings without a
                // comment need no special case.
                StringBuilder lFehlerKommentar = new StringBuilder(lBuchung.FehlerKommentar);

                if (!string.IsNullOrEmpty(lBuchung.FehlerKommentar))
                {
                    lFehlerKommentar.AppendLine();
                }

                // StringBuilder.Append with null appends nothing. A null justification therefore
                // leaves a non-empty comment with a trailing line break.
                lFehlerKommentar.Append(pAntrag?.Begründung);
                lBuchung.FehlerKommentar = lFehlerKommentar.ToString();
            }
        }

        /// <summary>
        /// Runs in two phases. First it notifies applicants about decided requests and stamps
        /// MailVersandAntragsteller. Then, if mailing is active, it sends due reminders to possible
        /// approvers and stamps MailVersandBewilliger. Send failures are logged and do not stop the
        /// loop. A status outside the four handled ones throws and aborts the whole run.
        /// </summary>
        internal static void VersendeMails(TSZDB pDB, GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            // Mails an Antragsteller bei Entscheid (nicht mehr "Pendent" oder "100-Manuelle Überarbeitung")
            foreach (TAntrag lAntrag in pDB.SucheAnträge(null, true))
            {
                // When mailing is disabled, every returned request is stamped before the status
                // switch runs, so pending ones are stamped as well, and no mail is sent.
                if (!pGlobaleDaten.SystemEinstellungen.MailVersandIstAktiv)
                {
                    lAntrag.MailVersandAntragsteller = pGlobaleDaten.Uhr.AktuelleZeit; // ganz deaktiviert
                    continue;
                }

                string lText;
                string lBetreff;
                switch (lAntrag.Status)
                {
                    case TAntrag.AntragsStatus.Pendent:
                        // Pending and manually reworked requests are skipped without a timestamp,
                        // so their MailVersandAntragsteller stays unset.
                        continue;

                    case TAntrag.AntragsStatus.ManuelleÜberarbeitung:
                        continue;

                    case TAntrag.AntragsStatus.Bewilligt:
                        ErzeugeTexte(pGlobaleDaten.SystemEinstellungen.MailVorlageAntragBewilligt, lAntrag, out lBetreff, out lText);
                        break;

                    case TAntrag.AntragsStatus.Abgelehnt:
                        ErzeugeTexte(pGlobaleDaten.SystemEinstellungen.MailVorlageAntragAbgelehnt, lAntrag, out lBetreff, out lText);
                        break;

                    default:
                        throw new NotImplementedException();
                }

                try
                {
                    BcMailVersand.VersendeEinEMail(pGlobaleDaten, lAntrag.Antragsteller, lBetreff, lText);
                }
                catch (Exception ex)
                {
                    // A failed send is only logged. The timestamp below is still set, so the
                    // applicant's mail is not retried.
                    pAbgleichLog.AllgemeinerFehler(pDB, pGlobaleDaten.SystemEinstellungen.MailServer, ex, pGlobaleDaten.Uhr.AktuelleZeit, false);
                }
                lAntrag.MailVersandAntragsteller = pGlobaleDaten.Uhr.AktuelleZeit;
            }

            // Reminders are sent only while mailing is active. When it is disabled, the first
            // phase has already stamped the requests and nothing more happens.
            if (!pGlobaleDaten.SystemEinstellungen.MailVersandIstAktiv)
            {
                return;
            }

            // Erinnerungsmail an Bewilliger:
            List<TBenutzer> lMitarbeiter = pDB.SucheMitarbeiter(null, null, null, null, null, null, true, null, null, null, null, null, null, null).Where((TBenutzer lMA) => lMA.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit) == false).ToList();

            // The list above holds every employee not yet left at the current time, as filtered by
            // IstAusgetreten. For each pending request whose reminder is due, one subject and text
            // are built. They are then sent to every employee who passes
            // SollMitarbeiterAntragsMailErhalten.
            foreach (TAntrag lAntrag in pDB.SucheAnträge(TAntrag.AntragsStatus.Pendent))
            {
                DateTime lZeitpunktFürErinnerungsmail = BerechneZeitpunktFürErinnerungsmail(lAntrag, pGlobaleDaten);
               
                if (pGlobaleDaten.Uhr.AktuelleZeit >= lZeitpunktFürErinnerungsmail)
                {
                    string lText;
                    string lBetreff;
                    ErzeugeTexte(pGlobaleDaten.SystemEinstellungen.MailVorlageAntragPendent, lAntrag, out lBetreff, out lText);

                    foreach (TBenutzer lMitarbeiter2 in lMitarbeiter)
                    {
                        // The relevant deputies are looked up again for every employee and every
                        // due request, inside both loops.
                        List<TBenutzer> lAlleStellvertretungsMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pGlobaleDaten, lMitarbeiter2);

                        if (SollMitarbeiterAntragsMailErhalten(lMitarbeiter2, lAlleStellvertretungsMitarbeiter, lAntrag))
                        {
                            try
                            {
                                BcMailVersand.VersendeEinEMail(pGlobaleDaten, lMitarbeiter2, lBetreff, lText);
                            }
                            catch (Exception ex)
                            {
                                pAbgleichLog.AllgemeinerFehler(pDB, pGlobaleDaten.SystemEinstellungen.MailServer, ex, pGlobaleDaten.Uhr.AktuelleZeit, false);
                            }
                        }
                    }
                    // Stamped after all recipients have been processed, even if every send failed.
                    // This value drives the next due time computed by
                    // BerechneZeitpunktFürErinnerungsmail.
                    lAntrag.MailVersandBewilliger = pGlobaleDaten.Uhr.AktuelleZeit;
                }
            }
        }

        /// <summary>
        /// Decides when the next reminder for a pending request is due. MailErinnerungAlleXTage
        /// wins when both flags are set. If neither flag is set, the far-future sentinel means no
        /// reminder is ever sent.
        /// </summary>
        private static DateTime BerechneZeitpunktFürErinnerungsmail(TAntrag pAntrag, GlobaleDaten pGlobaleDaten)
        {
            if (pGlobaleDaten.SystemEinstellungen.MailErinnerungAlleXTage)
            {
                // Repeats every X days after the last reminder. With no reminder yet,
                // GetValueOrDefault yields DateTime.MinValue, so the first reminder is due
                // immediately. For example, a last reminder on day D with X = 2 makes the next one
                // due on day D+2.
                return pAntrag.MailVersandBewilliger.GetValueOrDefault().AddDays(pGlobaleDaten.SystemEinstellungen.MailVersandErinnerungAlleXTage);
            }

            if (pGlobaleDaten.SystemEinstellungen.MailErinnerungTageVorher)
            {
                // Single reminder Y days before the request starts. For example, Von on day 10
                // with Y = 3 gives day 7.
                DateTime lZeitpunkt = pAntrag.Von.AddDays(-1 * pGlobaleDaten.SystemEinstellungen.MailVersandErinnerungTageVorher);

                // A reminder is still due while none was sent, or while the last one was stamped
                // no later than that point. Once a stamp lies after it, the sentinel is returned,
                // so at most one reminder is sent in this mode.
                if (pAntrag.MailVersandBewilliger.GetValueOrDefault() <= lZeitpunkt)
                {
                    return lZeitpunkt;
                }
                return new DateTime(2100, 1, 1);
            }

            return new DateTime(2100, 1, 1); // Mail gar nie versenden
        }

        /// <summary>
        /// Decides whether pMitarbeiter receives the reminder for pAntrag. One case covers the
        /// applicant who holds the web right AblehnenUndBewilligenVorgesetztenRichtig, handled by
        /// the self-test branch. Otherwise, pMitarbeiter qualifies if any relevant employee has
        /// both a mail flag and the matching approval right for the same channel. An empty list
        /// yields false.
        /// </summary>
        public static bool SollMitarbeiterAntragsMailErhalten(TBenutzer pMitarbeiter, List<TBenutzer> pAlleRelevantenMitarbeiter, TAntrag pAntrag)
        {
            TBenutzer lAntragsteller = pAntrag.Antragsteller;
            bool lDarfWebAntraageBewilligen = pMitarbeiter.TBerechtigung._Berechtigung.WebAnträge == Common.Berechtigung.RechtAnträgeBewilligenImWeb.AblehnenUndBewilligenVorgesetztenRichtig;

            // An applicant without that web right does not enter this branch and is checked
            // through the list like anyone else.
            if (lAntragsteller.Id == pMitarbeiter.Id && lDarfWebAntraageBewilligen)
            {
                // Mail-Test "Versand per Web-Client" an sich selber, Mail bekommen wenn man auch Anträge "per Web-Client" bewilligen dürfte
                if (KannDerMitarbeiterDiesenAntragImAdminToolBewilligen(pMitarbeiter, pAntrag))
                {
                    return true;
                }
                return false;
            }

            foreach (TBenutzer lStellvertretungsmitarbeiter in pAlleRelevantenMitarbeiter)
            {
                // Admin-tool channel: the mail flag and the admin-tool approval right must both
                // hold for the same relevant employee.
                bool lDarfDasAbfragendeMAdieseMailAdminToolBekommen = lStellvertretungsmitarbeiter.TBerechtigung._Berechtigung.MailVersandAktiviertAdminTool;
                bool lKannStellvertreterDiesenAntragImAdminToolBewilligen = KannDerMitarbeiterDiesenAntragImAdminToolBewilligen(lStellvertretungsmitarbeiter, pAntrag);

                if (lDarfDasAbfragendeMAdieseMailAdminToolBekommen && lKannStellvertreterDiesenAntragImAdminToolBewilligen)
                {
                    return true;
                }

                // The two variables are reused for the web-client channel: the web-client mail
                // flag combined with web-client approval.
                lDarfDasAbfragendeMAdieseMailAdminToolBekommen = lStellvertretungsmitarbeiter.TBerechtigung._Berechtigung.MailVersandAktiviertWebclient;
                lKannStellvertreterDiesenAntragImAdminToolBewilligen = KannDerMitarbeiterDiesenAntragImWebClientBewilligen(lStellvertretungsmitarbeiter, pAntrag);

                // Mail im Web-Client bekommen, und im Webclient bewilligen
                if (lDarfDasAbfragendeMAdieseMailAdminToolBekommen && lKannStellvertreterDiesenAntragImAdminToolBewilligen)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as one employee in the list may approve the request in the admin tool;
        /// false for an empty list.
        /// </summary>
        public static bool KannEinerDerMitarbeiterDiesenAntragImAdminToolBewilligen(List<TBenutzer> pAlleRelevantenMitarbeiter, TAntrag pAntrag)
        {
            foreach (TBenutzer lStellvertretungsmitarbeiter in pAlleRelevantenMitarbeiter)
            {
                if (KannDerMitarbeiterDiesenAntragImAdminToolBewilligen(lStellvertretungsmitarbeiter, pAntrag))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// pMitarbeiter is used only to exclude the applicant who holds that web right. In that
        /// case the result is false even if someone in the list could approve. Otherwise it is true
        /// if any listed employee may approve in the web client.
        /// </summary>
        internal static bool KannEinerDerMitarbeiterDiesenAntragImWebclientBewilligen(TBenutzer pMitarbeiter, List<TBenutzer> pAlleRelevantenMitarbeiter, TAntrag pAntrag)
        {
            TBenutzer lAntragsteller = pAntrag.Antragsteller;
            bool lDarfWebAntraageBewilligen = pMitarbeiter.TBerechtigung._Berechtigung.WebAnträge == Common.Berechtigung.RechtAnträgeBewilligenImWeb.AblehnenUndBewilligenVorgesetztenRichtig;

            if (lAntragsteller.Id == pMitarbeiter.Id && lDarfWebAntraageBewilligen)
            {
                //kann sich nicht selber im Webclient bewilligen
                return false;
            }

            foreach (TBenutzer lStellvertretungsmitarbeiter in pAlleRelevantenMitarbeiter)
            {
                if (KannDerMitarbeiterDiesenAntragImWebClientBewilligen(lStellvertretungsmitarbeiter, pAntrag))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Vorgesetzter may approve when the applicant belongs to at least one org unit returned by
        /// LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit. Admin may approve every request.
        /// Every other right yields false.
        /// </summary>
        public static bool KannDerMitarbeiterDiesenAntragImAdminToolBewilligen(TBenutzer pMitarbeiter, TAntrag pAntrag)
        {
            Common.Berechtigung.RechtZeitkontrolle lRecht = pMitarbeiter.TBerechtigung._Berechtigung.Zeitkontrolle;
            switch (lRecht)
            {
                case Common.Berechtigung.RechtZeitkontrolle.Vorgesetzter:
                    foreach (Guid lOrgEinheitID in pMitarbeiter.TBerechtigung._Berechtigung.LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(pMitarbeiter))
                    {
                        // Matching is by org unit ID against all of the applicant's OrgEinheiten,
                        // so membership in any one unit is enough.
                        if (pAntrag.Antragsteller.OrgEinheiten.Any((TOrgEinheit lOE) => lOE.Id == lOrgEinheitID))
                        {
                            return true;
                        }
                    }
                    return false;

                case Common.Berechtigung.RechtZeitkontrolle.Admin:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Both supervisor-style web rights use the same org unit test, based on
        /// LiefereOrgEinheitenWebIDsInklMAOrgeinheit. AblehnenUndBewilligenAdminToolRechteSetzen
        /// may approve every request, and every other right yields false.
        /// </summary>
        public static bool KannDerMitarbeiterDiesenAntragImWebClientBewilligen(TBenutzer pMitarbeiter, TAntrag pAntrag)
        {
            Common.Berechtigung.RechtAnträgeBewilligenImWeb lRecht = pMitarbeiter.TBerechtigung._Berechtigung.WebAnträge;
            switch (lRecht)
            {
                case Common.Berechtigung.RechtAnträgeBewilligenImWeb.AblehnenUndBewilligenVorgesetztenRichtig:
                case Common.Berechtigung.RechtAnträgeBewilligenImWeb.AblehnungenBewilligungenNurFürVorgesetzte:
                    foreach (Guid lOrgEinheitID in pMitarbeiter.TBerechtigung._Berechtigung.LiefereOrgEinheitenWebIDsInklMAOrgeinheit(pMitarbeiter))
                    {
                        if (pAntrag.Antragsteller.OrgEinheiten.Any((TOrgEinheit lOE) => lOE.Id == lOrgEinheitID))
                        {
                            return true;
                        }
                    }
                    return false;

                case Common.Berechtigung.RechtAnträgeBewilligenImWeb.AblehnenUndBewilligenAdminToolRechteSetzen:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Fills a mail template by walking every value of PlatzhalteWerteAnträge and replacing it
        /// in both subject and text. A new enum value without a case here hits the default and
        /// throws NotImplementedException. A null replacement value, such as a missing
        /// Beschreibung, removes the placeholder, because string.Replace treats a null new value as
        /// empty.
        /// </summary>
        private static void ErzeugeTexte(SystemEinstellungen.MailVorlage pVorlage, TAntrag pAntrag, out string pBetreff, out string pText)
        {
            pBetreff = pVorlage.Betreff;
            pText = pVorlage.Text;

            // When several names share one value, GetValues yields that value once per name. The
            // second pass then finds nothing left to replace.
            foreach (SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge lPlatzhalter in Enum.GetValues(typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge)))
            {
                switch (lPlatzhalter)
                {
                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.AntragsArt:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Art.Name);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Art.Name);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Antragsteller:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, _NameMitEmail(pAntrag.Antragsteller));
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, _NameMitEmail(pAntrag.Antragsteller));
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Beschreibung:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Beschreibung);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Beschreibung);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.BewilligtAbgelehntDurch:
                        if (pAntrag.EntschiedenDurch == null)
                        {
                            // trotz Status nicht gefilltem FK - möglich bei Antrags-DS ohne Antragsteller - Datenfehler
                            pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, "");
                            pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, "");
                            break;
                        }
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, _NameMitEmail(pAntrag.EntschiedenDurch));
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, _NameMitEmail(pAntrag.EntschiedenDurch));
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Begründung:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Begründung);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Begründung);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Datum_Von:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Von.ToString(DatumsFormat.VollesFormatMitWochenTag));
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Von.ToString(DatumsFormat.VollesFormatMitWochenTag));
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Datum_Bis:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Bis.ToString(DatumsFormat.VollesFormatMitWochenTag));
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Bis.ToString(DatumsFormat.VollesFormatMitWochenTag));
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Dauer:
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag._Dauer);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag._Dauer);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Antragsdatum:
                        // Older requests may lack an Antragsdatum; "?" is inserted instead.
                        if (pAntrag.Antragsdatum.HasValue)
                        {
                            pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, pAntrag.Antragsdatum.Value.ToString(DatumsFormat.VollesFormatMitWochenTag));
                            pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, pAntrag.Antragsdatum.Value.ToString(DatumsFormat.VollesFormatMitWochenTag));
                        }
                        else
                        {
                            pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, "?");
                            pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, "?");
                        }
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.OrgEinheit_1:
                        string lOE = pAntrag.Antragsteller.TOrgEinheit.Name;
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, lOE);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, lOE);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.OrgEinheit_2_n:
                        string lOEn = pAntrag.Antragsteller._Orgeinheiten;
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, lOEn);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, lOEn);
                        break;

                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge.Stellvertretung:
                        TBenutzer lStellvertreter = pAntrag.Stellvertretung;
                        // Without a deputy, the placeholder shows "- - -" rather than
                        // disappearing.
                        string lStellvertretungsName = lStellvertreter == null ? "- - -" : lStellvertreter._Name;
                        pBetreff = ErsetzeEinenPlatzhalter(pBetreff, lPlatzhalter, lStellvertretungsName);
                        pText = ErsetzeEinenPlatzhalter(pText, lPlatzhalter, lStellvertretungsName);
                        break;

                    default:
                        throw new NotImplementedException();
                }
            }
        }

        internal static string ErsetzeEinenPlatzhalter<T>(string pString, T pPlatzhalter, string pInhalt) where T : Enum
        {
            // Placeholders are written in braces with a name of the enum value, e.g. {DatumVon} or
            // its alias {Datum_Von}; every name of the value is replaced. The comparison is exact and
            // case-sensitive.
            foreach (string lName in Enum.GetNames(typeof(T)))
            {
                // Enum.Parse returns a boxed value, and Equals compares it by type and numeric
                // value. Every name mapping to the same number as pPlatzhalter therefore matches.
                if (Enum.Parse(typeof(T), lName).Equals(pPlatzhalter))
                {
                    pString = pString.Replace("{" + lName + "}", pInhalt);
                }
            }
            return pString;
        }

        /// <summary>
        /// Formats a user as "Name (address)", or as the bare name when the address is null or
        /// empty.
        /// </summary>
        private static string _NameMitEmail(TBenutzer pBenutzer)
        {
            if (string.IsNullOrEmpty(pBenutzer.EMailAdresse))
            {
                return pBenutzer._Name;
            }
            return string.Format("{0} ({1})", pBenutzer._Name, pBenutzer.EMailAdresse);
        }

        /// <summary>
        /// Permanently deletes a request and its bookings through BcBuchungen.LöscheEndgültig.
        /// Unlike Lösche, it does not check for closed bookings.
        /// </summary>
        public static void LöscheAntrag(TSZDB pDB, TAntrag pAntrag)
        {
            // Iterates over a copy, so removals from pAntrag.Buchungen during the loop cannot
            // invalidate the enumeration.
            foreach (TBuchung lBuchung in new List<TBuchung>(pAntrag.Buchungen))
            {
                BcBuchungen.LöscheEndgültig(pDB, lBuchung);
            }

            pDB.tAntrag.Remove(pAntrag);
        }

        /// <summary>
        /// Pending requests visible to the logged-in user in the time-control view. All org units
        /// are loaded with both includes. The org units that the user's relevant employees may see
        /// are reduced to IDs, and those IDs feed LiefereOffeneAnträge.
        /// </summary>
        public static List<TAntrag> SuchePendenteAnträge(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            List<TOrgEinheit> lOrgEinheiten = pDB.tOrgEinheit.Include("BenutzerAlsWeitereOrgeinheit").Include("tBenutzer").ToList();
            List<TBenutzer> lStellvertretungsmitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pGlobaleDaten, pGlobaleDaten.AngemeldeterMitarbeiter);
            List<Guid> lAlleOrgeinheitenDieAbfragendeMitarbeiterSehen = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lOrgEinheiten, lStellvertretungsmitarbeiter, true).Select((TOrgEinheit lOE) => lOE.Id).ToList();

            return LiefereOffeneAnträge(pDB, pGlobaleDaten.AngemeldeterMitarbeiter, lAlleOrgeinheitenDieAbfragendeMitarbeiterSehen);
        }

        /// <summary>
        /// Same as SuchePendenteAnträge, but for a given employee and based on the web-client
        /// approval org units instead of time control.
        /// </summary>
        public static List<TAntrag> SuchePendenteAnträgeImWeb(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pMitarbeiter)
        {
            List<TOrgEinheit> lOrgEinheiten2 = pDB.tOrgEinheit.Include("BenutzerAlsWeitereOrgeinheit").Include("tBenutzer").ToList();
            List<TBenutzer> lStellvertretungsmitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pGlobaleDaten, pMitarbeiter);
            List<Guid> lAlleOrgeinheitenDieAbfragendeMitarbeiterSehen = BcOrgEinheiten.SucheOrgEinheitenAnträgeBewilligenImWeb(lOrgEinheiten2, lStellvertretungsmitarbeiter).Select((TOrgEinheit lOE) => lOE.Id).ToList();

            return LiefereOffeneAnträge(pDB, pMitarbeiter, lAlleOrgeinheitenDieAbfragendeMitarbeiterSehen);
        }

        /// <summary>
        /// Turns org unit IDs into the IDs of all their members, despite the Stellvertretungs name,
        /// and returns the pending requests of those members. Unknown IDs, for which Find returns
        /// null, are skipped.
        /// </summary>
        private static List<TAntrag> LiefereOffeneAnträge(TSZDB pDB, TBenutzer pMitarbeiter, List<Guid> pOEIDs)
        {
            List<Guid> lStellvertretungsmitarbeiterIDs = new List<Guid>();

            foreach (Guid lGuid in pOEIDs)
            {
                // The callers have just loaded all org units, so Find returns the tracked
                // instances rather than querying each one separately.
                TOrgEinheit orgEinheit = pDB.tOrgEinheit.Find(lGuid);

                if (orgEinheit != null)
                {
                    lStellvertretungsmitarbeiterIDs.AddRange(orgEinheit.Mitarbeiter.Select((TBenutzer o) => o.IDDB));
                }
            }

            // An employee belonging to several units appears more than once. For example, units A
            // with members 1 and 2 and B with members 2 and 3 give 1, 2, 2, 3, which becomes 1, 2,
            // 3.
            lStellvertretungsmitarbeiterIDs = lStellvertretungsmitarbeiterIDs.Distinct().ToList();
            return pDB.SucheAnträge(TAntrag.AntragsStatus.Pendent, false, lStellvertretungsmitarbeiterIDs.ToList()).ToList();
        }
    }
}
