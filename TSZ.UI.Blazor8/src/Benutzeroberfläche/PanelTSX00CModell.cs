/*
 * Backs the panel for the TS-x00 terminal family. It validates the device's TCP address and port,
 * offers fingerprint-precision choices with their labels, and manages which organisational units
 * the device shows balances for. On construction it loads the org units from its own
 * change-tracking database context, sorted by name, and preselects either all of them or only
 * those whose Id is stored on the device. The selection stays in memory until SpeichereDaten
 * writes it into the shared device object.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDBEx;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB;
using System.Net;
using TSZ.UI.Blazor8.Logik;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Das Tableaumodell für das TerminalDetailDialog ist das Model für den TerminalDetailDialog. Es ist der direkte Mittelagent
    /// zwischen Oberfläche und Datenbank.
    /// </summary>
	public class PanelTSX00CModell
    {
        private readonly TSZKontext mKontext;
        private TSZDB mDBZumÄndern;
		private TSZStrings? mStrings;
        public Action? Geändert { get; set; }
        public TGerät Gerät { get; private set; }

        public bool ValidierungsfehlerAnzeigen { get; set; }
        public bool IstIPAdresseGültig
        {
            // Null and empty addresses fail before parsing. IPAddress.TryParse accepts IPv4 and
            // IPv6 literals but not host names.
            get { return !string.IsNullOrEmpty(Gerät.TCPAdresse) && IPAddress.TryParse(Gerät.TCPAdresse, out _); }
        }
        public bool IstPortNummerGültig => Gerät.TCPPort != null;
        public string AdminSeiteLink => $@"http://{Gerät.TCPAdresse}";
        public List<int?> FPPräzisionsListe { get; private set; }
        public List<int?> FPPräzisionsListeProzent { get; private set; }
        /// <summary>
        /// Only the G1 type string switches the threshold display to the percentage list. Every
        /// other type uses the precision-level list.
        /// </summary>
        public bool FPSchwellwertInProzent { get => Gerät.GeraeteTyp == "G1: TS-100 / TS-200"; }
		public MudTextField<string> TextfeldAbgleichIntervall { get; set; }

		private bool mVerbingungOffenHaltenTriState;
        public IEnumerable<TOrgEinheit> SelektierteSaldoOrgEinheiten 
        {
            get
            {
                return mSelektierteSaldoOrgEinheiten;
            }
            set
            {
                mSelektierteSaldoOrgEinheiten = value;
            }
        }

        public bool IstSaldoOrgEinheitGültig => SelektierteSaldoOrgEinheiten.Count() > 0;
        public bool VerbingungOffenHaltenTriState => mVerbingungOffenHaltenTriState;

        public PanelTSX00CModell(TSZKontext pKontext, TSZStrings pStrings, TGerät pGerät, string pGeräteTyp)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            // Captured once from the device: true when the keep-connection setting is null, and
            // not updated if that setting changes later.
            mVerbingungOffenHaltenTriState = pGerät.TCPVerbindungStehenLassen == null;
            Gerät = pGerät;

            SetzePräzisionslisten();

            SaldoOrgEinheiten = LiefereSaldoOrgEinheiten();
            // The GUID_Alle marker means all units, so the whole freshly loaded list becomes the
            // selection, including units that did not exist when the marker was stored.
            if (Gerät.SaldoAnzeigeOrgeinheitenIDs.Contains(Cytanex.TimeSafeZeiterfassung.Common.Konstanten.GUID_Alle))
            {
                SelektierteSaldoOrgEinheiten = SaldoOrgEinheiten;
            }
            else
            {
                SelektierteSaldoOrgEinheiten = SaldoOrgEinheiten.Where(oe => Gerät.SaldoAnzeigeOrgeinheitenIDs.Contains(oe.Id)).ToList();
            }
        }

        public void GerätetypGeändert(string pNeuerGerätetyp)
        {
            // For the G2, TS-350 and TS-400 types a missing precision defaults to 1, and a value
            // already set is kept. Other types leave the precision unchanged.
            if (pNeuerGerätetyp == "G2: TS-100 / TS-200" || pNeuerGerätetyp == "TS-350" || pNeuerGerätetyp == "TS-400")
            {
                Gerät.FPPraezision = Gerät.FPPraezision ?? 1;
            }
        }

        private void SetzePräzisionslisten()
        {
            FPPräzisionsListeProzent = [];
            // Percent indices 0 to 8, shown as 10% to 90% by ÜbersetzeFBSchwellwertProzent.
            for (int i = 0; i < 9; i++)
            {
                FPPräzisionsListeProzent.Add(i);
            }
            FPPräzisionsListe = [];
            for (int i = 0; i < 3; i++)
            {
                FPPräzisionsListe.Add(i);
            }
        }

        public List<TOrgEinheit> SaldoOrgEinheiten { get; private set; } = [];

		private IEnumerable<TOrgEinheit> mSelektierteSaldoOrgEinheiten = [];

		private List<TOrgEinheit> LiefereSaldoOrgEinheiten()
        {
            IOrderedQueryable<TOrgEinheit> lOrgEinheiten = mDBZumÄndern.tOrgEinheit.OrderBy(o => o.Name);
            return lOrgEinheiten.ToList();
        }

        public void TextfeldAbgleichIntervallFokusVerloren()
        {
            TextfeldAbgleichIntervall?.SetText(Gerät._Abgleichintervall);
		}

		private void ÜbernehmeDaten()
        {
            // Only the counts are compared. When as many units are selected as were loaded, the
            // serialized list is cleared instead of storing every ID.
            if (mSelektierteSaldoOrgEinheiten.Count() == SaldoOrgEinheiten.Count)
            {
                Gerät.SaldoAnzeigeOrgeinheitenIDSerialisiert = null;
            }
            else
            {
                // IDs are boxed to object to fit the list type, and
                // ÜbernehmeSaldoAnzeigeOrgeinheitenIDs is then called on the device with that list
                // in place.
                Gerät.SaldoAnzeigeOrgeinheitenIDs = mSelektierteSaldoOrgEinheiten.Select(oe => oe.Id).Cast<object>().ToList();
                Gerät.ÜbernehmeSaldoAnzeigeOrgeinheitenIDs();
            }
        }

        public string ÜbersetzeFBSchwellwert(int? pSchwellwert)
        {
            if (pSchwellwert == null)
            {
                return mStrings["<Auf Gerät definiert>"];
            }
            return mStrings[$"GeräteDetail.PräzisionStufe.{pSchwellwert.Value}"];
        }

        public string ÜbersetzeFBSchwellwertProzent(int? pSchwellwert)
        {
            if (pSchwellwert == null)
            {
                return mStrings["<Auf Gerät definiert>"];
            }
            // Appends a literal 0 to the index plus one. For example, 4 becomes 5 and then 50%.
            return $"{pSchwellwert + 1}0%";
        }

        public string SelektierteSaldoOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte)
        {
            int lAnzahlAlle = SaldoOrgEinheiten.Count();
            int lAnzahlGewählt = pSelektierte.Count();
            // Checked in this order: none gives <Keine>, and one gives that unit's name even when
            // it is the only unit. All gives <Alle>. Otherwise 3 of 10, for example, becomes 3
            // von_ 10 Org. Einheiten, with both words translated.
            if (lAnzahlGewählt == 0)
            {
                return mStrings["<Keine>"];
            }
            if (lAnzahlGewählt == 1)
            {
                return pSelektierte.FirstOrDefault()?.Name;
            }
            if (lAnzahlAlle == lAnzahlGewählt)
                return mStrings["<Alle>"];

            return $"{lAnzahlGewählt} {mStrings["von_"]} {lAnzahlAlle} {mStrings["Org. Einheiten"]}";
        }

        /// <summary>
        /// Speichert die Daten.
        /// </summary>
        public void SpeichereDaten()
        {
            // Only copies the selection into the device. The owning dialog writes the database
            // after calling this.
            ÜbernehmeDaten();
        }

        /// <summary>
        /// Liefert ob die Validierung korrekt abgelaufen ist.
        /// </summary>
        /// <returns>true, wenn die Validierung korrekt ist.</returns>
        public bool ValidierungIstOk()
        {
            // Set before the checks so the panel marks its fields even when a check fails. The
            // address is checked before the port.
            ValidierungsfehlerAnzeigen = true;
            if (!IstIPAdresseGültig)
                return false;
            if (!IstPortNummerGültig)
                return false;
            return true;
        }
    }
}
