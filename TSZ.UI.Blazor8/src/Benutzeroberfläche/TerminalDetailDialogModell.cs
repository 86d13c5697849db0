/*
 * Drives the terminal detail dialog. It loads an existing device from a change-tracking database
 * context, or creates a new one from it, and offers device types, cost centres and booking
 * functions. It also decides from the chosen type string which device-specific panel is visible.
 * The three panel models are built last and all receive the same device object, so every panel
 * edits that one instance. Saving validates first, copies the booking-function selection and, when
 * the TS-x00 panel is visible, its org-unit selection into the device, then writes the context in
 * one call.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDBEx;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Das Tableaumodell für das TerminalDetailDialog ist das Model für den TerminalDetailDialog. Es ist der direkte Mittelagent
    /// zwischen Oberfläche und Datenbank.
    /// </summary>
	public class TerminalDetailDialogModell
    {
        /// <summary>
        /// Sentinel entry in the stored booking-function IDs that means all functions are selected.
        /// </summary>
        private const int StempelfunktionAlle = -1;

        private readonly TSZKontext mKontext;
        readonly private TSZDB mDBZumÄndern;
        public readonly IDialogService mDialogService;
        private bool mTerminalIstBestehend;
		private TSZStrings? mStrings;
		private IEnumerable<TStempelFunktion> mSelektierteStempelfunktionen;

        private string mAusgewählterGerätetyp;
		public Action? Geändert { get; set; }
        public TGerät Gerät { get; private set; }
        public List<string> Gerätetypen { get; private set; }
        public string AusgewählterGerätetyp 
        { 
            get
            {
                return mAusgewählterGerätetyp;
            }
            set
            {
                // Updates the field, the device and the TS-x00 panel's precision default, then
                // notifies the view. TSX00CModell must already exist, so the constructor assigns
                // the field directly.
                mAusgewählterGerätetyp = value;
                Gerät.GeraeteTyp = value;
                TSX00CModell.GerätetypGeändert(value);
                Geändert?.Invoke();
            }
        }
        /// <summary>
        /// Type selection stays open while Identifikation is null, empty or whitespace.
        /// </summary>
        public bool AuswahlGerätetypenAktiv { get => string.IsNullOrWhiteSpace(Gerät.Identifikation); }

        public List<TKostenstelle> Kostenstellen { get; private set; }

        public List<TStempelFunktion> StempelFunktionen { get; private set; }

        public IEnumerable<TStempelFunktion> SelektierteStempelfunktionen
        {
            get
            {
                return mSelektierteStempelfunktionen;
            }
            set
            {
                mSelektierteStempelfunktionen = value;
            }
        }

        public bool ValidierungsfehlerAnzeigen { get; private set; }
        public bool IstGerätetypeGültig => IstDerWertGültig(AusgewählterGerätetyp);
        public bool IstBeschreibungGültig => IstDerWertGültig(Gerät.Beschreibung);
        public bool IstIdentifikationGültig => IstDerWertGültig(Gerät.Identifikation);
        /// <summary>
        /// Initialisation is offered only once the device has a LetzterAbgleich value.
        /// </summary>
        public bool IstInitialisierungButtonAktiv => Gerät.LetzterAbgleich is not null;
		public bool IstStempelfunktonGültig => SelektierteStempelfunktionen.Count() > 0;

		public PanelTS200Modell TS200Modell { get; private set; }
		public PanelTSX00CModell TSX00CModell { get; private set; }
        public PanelKABAModell KABAModell { get; private set; }

		public bool IstTSX00CPanelSichtbar 
        { 
            get
            {
                if (string.IsNullOrEmpty(AusgewählterGerätetyp))
                {
                    return false;
                }
                switch (AusgewählterGerätetyp)
                {
                    case "TS-400":
                    case "TS-350":
                    case "G2: TS-100 / TS-200":
                    case "G1: TS-100 / TS-200":
                        return true;
                }
                return false;
            }
        }
        public bool IstKABAPanelSichtbar
        {
            get
            {
                if (string.IsNullOrEmpty(AusgewählterGerätetyp))
                {
                    return false;
                }
                switch (AusgewählterGerätetyp)
                {
                    case "KABA B-Comm Server":
                        return true;
                }
                return false;
            }
        }
        public bool IstTS200PanelSichtbar
        {
            get
            {
                if (string.IsNullOrEmpty(AusgewählterGerätetyp))
                {
                    return false;
                }
                switch (AusgewählterGerätetyp)
                {
                    // None of these three strings is among the choices offered for a device
                    // without identification. This panel therefore only shows for a device whose
                    // stored type is one of them.
                    case "TS-200":
                    case "TS-200.2":
                    case "TS-100":
                        return true;
                }
                return false;
            }
        }

		public TerminalDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Guid? pGeräteId)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            mDialogService = pDialogService;

            // With an ID, the device is looked up in mDBZumÄndern. Without one,
            // BcGeräte.NeuesClientModeGerät creates it from that same context.
            // mTerminalIstBestehend records which case applied.
            Gerät = BestimmeTerminal(pGeräteId, out mTerminalIstBestehend);
            // Any device, new or existing, without a card-number type gets BadgeNr here, before
            // the KABA panel reads it.
            Gerät.KABAKartenNummerTyp = Gerät.KABAKartenNummerTyp ?? (int)KABAKartenNummerTyp.BadgeNr;

            if (mTerminalIstBestehend)
            {
                // Written to the field, not the property, so the setter's panel call and change
                // event do not run before the panels exist. A new device keeps a null selected
                // type until one is picked.
                mAusgewählterGerätetyp = Gerät.GeraeteTyp;
            }

            // Needs Gerät assigned first, because the list depends on whether it already has an
            // Identifikation.
            Gerätetypen = LiefereGeräteTypen();

            Kostenstellen = LiefereKostenstellen(Gerät);

            StempelFunktionen = LiefereStempelFunktionen();
            if (Gerät.StempelfunktionenIDs.Contains(StempelfunktionAlle))
            {
                mSelektierteStempelfunktionen = StempelFunktionen;
            }
            else
            {
                // Deferred filter: it is re-evaluated against StempelFunktionen and the device's
                // ID list each time it is enumerated, for example by IstStempelfunktonGültig.
                mSelektierteStempelfunktionen = StempelFunktionen.Where(s => Gerät.StempelfunktionenIDs.Contains(s.FunktionsNummer));
            }   

            // Each panel receives the same device instance and creates its own database context.
            TSX00CModell = new PanelTSX00CModell(mKontext, mStrings, Gerät, Gerät.GeraeteTyp);
            TS200Modell = new PanelTS200Modell(mKontext, mStrings, Gerät, Gerät.GeraeteTyp);
            KABAModell = new PanelKABAModell(mKontext, mStrings, Gerät, Gerät.GeraeteTyp);
        }

        private TGerät BestimmeTerminal(Guid? pGeräteId, out bool pTerminalBestehend)
        {
            pTerminalBestehend = pGeräteId is not null;
            if (pTerminalBestehend)
                return mDBZumÄndern.tGerät.Find(pGeräteId);
            else
            {
                TGerät lGerät = BcGeräte.NeuesClientModeGerät(mDBZumÄndern);
                return lGerät;
            }

        }

        private List<string> LiefereGeräteTypen()
        {
            var lGeräteTypen = new List<string>();
            // A device with identification offers only its current type, so the list holds one
            // entry. Otherwise the five fixed types are offered.
            if (!AuswahlGerätetypenAktiv)
            {
                lGeräteTypen.Add(Gerät.GeraeteTyp);
            }
            else
            {
                lGeräteTypen.Add("TS-400");
                lGeräteTypen.Add("TS-350");
                lGeräteTypen.Add("G2: TS-100 / TS-200");
                lGeräteTypen.Add("G1: TS-100 / TS-200");
                lGeräteTypen.Add("KABA B-Comm Server");
            }
            return lGeräteTypen;
        }

        private List<TKostenstelle> LiefereKostenstellen(TGerät pGerät)
        {
            // The search results are passed through Ergänze with the device's own cost centre
            // before being sorted by Bezeichnung.
            List<TKostenstelle> lKostenstellen = TSZDBEx.SucheKostenstellen(mDBZumÄndern, null, null, true, true, null);
            lKostenstellen.Ergänze(pGerät.Kostenstelle);
            return lKostenstellen.OrderBy(k => k.Bezeichnung).ToList();
		}

        private List<TStempelFunktion> LiefereStempelFunktionen()
        {
            return TSZDBEx.SucheStempelFunktionen(mDBZumÄndern, true, null, true).ToList();
        }

        private bool IstDerWertGültig(string pWert)
        {
            return !string.IsNullOrEmpty(pWert);
        }

        /// <summary>
        /// Speichert die Daten, wenn sie korrekt sind.
        /// </summary>
        /// <returns>true, wenn die Daten korrekt waren.</returns>
        public bool Speichere()
        {
            // Nothing is copied or written when validation fails.
            if (!ValidierungIstOk())
                return false;
            ÜbernehmeDaten();
            // The org-unit selection is only copied while the TS-x00 panel is visible, so a
            // selection made under another type is not applied.
            if (IstTSX00CPanelSichtbar)
            {
                TSX00CModell.SpeichereDaten();
            }
            // Written only after both selections have been copied into the device.
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        private void ÜbernehmeDaten()
        {
            // Compared by count only. Selecting as many functions as exist clears the serialized
            // list instead of storing each number.
            if (mSelektierteStempelfunktionen.Count() == StempelFunktionen.Count)
            {
                Gerät.StempelfunktionenIDSerialisiert = null;
            }
            else
            {
                Gerät.StempelfunktionenIDs = mSelektierteStempelfunktionen.Select(s => s.FunktionsNummer).Cast<object>().ToList();
                Gerät.ÜbernehmeStempelfunktionenIDs();
            }
        }

        /// <summary>
        /// Liefert ob die Validierung korrekt abgelaufen ist.
        /// </summary>
        /// <returns>true, wenn die Validierung korrekt ist.</returns>
        public bool ValidierungIstOk()
        {
            ValidierungsfehlerAnzeigen = true;
            // Set before any check returns, so the panel marks its fields as well. The panel's own
            // ValidierungIstOk sets it again when reached.
            if (IstTSX00CPanelSichtbar)
                TSX00CModell.ValidierungsfehlerAnzeigen = true;
            // Identification is not checked here; the type, the description, the booking
            // functions and the TSX00C panel are.
            if (!IstGerätetypeGültig)
                return false;
            if (!IstBeschreibungGültig)
                return false;
            if (!IstStempelfunktonGültig)
                return false;
            // The TS-x00 checks run only when its panel is visible and the earlier checks have
            // passed.
            if (IstTSX00CPanelSichtbar && !(TSX00CModell.ValidierungIstOk()))
                return false;
            return true;
        }

        public string ÜbersetzeStempelfunktion(TStempelFunktion pStempelfunktion)
        {
            if (pStempelfunktion == null)
                return null;

            return pStempelfunktion?.Bezeichnung;
        }

        public string SelektierteStempelfunktionenAlsText(List<TStempelFunktion> pSelektierte)
        {
            int lAnzahlAlle = StempelFunktionen.Count();
            int lAnzahlGewählt = pSelektierte.Count();
            // Same order as for org units: none, then one by its Bezeichnung, then all. Otherwise
            // 3 of 12, for example, becomes 3 von_ 12 Stempelfunktionen, with the words
            // translated.
            if (lAnzahlGewählt == 0)
            {
                return mStrings["<Keine>"];
            }
            if (lAnzahlGewählt == 1)
            {
                return pSelektierte.FirstOrDefault()?.Bezeichnung;
            }
            if (lAnzahlAlle == lAnzahlGewählt)
                return mStrings["<Alle>"];

            return $"{lAnzahlGewählt} {mStrings["von_"]} {lAnzahlAlle} {mStrings["Stempelfunktionen"]}";
        }

        public async Task<bool> InitialisiereGerät()
        {
            var lZeigeDialago = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["GerätInitialisierenFrage"], mStrings["Abbrechen"], mStrings["Initialisieren"], Color.Success, true);
            // Cancelling returns false and leaves the device untouched. On confirmation
            // BcGeräte.Initialisiere is called with the device, and nothing here saves the
            // database.
            if (lZeigeDialago.Canceled) return false;
            BcGeräte.Initialisiere(Gerät);
            return true;
        }
	}
}
