/*
 * Backs the KABA-specific part of the terminal detail dialog. It wraps a device object handed in
 * by the owning dialog model, which passes the same instance to all its panels. It exposes that
 * device's nullable integer card-number type as the KABAKartenNummerTyp enum, and offers the
 * selectable types with localized labels for a dropdown.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDBEx;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Das Tableaumodell für das TerminalDetailDialog ist das Model für den TerminalDetailDialog. Es ist der direkte Mittelagent
    /// zwischen Oberfläche und Datenbank.
    /// </summary>
	public class PanelKABAModell
    {
        private readonly TSZKontext mKontext;
        private TSZDB mDBZumÄndern;
		private TSZStrings? mStrings;
		public Action? Geändert { get; set; }
        public TGerät Gerät { get; private set; }
        public List<KABAKartenNummerTyp?> KartenNrTypen { get; private set; }

        public KABAKartenNummerTyp? KABAKartenNummerTyp
        {
            get
            {
                // A null column stays null. Any other integer is cast without a range check, so a
                // stored value outside the two listed members reaches ÜbersetzeKartenNummerTyp as
                // an unnamed enum value.
                int? lWert = Gerät.KABAKartenNummerTyp;
                return lWert is null ? null : (KABAKartenNummerTyp)lWert;
            }
            set
            {
                Gerät.KABAKartenNummerTyp = (int?)value;
            }
        }

        public bool ValidierungsfehlerAnzeigen { get; set; }

		public PanelKABAModell(TSZKontext pKontext, TSZStrings pStrings, TGerät pGerät, string pGeräteTyp)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            Gerät = pGerät;

            KartenNrTypen = LiefereKartenNrTypen();
        }

        private List<KABAKartenNummerTyp?> LiefereKartenNrTypen()
        {
            // Only BadgeNr and UI are offered, in this order.
            return [Benutzeroberfläche.KABAKartenNummerTyp.BadgeNr, Benutzeroberfläche.KABAKartenNummerTyp.UI];
        }

        /// <summary>
        /// Speichert die Daten.
        /// </summary>
        public void SpeichereDaten()
        {
        }

        /// <summary>
        /// Liefert ob die Validierung korrekt abgelaufen ist.
        /// </summary>
        /// <returns>true, wenn die Validierung korrekt ist.</returns>
        public bool ValidierungIstOk()
        {
            ValidierungsfehlerAnzeigen = true;
            return true;
        }

        public string ÜbersetzeKartenNummerTyp(KABAKartenNummerTyp? pKartenNrTyp)
        {
            // A null type yields a null label instead of a string lookup.
            if (pKartenNrTyp == null)
                return null;
            switch (pKartenNrTyp)
            {
                case Benutzeroberfläche.KABAKartenNummerTyp.BadgeNr:
                    return mStrings["KABAKartenTypBadgeNr"];
                case Benutzeroberfläche.KABAKartenNummerTyp.UI:
                    return mStrings["KABAKartenTypUI"];
                default:
                    // Reached for any enum value other than the two listed ones, such as an
                    // unexpected integer read from the device.
                    throw new ArgumentOutOfRangeException(nameof(pKartenNrTyp));
            }
        }
    }
}
