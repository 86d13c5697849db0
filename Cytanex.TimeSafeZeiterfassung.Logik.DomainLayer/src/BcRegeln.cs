/*
 * Checks one employee's day summary against the configured working-time rules and writes every
 * finding as an extra booking on that day. PrüfeTagessumme first collects the error kinds already
 * on the day's bookings. It then runs the daily rules, the day program's custom rule, the weekly
 * checks on Sundays and the monthly checks, all joined with ||, so the first check that returns
 * true stops the remaining ones. Every rule creates its bookings through NeueBuchung, which looks
 * up booking and error types in the database given to the constructor and appends the booking to
 * pTagessumme.Buchungen. A booking whose FehlerQuittiertAm stays null counts as an open error,
 * while one given a time counts as acknowledged.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex4.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Regeln für die Anwesenheitserfassung
    /// </summary>
    internal class BcRegeln : IRegelPrüfer
    {
        /// <summary>
        /// Database context for NeueBuchung and the lookup helpers. PrüfeTagessumme also receives a
        /// pDB, which the saldo and maximum checks use to search correction booking types.
        /// </summary>
        private TSZDB mDB;

        /// <summary>
        /// Regeln für die Anwesenheitserfassung
        /// </summary>
        public BcRegeln(TSZDB pDB)
        {
            mDB = pDB;
        }

        /// <summary>
        /// Datenbank
        /// </summary>
        public TSZDB DB
        {
            get { return mDB; }
        }

        /// <summary>
        /// Prüft die Regel für die angegebene Tagessumme.
        /// </summary>
        internal bool PrüfeTagessumme(
            TTagessumme pTagessumme,
            SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters,
            GlobaleDaten pGlobaleDaten,
            TSZDB pDB,
            BcTagesprogramme.AZRegelCache pRegelCache)
        {
            //Fehlerart des aktiven Fehlers suchen, damit nicht mehr als ein Fehler in AZErfassung existieren
            List<Guid> lListeDerFehlerInAktivenBuchungen;
            List<Guid> lListeDerFehlerInAllenBuchungen;
            // Both lists are built once from the day's bookings before any check runs; bookings
            // added by a check during this call do not appear in them.
            ListeDerFehlerArten(pTagessumme, out lListeDerFehlerInAktivenBuchungen, out lListeDerFehlerInAllenBuchungen);

            // With an open missing-come, missing-go or overdue-stamp error on the day, no rule is
            // checked and false is returned; acknowledged or deleted errors of these kinds do not
            // block.
            if (lListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.GehtEintragFehlt) ||
                lListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.KommtEintragFehlt) ||
                lListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.StempelEintragÜberfällig))
                return false;

            // Before any check runs, the week program and the month rule of the employee's
            // working-time model receive their parameter sets from pRegelCache, looked up by
            // ProgrammWoche and AZRegelMonatID.
            pTagessumme.TBenutzerAZModell.TWochenprogramm.SetzeParameterCache(pRegelCache.LiefereWP(pTagessumme.TBenutzerAZModell.ProgrammWoche)._WPParameter);
            pTagessumme.TBenutzerAZModell.AZRegelMonat.SetzeParameterCache(pRegelCache.LiefereMP(pTagessumme.TBenutzerAZModell.AZRegelMonatID)._Parameter);

            // Each line below only calls its check while lAnyActive is still false, so once a
            // check returns true the later ones are skipped for this call. The built-in checks
            // return true whenever they add or mark a booking, so the order of these lines decides
            // which rule reports first. If the day is checked again with that booking present, the
            // rule's own error booking makes it return false, and the next rules get their turn.
            bool lAnyActive = false;
            lAnyActive = lAnyActive || PrüfeRegelZeitüberschneidungen(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelAutoBuchung(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelRuhezeit(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelAbsenzen(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelBlockzeiten(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelSperrzeiten(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelZuschläge(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelPausen(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelBezahltePausen(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            lAnyActive = lAnyActive || PrüfeRegelVorholzeit(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            // The daily maximum and the GZ saldo maximum checks get pDB to look up the correction
            // booking type and its GleitzeitFaktor.
            lAnyActive = lAnyActive || PrüfeRegelMaximaleArbeitszeit(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten, pDB);
            lAnyActive = lAnyActive || PrüfeRegelGZSaldoMaximum(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten, pDB);
            lAnyActive = lAnyActive || PrüfeRegelGZSaldoMinimum(pTagessumme, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);

            IRegel iTagesprogrammRegel;
            // KundenspezRegel is read even when a check above already returned true, so a
            // custom-rule property that throws fails every run for this day program. The rethrown
            // exception names the day program and keeps the original as its inner exception.
            try
            {
                iTagesprogrammRegel = pTagessumme.TTagesprogramm._TPParameter.KundenspezRegel;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Die Kundenspezifische Regel des Tagesarbeitszeitmodells '{0}' konnte nicht erstellt werden.", pTagessumme.TTagesprogramm.Name) + Environment.NewLine + ex.Message, ex);
            }
            // The custom rule receives this instance as its rule checker, together with the
            // employee's day summaries and both error lists, and is called only when no built-in
            // daily check reported an error.
            lAnyActive = lAnyActive || iTagesprogrammRegel.Prüfe(pTagessumme, pTagessummenDesMitarbeiters, this, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten);

            // Weekly and monthly checks come last; each returns false without checking on days it
            // does not apply to, so on other days only the daily checks can report.
            lAnyActive = lAnyActive || PrüfeWochenRegeln(pTagessumme, pTagessummenDesMitarbeiters, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten, pDB);
            lAnyActive = lAnyActive || PrüfeMonatsRegeln(pTagessumme, pTagessummenDesMitarbeiters, lListeDerFehlerInAllenBuchungen, lListeDerFehlerInAktivenBuchungen, pGlobaleDaten, pDB);

            return lAnyActive;
        }

        /// <summary>
        /// Checks the month rule of the employee's working-time model on days where
        /// TageBisEndeMonat returns zero: the GZ saldo maximum, then the minimum, then the month
        /// rule's custom rule, with each one skipped once an earlier one returned true.
        /// </summary>
        private bool PrüfeMonatsRegeln(TTagessumme
            pTagessumme,
            SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten,
            TSZDB pDB)
        {
            if (pTagessumme.Datum.TageBisEndeMonat() != 0)
                return false;

            AZRegelMonatParameter pMonatsregeln = pTagessumme.TBenutzerAZModell.AZRegelMonat._Parameter;

            // The correction booking type is searched by GZSaldoMaximumKorrekturBuchungsArtID.
            // When none is found, lKorrekturart is null and PrüfeGZMaximum writes a plain error
            // booking with Dauer 0 instead of a correction.
            TBuchungsArt?lKorrekturart = TSZDBEx.SucheBuchungsarten(pDB, pMonatsregeln.GZSaldoMaximumKorrekturBuchungsArtID.GetValueOrDefault(), null, null).FirstOrDefault();

            bool lFehlerAufgetreten = PrüfeGZMaximum(pTagessumme, pListeDerFehlerInAllenBuchungen, pListeDerFehlerInAktivenBuchungen, pGlobaleDaten, pMonatsregeln.GZSaldoMaximumPrüfen, pMonatsregeln.IntGZSaldoMaximum, pMonatsregeln.GZSaldoMaximumKorrigieren, lKorrekturart, pMonatsregeln.GZSaldoMaximumAlsFehlerAnzeigen);
            // The minimum check receives only the list of all error kinds, so an open overlap
            // error blocks the maximum check but not this one. Both checks use the error kind
            // GZSaldoVerletzt, so an existing saldo error on the day blocks both.
            lFehlerAufgetreten = lFehlerAufgetreten || PrüfeGZMinimum(pTagessumme, pListeDerFehlerInAllenBuchungen, pGlobaleDaten, pMonatsregeln.GZSaldoMinimumPrüfen, pMonatsregeln.IntGZSaldoMinimum, pMonatsregeln.GZSaldoMinimumAlsFehlerAnzeigen);

            IRegel iTagesprogrammRegel;
            // The month rule's custom rule is read even if a saldo check already returned true; a
            // failure is rethrown with the week program's name in the message and the original as
            // inner exception.
            try
            {
                iTagesprogrammRegel = pMonatsregeln.KundenspezRegel;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Die Kundenspezifische Regel des Wochenarbeitszeitmodells '{0}' konnte nicht erstellt werden.", pTagessumme.TBenutzerAZModell.TWochenprogramm.Name) + Environment.NewLine + ex.Message, ex);
            }
            lFehlerAufgetreten = lFehlerAufgetreten || iTagesprogrammRegel.Prüfe(pTagessumme, pTagessummenDesMitarbeiters, this, pListeDerFehlerInAllenBuchungen, pListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            return lFehlerAufgetreten;
        }

        #region Regel-Implementierungen

        /// <summary>
        /// Prüfung der Regel: Zeitüberschneidungen.
        /// </summary>
        private bool PrüfeRegelZeitüberschneidungen(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> lListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            bool lFehlerAufgetreten = false;
            if (!pTagessumme.TTagesprogramm._TPParameter.ZeitüberschneidungenPrüfen)
                return false;
            Guid lFehlerArt = FehlerArt.ÜberschneidungVonZeiteinträgen;
            // As in the other rules here, the check is skipped once any booking of the day carries
            // this error kind, even a deleted or acknowledged one, so it does not run again on
            // that day while that booking exists.
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
                return false;
            // Only bookings that are not deleted, have both times and whose database type has
            // istzeitbyte 1 are compared. Sorting by Kommt ensures that lB2 never starts before
            // lB1 in any pair.
            List<TBuchung> lBuchungen = pTagessumme.Buchungen.Where(lBu => !lBu.Geloescht && lBu.HatStartUndStop && lBu.TBuchungsArtDB.istzeitbyte == 1).OrderBy(lBu => lBu.Kommt).ToList();
            for (int i = 0; i < lBuchungen.Count; i++)
            {
                TBuchung lB1 = lBuchungen[i];
                // Every later booking is compared with lB1, so n bookings give n·(n−1)/2
                // comparisons. Example: lB1 480-720 and lB2 660-780 overlap because 660 lies in
                // [480, 720). The error comment is then built from lB2._Kommt and lB1._Geht, the
                // start and end of the shared span. When lB2 lies entirely within lB1, lB1._Geht
                // is still used as the end.
                for (int j = i + 1; j < lBuchungen.Count; j++)
                {
                    TBuchung lB2 = lBuchungen[j];
                    // The comparisons with the go time are strict, so bookings that only touch (one
                    // goes at 10:00, the next comes at 10:00) do not count as overlapping. Each
                    // overlapping pair adds its own error booking.
                    if (
                        (lB2.Kommt >= lB1.Kommt && lB2.Kommt < lB1.Geht) ||
                        (lB2.Geht > lB1.Kommt && lB2.Geht < lB1.Geht))
                    {
                        lFehlerAufgetreten = true;
                        // The error booking uses the system's automatic-error booking type and the
                        // clock's current time; neither Dauer nor FehlerQuittiertAm is set here.
                        NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit).FehlerKommentar =
                            lB2._Kommt + "-" + lB1._Geht;
                    }
                }
            }
            return lFehlerAufgetreten;
        }

        /// <summary>
        /// Fills two lists of error kinds from the day's bookings. The first holds every kind found
        /// on any booking; the second holds the kinds of bookings that are neither deleted nor
        /// acknowledged (FehlerQuittiertAm null). The rules use the first list to avoid creating an
        /// error twice and the second to hold back while certain errors are open.
        /// </summary>
        private void ListeDerFehlerArten(TTagessumme pTagessumme, out List<Guid> pListeDerFehlerInAktivenBuchungen, out List<Guid> pListeDerFehlerInAllenBuchungen)
        {
            pListeDerFehlerInAktivenBuchungen = new List<Guid>();
            pListeDerFehlerInAllenBuchungen = new List<Guid>();
            for (int i = 0; i < pTagessumme.Buchungen.Count; i++)
            {
                TBuchung lBuchung = pTagessumme.Buchungen[i];
                if (lBuchung.FehlerArtID.HasValue)
                {
                    // Remove before Add keeps each kind once per list, so the lists behave as sets
                    // ordered by last occurrence.
                    pListeDerFehlerInAllenBuchungen.Remove(lBuchung.FehlerArtID.Value);
                    pListeDerFehlerInAllenBuchungen.Add(lBuchung.FehlerArtID.Value);
                    if (!lBuchung.Geloescht)
                        if (!lBuchung.FehlerQuittiertAm.HasValue)
                        {
                            pListeDerFehlerInAktivenBuchungen.Remove(lBuchung.FehlerArtID.Value);
                            pListeDerFehlerInAktivenBuchungen.Add(lBuchung.FehlerArtID.Value);
                        }
                }
            }
        }


        /// <summary>
        /// Erzeugt eine Neue Buchung
        /// </summary>
        /// <param name="pTagessumme"></param>
        /// <param name="pBuchungsartID"></param>
        /// <param name="pFehlerArtID"></param>
        /// <param name="pErstellung"></param>
        /// <returns></returns>
        public TBuchung NeueBuchung(TTagessumme pTagessumme, Guid pBuchungsartID, Guid pFehlerArtID, DateTime pErstellung)
        {
            // The booking gets the day's employee and that employee's cost center, which the pause
            // rule may later replace with order data.
            TBuchung lBuchung = BcBuchungen.ErzeugeNeueBuchung(mDB, pErstellung);
            lBuchung.TBenutzer = pTagessumme.TBenutzer;
            lBuchung.TKostenstelle = lBuchung.TBenutzer.TKostenstelle;

            lBuchung.LetzteÄderungUnterdrücken = true;
            // An unknown booking-type or error-kind id throws FacException with
            // ObjektNichtGefunden. At that point the booking has been created by
            // ErzeugeNeueBuchung but not yet added to the day.
            TBuchungsArt? lBuchungArt = mDB.tBuchungsArt.Find(pBuchungsartID);
            if (lBuchungArt == null)
                throw new FacException(FacException.ExDetail.ObjektNichtGefunden, "Buchungsart unbekannt", null);
            lBuchung.TBuchungsArt = lBuchungArt;
            lBuchung.Datum = pTagessumme.Datum;
            lBuchung.Erstellt = pErstellung;
            lBuchung.Geloescht = false;
            lBuchung.FehlerArtID = pFehlerArtID;
            TFehlerArt? lFehlerArt = mDB.tFehlerArt.Find(pFehlerArtID);
            if (lFehlerArt == null)
                throw new FacException(FacException.ExDetail.ObjektNichtGefunden, "Fehlerart unbekannt", null);
            lBuchung.TFehlerArt = lFehlerArt;

            // The booking is appended to pTagessumme.Buchungen and linked back through Tagessumme,
            // so later loops over the day's bookings in the same run see it. Dauer, comment and
            // FehlerQuittiertAm are left to the caller.
            pTagessumme.Buchungen.Add(lBuchung);
            lBuchung.Tagessumme = pTagessumme;
            return lBuchung;
        }

        /// <summary>
        /// Prüft die Regel: Absenzen.
        /// </summary>
        private bool PrüfeRegelAbsenzen(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Adds a missing-absence error only when the day has no booking that is not deleted,
            // the day program does not set AbsenzIgnorieren and a positive target is planned.
            // While this error is open, it blocks the pause, paid-break and block-time checks.
            if (pListeDerFehlerInAllenBuchungen.Contains(FehlerArt.FehlenderAbsenzEintrag))
                return false;
            if (pTagessumme.Buchungen.Any(lBu => !lBu.Geloescht))
                return false;

            if (pTagessumme.TTagesprogramm._TPParameter.AbsenzIgnorieren)
                return false;

            // The target comes from Plantag.PlanSollzeit when a plan day is present, otherwise
            // from SollZeit.
            if ((pTagessumme.Plantag == null ? pTagessumme.SollZeit : pTagessumme.Plantag.PlanSollzeit) <= 0)
                return false;

            // The error booking's Dauer is set to the day summary's SollZeit.
            NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, FehlerArt.FehlenderAbsenzEintrag, pGlobaleDaten.Uhr.AktuelleZeit).Dauer = pTagessumme.SollZeit;

            return true;
        }


        /// <summary>
        /// Prüft die Regel: Auto-Buchung automatisch erstellen.
        /// </summary>
        private bool PrüfeRegelAutoBuchung(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Books an automatic absence of the configured type, at most once per day, when
            // AutoAbsenzAktiv is set and a booking type is given.
            var lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            if (pListeDerFehlerInAllenBuchungen.Contains(FehlerArt.AutoAbsenz))
                return false;

            if (!lTPParameter.AutoAbsenzAktiv) return false;
            if (!lTPParameter.AutoAbsenzBuchungsArtID.HasValue) return false;

            bool lHatBuchungen = pTagessumme.Buchungen.Where(lBu => !lBu.Geloescht).Any();

            // With AutoAbsenzNurWennKeineBuchungen set, any booking that is not deleted prevents
            // the absence; without it, the absence is added next to the existing bookings.
            if (lTPParameter.AutoAbsenzNurWennKeineBuchungen & lHatBuchungen) return false;

            var lBuchung = NeueBuchung(pTagessumme, lTPParameter.AutoAbsenzBuchungsArtID.Value, FehlerArt.AutoAbsenz, pGlobaleDaten.Uhr.AktuelleZeit);
            // The configured duration is scaled by the ratio of the day's target to the program's
            // target, multiplying before the integer division. Example: IntAutoAbsenzIstZeit 480,
            // SollZeit 240 and IntSollzeit 480 give 480 × 240 / 480 = 240. When IntSollzeit is 0
            // or less, the configured duration is used unscaled.
            int lDauer = lTPParameter.IntAutoAbsenzIstZeit;

            if (lTPParameter.IntSollzeit > 0)
                lDauer = lDauer * pTagessumme.SollZeit / lTPParameter.IntSollzeit;

            lBuchung.Dauer = lDauer;

            // Unless AutoAbsenzAlsFehlerhaft is set, the booking is acknowledged at once and so
            // does not enter the list of active errors on later runs.
            if (!lTPParameter.AutoAbsenzAlsFehlerhaft)
                lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
            return true;
        }

        /// <summary>
        /// Prüft die Regel: Minimale Ruhezeit.
        /// </summary>
        private bool PrüfeRegelRuhezeit(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            var lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            if (pListeDerFehlerInAllenBuchungen.Contains(FehlerArt.Ruhezeit))
                return false;
            if (!lTPParameter.MinimaleRuhezeitAktiv)
                return false;
            // No error is written when Ruhezeit is unknown or reaches IntMinimaleRuhezeit.
            if (!pTagessumme.Ruhezeit.HasValue || pTagessumme.Ruhezeit >= lTPParameter.IntMinimaleRuhezeit)
                return false;

            var lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, FehlerArt.Ruhezeit, pGlobaleDaten.Uhr.AktuelleZeit);
            // Dauer is the shortfall: with a minimum of 660 and a Ruhezeit of 600, the booking
            // gets 60. The comment shows the minimum as configured text.
            lBuchung.Dauer = lTPParameter.IntMinimaleRuhezeit - pTagessumme.Ruhezeit;
            lBuchung.FehlerKommentar = "Minimale Ruhezeit: " + lTPParameter.MinimaleRuhezeit;
            return true;
        }


        /// <summary>
        /// Prüft die Regel: Maximale Arbeitszeit.
        /// </summary>
        private bool PrüfeRegelMaximaleArbeitszeit(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten,
            TSZDB pDB)
        {
            // Compares the day's IstZeit with IntMaximaleArbeitszeit. The excess is booked either
            // as a correction of the configured type or as a plain error without Dauer.
            bool lFehlerAufgetreten = false;

            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;
            Guid lFehlerArt = FehlerArt.MaximaleArbeitszeitÜberschritten;

            if (!lTPParameter.TagesAZPrüfen)
                //Prüfung nicht notwendig
                return false;

            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
                return false;

            if (pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.ÜberschneidungVonZeiteinträgen))
                //Prüfung nicht sinnvoll
                return false;

            if (pTagessumme.IstZeit <= 0)
                return false;

            // lWert is the excess over the maximum; only a positive value is an error.
            int lWert = pTagessumme.IstZeit - lTPParameter.IntMaximaleArbeitszeit;
            if (lWert > 0)
            {
                lFehlerAufgetreten = true;
                TBuchung lBuchung;
                if (lTPParameter.TagesAZKorrigieren)
                {
                    if (lTPParameter.MaxKorrekturBuchungsArtID.HasValue)
                    {
                        lBuchung = NeueBuchung(pTagessumme, lTPParameter.MaxKorrekturBuchungsArtID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        TBuchungsArt lBuchungsart = TSZDBEx.SucheBuchungsarten(pDB, lTPParameter.MaxKorrekturBuchungsArtID, null, null).FirstOrDefault();
                        // The correction is the excess multiplied by the booking type's
                        // GleitzeitFaktor and then negated, with a factor of 0 treated as -1.
                        // Example: an excess of 30 with factor 1 gives -30, with factor 2 gives
                        // -60, and with factor 0 gives +30.
                        lBuchung.Dauer = -1 * (lBuchungsart.GleitzeitFaktor == 0 ? -1 : lBuchungsart.GleitzeitFaktor) * lWert;
                    }
                    else
                    {
                        // Without a configured correction type, the error is written with the
                        // automatic-error type and no Dauer, the same as when correction is
                        // switched off.
                        lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        lBuchung.Dauer = null;
                    }
                }
                else
                {
                    lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                    lBuchung.Dauer = null;
                }

                // The comment puts the formatted IstZeit next to the configured maximum text.
                lBuchung.FehlerKommentar = pTagessumme._IstZeit + " > " + lTPParameter.MaximaleArbeitszeit;

                // TagesAZAlsFehler leaves the error open; otherwise it is acknowledged at the
                // current time.
                if (lTPParameter.TagesAZAlsFehler)
                    lBuchung.FehlerQuittiertAm = null;
                else
                    lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
            }
            return lFehlerAufgetreten;
        }

        /// <summary>
        /// Prüft die Regel: Pausen.
        /// </summary>
        private bool PrüfeRegelPausen(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Checks breaks in two ways. Fixed-window mandatory breaks each need IntDauer of gap
            // time inside their window. Separately, the window-less break with the largest
            // working-time threshold below the day's worked time sets the required total. Each
            // shortfall becomes a correction of PausenKorrekturBuchungsartID or a plain error
            // booking with Dauer 0.
            bool lFehlerAufgetreten = false;
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;
            Guid lFehlerArt = FehlerArt.PausenregelungVerletzt;
            // The check is skipped when there are no mandatory breaks, once this error exists on
            // the day, or while an automatic-absence or missing-absence error is open.
            if (lTPParameter.PflichtPausen.Count > 0 &&
                !pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) &&
                !pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.AutoAbsenz) &&
                !pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.FehlenderAbsenzEintrag))
            {
                // Gaps shorter than IntPausenMindestDauer do not count as breaks in either part of
                // this check.
                List<Zeitbereich> lAktuellePausen = SuchePausen(pTagessumme, lTPParameter.IntPausenMindestDauer);
                //Prüfung der pflichtpausen innerhalb der buchungen
                foreach (PflichtPause lPause in lTPParameter.PflichtPausen)
                {
                    //exakte Zeitangabe
                    if (lPause.Zeitbereich != null)
                    {
                        int lDauerImZeitbereich = 0;
                        foreach (Zeitbereich lZeitbereich in lAktuellePausen)
                        {
                            //überschneidung
                            if (lZeitbereich.IntVon <= lPause.Zeitbereich.IntBis && lZeitbereich.IntBis >= lPause.Zeitbereich.IntVon)
                            {
                                // Only the part of each gap inside the window counts. Example: a
                                // window 720-780 requiring 30, with gaps 700-730 and 760-800,
                                // gives 10 + 20 = 30, which meets the rule. A gap that only
                                // touches the window adds 0.
                                int lVon = Math.Max(lZeitbereich.IntVon, lPause.Zeitbereich.IntVon);
                                int lBis = Math.Min(lZeitbereich.IntBis, lPause.Zeitbereich.IntBis);
                                lDauerImZeitbereich += lBis - lVon;
                            }
                        }
                        if (lDauerImZeitbereich < lPause.IntDauer)
                        {
                            TBuchung? lBuchung;
                            if (lTPParameter.PausenVerletzungKorrigieren &&
                                lTPParameter.PausenKorrekturBuchungsartID.HasValue)
                            {
                                // This path reads PausenKorrekturBuchungsartID.Value only after
                                // checking HasValue, like the minimum-break check further down.
                                lBuchung = NeueBuchung(pTagessumme, lTPParameter.PausenKorrekturBuchungsartID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                                // The correction is the shortfall as a negative value: 20 minutes
                                // found against 30 required gives -10.
                                lBuchung.Dauer = lDauerImZeitbereich - lPause.IntDauer;

                                // When BestimmeEindeutigeAuftragsdaten returns an assignment for
                                // the bookings overlapping the window, the correction takes its
                                // order, work step and cost center. Otherwise it keeps the
                                // employee's cost center from NeueBuchung.
                                IAuftragsObjekt? lZuordnung = BcAuftragsbuchung.BestimmeEindeutigeAuftragsdaten(pTagessumme.Buchungen.Where(lBuchung => lBuchung.Kommt < lPause.Zeitbereich.IntBis && lBuchung.Geht > lPause.Zeitbereich.IntVon).Select<TBuchung, IAuftragsObjekt>(lBuchung => lBuchung).ToList());
                                if (lZuordnung != null)
                                {
                                    lBuchung.TAuftrag = lZuordnung.TAuftrag;
                                    lBuchung.TArbeitsschritt = lZuordnung.TArbeitsschritt;
                                    lBuchung.TKostenstelle = lZuordnung.TKostenstelle;
                                }
                            }
                            else
                            {
                                // Without correction, the error booking has Dauer 0 and only
                                // records the violation.
                                lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                                lBuchung.Dauer = 0;
                            }
                            // Each violated window gets its own booking, with the window and the
                            // required duration in its comment, so several windows can produce
                            // several bookings in one run.
                            KommentarHinzufügen(ref lBuchung, string.Format("Min. Pause {0}-{1}:{2}", lPause._Von, lPause._Bis, lPause._Dauer));
                            if (!lTPParameter.PausenKorrekturAlsFehler)
                                lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                            lFehlerAufgetreten = true;
                        }
                    }
                }

                //Prüfung der Pause ab x Minuten
                int lKommt = int.MaxValue;
                // The worked span runs from the earliest Kommt to the latest Geht of all
                // non-deleted bookings with both times, of any booking type. lDauer sums
                // BerechneteDauer only for bookings whose type has IstZeit. With no such bookings,
                // lKommt and lGeht keep their extreme start values and no gap overlaps the span.
                int lGeht = int.MinValue;
                int lDauer = 0;

                List<TBuchung> lBuchungen = new List<TBuchung>(pTagessumme.Buchungen);
                foreach (TBuchung lBuchung in lBuchungen)
                {
                    if (lBuchung.Geloescht) continue;

                    if (lBuchung.Kommt != null)
                        if (lBuchung.Geht != null)
                        {
                            if (lBuchung.Geht.Value > lGeht)
                                lGeht = lBuchung.Geht.Value;
                            if (lBuchung.Kommt.Value < lKommt)
                                lKommt = lBuchung.Kommt.Value;

                            if (lBuchung.TBuchungsArt.IstZeit)
                                lDauer += lBuchung.BerechneteDauer.GetValueOrDefault();
                        }
                }
                //suche den maximalen Datenatz aus den Pausen
                PflichtPause lMaxPause = new PflichtPause();
                // This zero-threshold default stands for no applicable break: its IntDauer of 0
                // can never be undercut.
                lMaxPause.IntAbArbeitsdauer = 0;
                lMaxPause.IntDauer = 0;
                // Picks the window-less break with the highest IntAbArbeitsdauer strictly below
                // lDauer. Example: breaks from 360 (30) and from 540 (45), with lDauer 400, pick
                // the 360 rule, so 30 minutes are required.
                foreach (PflichtPause lPause in lTPParameter.PflichtPausen)
                    if (lPause.Zeitbereich == null && lDauer > lPause.IntAbArbeitsdauer && lPause.IntAbArbeitsdauer > lMaxPause.IntAbArbeitsdauer)
                        lMaxPause = lPause;
                int lDauerPausen = 0;
                foreach (Zeitbereich lZeitbereich in lAktuellePausen)
                {
                    //verlassen des Arbeitszeitbereichs
                    if (lZeitbereich.IntVon <= lGeht && lZeitbereich.IntBis >= lKommt)
                    {
                        // Gaps are clipped to the worked span, so the open gaps before the first
                        // and after the last work booking add nothing unless non-work bookings
                        // widen the span. Example: span 480-1020 with gaps 720-740 and 900-915
                        // gives 35.
                        int lVon = Math.Max(lZeitbereich.IntVon, lKommt);
                        int lBis = Math.Min(lZeitbereich.IntBis, lGeht);
                        lDauerPausen += lBis - lVon;
                    }
                }



                if (lDauerPausen < lMaxPause.IntDauer)
                {
                    TBuchung? lBuchung;
                    if (lTPParameter.PausenVerletzungKorrigieren &&
                        lTPParameter.PausenKorrekturBuchungsartID != null)
                    {
                        lBuchung = NeueBuchung(pTagessumme, lTPParameter.PausenKorrekturBuchungsartID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        // The correction is the shortfall as a negative Dauer, as in the
                        // fixed-window case.
                        lBuchung.Dauer = lDauerPausen - lMaxPause.IntDauer;
                    }
                    else
                    {
                        lBuchung = NeueBuchung(pTagessumme,
                                                                pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler,
                                                                lFehlerArt,
                                                                pGlobaleDaten.Uhr.AktuelleZeit);
                        lBuchung.Dauer = 0;
                    }
                    KommentarHinzufügen(ref lBuchung, string.Format("Min. Pause ab {0}h: {1}", lMaxPause._Arbeitsdauer, lMaxPause._Dauer));
                    if (lTPParameter.PausenKorrekturAlsFehler)
                        lBuchung.FehlerQuittiertAm = null;
                    else
                        lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                    lFehlerAufgetreten = true;

                }

            }

            return lFehlerAufgetreten;
        }


        /// <summary>
        /// Prüft die Regel: Bezahlte Pausen.
        /// </summary>
        private bool PrüfeRegelBezahltePausen(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Compares bookings of the paid-break type with the configured paid-break windows.
            // Time inside a window beyond its allowance, and any time outside all windows, is
            // taken back with negative bookings of BezPausenAbzugBuchungsartID.
            bool lFehlerAufgetreten = false;
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;
            Guid lFehlerArt = FehlerArt.BezahltePauseÜberschritten;
            if (lTPParameter.IstBezPauseDefiniert &&
                !pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) &&
                !pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.FehlenderAbsenzEintrag))
            {
                //Buchungen für die Bezahlte pause verwenden
                List<TBuchung> lBuchungen = pTagessumme.Buchungen.Where(x => x.BuchungsArtID == lTPParameter.BezPausenBuchungsartID && !x.Geloescht && x.HatStartUndStop).ToList();
                if (!lBuchungen.Any())
                    //Prüfung nicht zulässig, der Fehler wird durch "BuchungsSaldoÜberschrittenRegel" erzeugt
                    return false;
                foreach (PflichtPause lPause in lTPParameter.BezPausen)
                {
                    int lIstZeit = 0;
                    foreach (TBuchung lBuchung in lBuchungen)
                    {
                        // This is the overlap of one paid-break booking with the window; a booking
                        // that does not overlap adds nothing. Example: a window 600-630 allowing
                        // 15 and a booking 600-625 give 25, which is 10 too much.
                        int lVon = Math.Max(lBuchung.Kommt.Value, lPause.Zeitbereich.IntVon);
                        int lBis = Math.Min(lBuchung.Geht.Value, lPause.Zeitbereich.IntBis);
                        if (lBis > lVon)
                            lIstZeit += lBis - lVon;
                    }
                    if (lIstZeit > lPause.IntDauer)
                    {
                        TBuchung lBuchung = NeueBuchung(pTagessumme, lTPParameter.BezPausenAbzugBuchungsartID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        // Dauer is the allowance minus the use, -10 in that example;
                        // BezPausenabzugAlsFehler decides whether the deduction stays open.
                        lBuchung.Dauer = lPause.IntDauer - lIstZeit;
                        KommentarHinzufügen(ref lBuchung, string.Format("Bezahlte Pause zwischen {0}-{1} max. {2}", lPause._Von, lPause._Bis, lPause._Dauer));
                        if (!lTPParameter.BezPausenabzugAlsFehler)
                            lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                        lFehlerAufgetreten = true;
                    }
                }
                // The second pass works per booking: its BerechneteDauer minus its overlap with
                // every window is paid-break time outside the windows. Example: a booking 590-625
                // with BerechneteDauer 35 and the window 600-630 leaves 10 outside, booked as -10.
                foreach (TBuchung lBuchung in lBuchungen)
                {
                    int lIstZeitBezPaus = 0;
                    lIstZeitBezPaus += lBuchung.BerechneteDauer.GetValueOrDefault();
                    foreach (PflichtPause lPause in lTPParameter.BezPausen)
                    {
                        int lVon = Math.Max(lBuchung.Kommt.Value, lPause.Zeitbereich.IntVon);
                        int lBis = Math.Min(lBuchung.Geht.Value, lPause.Zeitbereich.IntBis);
                        if (lBis > lVon)
                            lIstZeitBezPaus -= lBis - lVon;
                    }
                    if (lIstZeitBezPaus > 0)
                    {
                        TBuchung lBuchung2 = NeueBuchung(pTagessumme,
                                                                            lTPParameter.BezPausenAbzugBuchungsartID.Value,
                                                                            lFehlerArt,
                                                                            pGlobaleDaten.Uhr.AktuelleZeit);
                        // These outside-window deductions get no acknowledgement time here, unlike
                        // those of the first pass.
                        lBuchung2.Dauer = -1 * lIstZeitBezPaus;
                        KommentarHinzufügen(ref lBuchung2, string.Format("Bezahlte Pause ausserhalb! (Buchung {0}-{1})", lBuchung._Kommt, lBuchung._Geht));
                        lFehlerAufgetreten = true;
                    }
                }
            }

            return lFehlerAufgetreten;
        }

        /// <summary>
        /// Prüft die Regel: Vorholzeit.
        /// </summary>
        private bool PrüfeRegelVorholzeit(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Books time worked beyond IntVorholzeitUntergrenze, capped at
            // IntVorholzeitMaximalwert, as a negative booking of the Vorholzeit type.
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;
            Guid lFehlerArt = FehlerArt.Vorholzeit;
            if (!lTPParameter.Vorholzeit)
                //Regel nicht geschaltet
                return false;
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
                //Fehlerhaft nur einmal am tag möglich
                return false;
            if (pTagessumme.Buchungen.Any(x => x.BuchungsArtID == lTPParameter.VorholzeitBuchungsArtID && !x.Geloescht))
                //Vorholzeitbuchung wurde schon verwendet
                return false;
            // Only non-deleted bookings of the relevant types count, and Sum skips null durations.
            // Example: 540 counted, a lower bound of 480 and a maximum of 30 give min(60, 30) =
            // 30, booked as -30. A result of 0 or less books nothing.
            int lIstZeit = Math.Min(pTagessumme.Buchungen.Where(lBu => !lBu.Geloescht && lTPParameter.VorholzeitRelevanteBuchungsartIDs.Contains(lBu.BuchungsArtID)).Sum(lB => lB.BerechneteDauer).GetValueOrDefault() - lTPParameter.IntVorholzeitUntergrenze, lTPParameter.IntVorholzeitMaximalwert);
            if (lIstZeit > 0)
            {
                TBuchung lBuchung = NeueBuchung(pTagessumme, lTPParameter.VorholzeitBuchungsArtID.GetValueOrDefault(), lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                lBuchung.Dauer = -1 * lIstZeit;
                // The booking is acknowledged at its own creation time, so it never counts as an
                // open error.
                lBuchung.FehlerQuittiertAm = lBuchung.Erstellt;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Gibt eine Liste der Vorhandenen Pausen des Tags zurück
        /// </summary>
        /// <param name="pTagessumme"></param>
        /// <param name="pMindestDauer"></param>
        /// <returns></returns>
        public List<Zeitbereich> SuchePausen(TTagessumme pTagessumme, int pMindestDauer)
        {
            // Derives the day's breaks as gaps between work bookings that are not deleted and have
            // both times, sorted by Kommt and then Geht. It returns the gaps whose Dauer reaches
            // pMindestDauer, sorted by start.
            List<Zeitbereich> lPausen = new List<Zeitbereich>();
            List<TBuchung> lBuchungen = new List<TBuchung>(pTagessumme.Buchungen.Where(lBu => !lBu.Geloescht && lBu.HatStartUndStop && lBu.TBuchungsArt.IstZeit).OrderBy(lBu => lBu.Kommt).ThenBy(lBu => lBu.Geht));
            if (lBuchungen.Count > 0)
            {
                //Gibt es Auch einen Pausenbereich vor der ersten oder nach der letzten Buchung?
                //Vor der ersten Buchung...
                Zeitbereich lPause = new Zeitbereich();
                // The gap before the first booking starts at 0.
                lPause.IntVon = 0;
                lPause.IntBis = lBuchungen[0].Kommt.Value;
                lPausen.Add(lPause);
                //Nach der letzten Buchung...
                lPause = new Zeitbereich();
                // The gap after the last booking in sort order starts at that booking's Geht; its
                // end is given through the text property _Bis.
                lPause.IntVon = lBuchungen[lBuchungen.Count - 1].Geht.Value;
                lPause._Bis = "999:99";
                lPausen.Add(lPause);
                //Pausen innerhalb der Buchungen..
                for (int i = 0; i < lBuchungen.Count - 1; i++)
                {
                    // Each inner gap runs from booking i's Geht to booking i+1's Kommt. Example:
                    // bookings 480-720 and 750-1020 give the gap 720-750.
                    lPause = new Zeitbereich();
                    lPause.IntVon = lBuchungen[i].Geht.Value;
                    lPause.IntBis = lBuchungen[i + 1].Kommt.Value;
                    lPausen.Add(lPause);
                }
            }
            else
            {
                //Alle!!! Buchungen sind Pausen, da sonst keine buchungen vorhanden sind...
                Zeitbereich lPause = new Zeitbereich();
                // With no work bookings, the whole day is one break starting at 0.
                lPause.IntVon = 0;
                lPause._Bis = "999:99";
                lPausen.Add(lPause);
            }
            return lPausen.Where(lPause => lPause.Dauer >= pMindestDauer).OrderBy(lPause => lPause.IntVon).ToList();
        }

        /// <summary>
        /// Fügt dem Kommentar der Buchung den übergebenen Text hinzu
        /// </summary>
        /// <param name="pBuchung"></param>
        /// <param name="pKommentar"></param>
        public void KommentarHinzufügen(ref TBuchung pBuchung, string pKommentar)
        {
            // The new text goes in front of the existing comment, separated by CR LF. It is
            // skipped when the existing comment already contains it anywhere, even as part of a
            // longer text. The result is trimmed.
            string lZusatztext = pBuchung.FehlerKommentar;
            if (string.IsNullOrEmpty(lZusatztext))
                lZusatztext = pKommentar;
            else
            {
                if (!lZusatztext.Contains(pKommentar))
                    lZusatztext = pKommentar + "\r\n" + lZusatztext;
            }
            pBuchung.FehlerKommentar = lZusatztext.Trim();
        }


        /// <summary>
        /// Prüft die Regel: Zuschlagsregelung.
        /// </summary>
        private bool PrüfeRegelZuschläge(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Adds a surcharge booking made of a fixed percentage of IstZeit plus percentages for
            // work time inside the configured time-of-day windows.
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            if (!lTPParameter.FixerZuschlagAktiv && lTPParameter.ZuschlägeProTageszeit.Count <= 0)
                //Regel nicht konfiguriiert
                return false;
            if (!lTPParameter.ZuschlagBuchungsArtID.HasValue)
                //Buchungsart nicht konfiguriert
                return false;

            Guid lFehlerArt = FehlerArt.AutomatischerZuschlag;
            // No surcharge is computed while an overlap error is open.
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) ||
                pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.ÜberschneidungVonZeiteinträgen))
                //Fehler kann nicht doppelt auftreten
                return false;

            List<string> lMaßnahmen = new List<string>();
            // Amounts are summed as decimals and truncated when stored. Example: IstZeit 480 at
            // 10% gives 48.0, and a booking 1380-1440 in a window 1320-1440 at 25% adds 15.0, for
            // a total of 63.
            decimal lGesamtZuschlag = 0;

            //Fixer Zuschlag
            if (lTPParameter.FixerZuschlagAktiv)
            {
                lGesamtZuschlag += (pTagessumme.IstZeit * lTPParameter.ProzZuschlag) / 100M;
                lMaßnahmen.Add(string.Format("Fix {0}% von {1}", lTPParameter.ProzZuschlag, pTagessumme._IstZeit));
            }

            //Tageszeitbereiche
            foreach (ZuschlagProTageszeit lZuschlag in lTPParameter.ZuschlägeProTageszeit)
                foreach (TBuchung lBuchung in pTagessumme.Buchungen)
                    if (!lBuchung.Geloescht && lBuchung.HatStartUndStop && lBuchung.TBuchungsArt.IstZeit)
                    {
                        // Every pair of window and booking adds its overlap separately, so time
                        // covered by two overlapping windows earns both surcharges.
                        int lVon = Math.Max(lBuchung.Kommt.Value, lZuschlag.Zeitbereich.IntVon);
                        int lBis = Math.Min(lBuchung.Geht.Value, lZuschlag.Zeitbereich.IntBis);
                        int lIstZeit = lBis - lVon;
                        if (lIstZeit > 0)
                        {
                            lGesamtZuschlag += (lIstZeit * lZuschlag.IntProzZuschlag) / 100M;
                            lMaßnahmen.Add(string.Format("{0}-{1}:{2}%", KonvertierFunktionen.MinutenToString(lVon, true, false), KonvertierFunktionen.MinutenToString(lBis, true, false), lZuschlag.ProzZuschlag));
                        }
                    }

            if (lGesamtZuschlag > 0)
            {
                TBuchung lBuchung = NeueBuchung(pTagessumme, lTPParameter.ZuschlagBuchungsArtID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                // The cast drops the fractional part, so 7.9 becomes 7.
                lBuchung.Dauer = (int)lGesamtZuschlag;
                // The comment lists each part of the calculation, separated by commas.
                lBuchung.FehlerKommentar = string.Join(", ", lMaßnahmen);
                if (lTPParameter.ZuschlagAlsFehlerMarkieren)
                    lBuchung.FehlerQuittiertAm = null;
                else
                    lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Prüft die Regel: Sperrzeiten.
        /// </summary>
        private bool PrüfeRegelSperrzeiten(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Handles bookings that overlap a blocked time window. Depending on the correction
            // settings, the booking is offset, cut or marked, or a correction booking is added.
            bool lFehlerAufgetreten = false;
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            Guid lFehlerArt = FehlerArt.SperrzeitVerletzt;
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
                return false;

            foreach (Zeitbereich lSperrzeit in lTPParameter.Sperrzeiten)
            {
                // A fresh copy of the bookings is walked for each window because bookings are
                // added inside the loop; bookings created for an earlier window are part of the
                // copy for the next one.
                foreach (TBuchung lBuchung in new List<TBuchung>(pTagessumme.Buchungen))
                {
                    if (lBuchung.Geht != null && lBuchung.Kommt != null && !lBuchung.Geloescht)
                    {
                        // lIstZeit is the overlap with the window; bookings that only touch it
                        // give 0 and are ignored.
                        int lVon = Math.Max(lBuchung.Kommt.Value, lSperrzeit.IntVon);
                        int lBis = Math.Min(lBuchung.Geht.Value, lSperrzeit.IntBis);
                        int lIstZeit = lBis - lVon;
                        if (lIstZeit > 0)
                        {
                            string lMaßnahme = string.Format("{0}-{1}", lSperrzeit._Von, lSperrzeit._Bis);
                            // This is captured before any branch marks the booking, so marking it
                            // in this pass does not change which branch runs.
                            bool lBuchungIstSchonFehlerhaft = lBuchung.FehlerArtID != null;
                            // A booking that starts before and ends after the window keeps its
                            // times and is offset by a booking of its own type with the negative
                            // overlap. Example: booking 480-1020 and window 720-780 give -60.
                            if (lTPParameter.SperrzeitBuchungAufSperrzeitKorrigieren &&
                            lBuchung.Kommt < lSperrzeit.IntVon && lBuchung.Geht > lSperrzeit.IntBis)
                            {
                                ErzeugeBuchung(pTagessumme, lBuchung.BuchungsArtID, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit, lMaßnahme, -lIstZeit, lTPParameter.SperrzeitVerletzungAlsFehlerhaft);
                                TBuchung lGesperrteBuchung = lBuchung;
                                lGesperrteBuchung.FehlerArtID = lFehlerArt;
                                bool alsfehler = lTPParameter.SperrzeitVerletzungAlsFehlerhaft;
                                KommentarHinzufügen(ref lGesperrteBuchung, lMaßnahme);
                                MarkiereBuchungAlsFehlerhaft(ref lGesperrteBuchung, alsfehler, pGlobaleDaten.Uhr.AktuelleZeit);
                                lFehlerAufgetreten = true;
                            }
                            else if (lTPParameter.SperrzeitBuchungAufSperrzeitKorrigieren && SchneideBuchungGemässSperrzeit(lBuchung, lSperrzeit, lMaßnahme))
                            {
                                // This branch is reached only when correction is on and
                                // SchneideBuchungGemässSperrzeit moved one of the booking's times
                                // out of the window. The booking itself carries the error, and no
                                // extra booking is made.
                                TBuchung lGesperrteBuchung = lBuchung;
                                lGesperrteBuchung.FehlerArtID = lFehlerArt;
                                bool alfehler = lTPParameter.SperrzeitVerletzungAlsFehlerhaft;
                                MarkiereBuchungAlsFehlerhaft(ref lGesperrteBuchung, alfehler, pGlobaleDaten.Uhr.AktuelleZeit);
                                lFehlerAufgetreten = true;
                            }
                            else
                            {
                                // Without correction, or when the cut changed nothing, a booking
                                // without an error kind is marked with this one.
                                if (!lBuchungIstSchonFehlerhaft)
                                {
                                    TBuchung lGesperrteBuchung = lBuchung;
                                    lGesperrteBuchung.FehlerArtID = lFehlerArt;
                                    KommentarHinzufügen(ref lGesperrteBuchung, lMaßnahme);
                                    bool alsfehler = lTPParameter.SperrzeitVerletzungAlsFehlerhaft;
                                    MarkiereBuchungAlsFehlerhaft(ref lGesperrteBuchung, alsfehler, pGlobaleDaten.Uhr.AktuelleZeit);
                                    lFehlerAufgetreten = true;
                                }
                                // A booking that already had an error kind keeps it; a separate
                                // error booking without Dauer is added instead, unless automatic
                                // correction is on.
                                if (lBuchungIstSchonFehlerhaft && !lTPParameter.SperrzeitVerletzungAutoKorrektur)
                                {
                                    Guid lNeueBuchungsArtID = pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler;
                                    int? lDauer = null;
                                    bool alsfehler = lTPParameter.SperrzeitVerletzungAlsFehlerhaft;
                                    var x = ErzeugeBuchung(pTagessumme, lNeueBuchungsArtID, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit, lMaßnahme, lDauer, alsfehler);
                                    lFehlerAufgetreten = true;
                                }
                                // Automatic correction adds a booking of SperrzeitBuchungsArtID
                                // with the negative overlap, whether or not the original booking
                                // was marked above.
                                if (lTPParameter.SperrzeitVerletzungAutoKorrektur)
                                {
                                    //es wird eine neue Buchung erzeugt und die alte unverändert gelassen
                                    var x = ErzeugeBuchung(pTagessumme, lTPParameter.SperrzeitBuchungsArtID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit, lMaßnahme, -lIstZeit, lTPParameter.SperrzeitAutoKorrekturAlsFehlerhaft);
                                    lFehlerAufgetreten = true;
                                }
                                if (lBuchungIstSchonFehlerhaft)
                                    lFehlerAufgetreten = true;
                            }
                        }
                    }
                }
            }

            return lFehlerAufgetreten;
        }

        /// <summary>
        /// Erzeugt Eine Neue buchung im übergebenen Tagessumme Objekt
        /// </summary>
        /// <param name="pTagessumme"></param>
        /// <param name="pBuchungsArt"></param>
        /// <param name="pFehlerArtID"></param>
        /// <param name="pZeit"></param>
        /// <param name="pKommentar"></param>
        /// <param name="pDauer"></param>
        /// <param name="pAlsFehlerhaftMarkieren"></param>
        /// <returns></returns>
        private TBuchung ErzeugeBuchung(TTagessumme pTagessumme, Guid pBuchungsArt, Guid pFehlerArtID, DateTime pZeit, string pKommentar, int? pDauer, bool pAlsFehlerhaftMarkieren)
        {
            TBuchung lBuchung = NeueBuchung(pTagessumme, pBuchungsArt, pFehlerArtID, pZeit);
            lBuchung.Dauer = pDauer;
            MarkiereBuchungAlsFehlerhaft(ref lBuchung, pAlsFehlerhaftMarkieren, pZeit);
            KommentarHinzufügen(ref lBuchung, pKommentar);

            return lBuchung;
        }

        /// <summary>
        /// Versucht die Buchung gemässe der Übergebenen Sperrzeit zu schneiden
        /// </summary>
        /// <param name="pBuchung"></param>
        /// <param name="pSperrzeit"></param>
        /// <param name="pSperrzeitText"></param>
        /// <returns></returns>
        private static bool SchneideBuchungGemässSperrzeit(TBuchung pBuchung, Zeitbereich pSperrzeit, string pSperrzeitText)
        {
            // Moves a start that lies strictly inside the window to the window's end, and an end
            // strictly inside to the window's start. Example: window 720-780 and booking 750-900
            // become 780-900. A booking entirely inside the window gets Kommt 780 and Geht 720 and
            // is then emptied.
            bool lDidTheCut = false;
            // The original times are captured before any change so that the comment can show them.
            string lOriginalbuchung = pSperrzeitText + " (Orig: " + pBuchung._Kommt + "-" + pBuchung._Geht + ")";
            if (pBuchung.Kommt > pSperrzeit.IntVon && pBuchung.Kommt < pSperrzeit.IntBis)
            {
                pBuchung.Kommt = pSperrzeit.IntBis;
                lDidTheCut = true;
            }

            if (pBuchung.Geht > pSperrzeit.IntVon && pBuchung.Geht < pSperrzeit.IntBis)
            {
                pBuchung.Geht = pSperrzeit.IntVon;
                lDidTheCut = true;
            }
            //Strings vêrschönern
            if (lDidTheCut)
                pBuchung.FehlerKommentar = lOriginalbuchung + "\r\n" + pBuchung.FehlerKommentar;

            // When the cut leaves no positive span, both times are set to null. This also happens
            // to a booking that starts at the window start and ends inside the window, such as
            // 720-750 in 720-780.
            if (pBuchung.Kommt >= pBuchung.Geht)
            {
                //buchung muss null gestellt werden
                pBuchung.Kommt = null;
                pBuchung.Geht = null;
            }
            return lDidTheCut;
        }

        /// <summary>
        /// A true flag leaves the error open by clearing FehlerQuittiertAm; false acknowledges it
        /// at pZeitQuittierung.
        /// </summary>
        private static void MarkiereBuchungAlsFehlerhaft(ref TBuchung pBuchung, bool pAlsFehlerhaftMarkieren, DateTime pZeitQuittierung)
        {
            if (pAlsFehlerhaftMarkieren)
                pBuchung.FehlerQuittiertAm = null;
            else
                pBuchung.FehlerQuittiertAm = pZeitQuittierung;
        }


        /// <summary>
        /// Prüft die Regel: Gleitzeitsaldo-Maximum.
        /// </summary>
        private bool PrüfeRegelGZSaldoMaximum(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten,
            TSZDB pDB)
        {
            // Checks the day's GZ saldo against the day program's IntSaldoLimite, using
            // SaldoLimiteBuchungsArtID as the correction type.
            var lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            TBuchungsArt lBuchungsArt = TSZDBEx.SucheBuchungsarten(pDB, lTPParameter.SaldoLimiteBuchungsArtID.GetValueOrDefault(), null, null).FirstOrDefault();

            return PrüfeGZMaximum(pTagessumme, pListeDerFehlerInAllenBuchungen, pListeDerFehlerInAktivenBuchungen, pGlobaleDaten, lTPParameter.GZSaldoMaximumPrüfen, lTPParameter.IntSaldoLimite, lTPParameter.GZSaldoKorrigieren, lBuchungsArt, lTPParameter.GZSaldoMaxAlsFehler);
        }

        /// <summary>
        /// Shared by the daily and monthly maximum checks: an excess of GleitzeitSaldo over
        /// pSaldoLimite becomes a correction or an error booking. An open overlap error or an
        /// existing GZSaldoVerletzt booking suppresses the check.
        /// </summary>
        private bool PrüfeGZMaximum(TTagessumme pTagessumme, List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten, bool pGZSaldoMaximumPrüfen, int pSaldoLimite, bool pSaldoKorrigieren, TBuchungsArt pKorrekturBuchungsart, bool pKorrekturalsFehlerAnzeigen)
        {
            Guid lFehlerArt = FehlerArt.GZSaldoVerletzt;
            if (pGZSaldoMaximumPrüfen &&
            !pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) &&
            !pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.ÜberschneidungVonZeiteinträgen))
            {
                int lWert = pTagessumme.GleitzeitSaldo - pSaldoLimite;
                if (lWert > 0)
                {
                    TBuchung lBuchung;
                    if (pSaldoKorrigieren &&
                        pKorrekturBuchungsart != null)
                    {
                        lBuchung = NeueBuchung(pTagessumme, pKorrekturBuchungsart.Id, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        // Example: a saldo of 1200 against a limit of 1000 with factor 1 gives
                        // -200; a factor of 0 is treated as -1 and gives +200.
                        lBuchung.Dauer = -1 * (pKorrekturBuchungsart.GleitzeitFaktor == 0 ? -1 : pKorrekturBuchungsart.GleitzeitFaktor) * lWert;
                    }
                    else
                    {
                        lBuchung = NeueBuchung(pTagessumme,
                                                                pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler,
                                                                lFehlerArt,
                                                                pGlobaleDaten.Uhr.AktuelleZeit);
                        lBuchung.Dauer = 0;
                    }
                    // The comment shows the limit formatted by MinutenToString.
                    lBuchung.FehlerKommentar = "GZ Saldo Maximum: " + KonvertierFunktionen.MinutenToString(pSaldoLimite, false, false);
                    if (pKorrekturalsFehlerAnzeigen)
                        lBuchung.FehlerQuittiertAm = null;
                    else
                        lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüft die Regel: Gleitzeitsaldo-Minimum.
        /// </summary>
        private bool PrüfeRegelGZSaldoMinimum(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            var lTPParameter = pTagessumme.TTagesprogramm._TPParameter;

            return PrüfeGZMinimum(pTagessumme, pListeDerFehlerInAllenBuchungen, pGlobaleDaten, lTPParameter.GZSaldoMinimumPrüfen, lTPParameter.IntSaldoLimiteMinmum, lTPParameter.GZSaldoMinAlsFehler);
        }

        /// <summary>
        /// Shared by the daily and monthly minimum checks: a saldo below pSaldoLimite produces only
        /// an error booking with Dauer 0, never a correction.
        /// </summary>
        private bool PrüfeGZMinimum(TTagessumme pTagessumme, List<Guid> pListeDerFehlerInAllenBuchungen, GlobaleDaten pGlobaleDaten, bool pGZSaldoMinimumPrüfen, int pSaldoLimite, bool pGZSaldoMinAlsFehler)
        {
            Guid lFehlerArt = FehlerArt.GZSaldoVerletzt;
            if (pGZSaldoMinimumPrüfen &&
            !pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) &&
            pTagessumme.GleitzeitSaldo < pSaldoLimite)
            {
                TBuchung lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                lBuchung.Dauer = 0;
                lBuchung.FehlerKommentar = "GZ Saldo Minimum: " + KonvertierFunktionen.MinutenToString(pSaldoLimite, false, false);
                // The booking is acknowledged at once unless pGZSaldoMinAlsFehler is set.
                if (!pGZSaldoMinAlsFehler)
                    lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Prüft die Regel: Wochenweise maximale Arbeitszeit.
        /// </summary>
        private bool PrüfeWochenRegeln(
            TTagessumme pTagessumme,
            SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten,
            TSZDB pDB)
        {
            // Runs on Sundays only. It sums IstZeit over the week ending that day and books any
            // excess over the week program's maximum. It then runs the week program's custom rule
            // if nothing was reported.
            bool lFehlerAufgetreten = false;

            if (pTagessumme.Datum.DayOfWeek != DayOfWeek.Sunday)
                //Nicht am Ende der woche, Regel nicht prüfen
                return false;

            WPParameter lWPParameter = pTagessumme.TBenutzerAZModell.TWochenprogramm._WPParameter;
            Guid lFehlerArt = FehlerArt.MaximaleArbeitszeitProWocheÜberschritten;
            IRegel iWochenprogrammRegel;
            if (!pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt) &&
            !pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.ÜberschneidungVonZeiteinträgen) &&
            //Prüfung insgesamt nötig
            lWPParameter.MaximaleArbeitszeitPrüfen)
            {
                int lIstZeit = 0;
                // The seven keys run from Datum minus six days to Datum, Monday through Sunday.
                // Days missing from pTagessummenDesMitarbeiters add nothing, and lookup is by
                // exact DateTime key, time of day included.
                for (DateTime i = pTagessumme.Datum.AddDays(-6); i <= pTagessumme.Datum; i = i.AddDays(1))
                    if (pTagessummenDesMitarbeiters.ContainsKey(i))
                        lIstZeit += pTagessummenDesMitarbeiters[i].IstZeit;

                if (lIstZeit > lWPParameter.IntMaximaleArbeitszeit)
                {
                    lFehlerAufgetreten = true;
                    TBuchung lBuchung;
                    if (lWPParameter.MaximaleArbeitszeitÜberschreitungKorrigieren &&
                        lWPParameter.MaxKorrekturBuchungsArtID.HasValue)
                    {
                        lBuchung = NeueBuchung(pTagessumme, lWPParameter.MaxKorrekturBuchungsArtID.Value, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        // The correction is negative, and equal to the excess. For example, a
                        // maximum of 2400 against 2520 worked gives -120.
                        // MaxKorrekturBuchungsArtID is checked before it is read.
                        lBuchung.Dauer = lWPParameter.IntMaximaleArbeitszeit - lIstZeit;
                    }
                    else
                    {
                        lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);
                        lBuchung.Dauer = 0;
                    }
                    // The comment shows the summed IstZeit formatted by MinutenToString and the
                    // configured maximum as text.
                    lBuchung.FehlerKommentar = "Istzeit " + KonvertierFunktionen.MinutenToString(lIstZeit, false, false) + "  Maximum " + lWPParameter.MaximaleArbeitszeit;

                    if (lWPParameter.MaxArbeitszeitKorrekturenAlsFehlerMarkieren)
                        lBuchung.FehlerQuittiertAm = null;
                    else
                        lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
                }
            }
            // The custom rule is read on every Sunday, also after the maximum check has reported;
            // it is only called when nothing was reported.
            try
            {
                iWochenprogrammRegel = lWPParameter.KundenspezRegel;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Die Kundenspezifische Regel des Wochenarbeitszeitmodells '{0}' konnte nicht erstellt werden.", pTagessumme.TBenutzerAZModell.TWochenprogramm.Name) + Environment.NewLine + ex.Message, ex);
            }
            lFehlerAufgetreten = lFehlerAufgetreten || iWochenprogrammRegel.Prüfe(pTagessumme, pTagessummenDesMitarbeiters, this, pListeDerFehlerInAllenBuchungen, pListeDerFehlerInAktivenBuchungen, pGlobaleDaten);
            return lFehlerAufgetreten;
        }

        /// <summary>
        /// Prüft die Regel: Blockzeiten.
        /// </summary>
        private bool PrüfeRegelBlockzeiten(
            TTagessumme pTagessumme,
            List<Guid> pListeDerFehlerInAllenBuchungen,
            List<Guid> pListeDerFehlerInAktivenBuchungen,
            GlobaleDaten pGlobaleDaten)
        {
            // Checks that bookings respect the core-time windows. A start or end strictly inside a
            // window is a violation unless another booking ends or starts at that exact minute.
            // Optionally, a window without any booking is also a violation when the day's
            // duration-only time cannot cover it. The first violation creates one error booking
            // and ends the check.
            var lTPParameter = pTagessumme.TTagesprogramm._TPParameter;
            Guid lNochNichtErzeugt = FehlerArt.BlockzeitVerletzt;
            //vorprüfung
            if (lTPParameter.Blockzeiten.Count <= 0)
                return false;
            if (pListeDerFehlerInAllenBuchungen.Contains(lNochNichtErzeugt))
                return false;

            // Days without a target time and holidays are not checked.
            if (pTagessumme.SollZeit <= 0 || pTagessumme.TFeiertag != null)
                return false;

            if (pListeDerFehlerInAktivenBuchungen.Contains(FehlerArt.FehlenderAbsenzEintrag))
                return false;

            int? lÜberstundenSaldoZumBeginnDesTages = null;
            // lAktiveBuchungen is a deferred query that is evaluated anew at each use; no booking
            // is added before the method returns, so every evaluation sees the same bookings.
            var lAktiveBuchungen = pTagessumme.Buchungen.Where(p => !p.Geloescht && p.HatStartUndStop);

            foreach (Zeitbereich lBlockzeit in lTPParameter.Blockzeiten)
            {
                // Example: window 540-690 with bookings 480-600 and 600-720. The second booking
                // starts inside the window, but the first ends at 600, so there is no gap and no
                // violation. A lone booking 600-720 would be one.
                foreach (TBuchung lBuchung in lAktiveBuchungen)
                {
                    // Kommtzeit istg im Blockzeitbereich
                    if (lBuchung.Kommt.Value > lBlockzeit.IntVon && lBuchung.Kommt.Value < lBlockzeit.IntBis)
                    {
                        //wenn vorgänger Gehtzeit == Kommt, ist es kein verstoß, genauso wenn die Buchung vor der Blockzeit endet...
                        if (lAktiveBuchungen.FirstOrDefault(p => p.Geht == lBuchung.Kommt && !p.Equals(lBuchung)) == null)
                        {
                            // er Blockzeitbereich wird verletzt. Fehler an den Haupttag starten und abbrechen
                            ErzeugeBlockzeitVerletzung(pTagessumme, null, lBlockzeit, pGlobaleDaten, lNochNichtErzeugt, lTPParameter);
                            return true;
                        }
                    }
                    //Gehtzeit ist im Blockzeitbereich
                    if (lBuchung.Geht.Value > lBlockzeit.IntVon && lBuchung.Geht.Value < lBlockzeit.IntBis)
                    {
                        //wenn nachfolger Kommtzeit == Geht, ist es kein verstoß, genauso wenn die Buchung vor der Blockzeit anfängt...
                        if (lAktiveBuchungen.FirstOrDefault(p => p.Kommt == lBuchung.Geht && !p.Equals(lBuchung)) == null)
                        {
                            // er Blockzeitbereich wird verletzt. Fehler an den Haupttag starten und abbrechen 
                            ErzeugeBlockzeitVerletzung(pTagessumme, null, lBlockzeit, pGlobaleDaten, lNochNichtErzeugt, lTPParameter);
                            return true;
                        }
                    }
                }

                //Bei schichtbetrieb muss der Status von der Blockzeitbereichvorbuchung in den tagesprogrammparametern inkludiert sein
                if (lTPParameter.FehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst)
                {
                    // A window counts as covered when any booking overlaps or touches it, which
                    // the three conditions together test; only an uncovered window goes on to the
                    // duration check.
                    bool lBuchungIstVorhanden = lAktiveBuchungen.Any(lBuchung => lBuchung.Kommt < lBlockzeit.IntVon && lBuchung.Geht > lBlockzeit.IntBis);
                    bool lKommtKimmt = lAktiveBuchungen.Any(lBuchung => lBuchung.Kommt >= lBlockzeit.IntVon && lBuchung.Kommt <= lBlockzeit.IntBis);
                    bool lGehtKommt = lAktiveBuchungen.Any(lBuchung => lBuchung.Geht >= lBlockzeit.IntVon && lBuchung.Kommt <= lBlockzeit.IntBis);
                    if (lKommtKimmt || lGehtKommt || lBuchungIstVorhanden)
                        continue;

                    // This sum is computed once per call: BerechneteDauer of all non-deleted
                    // bookings without start and stop.
                    if (lÜberstundenSaldoZumBeginnDesTages == null)
                        lÜberstundenSaldoZumBeginnDesTages = pTagessumme.Buchungen.Where(lBuchung => !lBuchung.Geloescht && !lBuchung.HatStartUndStop).ToList().Sum(lBuchung => lBuchung.BerechneteDauer.GetValueOrDefault(0));

                    // Each uncovered window uses up its Dauer from that sum, and the remainder
                    // carries over to the next window. Example: 240 available and two uncovered
                    // windows of 150 each leave 90, then -60, so the second window is reported.
                    lÜberstundenSaldoZumBeginnDesTages = lÜberstundenSaldoZumBeginnDesTages - lBlockzeit.Dauer;

                    if (lÜberstundenSaldoZumBeginnDesTages < 0)
                    {
                        ErzeugeBlockzeitVerletzung(pTagessumme, null, lBlockzeit, pGlobaleDaten, lNochNichtErzeugt, lTPParameter);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Erzeugt/hängt einen Fehler mit Kommentar an die übergebene Buchung an
        /// </summary>
        /// <param name="pTagessumme"></param>
        /// <param name="pBuchung"></param>
        /// <param name="pBlockzeit"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pFehlerArtID"></param>
        /// <param name="pTPParameter"></param>
        private void ErzeugeBlockzeitVerletzung(TTagessumme pTagessumme, TBuchung? pBuchung, Zeitbereich pBlockzeit, GlobaleDaten pGlobaleDaten, Guid pFehlerArtID, TPParameter pTPParameter)
        {
            string lMaßnahme = string.Format("{0}-{1}", pBlockzeit._Von, pBlockzeit._Bis);

            TBuchung lBuchung;

            // Every call in this class passes no booking, so a new error booking is created. A
            // passed booking without an error kind would itself carry the error; one that already
            // has an error kind gets a new booking on its own day instead.
            if (pBuchung == null)
                lBuchung = NeueBuchung(pTagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, pFehlerArtID, pGlobaleDaten.Uhr.AktuelleZeit);
            else
            {
                if (pBuchung.FehlerArtID == null)
                    lBuchung = pBuchung;
                else
                    lBuchung = NeueBuchung(pBuchung.Tagessumme, pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, pFehlerArtID, pGlobaleDaten.Uhr.AktuelleZeit);
            }
            lBuchung.FehlerArtID = pFehlerArtID;
            KommentarHinzufügen(ref lBuchung, lMaßnahme);
            if (pTPParameter.BlockzeitVerletzungAlsFehlerhaft)
                lBuchung.FehlerQuittiertAm = null;
            else
                lBuchung.FehlerQuittiertAm = pGlobaleDaten.Uhr.AktuelleZeit;
            // LetzteÄderungUnterdrücken is set here as well, so it also holds for a passed booking
            // that NeueBuchung did not create.
            lBuchung.LetzteÄderungUnterdrücken = true;
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// Gibt die ID der angegebenen Buchungsart zurück.
        /// </summary>
        public Guid LiefereBuchungsArtID(string pBezeichnung, Guid? pIDFallsNichtGefunden = null)
        {
            // Looks up the booking type by name and takes the first match; when names repeat,
            // which match comes first depends on the database query.
            TBuchungsArt? lBuchungsart = mDB.tBuchungsArt.Where(o => o.Name == pBezeichnung).FirstOrDefault();
            if (lBuchungsart == null)
            {
                // Without a match, a given non-empty fallback id is returned; otherwise the
                // exception names the missing booking type.
                if (!pIDFallsNichtGefunden.HasValue || pIDFallsNichtGefunden.Value == Guid.Empty)
                    throw new Exception(string.Format("Buchungsart {0} nicht definiert!", pBezeichnung));
                else
                    return pIDFallsNichtGefunden.Value;
            }
            return lBuchungsart.Id;
        }


        /// <summary>
        /// Sucht eine Fehlerart mit der angegebenen Fehlerbezeichnung.
        /// </summary>
        public TFehlerArt SucheFehlerArt(string pBezeichnung)
        {
            // Returns the first error kind whose Beschreibung equals the text, or null when none
            // matches.
            return mDB.tFehlerArt.Where(o => o.Beschreibung == pBezeichnung).FirstOrDefault();
        }

        /// <summary>
        /// Prüft, ob die Fehlerart bereits in der Datenbank existiert. Muss nicht der Fall sein, wenn die Datenbank
        /// von einem neueren Hotfix Server aus angesprochen wird.
        /// </summary>
        public void ErzeugeFehlerartFallsNötig(GlobaleDaten pGlobaleDaten, Guid pFehlerart, string pFerhlerbezeichnung)
        {
            // Works on the context from pGlobaleDaten.NeueTSZDBZumÄndern rather than mDB, and
            // saves that context right after adding; an id that already exists leaves the database
            // untouched.
            TSZDB lDB = pGlobaleDaten.NeueTSZDBZumÄndern;

            if (lDB.tFehlerArt.Find(pFehlerart) != null)
                return;

            lDB.tFehlerArt.Add(new TFehlerArt()
            {
                Id = pFehlerart,
                Beschreibung = pFerhlerbezeichnung,
            });
            lDB.Speichere(true);
        }

        /// <summary>
        /// Gibt die Dauer der Buchung bezogen auf den Zeitbereich in Minuten zurück.
        /// </summary>
        public int DauerImZeitbereich(TBuchung pBuchung, int pVon, int pBis)
        {
            // Clips the booking to the range pVon to pBis. Example: booking 480-720 and range
            // 600-900 give 120. A booking without start or stop, or with no overlap, gives 0.
            if (!pBuchung.HatStartUndStop)
                return 0;
            int lVon = Math.Max(pBuchung.Kommt.Value, pVon);
            int lBis = Math.Min(pBuchung.Geht.Value, pBis);
            int lDauer = lBis - lVon;
            if (lDauer < 0)
                return 0;
            return lDauer;
        }
        #endregion

        #region Logger

        /// <summary>
        /// The logger is created once for the class; GetCurrentMethod inside this static
        /// initializer returns a method declared on BcRegeln, so the logger is named after this
        /// class.
        /// </summary>
        private static readonly ILogger mLogger = LogFactory.Neu(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion



    }
}
