using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// View model for the hardware terminal panel. Interval values are kept as text and passed
    /// straight to the settings object.
    /// </summary>
    public class HWTerminalsEinstellungenModell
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
        /// Das Intervall welche die Terminals abgleichen.
        /// </summary>
        public string AbleichIntervall
        { 
            get
            {
                return Einstellungen._GeräteAbgleichIntervall;
            }
            set
            {
                Einstellungen._GeräteAbgleichIntervall = value; 
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Die Anzahl an Tagen welche vergehen müssen nach einem fehlgeschlagenen Abgleich bis der Abgleichfehler angezeigt wird.
        /// </summary>
        public string WarnungAnzeigenNach
        { 
            get
            {
                return Einstellungen._GeräteAbgleichFehlerMeldenNach;
            }
            set
            {
                Einstellungen._GeräteAbgleichFehlerMeldenNach = value;
                Geändert?.Invoke();
            } 
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public HWTerminalsEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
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
        /// Zeigt den Dialog zum Hinterlegen des Zeitprofils an.
        /// </summary>
        public async void ZeigeZeitschemaDialog()
        {
            // The schema is read and saved through this one context, so the dialog's changes and
            // the save act on the same tracked entity.
            using (TSZDB lDB = mKontext.GD.NeueTSZDBZumÄndern)
            {
                TZeitschema lZeitschema = BcZeitschema.LeseZeitschema(lDB);
                ZeitschemaHinterlegenDialogModell lModell = new ZeitschemaHinterlegenDialogModell(mKontext, mStrings, mDialogService, lZeitschema);
                DialogResult lErgebnisDialog = await Dialoge.ÖffneDialog<ZeitschemaHinterlegenDialog, ZeitschemaHinterlegenDialogModell>(mDialogService, x => x.Modell, lModell);
                // On cancel nothing is taken from the cache and nothing is saved.
                if (lErgebnisDialog.Canceled)
                {
                    return ;
                }

                // Daten annehmen
                lZeitschema.ÜbenehmeDatenAusCache();
                // The devices are marked as modified only after a successful save, so they sync
                // the new schema and not the old one.
                BcTSZDB.Speichere(lDB, mKontext.GD, true);

                // Allen Geräten Bescheid geben das sie ihre Konfiguration up2date halten müssen.
                BcGeräte.MarkiereAlleGerätAlsModifiziert(mKontext.GD);
            }
        }

        /// <summary>
        /// Zeigt den Dialog zum Bearbeiten und Konfigurieren einer Saldo-Anzeige.
        /// </summary>
        public async void ZeigeSaldoanzeigeDialog()
        {
            // The dialog writes into this template object itself on save, so the change reaches
            // the settings without being copied back.
            SystemEinstellungen.SaldoAnzeige lVorlage = Einstellungen.SaldoAnzeigeVorlage;
            SaldoAnzeigeDialogModell lModell = new SaldoAnzeigeDialogModell(mKontext, mStrings, mDialogService, lVorlage);
            DialogResult lErgebnisDialog = await Dialoge.ÖffneDialog<SaldoAnzeigeDialog, SaldoAnzeigeDialogModell>(mDialogService, x => x.Modell, lModell);
            if (lErgebnisDialog.Canceled)
            {
                return ;
            }

            // Raised before the question below, so the new text is reported even when the user
            // declines the immediate sync.
            Geändert?.Invoke();

            // Optional den Text von vorhandenen Endgeräten anpassen
            DialogResult lErgebnis = await Dialoge.ZeigeBestätigungDialog(mDialogService, mStrings["PanelEinstellungenSaldoAnzeigeGeaendert"]
                                                                         ,mStrings["Nein"]  // Hinweis das ein Terminal syncing nötig wird
                                                                         ,mStrings["Ja"]    // Geräte unmittelbar neu abgleichen
                                                                         ,Color.Success);
            // Canceled here means the user chose "Nein": the text stays changed but devices
            // receive it only at their next regular sync.
            if (lErgebnis.Canceled)
            {
                return ;
            }

            // Ja wurde ausgewählt, den Abgleichdienst neu starten damit die Geräte neu abgeglichen werden.
            mKontext.GD.SystemEinstellungen.SetzeAbgleichdienstNeustart();
            BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
        }
        #endregion
    } // HWTerminalsEinstellungenModell
}
