/*
 * Backs the booking types page: it loads booking types through a read database context, filters
 * them by the active/inactive status filter, sorts them by name, and builds a display text of
 * their org units. Changes to the status filter, the refresh button and closed dialogs all rerun
 * AktualisiereBuchungsarten, which raises Geändert so the view redraws. Edits go through
 * BuchungsartDetailDialogModell, while deletion and activation each open their own short-lived
 * change context and save it before the list reloads. Dispose releases the current read context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class BuchungsartenSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private TSZStrings mStrings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;
        /// <summary>
        /// Read context that is replaced on each reload and disposed in Dispose.
        /// </summary>
        private TSZDB mDB;
        private List<TOrgEinheit> mOrgEinheiten;
        public List<TBuchungsArt> Buchungsarten { get; private set; } = [];
        public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }
        public string SucheText { get; set; } = string.Empty;
        public BuchungsartenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;
            mDB = TSZDBFunktionen.NeueDB();

            StatusFilterModell = new(pStrings);
            // Subscribed before the first load, so later filter changes reload the list.
            StatusFilterModell.Aktualisiere += AktualisiereBuchungsarten;

            // Must be loaded before AktualisiereBuchungsarten, which looks up org unit names in
            // this list.
            mOrgEinheiten = BestimmeOrganisationseinheiten();
            AktualisiereBuchungsarten();
        }

        public List<TOrgEinheit> BestimmeOrganisationseinheiten()
        {
            List<TOrgEinheit> laOrgEinheiten = mDB.SucheOrgEinheiten(pName: null);
            laOrgEinheiten = laOrgEinheiten.OrderBy(p => p.Name).ToList();
            return laOrgEinheiten;
        }

        public bool LohnartenSichtbar => mKontext.GD.Lizenz.ModulLohnexport;

        public bool IstBuchungsartAktiv(TBuchungsArt pBuchungsart)
        {
            return pBuchungsart.Aktiv;
        }

        internal bool SucheFilter(TBuchungsArt pBuchungsart)
        {
            if (pBuchungsart == null)
            {
                return false;
            }
            // Empty or whitespace-only search text lets every booking type through.
            if (string.IsNullOrWhiteSpace(SucheText))
            {
                return true;
            }

            // Case-insensitive substring match on name, then on abbreviation, so "urlaub" matches
            // a name "Urlaub".
            if (pBuchungsart.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (pBuchungsart.Kürzel.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }



        public bool IstZK3Sichtbar => mKontext.GD.SystemEinstellungen.ZK3Sichtbar;
        public bool IstZK4Sichtbar => mKontext.GD.SystemEinstellungen.ZK4Sichtbar;
        public bool IstZK5Sichtbar => mKontext.GD.SystemEinstellungen.ZK5Sichtbar;
        public bool IstZK6Sichtbar => mKontext.GD.SystemEinstellungen.ZK6Sichtbar;
        public bool IstZK7Sichtbar => mKontext.GD.SystemEinstellungen.ZK7Sichtbar;
        public string BezeichnungZK1 => mKontext.GD.SystemEinstellungen.ZK1Bezeichnung;
        public string BezeichnungZK2 => mKontext.GD.SystemEinstellungen.ZK2Bezeichnung;
        public string BezeichnungZK3 => mKontext.GD.SystemEinstellungen.ZK3Bezeichnung;
        public string BezeichnungZK4 => mKontext.GD.SystemEinstellungen.ZK4Bezeichnung;
        public string BezeichnungZK5 => mKontext.GD.SystemEinstellungen.ZK5Bezeichnung;
        public string BezeichnungZK6 => mKontext.GD.SystemEinstellungen.ZK6Bezeichnung;
        public string BezeichnungZK7 => mKontext.GD.SystemEinstellungen.ZK7Bezeichnung;
        public event Action Geändert;

        public void ButtonAktualisieren()
        {
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // Permissions are refreshed against the new context before the org units and booking
            // types reload.
            mKontext.AktualisiereBerechtigungen(mDB);
            mOrgEinheiten = BestimmeOrganisationseinheiten();
            AktualisiereBuchungsarten();
        }

        public void AktualisiereBuchungsarten()
        {
            // Starts the progress display with the localized loading text before querying.
            mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

            // Each call disposes the previous context and creates a new one, which Dispose
            // releases at the end.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // The status filter becomes a nullable flag: Alle passes null, Aktive true and
            // Inaktive false to the query.
            Buchungsarten = [.. mDB.SucheBuchungsarten(pAktiv: LiefereStatusAusEnum(StatusFilterModell.SelektierterStatus)).OrderBy(b => b.Name)];

            foreach (TBuchungsArt b in Buchungsarten)
            {
                List<object> lOrgeinheitenIDs = b.OrgeinheitenIDs;
                // Sets the Orgeinheiten display text from the stored IDs: none, the GUID_Alle
                // marker, or a list of names.
                if (lOrgeinheitenIDs.Count == 0)
                {
                    b.Orgeinheiten = mStrings["<Keine>"];
                }
                else if (lOrgeinheitenIDs.Contains(Konstanten.GUID_Alle))
                {
                    b.Orgeinheiten = mStrings["<Alle>"];
                }
                else
                {
                    // Names come out in mOrgEinheiten order, which is sorted by name; IDs without
                    // a loaded org unit drop out. The Cast requires every stored ID to be a Guid.
                    IEnumerable<string> laOrgEinheitenNamen =
                        from oe in mOrgEinheiten
                        where lOrgeinheitenIDs.Cast<Guid>().Contains(oe.Id)
                        select oe.Name;
                    b.Orgeinheiten = string.Join(", ", laOrgEinheitenNamen);
                }
            }
            Geändert?.Invoke();
        }

        public async void BuchungsartenDialogAnzeigen(TBuchungsArt pBuchungsart = null)
        {
            BuchungsartDetailDialogModell lModell = new(mKontext, mStrings, pBuchungsart?.Id);

            // The model is passed to the dialog's DetailModell property; a null pBuchungsart opens
            // the dialog for a new booking type.
            DialogResult lResult = await Dialoge.ÖffneDialog<Buchungsarten.BuchungsartDetailDialog, BuchungsartDetailDialogModell>(mDialogService, x => x.DetailModell, lModell);

            // Durch Button Abbrechen wurde der Dialog geschlossen
            if (lResult.Canceled)
            {
                return;
            }

            // durch Button Speichern wurde der Dialog geschlossen
            AktualisiereBuchungsarten();
        }

        public async void LöscheBuchungsart(TBuchungsArt pBuchungsart)
        {
            // Deletion only runs after the confirmation dialog is accepted.
            DialogResult lResult = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["BuchungsartLöschenFrage"], mStrings["Abbrechen"], mStrings["Löschen"], Color.Error);
            if (lResult.Canceled)
            {
                return;
            }
            BuchungsartLöschen(pBuchungsart.Id);
            AktualisiereBuchungsarten();
        }

        public async void BuchungsartAktivieren(TBuchungsArt pBuchungsart)
        {
            // Booking types that are already active need no confirmation and are left unchanged.
            if (!pBuchungsart.Aktiv)
            {
                DialogResult lResult = await Dialoge.ZeigeBestätigungDialog(mDialogService,
                    mStrings["BuchungsartAktivierenFrage"],
                    mStrings["Abbrechen"],
                    mStrings["Aktivieren"],
                    Color.Error);
                if (lResult.Canceled)
                {
                    return;
                }
                AktiviereBuchungsart(pBuchungsart.Id);
                AktualisiereBuchungsarten();
            }
        }

        /// <summary>
        /// Berechnet den Style der Zeile anhand des Status der Buchungsart.
        /// </summary>
        /// <param name="pBuchungsArt"></param>
        /// <returns></returns>
        public string LiefereZellenStil(TBuchungsArt pBuchungsArt)
        {
            // Active rows keep the default style; inactive rows get a fixed green background.
            if (pBuchungsArt.Aktiv)
            {
                return string.Empty;
            }
            string lStyle = string.Empty;
            lStyle += "background-color:#8CED8C";
            return lStyle;
        }

        /// <summary>
        /// Liefert die Funktion, die den Style der Zelle berechnet.
        /// </summary>
        public Func<TBuchungsArt, string> ZellenStilFunktion => new(x => $"background-color:{IconLogik.KonvertiereArgbToHtmlFarbcode(x.FarbCode)}");

        public string GetTitelZK1()
        {
            return mKontext.GD.SystemEinstellungen.ZK1Bezeichnung;
        }

        public string GetTitelGleitzeitFaktor()
        {
            return mKontext.GD.SystemEinstellungen.ZK1Bezeichnung;
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }

        private bool? LiefereStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus) =>
            pSelektierterStatus switch
            {
                AktivInaktivAlleStatus.Alle => null,
                AktivInaktivAlleStatus.Aktive => true,
                AktivInaktivAlleStatus.Inaktive => false,
                _ => throw new NotImplementedException(),
            };

        private void BuchungsartLöschen(Guid pBuchungsartId)
        {
            using TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern();
            TBuchungsArt lBuchungsartZumLöschen = lDB.tBuchungsArt.Find(pBuchungsartId);
            // An ID no longer found in the database leaves it untouched.
            if (lBuchungsartZumLöschen != null)
            {
                BcBuchungsarten.Lösche(lDB, lBuchungsartZumLöschen, mKontext.GD);
                BcTSZDB.Speichere(lDB, mKontext.GD, true);
            }
        }

        private void AktiviereBuchungsart(Guid pBuchungsartId)
        {
            using TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern();
            TBuchungsArt lBuchungsartZumAktivieren = lDB.tBuchungsArt.Find(pBuchungsartId);
            // Does nothing if the booking type no longer exists.
            if (lBuchungsartZumAktivieren == null)
            {
                return;
            }
            lBuchungsartZumAktivieren.Aktiv = true;
            BcTSZDB.Speichere(lDB, mKontext.GD, true);
        }
    }
}
