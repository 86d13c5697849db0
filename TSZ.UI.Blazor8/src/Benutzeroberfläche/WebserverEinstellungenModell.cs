/*
 * Carries the webserver part of the settings page: it holds the settings object that the page
 * model passes in, and SpeichereEinstellungen only raises Geändert, leaving any persisting to the
 * handler of that event.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class WebserverEinstellungenModell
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
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public WebserverEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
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
            // Stores the reference itself, so edits through this model change the same object the
            // page model saves.
            Einstellungen = pEinstellungen;
        }

        public void SpeichereEinstellungen()
        {
            Geändert?.Invoke();
        }
        #endregion

    } // WebserverEinstellungenModell
}
