/*
 * Holds the state of the booking overview page: an employee filter whose choices depend on the
 * user's overview right, a time filter, and the table model that shows booking entries. Entries
 * are loaded for the selected employee IDs and the context's date range. A change in the employee
 * filter or inside the table calls Aktualisieren, which reloads the entries through a new database
 * object and raises Geändert. A time filter change only calls the table's own refresh. Each
 * display option is offered only when the user's booking overview details contain the matching
 * value, and ButtonAktualisieren rereads the rights and rebuilds the employee filter.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcBuchungsübersicht;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungsübersichtTabelle;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche {
    public class BuchungsübersichtSeiteModell:IDisposable {
        /// <summary>
        /// Raised at the end of each Aktualisieren so the page can rerender.
        /// </summary>
        public event Action Geändert;

        private readonly TSZKontext mKontext;
        TSZStrings Strings;
        TSZDB mDB;

        IDialogService mDialogService;

        FortschrittService mFortschrittService;

        public BuchungsübersichtTabelleModell BÜTModell { get; set; }
        public ZeitFilterModell ZFModell { get; set; }
        public MitarbeiterOrgEinheitenMehrfachModell MFModell { get; private set; }

        public Berechtigung Berechtigungen { get { return mKontext.Berechtigungen; } }

        public bool HatBerechtigungAntragStellen => Berechtigungen.WebAnträgeStellen > 0;

        public BuchungsübersichtSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService) {
            mKontext = pKontext;
            Strings = pStrings;
            mDB = TSZDBFunktionen.NeueDB();
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            // Must run before the entries are loaded below, since LiefereBuchungseinträgeAusDB
            // reads the selected IDs from MFModell.
            MFModell = BestimmeMitarbeiterFilterModell();

            ZFModell = new ZeitFilterModell(mKontext, Strings, "Buchungsuebersicht");

            BÜTModell = new(mKontext, Strings, mDB, mDialogService);
            BÜTModell.Buchungseinträge = LiefereBuchungseinträgeAusDB();
            // Changes made inside the table trigger a full reload through this page model.
            BÜTModell.Geändert = Aktualisieren;
            BÜTModell.FeiertageAnzeigen = FeiertageAnzeigenMöglich;
            BÜTModell.BuchungenAnzeigen = BuchungenAnzeigenMöglich;
            BÜTModell.BuchungsstatusAnzeigen = BuchungsstatusAnzeigenMöglich;
            BÜTModell.ArbeitszeitmodellAnzeigen = ArbeitszeitmodellAnzeigenMöglich;
            BÜTModell.DetailtexteAnzeigen = DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Haltepunkte);
            // Runs after BuchungenAnzeigen has been set above, because BestimmeBuchungsfarbe reads
            // it through the BuchungenAnzeigen property.
            BÜTModell.Buchungsfarbe = BestimmeBuchungsfarbe(DetailsBuchungsübersicht);

            // A time filter change only refreshes the table and does not call Aktualisieren, so no
            // entries are reloaded on this path.
            ZFModell.Geändert += BÜTModell.Aktualisieren;
        }

        /// <summary>
        /// Without the Buchungen detail only the target time is coloured. With it, actual and
        /// target time are shown either with or without bookings, depending on whether bookings are
        /// currently displayed.
        /// </summary>
        BuchungsfarbeWert BestimmeBuchungsfarbe(List<DetailsBuchungsübersichtWert> pDetails) {
            if(!pDetails.Contains(DetailsBuchungsübersichtWert.Buchungen))
                return BuchungsfarbeWert.NurSollzeit;
            if(BuchungenAnzeigen)
                return BuchungsfarbeWert.IstUndSollZeitMitBuchungen;
            return BuchungsfarbeWert.IstUndSollZeitOhneBuchungen;

        }

        /// <summary>
        /// The user's booking overview details; a rights object without them (e.g. the web super user's) has none.
        /// </summary>
        List<DetailsBuchungsübersichtWert> DetailsBuchungsübersicht => mKontext.Berechtigungen.DetailsBuchungsübersicht ?? new List<DetailsBuchungsübersichtWert>();

        public bool ArbeitszeitmodellAnzeigenMöglich { get { return DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Sollzeit); } }

        /// <summary>
        /// Each display property pairs a permission check (the …Möglich property) with the table's
        /// flag. The getter is true only when both hold, so a flag still set after the right is
        /// gone reads false. The setter stores the flag in the table model and refreshes the table
        /// without reloading entries.
        /// </summary>
        public bool ArbeitszeitmodellAnzeigen {
            get => BÜTModell.ArbeitszeitmodellAnzeigen && ArbeitszeitmodellAnzeigenMöglich;
            set {
                BÜTModell.ArbeitszeitmodellAnzeigen = value;
                BÜTModell.Aktualisieren();
            }
        }

        public bool FeiertageAnzeigenMöglich { get => DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Feiertag); }

        public bool FeiertageAnzeigen {
            get => BÜTModell.FeiertageAnzeigen && FeiertageAnzeigenMöglich;
            set {
                BÜTModell.FeiertageAnzeigen = value;
                BÜTModell.Aktualisieren();
            }
        }

        public bool BuchungenAnzeigen {
            get => BÜTModell.BuchungenAnzeigen && BuchungenAnzeigenMöglich;
            set {
                BÜTModell.BuchungenAnzeigen = value;
                BÜTModell.Aktualisieren();
            }
        }
        public bool BuchungenAnzeigenMöglich { get { return DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Buchungen); } }

        public bool BuchungsstatusAnzeigen {
            get => BÜTModell.BuchungsstatusAnzeigen && BuchungsstatusAnzeigenMöglich;
            set {
                BÜTModell.BuchungsstatusAnzeigen = value;
                BÜTModell.Aktualisieren();
            }
        }
        public bool BuchungsstatusAnzeigenMöglich { get { return DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Status); } }

        /// <summary>
        /// Builds the employees and org units the user may pick from. Keine gives an empty set.
        /// SachbearbeiterWebMitarbeiter takes the employees relevant to the logged-in user's rights
        /// through substitutions, keeps the org units matching them and adds the logged-in user.
        /// SachbearbeiterWebMitarbeiterMitEigenenDaten gives all org units, and any other value
        /// throws NotImplementedException.
        /// </summary>
        MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, RechtBuchungsübersicht pZugriffsrecht) {
            switch(pZugriffsrecht) {
                case RechtBuchungsübersicht.Keine:
                return new MitarbeiterOrgEinheit();
                case RechtBuchungsübersicht.SachbearbeiterWebMitarbeiter:
                var sachbearbeiterMitarbeiterListe = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
                var sachbearbeiterOrgEinheiten = mDB.SucheOrgEinheiten();
                var oeFürSachbearbeiterMitarbeiter = BcOrgEinheiten.SucheOrgEinheitenBuchungsübersicht(sachbearbeiterOrgEinheiten, sachbearbeiterMitarbeiterListe);
                MitarbeiterOrgEinheit l = new MitarbeiterOrgEinheit(oeFürSachbearbeiterMitarbeiter);
                l.ErgänzeMitarbeiter(pKontext.GD.AngemeldeterMitarbeiter);
                return l;
                case RechtBuchungsübersicht.SachbearbeiterWebMitarbeiterMitEigenenDaten:
                var sachbearbeiterOrgEinheiten_mitEigenenDaten = mDB.SucheOrgEinheiten();
                var mitarbeiter = new MitarbeiterOrgEinheit(sachbearbeiterOrgEinheiten_mitEigenenDaten);
                return mitarbeiter;
                default:
                throw new NotImplementedException("Berechtigung nicht implementiert.");

            }
        }

        /// <summary>
        /// Liefert eine Liste der Mitarbeiter zurück, die mit angezeigt werden sollen.
        /// </summary>
        public List<TBenutzer> LiefereMitarbeiterAusDB() {
            // Only active employees among the selected IDs are returned, ordered by name; an empty
            // selection skips the query.
            if(MFModell.SelektierteMitarbeiterIDs.Count() > 0) {
                return mDB.SucheMitarbeiter(pMitarbeiterIDs:MFModell.SelektierteMitarbeiterIDs.ToList(), pAktiv:true).OrderBy(x=>x._Name).ToList();
            } else
                return new List<TBenutzer>();
        }

        /// <summary>
        /// Liefert eine Liste der Buchungseinträge zurück, die mit angezeigt werden sollen.
        /// </summary>
        public List<TBuchungsEintrag> LiefereBuchungseinträgeAusDB() {
            if(MFModell.SelektierteMitarbeiterIDs.Count() > 0) {
                // Entries cover the selected employees between the context's DatumVon and
                // DatumBis; with nothing selected no query runs and the table stays empty.
                return BcBuchungsübersicht.SucheEinträge(mDB, MFModell.SelektierteMitarbeiterIDs.ToList(), mKontext.DatumVon, mKontext.DatumBis, mKontext.GD).ToList();
            } else
                return [];
        }

        public void Aktualisieren() {
            // The loading indicator is started without awaiting it, then entries are reloaded
            // through a fresh database object and the colouring is recomputed before the page is
            // notified.
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            mDB = TSZDBFunktionen.NeueDB();
            BÜTModell.Buchungseinträge = LiefereBuchungseinträgeAusDB();
            BÜTModell.Buchungsfarbe = BestimmeBuchungsfarbe(DetailsBuchungsübersicht);
            Geändert?.Invoke();
        }

        /// <summary>
        /// The rights are reread first because the employee filter is built from them, so it has to
        /// be rebuilt afterwards.
        /// </summary>
        public void ButtonAktualisieren() {
            mDB = TSZDBFunktionen.NeueDB();
            mKontext.AktualisiereBerechtigungen(mDB);

            var altesMFModell = MFModell;
            MFModell = BestimmeMitarbeiterFilterModell();
            // The old filter is unhooked before disposal so it can no longer trigger reloads of
            // this page.
            altesMFModell.Geändert -= Aktualisieren;
            altesMFModell.Dispose();
            // ANDing lets a revoked right switch an option off but never switches on one the user
            // had turned off: true &= false gives false, while false &= true stays false.
            BÜTModell.FeiertageAnzeigen &= FeiertageAnzeigenMöglich;
            BÜTModell.BuchungenAnzeigen &= BuchungenAnzeigenMöglich;
            BÜTModell.BuchungsstatusAnzeigen &= BuchungsstatusAnzeigenMöglich;
            BÜTModell.ArbeitszeitmodellAnzeigen &= ArbeitszeitmodellAnzeigenMöglich;
            BÜTModell.DetailtexteAnzeigen &= DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Haltepunkte);
            BÜTModell.Buchungsfarbe &= BestimmeBuchungsfarbe(DetailsBuchungsübersicht);
            // Reloads the entries for the rebuilt filter and sets the colouring anew from the
            // current rights.
            Aktualisieren();
        }

        /// <summary>
        /// Subscribes the new model to Aktualisieren, so whoever replaces it must remove that
        /// handler, as ButtonAktualisieren does.
        /// </summary>
        MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell() {
            var mitarbeiter = LiefereMitarbeiterLautBerechtigung(mKontext, Berechtigungen.WebBuchungsübersicht);
            var mfm = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, mitarbeiter, mKontext.MitarbeiterFilterDatenUebersichten, true);
            mfm.Geändert += Aktualisieren;
            return mfm;
        }

        public void Dispose() {
            MFModell?.Dispose();
            ZFModell?.Dispose();
            BÜTModell?.Dispose();
            mDB?.Dispose();
        }
    }
}
