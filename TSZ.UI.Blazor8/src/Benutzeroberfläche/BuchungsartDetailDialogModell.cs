/*
 * Backs the detail dialog that creates or edits a single booking type (TBuchungsArt), holding it
 * in a change database context opened in the constructor. The constructor loads the booking type,
 * its colour, the sorted org units and wage types, and preselects org units from the entity's
 * stored IDs. The UI binds to the properties and calls Update or the SelektierteOrgEinheiten
 * setter to raise Geändert. Speichere copies the org-unit selection back into the entity,
 * validates the name, and only then saves that same context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class BuchungsartDetailDialogModell
    {
        private readonly TSZKontext mKontext;
        /// <summary>
        /// Change context that loads or creates Buchungsart; Speichere saves through it, so every
        /// edit must target this context.
        /// </summary>
        private TSZDB mDBZumÄndern;
        private bool mBuchungsartIstBestehend;
        private TSZStrings mStrings;
        private string mFarbWert;
        private bool mFarbwertWirdEditiert;
        /// <summary>
        /// When not all org units are preselected, this holds a deferred Where query over
        /// Organisationseinheiten, so each Count() runs the filter again.
        /// </summary>
        private IEnumerable<TOrgEinheit> mSelektierteOrgEinheiten;

        public Action Geändert { get; set; }
        public TBuchungsArt Buchungsart { get; private set; }
        public List<TLohnart> Lohnarten { get; private set; } = [];

        /// <summary>
        /// True wenn Validierung von eingegebenen Werten fehlgeschlagen ist
        /// </summary>
        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public bool IstBuchungsartBestehend => mBuchungsartIstBestehend;
        public bool IstNameDerBuchungsartGültig => IstDerWertGültig(Buchungsart.Name);

        /// <summary>
        /// An empty or null name falls back to the localized "Neue Buchungsart" title.
        /// </summary>
        public string DialogTitel => IstNameDerBuchungsartGültig ? Buchungsart.Name : mStrings["Neue Buchungsart"];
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
        public string ImageStyle => $"background-color: {mFarbWert}; height: 36px; width: 36px;";

        public string FarbWert
        {
            get => mFarbWert;
            set
            {
                mFarbWert = value;
                // Only while the flag set by FarbwertWirdEditiert is true does a new value reach
                // the entity's ARGB FarbCode; otherwise only the displayed colour changes.
                if (mFarbwertWirdEditiert)
                {
                    Buchungsart.FarbCode = IconLogik.KonvertiereHtmlToArgbFarbcode(value);
                }
            }
        }
        /// <summary>
        /// Choices for a ZK factor; ÜbersetzeZKFaktor maps 1, 0 and -1 to add, no effect and
        /// subtract.
        /// </summary>
        public List<int> AuswahlWerteZKFaktoren { get; private set; } = [-1, 0, 1];
        public List<TOrgEinheit> Organisationseinheiten { get; private set; } = [];

        /// <summary>
        /// Konstruktor für neue Buchungsart, wenn <c>pBuchungsartId</c> null ist, 
        /// bzw. zum Bearbeiten einer bestehendes Buchungsart, muss eine gültige <c>pBuchungsartId</c> übergeben werden
        /// </summary>
        /// <param name="pKontext"></param>
        /// <param name="pStrings"></param>
        /// <param name="pBuchungsartId"></param>
        public BuchungsartDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pBuchungsartId = default)
        {
            mKontext = pKontext;
            mStrings = pStrings;

            // Must exist before BestimmeBuchungsart, BestimmeOrganisationseinheiten and
            // BestimmeLohnarten, which all query it.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            Buchungsart = BestimmeBuchungsart(pBuchungsartId, out var lAlsBestehendBehandeln);
            mBuchungsartIstBestehend = lAlsBestehendBehandeln;

            mFarbWert = IconLogik.KonvertiereArgbToHtmlFarbcode(Buchungsart.FarbCode);
            Organisationseinheiten = BestimmeOrganisationseinheiten();
            // The GUID_Alle marker stands for every org unit, so all loaded units start out
            // selected.
            if (Buchungsart.OrgeinheitenIDs.Contains(Konstanten.GUID_Alle))
            {
                mSelektierteOrgEinheiten = Organisationseinheiten;
            }
            else
            {
                mSelektierteOrgEinheiten = Organisationseinheiten.Where(oe => Buchungsart.OrgeinheitenIDs.Contains(oe.Id));
            }

            Lohnarten = BestimmeLohnarten();
        }

        private List<TOrgEinheit> BestimmeOrganisationseinheiten()
        {
            List<TOrgEinheit> laOrgEinheiten = mDBZumÄndern.SucheOrgEinheiten(pName: null);
            laOrgEinheiten = laOrgEinheiten.OrderBy(p => p.Name).ToList();
            return laOrgEinheiten;
        }

        private TBuchungsArt BestimmeBuchungsart(Guid? pBuchungsartId, out bool pBuchungsartBestehend)
        {
            // Whether the booking type counts as existing depends only on an ID being passed, not
            // on a row being found.
            pBuchungsartBestehend = pBuchungsartId.HasValue;
            if (pBuchungsartBestehend)
            {
                // Wenn Guid nicht leer ist, bestehende Buchungsart aus DB holen
                return mDBZumÄndern.tBuchungsArt.Find(pBuchungsartId.Value);
            }
            else
            {
                // Wenn Guid leer ist, neue Buchungsart anlegen
                TBuchungsArt lBuchungsart = BcBuchungsarten.NeueBuchungsArt(mDBZumÄndern);
                return lBuchungsart;
            }
        }

        public List<TLohnart> BestimmeLohnarten()
        {
            List<TLohnart> laLohnarten = mDBZumÄndern.SucheLohnarten();
            return laLohnarten.OrderBy(p => p.Beschreibung).ToList();
        }

        public string ÜbersetzeZKFaktor(int pZKFaktor)
        {
            if (pZKFaktor > 0)
            {
                return mStrings["AddiertDauerZumSaldo"];
            }
            else if (pZKFaktor == 0)
            {
                return mStrings["WirktSichNichtAufSaldoAus"];
            }
            else if (pZKFaktor < 0)
            {
                return mStrings["SubtrahiertDauerVonSaldo"];
            }
            return string.Empty;
        }

        public string ÜbersetzeLohnart(TLohnart pLohnart)
        {
            return pLohnart?._Beschreibung;
        }

        public void FarbwertWirdEditiert(bool pWirdEditiert)
        {
            mFarbwertWirdEditiert = pWirdEditiert;
        }

        private bool ExistiertBuchungsart(Guid pBuchungsartId)
        {
            List<TBuchungsArt> laBuchungsarten = mDBZumÄndern.SucheBuchungsarten();

            if (!mBuchungsartIstBestehend)
            {
                // Bei neuen Buchungen überprüfen, ob überhaupt eine Buchungsart eingegeben ist
                return laBuchungsarten.Count() > 0;
            }
            else
            {
                // Bei bestehenden Buchungen prüfen, ob wenigstens eine Buchungsart existiert, die nicht die eingegebene ist (das wäre die aktuelle Buchungsart)
                return laBuchungsarten.Where(sf => sf.Id != pBuchungsartId).Any();
            }
        }

        /// <summary>
        /// Only null or empty counts as invalid; a whitespace-only name passes.
        /// </summary>
        private bool IstDerWertGültig(string pWert)
        {
            bool lFehler = string.IsNullOrEmpty(pWert);
            return !lFehler;
        }

        /// <summary>
        /// Wird aufgerufen, wenn der Speichern gedrückt wird
        /// </summary>
        public bool Speichere()
        {
            // Runs before validation so the entity holds the current org-unit selection, even when
            // validation then fails and nothing is saved.
            ÜbernehmeDaten();

            if (!ValidierungIstOk())
            {
                return false;
            }
            else
            {
                BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
                return true;
            }
        }

        public bool ValidierungIstOk()
        {
            // Set before the check so the UI shows validation errors from the first save attempt
            // on, whatever the outcome.
            ValidierungsfehlerAnzeigen = true;

            if (!IstNameDerBuchungsartGültig)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Aktualisiert den Dialog
        /// </summary>
        public void Update()
        {
            Geändert?.Invoke();
        }

        public IEnumerable<TOrgEinheit> SelektierteOrgEinheiten
        {
            get => mSelektierteOrgEinheiten;
            set
            {
                mSelektierteOrgEinheiten = value;
                // A changed selection immediately notifies the UI through Geändert.
                Update();
            }
        }

        public string SelektierteOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte)
        {
            int lAnzAlle = Organisationseinheiten.Count();
            int lAnzSelektierte = pSelektierte.Count();

            // Example with 7 org units: 0 selected gives "<Keine>", 1 gives its name, 7 gives
            // "<Alle>", and 3 gives "3 von_ 7 Org. Einheiten" with localized words. With only one
            // org unit, selecting it shows its name, not "<Alle>".
            if (lAnzSelektierte == 0)
            {
                return mStrings["<Keine>"];
            }
            else if (lAnzSelektierte == 1)
            {
                return pSelektierte.FirstOrDefault()?.Name;
            }
            else if (lAnzAlle == lAnzSelektierte)
            {
                return mStrings["<Alle>"];
            }
            else
            {
                return $"{lAnzSelektierte} {mStrings["von_"]} {lAnzAlle} {mStrings["Org. Einheiten"]}";
            }
        }



        public void AuswahlOrganisationseinheitenZugeklappt()
        {
            Update();
        }

        private void ÜbernehmeDaten()
        {
            // Compares counts only: with 5 org units and all 5 selected, the GUID_Alle marker is
            // stored instead of the five IDs.
            if (mSelektierteOrgEinheiten.Count() == Organisationseinheiten.Count)
            {
                Buchungsart.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString();
            }
            else
            {
                // Stores the selected IDs boxed as objects, for example two Guids for two selected
                // units.
                Buchungsart.OrgeinheitenIDs = [.. mSelektierteOrgEinheiten.Select(oe => oe.Id).Cast<object>()];
            }
        }
    }
}
