using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// View model for the booking settings panel. It edits the shared SystemEinstellungen instance
    /// in place and only reports changes through Geändert; saving is left to the owner.
    /// </summary>
    public class BuchungenEinstellungenModell
    {
        readonly TSZKontext mKontext;
        TSZDB mDBZumÄndern;
        TSZStrings mStrings;

        /// <summary>
        /// Wird bei jeder Veränderung ausgelöst.
        /// </summary>
        public System.Action Geändert { get; set; }

        /// <summary>
        /// Die getätigten Systemeinstellungen.
        /// </summary>
        public SystemEinstellungen Einstellungen { get; private set; }

        /// <summary>
        /// Die ausgewählte Buchungsart bei der Buchungen mit Fehler erstellt werden.
        /// 
        /// Bemerkung: Das ist die Buchungsart welche einen Zeitausgleich ergibt.
        /// </summary>
        public TBuchungsArt AusgewählteBuchungsArtFehler
        { 
            get
            {
                // Before SetzeSystemEinstellungen has run there is nothing to look up, so the
                // selection is empty instead of throwing.
                if (Einstellungen == null)
                {
                    return null;
                }
                // Yields null when the stored id matches none of the loaded Buchungsarten, which
                // leaves the selection empty in the UI.
                return Buchungsarten.Where(b => b.Id == Einstellungen.BuchungsArtIDAutoFehler).FirstOrDefault();
            }
            set
            {
                // A null selection is ignored, so the stored id can be changed but never cleared
                // from here.
                if (value != null)
                {
                    Einstellungen.BuchungsArtIDAutoFehler = value.Id;
                    Geändert?.Invoke();
                }
            }
        }
        
        /// <summary>
        /// Ob die Buchungen um Mitternacht getrennt werden sollen.
        /// </summary>
        public bool BuchungenUmMitternachtTrennen
        { 
            get
            {
                // Unlike AusgewählteBuchungsArtFehler, this and the following properties assume
                // SetzeSystemEinstellungen has already been called.
                return Einstellungen.BuchungenUmMitternachtAuftrennen;
            }
            set
            {
                Einstellungen.BuchungenUmMitternachtAuftrennen = value;
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Stunden bis welcher Stundengenau Buchungen dem Vortag zugeordnet werden.
        /// </summary>
        public string ZeitBuchungenAufVortagBuchen
        { 
            get
            {
                // Kept as text so the settings object can interpret the entry; the raw string
                // passes through unchanged.
                return Einstellungen._BuchungenBisAufVortag;
            }
            set
            {
                Einstellungen._BuchungenBisAufVortag = value;
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Die Zeit nach welcher eine Stempelzeit als Überfällig gilt.
        /// </summary>
        public string ÜberfälligeStempelzeit
        { 
            get 
            {
                return Einstellungen.StempelZeitschwelle;
            } 
            set 
            {
                Einstellungen.StempelZeitschwelle = value;
                Geändert?.Invoke();
            }
        }
        
        /// <summary>
        /// Gibt an, ob nach der Anmeldung die Buchungsseite aufgerufen werden soll.
        /// </summary>
        public bool BuchungenBeiStartAnzeigen
        { 
            get
            {
                return Einstellungen.BuchungenBeimStartAnzeigen;
            }
            set
            {
                Einstellungen.BuchungenBeimStartAnzeigen = value;
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Die verfügbaren Buchungsarten an.
        /// </summary>
        public List<TBuchungsArt> Buchungsarten { get; private set; } = new List<TBuchungsArt>();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public BuchungenEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
        }

        #region Methoden

        /// <summary>
        /// Must be called again whenever the settings object is replaced, because the list of
        /// Buchungsarten depends on the currently stored id.
        /// </summary>
        public void SetzeSystemEinstellungen(SystemEinstellungen pEinstellungen)
        {
            Einstellungen = pEinstellungen;
            Buchungsarten = LiefereBuchungsarten();
        }

        /// <summary>
        /// Liefert die verfügbaren Buchungsarten.
        /// </summary>
        /// <returns>Buchungsarten</returns>
        private List<TBuchungsArt> LiefereBuchungsarten()
        {
            // Only active Buchungsarten are offered by default.
            List<TBuchungsArt> lArten = mDBZumÄndern.SucheBuchungsarten(pAktiv:true);
            
            // Ermittel welche Art aktuell ausgewählt ist
            TBuchungsArt lAktuelleBuchungsArt = mDBZumÄndern.tBuchungsArt.Find(Einstellungen.BuchungsArtIDAutoFehler);
            
            // Diese Buchungsart in die Liste nehmen falls dort nicht drin, selbst wenn inaktiv
            lArten.Ergänze(lAktuelleBuchungsArt);

            // Sortiere alphabetisch.
            return lArten.OrderBy(b => b.Name).ToList();
        }
        #endregion
    }
}
