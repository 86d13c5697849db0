/*
 * Backs a bookings page by building employee, booking and time filter models from the logged-in
 * user's web rights, loading the matching bookings into a grid model, and opening report and
 * create-booking dialogs over them. The constructor wires filter and grid events so that most
 * changes end in Aktualisieren. Aktualisieren recomputes bookings in a separate writable database
 * context, saves them, then queries the read context mDB and raises Geändert. ButtonAktualisieren
 * also replaces mDB, reloads the user's rights and rebuilds the employee filter. Construction
 * order matters: the employee, booking and time filters must exist before LiefereBuchungseinträge
 * reads them.
 */
namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen
{
    using global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungenFilter;
    using global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
    using global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
    using global::TSZ.UI.Blazor8.Logik;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using static Cytanex.TimeSafeZeiterfassung.Common.Benutzer;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
    using MudBlazor;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds a read database context for the lifetime of the model. Dispose releases it together
    /// with the grid, employee filter and time filter models.
    /// </summary>
    public class BuchungenSeiteModell
    {
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        /// <summary>
        /// Read context used for queries, report construction and rights reload.
        /// ButtonAktualisieren replaces it, while LiefereBuchungseinträge uses its own short-lived
        /// writable context for recomputation.
        /// </summary>
        private TSZDB mDB;
        private readonly IDialogService mDialogService;
        private FortschrittService mFortschrittService;

        public ZeitFilterModell ZFModell { get; set; }
        public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; set; }
        public BuchungenFilterModell BuchungenFilterModell { get; set; }
        public BuchungenDataGridModell BDGModell { get; set; }
        public bool IstBerichtButtonDisabled
        {
            get
            {
                // The report buttons are enabled exactly when the grid holds at least one booking.
                // The same check guards each report-opening method below.
                bool idBerichtAnzeigen = BDGModell.Buchungseinträge.Any();
                if (idBerichtAnzeigen)
                {
                    return false;// Bericht wird angezeigt
                }
                else
                {
                    return true;// Bericht wird nicht angezeigt
                }
            }
        }
        public bool IstBerichtButtonAufrägeDisabled
        {
            get
            {
                // Without the order-time module licence this returns false whatever the grid
                // holds. With the licence it follows IstBerichtButtonDisabled.
                if (!mKontext.GD.Lizenz.ModulAuftragszeiten) // Lizenzierung gewährleistet, daß der Button nicht angezeigt wird
                {
                    return false;// Bericht wird angezeigt
                }
                else
                {
                    return IstBerichtButtonDisabled;
                }
            }
        }
        public Berechtigung Berechtigungen
        {
            get
            {
                return mKontext.Berechtigungen;
            }
        }
        public bool HatBerechtigungFürBuchungenSeite
        {
            get
            {
                // Page access needs either own-booking rights above KeinZugriff or foreign-booking
                // rights above KeineBerechtigung. These comparisons depend on the enum values
                // being ordered by increasing right.
                bool lHatBerechtigung = Berechtigungen.WebBuchungenBearbeiten > Berechtigung.RechtEigeneBuchungenImWeb.KeinZugriff || Berechtigungen.WebFremdeBuchungenBearbeiten > Berechtigung.RechtFremdeBuchungenImWeb.KeineBerechtigung;
                return lHatBerechtigung;
            }
        }
        public bool HatBerechtigungEigeneBuchungErstellen
        {
            get
            {
                // NurLesen is the threshold: only a right strictly above read-only allows creating
                // own bookings.
                bool lHatBerechtigung = Berechtigungen.WebBuchungenBearbeiten > Berechtigung.RechtEigeneBuchungenImWeb.NurLesen;
                return lHatBerechtigung;
            }
        }
        public bool HatBerechtigungFremdeBuchungErstellen
        {
            get
            {
                // Only rights ordered after Feld_2_Bearbeiten count for creating foreign bookings,
                // and Feld_2_Bearbeiten itself does not.
                // LiefereMitarbeiterDieBuchungErstellenDürfen uses the same threshold.
                bool lHatBerechtigung = Berechtigungen.WebFremdeBuchungenBearbeiten > Berechtigung.RechtFremdeBuchungenImWeb.Feld_2_Bearbeiten;
                return lHatBerechtigung;
            }
        }
        public bool HatBerechtigungAntragStellen
        {
            get
            {
                bool lHatBerechtigung = (Berechtigungen.WebAnträgeStellen > Berechtigung.RechtAnträgeStellenImWeb.KeinZugriff);
                return lHatBerechtigung;
            }
        }

        /// <summary>
        /// pNurMeineFehlerAnzeigen preselects the logged-in employee, limits the status filter to
        /// faulty bookings and moves the time filter back to the oldest unacknowledged faulty
        /// booking. Otherwise the filters keep their defaults.
        /// </summary>
        public BuchungenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService, bool pNurMeineFehlerAnzeigen)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDB = TSZDBFunktionen.NeueDB();
            mFortschrittService = pFortschrittService;
            // This must run before the grid is filled, since LiefereBuchungseinträge reads the
            // selected employee IDs.
            MitarbeiterFilterModell = BestimmeMitarbeiterFilterModell();
            if (pNurMeineFehlerAnzeigen)
            {
                MitarbeiterFilterModell.SelektiereMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter);
            }
            BuchungenFilterModell = new TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungenFilter.BuchungenFilterModell(pKontext, pStrings);
            if (pNurMeineFehlerAnzeigen)
            {
                BuchungenFilterModell.SelektierterStatus = TAnzeigeFilter.NurFehlerhafteBuchungen;
            }
            // Each booking-filter change reloads the grid through Aktualisieren.
            BuchungenFilterModell.Aktualisiere += Aktualisieren;
            mDialogService = pDialogService;
            ZFModell = new ZeitFilterModell(pKontext, Strings, "Buchungen");
            if (pNurMeineFehlerAnzeigen)
            {
                // This runs before the grid model exists and before ZFModell.Geändert is
                // subscribed, so changing the period here does not call Aktualisieren. The first
                // load is the LiefereBuchungseinträge call below.
                SetzeZeitfilterAufÄltesteFehlerbuchung();
            }
            BDGModell = new BuchungenDataGridModell(pKontext, pStrings, pDialogService, true);
            // The first load is called directly rather than through Aktualisieren, so no progress
            // indicator is shown and Geändert is not raised during construction.
            LiefereBuchungseinträge();
            // A general grid change goes through ButtonAktualisieren, which also refreshes rights
            // and the employee filter. Edits to one or several bookings go through the lighter
            // handlers below.
            BDGModell.Geändert += ButtonAktualisieren;
            BDGModell.BuchungGeändert += BuchungGeändertHandler; // Attribute dieser Buchung wurden geändert
            BDGModell.BuchungenGeändert += BuchungenGeändertHandler; // Attribute dieser Buchung wurden geändert
            ZFModell.Geändert += Aktualisieren;
        }

        /// <summary>
        /// Reads each edited booking again from a fresh context and copies its stored values onto
        /// the in-memory instance, so the objects held by the grid match what was saved, then
        /// reloads the list. If a booking's Id is no longer found, Find yields null and that
        /// instance is left unchanged.
        /// </summary>
        private void BuchungenGeändertHandler(List<TBuchung> pBuchungen)
        {
            TSZDB lDB = TSZDBFunktionen.NeueDB();
            foreach (var lBuchung in pBuchungen)
            {
                TBuchung lBuchungAusDB = lDB.tBuchung.Find(lBuchung.Id);
                ÜbernehmeAttribute(lBuchungAusDB, lBuchung); // nur die während der Bearbeitung veränderten Attribute der Buchung übertragen
            }
            Aktualisieren();// Liste der Buchungen anpassen
        }

        private void BuchungGeändertHandler(TBuchung pBuchung)
        {
            // Wraps the single booking in a list so both events share one refresh path.
            BuchungenGeändertHandler(new List<TBuchung>() { pBuchung });
        }
        /// <summary>
        /// The direction is from the database row (pQuelle) to the edited object (pZiel). Both the
        /// foreign-key IDs and the navigation objects are copied so they stay consistent with each
        /// other.
        /// </summary>
        private void ÜbernehmeAttribute(TBuchung pQuelle, TBuchung pZiel)
        {
            if (pQuelle is null)
            {
                return;// das Objekt existiert nicht als Datenbankeintrag (Attribute wurden auch nicht verändert)
            }

            pZiel.AbschlussID = pQuelle.AbschlussID;
            pZiel.TAbschluss = pQuelle.TAbschluss;
            pZiel.Antrag = pQuelle.Antrag;
            pZiel.AntragsID = pQuelle.AntragsID;
            pZiel.ArbeitsschrittID = pQuelle.ArbeitsschrittID;
            pZiel.TArbeitsschritt = pQuelle.TArbeitsschritt;
            pZiel.AuftragID = pQuelle.AuftragID;
            pZiel.TAuftrag = pQuelle.TAuftrag;
            pZiel.BenutzerID = pQuelle.BenutzerID;
            pZiel.TBenutzer = pQuelle.TBenutzer;
            pZiel.TBuchungsArt = pQuelle.TBuchungsArt;
            pZiel.BuchungsArtID = pQuelle.BuchungsArtID;
            pZiel.FehlerArtID = pQuelle.FehlerArtID;
            pZiel.TFehlerArt = pQuelle.TFehlerArt;
            pZiel.DatumDB = pQuelle.DatumDB;
            pZiel.Dauer = pQuelle.Dauer;
            pZiel.DauerÄnderbar = pQuelle.DauerÄnderbar;
            pZiel.FehlerKommentar = pQuelle.FehlerKommentar;
            pZiel.FehlerQuittiertAm = pQuelle.FehlerQuittiertAm;
            pZiel.Geht = pQuelle.Geht;
            pZiel.Geloescht = pQuelle.Geloescht;
            pZiel.Kommt = pQuelle.Kommt;
            pZiel.LetzteÄnderung = pQuelle.LetzteÄnderung;
        }

        private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
        {
            // The candidate employees come from the foreign-booking right alone. The own-booking
            // right then decides only whether the logged-in employee is in the set.
            MitarbeiterOrgEinheit lMitarbeiterOrgEinheit = LiefereMitarbeiterLautBerechtigung(mKontext, mDB, Berechtigungen.WebFremdeBuchungenBearbeiten);
            // At NurLesen or above the logged-in employee is added, so a user who may only read
            // own bookings still sees them. Below that the employee is removed even if the foreign
            // right included them.
            if (mKontext.Berechtigungen.WebBuchungenBearbeiten >= Berechtigung.RechtEigeneBuchungenImWeb.NurLesen)
            {
                lMitarbeiterOrgEinheit.ErgänzeMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter);
            }
            else
            {
                lMitarbeiterOrgEinheit.EntferneMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter.Id);
            }
            MitarbeiterOrgEinheitenMehrfachModell filterModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, lMitarbeiterOrgEinheit, mKontext.MitarbeiterFilterDatenDetails, true);
            // ButtonAktualisieren builds a new model through this method, and each new model is
            // subscribed here.
            filterModell.Geändert += Aktualisieren;
            return filterModell;
        }

        public async Task BuchungenProMitarbeiterBerichtDialogÖffnen()
        {
            // Each report method returns without showing progress when the grid is empty, which
            // matches the disabled state of the report buttons.
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            // This report gets the bookings in the grid's current sort order. The other reports
            // get Buchungseinträge in load order, which is name, then date descending, then Kommt.
            IBericht lBuchungenBericht = FacBerichte.LiefereBuchungsBericht(BDGModell.LiefereBuchungenGemässSortierungImGrid(), ZFModell.DatumVon, ZFModell.DatumBis, BuchungenFilterModell.SelektierterStatus, null, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lBuchungenBericht, mDialogService);
        }
        public async Task SummenProBuchungsartUndMitarbeiterBerichtDialogÖffnen()
        {
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            IBericht lBuchungenBericht = FacBerichte.LiefereSummenProBuchungsartGruppiertMA(BDGModell.Buchungseinträge, ZFModell.DatumVon, ZFModell.DatumBis, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lBuchungenBericht, mDialogService);
        }
        public async Task SummeProBuchungsartBerichtDialogÖffnen()
        {
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            IBericht lBuchungenBericht = FacBerichte.LiefereSummenProBuchungsartBericht(BDGModell.Buchungseinträge, ZFModell.DatumVon, ZFModell.DatumBis, BuchungenFilterModell.SelektierterStatus, null, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lBuchungenBericht, mDialogService);
        }
        public async Task AuftragsbuchungenBerichtDialogÖffnen()
        {
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            // The three order-booking report methods differ only in the two boolean arguments:
            // (true, false) here, (false, true) in the summaries-only method, and (true, true) in
            // the one with sums.
            var lAuftragsbuchungen = new BerichtAuftragsbuchungen(mDB, BDGModell.Buchungseinträge, ZFModell.DatumVon, ZFModell.DatumBis, null, null, null, true, false, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lAuftragsbuchungen, mDialogService);
        }
        public async Task AuftragsbuchungenNurSummenBerichtDialogÖffnen()
        {
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            var lAuftragsbuchungen = new BerichtAuftragsbuchungen(mDB, BDGModell.Buchungseinträge, ZFModell.DatumVon, ZFModell.DatumBis, null, null, null, false, true, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lAuftragsbuchungen, mDialogService);
        }
        public async Task AuftragsbuchungenMitsummenBerichtDialogÖffnen()
        {
            if (!BDGModell.Buchungseinträge.Any())
            {
                return;// sinnlos
            }
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung des Berichts ausgelegt werden!!
            var lAuftragsbuchungen = new BerichtAuftragsbuchungen(mDB, BDGModell.Buchungseinträge, ZFModell.DatumVon, ZFModell.DatumBis, null, null, null, true, true, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lAuftragsbuchungen, mDialogService);
        }
        /// <summary>
        /// Creation is enabled when either the own or the foreign creation right holds. For
        /// example, own right NurLesen with foreign right Feld_2_Bearbeiten returns true, since
        /// neither threshold is exceeded.
        /// </summary>
        public bool _BuchungErstellenDisabled
        {
            get
            {
                if (HatBerechtigungEigeneBuchungErstellen)
                {
                    return false; // eigene Buchung erstellen darf ermöglichen!
                }
                if (HatBerechtigungFremdeBuchungErstellen)
                {
                    return false; // fremde Buchung erstellen darf ermöglichen 
                }
                return true;
            }
        }
        /// <summary>
        /// bestimmt die Mitarbeiter gemäß der Darf-Rechte des angemeldeten Mitarbeiters
        /// </summary>
        public static MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, TSZDB pDB, Berechtigung.RechtFremdeBuchungenImWeb pZugriffsRecht)
        {
            // Maps the foreign-booking right to a candidate set. KeineBerechtigung gives an empty
            // set, the Feld_1 group gives org units relevant to the user's substitution list, and
            // the Feld_2 group gives every org unit. Any other enum value throws
            // NotImplementedException.
            switch (pZugriffsRecht)
            {
                case Berechtigung.RechtFremdeBuchungenImWeb.KeineBerechtigung:
                    return new MitarbeiterOrgEinheit();// keinen Mitarbeiter anbieten!
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_1_Bearbeiten:
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_1_Und_2_Bearbeiten:
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_SZBenutzer_1_BearbeitenOderAnzeigen:
                    List<TBenutzer> lStellvertretungen = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter); 
                    List<TOrgEinheit> lOrgEinheiten = pDB.SucheOrgEinheiten(null);
                    // Feld_1_Bearbeiten is passed for all three cases of this group, so the
                    // org-unit selection is the same for each of them.
                    List<TOrgEinheit> lRelevanteOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeBuchungenImWeb(lOrgEinheiten, lStellvertretungen, Berechtigung.RechtFremdeBuchungenImWeb.Feld_1_Bearbeiten);
                    return new MitarbeiterOrgEinheit(lRelevanteOrgEinheiten);
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_2_Bearbeiten:
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_1_Und_2_Und_Feld_SZBenutzer_1_Bearbeiten:
                case Berechtigung.RechtFremdeBuchungenImWeb.Feld_SZBenutzer_2_BearbeitenOderAnzeigen:
                    List<TOrgEinheit> lJederAlleOrgEinheiten = pDB.SucheOrgEinheiten(null);
                    return new MitarbeiterOrgEinheit(lJederAlleOrgEinheiten);
                default:
                    throw new NotImplementedException("Berechtigung nicht implementiert.");
            }
        }
        /// <summary>
        /// Recomputes bookings in a writable context and saves before querying, so the later query
        /// on mDB can see freshly formed bookings. The query then applies the time range, the
        /// selected employees and every booking filter.
        /// </summary>
        private void LiefereBuchungseinträge()
        {
            using (TSZDB lDBÄnderbar = TSZDBFunktionen.NeueDBZumÄndern())
            {
                bool lEkpÜberfällig = BcGeräte.SindGeräteÜberfällig(lDBÄnderbar, mKontext.GD);
                BcBuchungen.BildeBuchungen(lDBÄnderbar, mKontext.GD, lEkpÜberfällig);
                TSZDBFunktionen.SpeichereTSZDB(lDBÄnderbar, mKontext.GD);
            }
            var lBuchungen = mDB.SucheBuchungen(ZFModell.Zeitraum.Start, ZFModell.Zeitraum.End, null, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), null, null, null, null, null, null, null, null, null, null, BuchungenFilterModell.NurAuftragsbuchungen, BuchungenFilterModell.SelektierterStatus, null, BuchungenFilterModell.SelektierteBuchungsartenIDs, BuchungenFilterModell.SelektierteAuftragsIDs, BuchungenFilterModell.SelektierteArbeitsschrittIDs);
            // For example, bookings of A on Monday at 8:00, A on Tuesday at 7:00 and B on Monday
            // end up ordered A-Tuesday, A-Monday, B-Monday.
            var lBuchungenNachDatumUndMa = lBuchungen.OrderBy(lBu => lBu.TBenutzer._Name).ThenByDescending(lBu => lBu.DatumDB).ThenBy(lBu => lBu.Kommt);
            // In this class, this assignment is the only place where the grid's booking list is
            // filled.
            BDGModell.Buchungseinträge = lBuchungenNachDatumUndMa.ToList();
        }
        /// <summary>
        /// Raised after each reload so the page can re-render.
        /// </summary>
        public event Action Geändert;
        public void Aktualisieren()
        {
            // The call is not awaited, so loading starts at once while the indicator is shown.
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);// Lebenzeit des Hintergrund Service Objektes muß auf die Bildung der Daten ausgelegt werden!!
            LiefereBuchungseinträge();
            Geändert?.Invoke();
        }
        /// <summary>
        /// Rebuilds state from scratch: a new read context, reloaded rights, an employee filter
        /// derived from those rights, then a reload. Exceptions are written to the console and not
        /// rethrown.
        /// </summary>
        public void ButtonAktualisieren()
        {
            try
            {
                mDB = TSZDBFunktionen.NeueDB();
                mKontext.AktualisiereBerechtigungen(mDB); // Update!
                // Rights must be reloaded before this line, since the employee filter is derived
                // from them.
                MitarbeiterFilterModell = BestimmeMitarbeiterFilterModell();
                Aktualisieren();
            }
            catch (Exception lEx)
            {
                Console.WriteLine(lEx.Message);

            }
        }
        public async void MehrfachBuchungErstellenDialogÖffnen()
        {
            // Offers only employees for whom the user may create bookings, starting from the
            // candidate set of the foreign-booking right. The dialog covers the context's date
            // range, and the grid reloads only when the dialog was not cancelled.
            MitarbeiterOrgEinheit? lMitarbeiterOrgEinheit = LiefereMitarbeiterDieBuchungErstellenDürfen(mKontext, mDB, Berechtigungen, LiefereMitarbeiterLautBerechtigung(mKontext, mDB, Berechtigungen.WebFremdeBuchungenBearbeiten));
            MehrfachbuchungErstellenModell lMEModell = new MehrfachbuchungErstellenModell(mKontext, Strings, lMitarbeiterOrgEinheit, new DateRange(mKontext.DatumVon, mKontext.DatumBis), null);
            var öffneDialog = await Dialoge.ÖffneDialog<MehrfachbuchungErstellenDialog, MehrfachbuchungErstellenModell>(mDialogService, x => x.MBEModell, lMEModell);
            var lRetVal = öffneDialog;

            if (lRetVal.Canceled) // keine Daten!
            {
                return;// Abbruch, nichts zu tun
            }
            Aktualisieren();
        }
        public async Task BuchungErstellenDialogÖffnen()
        {
            // The single-booking dialog gets no preset values, and the grid reloads only on a
            // confirmed result.
            BuchungErstellenBearbeitenDialogModell lBEBModell = new BuchungErstellenBearbeitenDialogModell(mDialogService, mKontext, Strings, null, null, null);
            var öffneDialog = await Dialoge.ÖffneDialog<BuchungErstellenBearbeitenDialog, BuchungErstellenBearbeitenDialogModell>(mDialogService, x => x.BEBModell, lBEBModell);
            var lRetVal = öffneDialog;
            if (lRetVal.Canceled) // keine Daten!
            {
                return;// Abbruch, nichts zu tun
            }
            Aktualisieren();
        }
        public static MitarbeiterOrgEinheit? LiefereMitarbeiterDieBuchungErstellenDürfen(TSZKontext pKontext, TSZDB pDB, Berechtigung pBerechtigungen, MitarbeiterOrgEinheit pMitarbeiterOrgEinheit)
        {
            // Narrows the candidate set by creation rights. With both rights above threshold the
            // set is returned unchanged. With only the own right it is just the logged-in user,
            // read fresh from pDB. With only the foreign right it is the candidates without
            // duplicates and without the logged-in user. With neither right it is an empty set.
            if (pBerechtigungen.WebBuchungenBearbeiten > Berechtigung.RechtEigeneBuchungenImWeb.NurLesen && pBerechtigungen.WebFremdeBuchungenBearbeiten > Berechtigung.RechtFremdeBuchungenImWeb.Feld_2_Bearbeiten) // keine einschränkungen nötig.
            {
                return pMitarbeiterOrgEinheit;
            }
            if (pBerechtigungen.WebBuchungenBearbeiten > Berechtigung.RechtEigeneBuchungenImWeb.NurLesen)
            {
                TBenutzer lAngemeldeterMitarbeiter = pDB.tBenutzer.Find(pKontext.GD.AngemeldeterMitarbeiter.Id);
                return new MitarbeiterOrgEinheit(lAngemeldeterMitarbeiter);
            }
            if (pBerechtigungen.WebFremdeBuchungenBearbeiten > Berechtigung.RechtFremdeBuchungenImWeb.Feld_2_Bearbeiten)
            {
                // Der Benutzer selbst kann keine Buchung erfassen, aber dürfte fremde Buchungen erstellen
                // krampfige Lösung, aber selbstbezogene Buchungen dürfen auch nicht selbst erfaßt werden!!
                pMitarbeiterOrgEinheit.Mitarbeiter = pMitarbeiterOrgEinheit.Mitarbeiter.Distinct().ToList();
                // Distinct runs first, so this single Remove drops every occurrence of the
                // logged-in user under the same equality comparison. Note that this changes the
                // passed-in object in place.
                pMitarbeiterOrgEinheit.Mitarbeiter.Remove(pKontext.GD.AngemeldeterMitarbeiter);
                return pMitarbeiterOrgEinheit;
            }
            return new MitarbeiterOrgEinheit();
        }
        public void Dispose()
        {
            BDGModell?.Dispose();
            MitarbeiterFilterModell?.Dispose();
            ZFModell?.Dispose();
            mDB?.Dispose();
        }

        private void SetzeZeitfilterAufÄltesteFehlerbuchung()
        {
            // Finds the logged-in employee's oldest booking that has an error type with no
            // acknowledgement and is neither closed nor deleted. If none exists, the time filter
            // keeps its default period.
            var lQuery = mDB.tBuchung.Where(o => o.FehlerArtID != null && o.FehlerQuittiertAm == null);
            lQuery = lQuery.Where(o => o.AbschlussID == null);
            lQuery = lQuery.Where(o => o.GelöschtDB == 0);
            lQuery = lQuery.Where(o => o.BenutzerID == mKontext.GD.AngemeldeterMitarbeiter.Id);
            lQuery = lQuery.OrderBy(o => o.DatumDB);

            var lBuchung = lQuery.FirstOrDefault();
            if (lBuchung is null)
            {
                return;
            }
            // The period runs from that booking's date up to today. For example, a booking dated
            // ten days back gives those ten days up to and including today.
            var lZeitraum = new DateRange(lBuchung.Datum, DateTime.Today);
            ZFModell.ZeitraumÄndern(lZeitraum);
        }
    }
}
