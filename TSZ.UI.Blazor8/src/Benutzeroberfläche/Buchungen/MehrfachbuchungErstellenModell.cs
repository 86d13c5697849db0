/*
 * Backs a form that creates repeated bookings of one booking type for several selected employees
 * over a date range. The constructor builds the selectable employees and org units from the
 * logged-in user's rights on others' bookings, then adds or removes the user per their own-booking
 * right, and hands the result to the multi-selection model, whose change event is forwarded
 * through Geändert. Weekday flags, duration mode and duration fields are held here as state.
 * ErzeugeBuchungen validates that state, creates and saves all entries in a fresh database
 * context, then raises Geändert and Bestätigt.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using MudBlazor.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen
{
    public class MehrfachbuchungErstellenModell
    {
        /// <summary>
        /// Context used by the constructor and BestimmeBuchungsarten for lookups; the booking
        /// creation opens its own separate context instead.
        /// </summary>
        private TSZDB mDBZumÄndern;
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;

        public Action? Geändert { get; set; }
        public Berechtigung Berechtigungen { get { return mKontext.Berechtigungen; } }

        public MitarbeiterOrgEinheitenMehrfachModell MOFFModell { get; private set; }
        public bool ValidierungsfehlerAnzeigen { get; set; }
        public MudForm Form { get; set; } = new MudForm();
        public List<TBuchungsArt> BuchungsArtAuswahlListe { get; set; } = new List<TBuchungsArt>();


        /// <summary>
        /// Initial value covers the current month, e.g. on the 15th of a month it runs from the 1st
        /// to that month's last day, but the constructor always overwrites it with pZeitraum.
        /// </summary>
        public DateRange Zeitraum { get; set; } = new DateRange(new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), 
            DateTime.Now.EndOfMonth(System.Globalization.CultureInfo.CurrentCulture));

        /// <summary>
        /// Weekdays on which entries are created, Monday to Friday by default; the Wochentag
        /// properties edit this list and it is passed unchanged to both creation calls.
        /// </summary>
        List<DayOfWeek> mWochentagListe { get; set; } = new List<DayOfWeek>() { DayOfWeek.Monday,
                                                                                DayOfWeek.Tuesday,
                                                                                DayOfWeek.Wednesday,
                                                                                DayOfWeek.Thursday,
                                                                                DayOfWeek.Friday };

        public bool NurAnTagenMitSollzeit { get; set; } = true;
        /// <summary>
        /// Selects which duration input applies; only the matching HatFehler check can fail, and
        /// every duration field is passed to creation regardless of mode.
        /// </summary>
        public Konstanten.DauerOptionenWert DauerOptionswert { get; set; } = Konstanten.DauerOptionenWert.InProzent;
        public int DauerInProzent { get; set; } = 100;


        public MehrfachbuchungErstellenModell(TSZKontext pKontext, TSZStrings pStrings, 
            MitarbeiterOrgEinheit? pMitarbeiterOrgEinheit, DateRange pZeitraum, TBenutzer? pSelektierterMitarbeiter = null)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            // The foreign-booking right decides the base set of employees and org units; the
            // own-booking right then edits that same object, so it must run before the set is
            // given to MOFFModell.
            var lStandard = LiefereMitarbeiterLautBerechtigung(mKontext.Berechtigungen.WebFremdeBuchungenBearbeiten);
            ErgänzeRechtaufEigeneBuchungen(mKontext.Berechtigungen.WebBuchungenBearbeiten, lStandard);

            MOFFModell = new MitarbeiterOrgEinheitenMehrfachModell(pKontext, Strings, lStandard, mKontext.MitarbeiterFilterDatenDetails, pMitarbeiterMehrfachAuswahl: true);
            // Preselection happens before the handler is attached, so any change notification it
            // raises cannot reach Geändert.
            if (pSelektierterMitarbeiter != null)
            {
                MOFFModell.SelektiereMitarbeiter(pSelektierterMitarbeiter);
            }
            MOFFModell.Geändert += MOFFModell_Geändert;

            Zeitraum = pZeitraum;
            BuchungsArtAuswahlListe = BestimmeBuchungsarten();
        }


        private void MOFFModell_Geändert()
        {
            Geändert?.Invoke();
        }


        /// <summary>
        /// Maps the foreign-booking right to selectable data: the three lowest levels give an empty
        /// set, delegated levels give the employees of org units relevant to the user's
        /// delegations, and the all-employees levels give every active employee and every org unit.
        /// </summary>
        private MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(Berechtigung.RechtFremdeBuchungenImWeb pBerechtigung)
        {
            switch (pBerechtigung)
            {
                case Berechtigung.RechtFremdeBuchungenImWeb.Nichts:
                case Berechtigung.RechtFremdeBuchungenImWeb.NurInformationen:
                case Berechtigung.RechtFremdeBuchungenImWeb.NurEigeneOrgEinheit:
                    return new MitarbeiterOrgEinheit();

                case Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiter:
                case Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiterMitVerwalten:
                    var lDieAngemeldetenMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDBZumÄndern, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
                    var lAlleOrgEinheitenDesWebNutzers = TSZDBEx.SucheOrgEinheiten(mDBZumÄndern);
                    
                    //Alle Orgeinheiten, die hinsichtlich der Berechtigung des wNutzers und des Vertretungsraumlichs relevant sind.
                    List<TOrgEinheit> lAngezeigteOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeBuchungenImWeb(lAlleOrgEinheitenDesWebNutzers, lDieAngemeldetenMitarbeiter, Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiter);
                    
                    // Alle Mitarbeiter der angezeigten Orgeinheiten
                    var lAngezeigteMitarbeiter = lAngezeigteOrgEinheiten
                        .SelectMany(lOrgEinheit => lOrgEinheit.Mitarbeiter, (lOrgEinheit, lMitarbeiter) => new { lOrgEinheit, lMitarbeiter })
                        .Where(a => a.lMitarbeiter.Aktiv)
                        .Select(a => a.lMitarbeiter);

                    // Each org unit is looked up by Id in mDBZumÄndern and that instance is kept
                    // instead of the one the search returned; the null-forgiving operator assumes
                    // every Id is found.
                    List<TOrgEinheit> lOrgEinheiten = new List<TOrgEinheit>(lAngezeigteOrgEinheiten.Count);
                    foreach (TOrgEinheit lOrgEinheit in lAngezeigteOrgEinheiten)
                    {
                        TOrgEinheit lDBOrgEinheit = mDBZumÄndern.tOrgEinheit.Find(lOrgEinheit.Id)!;
                        lOrgEinheiten.Add(lDBOrgEinheit);
                    }

                    return new MitarbeiterOrgEinheit(lAngezeigteMitarbeiter, lOrgEinheiten);

                case Berechtigung.RechtFremdeBuchungenImWeb.AlleMitarbeiter:
                case Berechtigung.RechtFremdeBuchungenImWeb.AlleMitarbeiterMitVerwalten:
                    var lAlleMitarbeiter = TSZDBEx.SucheMitarbeiter(mDBZumÄndern, 
                                                        pAktiv: true);
                    var lAlleOrgEinheitenDesWebNutzers2 = TSZDBEx.SucheOrgEinheiten(mDBZumÄndern);
                    return new MitarbeiterOrgEinheit(lAlleMitarbeiter, lAlleOrgEinheitenDesWebNutzers2);

                default:
                    throw new NotImplementedException("Berechtigung nicht implementiert.");
            }
        }



        /// <summary>
        /// Read-only own-booking levels remove the logged-in user from the set, writing levels add
        /// them after loading their record by Id from mDBZumÄndern; other values throw.
        /// </summary>
        private void ErgänzeRechtaufEigeneBuchungen(Berechtigung.RechtEigeneBuchungenImWeb pBerechtigung, MitarbeiterOrgEinheit pBestehendeDaten)
        {
            switch (pBerechtigung)
            {
                case Berechtigung.RechtEigeneBuchungenImWeb.Nichts:
                case Berechtigung.RechtEigeneBuchungenImWeb.NurLesend:
                case Berechtigung.RechtEigeneBuchungenImWeb.NurLesenDelegierung:
                    pBestehendeDaten.EntferneMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter.Id);
                    break;


                case Berechtigung.RechtEigeneBuchungenImWeb.SchreibendeDelegierung:
                case Berechtigung.RechtEigeneBuchungenImWeb.Schreibend:
                    TBenutzer lMitarbeiter = mDBZumÄndern.tBenutzer.Find(mKontext.GD.AngemeldeterMitarbeiter.Id)!;
                    pBestehendeDaten.ErgänzeMitarbeiter(lMitarbeiter);
                    break;

                default:
                    throw new NotImplementedException("Berechtigung nicht implementiert.");
            }
        }


        public Action? Bestätigt { get; set; }


        /// <summary>
        /// Employees are reloaded from the new context by the selected IDDB values, so the booking
        /// type is also loaded there; BuchungsArt is non-null here because ValidierungIstOk checked
        /// it.
        /// </summary>
        private void ErzeugeMehrfachBuchung()
        {
            using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                var lMitarbeiterListe = lDB.tBenutzer.Where(b => MOFFModell.SelektierteMitarbeiterIDs.Contains(b.IDDB)).ToList();
                var lBuchungsArt = lDB.tBuchungsArt.Find(BuchungsArt!.Id);

                // The logged-in user is split out because their entries get a visa status derived
                // from the own-booking right, while the others' status comes from the
                // foreign-booking right.
                TBenutzer? lWebBenutzerAlsOrgEinheitsMitglied = lMitarbeiterListe.FirstOrDefault(b => b.IDDB == mKontext.GD.AngemeldeterMitarbeiter.IDDB);
                if (lWebBenutzerAlsOrgEinheitsMitglied != null)
                {
                    BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(lDB, Zeitraum.Start!.Value, Zeitraum.End!.Value, NurAnTagenMitSollzeit, lWebBenutzerAlsOrgEinheitsMitglied, lBuchungsArt,
                                                                                                DauerOptionswert, mDauerVon, mDauerBis, mDauerFix, DauerInProzent, null, Kommentar,
                                                                                                BestimmeVisierungsStatus(mKontext.Berechtigungen, true), mKontext.GD,
                                                                                                mWochentagListe, out _);
                }

                // Removing the user keeps the list call from creating a second set of entries for
                // them; if only the user was selected, the list call is skipped.
                lMitarbeiterListe = lMitarbeiterListe.Where(b => b.IDDB != mKontext.GD.AngemeldeterMitarbeiter.IDDB).ToList();
                if (lMitarbeiterListe.Any())
                {
                    BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiterListe(lDB, Zeitraum.Start!.Value, Zeitraum.End!.Value, NurAnTagenMitSollzeit, lMitarbeiterListe, lBuchungsArt,
                                                                                                DauerOptionswert, mDauerVon, mDauerBis, mDauerFix, DauerInProzent, Kommentar,
                                                                                                BestimmeVisierungsStatus(mKontext.Berechtigungen, false), mKontext.GD,
                                                                                                mWochentagListe, out _);
                }

                // A single save at the end stores the entries from both calls together; if a
                // creation call throws, nothing is saved.
                TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
            }

            Geändert?.Invoke();
        }





        /// <summary>
        /// Compares rights by their numeric enum values, testing the higher threshold first.
        /// Example for own bookings: a right at or above Schreibend gives Visiert, one at or above
        /// only SchreibendeDelegierung gives DelegiertVisiert, and anything lower throws; foreign
        /// bookings use DelegierteMitarbeiterMitVerwalten and DelegierteMitarbeiter the same way.
        /// </summary>
        private TBuchung.VisierungsStatusWert BestimmeVisierungsStatus(Berechtigung pBerechtigung, bool pEigeneBuchung)
        {
            if (pEigeneBuchung)
            {
                if ((int)pBerechtigung.WebBuchungenBearbeiten >= (int)Berechtigung.RechtEigeneBuchungenImWeb.Schreibend)
                {
                    return (TBuchung.VisierungsStatusWert)TBuchung.VisierungsStatusKonstanten.Visiert;
                }
                else if ((int)pBerechtigung.WebBuchungenBearbeiten >= (int)Berechtigung.RechtEigeneBuchungenImWeb.SchreibendeDelegierung)
                {
                    return (TBuchung.VisierungsStatusWert)TBuchung.VisierungsStatusKonstanten.DelegiertVisiert;
                }
                else
                {
                    throw new NotImplementedException("Benutzer hat nicht Berechtigung, eine Buchung zu erstellen.");
                }
            }
            else
            {
                if ((int)pBerechtigung.WebFremdeBuchungenBearbeiten >= (int)Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiterMitVerwalten)
                {
                    return (TBuchung.VisierungsStatusWert)TBuchung.VisierungsStatusKonstanten.Visiert;
                }
                else if ((int)pBerechtigung.WebFremdeBuchungenBearbeiten >= (int)Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiter)
                {
                    return (TBuchung.VisierungsStatusWert)TBuchung.VisierungsStatusKonstanten.DelegiertVisiert;
                }
                else
                {
                    throw new NotImplementedException("Benutzer hat nicht Berechtigung, eine Buchung zu erstellen.");
                }
            }
        }


        /// <summary>
        /// Loads active booking types allowed for the logged-in user's org units, sorted by name;
        /// the constructor stores the result in BuchungsArtAuswahlListe.
        /// </summary>
        public List<TBuchungsArt> BestimmeBuchungsarten()
        {
            return TSZDBEx.SucheBuchungsarten(mDBZumÄndern, pAktiv: true, pZugelassenFürOrgeinheiten: mKontext.GD.AngemeldeterMitarbeiter.OrgEinheiten)
                .OrderBy(p => p._Name)
                .ToList();
        }


        //DropDown-Felder Felder
        public TBuchungsArt? BuchungsArt { get; set; }

        /// <summary>
        /// These seven flags bind checkboxes to mWochentagListe; reading checks membership and
        /// writing adds or removes the day.
        /// </summary>
        public bool Wochentag1_Montag { get { return IstWochentagSelektiert(DayOfWeek.Monday); } set { SelektiereWochentag(DayOfWeek.Monday, value); } }
        public bool Wochentag2_Dienstag { get { return IstWochentagSelektiert(DayOfWeek.Tuesday); } set { SelektiereWochentag(DayOfWeek.Tuesday, value); } }
        public bool Wochentag3_Mittwoch { get { return IstWochentagSelektiert(DayOfWeek.Wednesday); } set { SelektiereWochentag(DayOfWeek.Wednesday, value); } }
        public bool Wochentag4_Donnerstag { get { return IstWochentagSelektiert(DayOfWeek.Thursday); } set { SelektiereWochentag(DayOfWeek.Thursday, value); } }
        public bool Wochentag5_Freitag { get { return IstWochentagSelektiert(DayOfWeek.Friday); } set { SelektiereWochentag(DayOfWeek.Friday, value); } }
        public bool Wochentag6_Samstag { get { return IstWochentagSelektiert(DayOfWeek.Saturday); } set { SelektiereWochentag(DayOfWeek.Saturday, value); } }
        public bool Wochentag7_Sonntag { get { return IstWochentagSelektiert(DayOfWeek.Sunday); } set { SelektiereWochentag(DayOfWeek.Sunday, value); } }

        private bool IstWochentagSelektiert(DayOfWeek pWochentag)
        {
            return mWochentagListe.Contains(pWochentag);
        }

        /// <summary>
        /// Removing first keeps at most one entry per day, even when a checked day is set again.
        /// Unchecking and rechecking Monday moves it to the end of the list. The returned value is
        /// ignored by the setters.
        /// </summary>
        private bool SelektiereWochentag(DayOfWeek pWochentag, bool pSelektiert)
        {
            mWochentagListe.Remove(pWochentag);
            if (pSelektiert)
                mWochentagListe.Add(pWochentag);

            return pSelektiert;

        }


        public string? Kommentar { get; set; }



        /// <summary>
        /// Setting true switches the mode to Fix; setting false does nothing, so another option
        /// must be set true to leave this mode.
        /// </summary>
        public bool DauerFixEnabled
        {
            get { return DauerOptionswert == Konstanten.DauerOptionenWert.Fix; }
            set { if (value) DauerOptionswert = Konstanten.DauerOptionenWert.Fix; }
        }

        /// <summary>
        /// Fails only in Fix mode when no minute value is stored, e.g. an empty input.
        /// </summary>
        public bool DauerFixHatFehler
        {
            get
            {
                if (!DauerFixEnabled)
                    return false;

                if (mDauerFix is null)
                    return true;

                return false;
            }
        }

        int? mDauerFix { get; set; }
        /// <summary>
        /// Text is converted to and from a nullable minute count; a null result leaves mDauerFix
        /// empty, which DauerFixHatFehler reports in Fix mode.
        /// </summary>
        public string? DauerFix
        {
            get { return KonvertierFunktionen.MinutenToString(mDauerFix, printEmpty: false, printPlus: false); }
            set { mDauerFix = KonvertierFunktionen.NullableMinutenFromString(value); }
        }




        public bool DauerInProzentEnabled
        {
            get { return DauerOptionswert == Konstanten.DauerOptionenWert.InProzent; }
            set { if (value) DauerOptionswert = Konstanten.DauerOptionenWert.InProzent; }
        }
        /// <summary>
        /// The percent option has no check, so any DauerInProzent value passes validation.
        /// </summary>
        public bool DauerInProzentHatFehler => false;



        public bool DauerVonBisEnabled
        {
            get { return DauerOptionswert == Konstanten.DauerOptionenWert.VonBis; }
            set { if (value) DauerOptionswert = Konstanten.DauerOptionenWert.VonBis; }
        }

        /// <summary>
        /// Fails in VonBis mode when either bound is missing or the start is later. Example: von
        /// 480 and bis 450 minutes fails, while equal values pass.
        /// </summary>
        public bool DauerVonBisHatFehler
        {
            get
            {
                if (!DauerVonBisEnabled)
                    return false;

                if (mDauerVon == null)
                    return true;

                if (mDauerBis == null)
                    return true;

                if (mDauerVon > mDauerBis)
                    return true;

                return false;
            }
        }

        int? mDauerVon { get; set; }
        public string? DauerVon
        {
            get { return KonvertierFunktionen.MinutenToString(mDauerVon, printEmpty: false, printPlus: false); }
            set { mDauerVon = KonvertierFunktionen.NullableMinutenFromString(value); }
        }

        int? mDauerBis { get; set; }
        public string? DauerBis
        {
            get { return KonvertierFunktionen.MinutenToString(mDauerBis, printEmpty: false, printPlus: false); }
            set { mDauerBis = KonvertierFunktionen.NullableMinutenFromString(value); }
        }



        public bool IstBuchungsartGesetzt
        {
            get
            {
                return (BuchungsArt != null);
            }
        }


        /// <summary>
        /// Both ends must be set, since booking creation reads Start and End with null-forgiving
        /// access.
        /// </summary>
        public bool IstZeitraumGesetzt
        {
            get
            {
                return (Zeitraum?.Start != null && Zeitraum?.End != null);
            }
        }

        /// <summary>
        /// Bestätigt fires only after validation passes and the bookings were created;
        /// ErzeugeMehrfachBuchung has already raised Geändert by then.
        /// </summary>
        public void ErzeugeBuchungen()
        {
            if (!ValidierungIstOk())
                return;

            ErzeugeMehrfachBuchung();

            Bestätigt?.Invoke();
        }

        /// <summary>
        /// Ignores its argument and reads the model state; it returns no message until a validation
        /// attempt has set ValidierungsfehlerAnzeigen, so the field shows no error before the first
        /// submit.
        /// </summary>
        public string? ValidiereZeitraum(string pZeitraum)
        {
            if (!ValidierungsfehlerAnzeigen)
                return null;

            if (!IstZeitraumGesetzt)
                return Strings["Bitte Zeitraum auswählen"];

            return null;
        }



        public bool ValidierungIstOk()
        {
            // The flag is set before the form validates so field validators such as
            // ValidiereZeitraum report their errors during this pass; the return value comes only
            // from the model checks below.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();

            // At least one employee must be selected, otherwise no entries would be created.
            if (MOFFModell.SelektierteMitarbeiter.Count() == 0)
                return false;

            if (!IstBuchungsartGesetzt)
                return false;

            if (DauerFixHatFehler)
                return false;

            if (DauerInProzentHatFehler)
                return false;

            if (DauerVonBisHatFehler)
                return false;

            // Both start and end date are checked here, since booking creation dereferences both
            // start and end.
            if (!IstZeitraumGesetzt)
                return false;

            return true;
        }
    }
}
