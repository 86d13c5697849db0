using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// View model for the web terminal panel. Every setter raises Geändert at once through
    /// SpeichereEinstellungen; the actual saving is done by whoever handles the event.
    /// </summary>
    public class SWTerminalsEinstellungenModell
    {
        readonly TSZKontext mKontext;
        TSZDB mDBZumÄndern;
        TSZStrings mStrings;
        IDialogService mDialogService;

        /// <summary>
        /// Wird bei jeder Veränderung ausgelöst.
        /// </summary>
        public System.Action Geändert { get; set; }

        /// <summary>
        /// Die getätigten Systemeinstellungen.
        /// </summary>
        public SystemEinstellungen Einstellungen { get; private set; }

        /// <summary>
        /// Die Positionsdaten werden erfasst wenn das Web-Terminal eine Buchung erfasst oder abschliessen möchte.
        /// </summary>
        public bool PositionInWebTerminalErfassen
        { 
            get
            {
                return Einstellungen.PositionsdatenAbfragen;
            }
            set
            {
                Einstellungen.PositionsdatenAbfragen = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Ob die Positionsdaten im Webterminal zwingend sind.
        /// </summary>
        public bool PositionZwingend
        {
            get
            {
                return Einstellungen.PositionsdatenZwingend;
            }
            set
            {
                Einstellungen.PositionsdatenZwingend = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Die URL für die Karte in der Buchungs-Seite der Website. {0} wird durch die Koordinaten ersetzt.
        /// Mindestausbau: http://www.google.com/maps?q={0} => Suche nach der Koordinaten-Form,
        /// Erweitert: http://www.google.com/maps?q=@{0}&z=12&hl=de;
        /// </summary>
        public string UrlFürKartenanzeige
        {
            get
            {
                return Einstellungen.URLFürKarte;
            }
            set
            {
                Einstellungen.URLFürKarte = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Die Auftragsdaten vom letzten Webterminal-Login werden vorausgewählt.
        /// </summary>
        public bool LetzteAuftragsdatenVorwählen
        { 
            get
            {
                return Einstellungen.AuftragsdatenVorwählen;
            }
            set
            {
                Einstellungen.AuftragsdatenVorwählen = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Ob die GPos-Daten bei einer Buchung in Webterminal die höchste Präzision mit ~5 Nachkommastellen gespeichert werden oder ohne Präzision mit 1 Nachkommastelle genügen (schneller).
        /// </summary>
        public bool GeoDatenHohePräzision
        { 
            get
            {
                return Einstellungen.GeoDaten_HohePräzision;
            }
            set
            {
                Einstellungen.GeoDaten_HohePräzision = value;
                SpeichereEinstellungen();
            }
        }
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public SWTerminalsEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            mDialogService = pDialogService;
        }

        #region Methoden

        /// <summary>
        /// Setzt die Systemeinstellungen.
        /// </summary>
        public void SetzeSystemEinstellungen(SystemEinstellungen pEinstellungen)
        {
            Einstellungen = pEinstellungen;
        }

        /// <summary>
        /// Zeigt den Dialog zum Bearbeiten und Konfigurieren einer Saldo-Anzeige.
        /// </summary>
        public async void ZeigeSaldoanzeigeDialog()
        {
            // The dialog changes this template object directly when saving.
            SystemEinstellungen.SaldoAnzeige lVorlage = Einstellungen.SaldoAnzeigeVorlage;
            SaldoAnzeigeDialogModell lModell = new SaldoAnzeigeDialogModell(mKontext, mStrings, mDialogService, lVorlage);
            DialogResult lErgebnisDialog = await Dialoge.ÖffneDialog<SaldoAnzeigeDialog, SaldoAnzeigeDialogModell>(mDialogService, x => x.Modell, lModell);
            if (lErgebnisDialog.Canceled)
            {
                return ;
            }
            Geändert?.Invoke();

            // Optional den Text von vorhandenen Endgeräten anpassen
            DialogResult lErgebnis = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["PanelEinstellungenSaldoAnzeigeGeaendert"]
                                                                         , mStrings["Abbrechen"] // Hinweis das ein Terminal syncing nötig wird
                                                                         , mStrings["Ja"]        // Geräte unmittelbar neu abgleichen
                                                                         , Color.Success);
            // Canceled corresponds to the "Abbrechen" button: the text stays changed but devices
            // are not re-synced now.
            if (lErgebnis.Canceled)
            {
                return ;
            }

            // Ja wurde ausgewählt, den Abgleichdienst neu starten damit die Geräte neu abgeglichen werden.
            mKontext.GD.SystemEinstellungen.SetzeAbgleichdienstNeustart();
            BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
        }

        public void SpeichereEinstellungen()
        {
            Geändert?.Invoke();
        }
        #endregion
    } // SWTerminalsEinstellungenModell
}
