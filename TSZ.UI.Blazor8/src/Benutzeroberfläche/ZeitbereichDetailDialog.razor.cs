using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelWoche;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell zum Bearbeiten von Zeiterbereichen
    /// </summary>
    public class ZeitbereichDetailDialogModell
    {
        #region Konstruktor und private Felder

        private TSZStrings Strings;
        private Zeitbereich? mZeitbereich;

        /// <summary>
        /// Tritt auf, wenn sich ein Wert im Modell geändert hat.
        /// </summary>
        public Action? Geändert { get; set; }

        public ZeitbereichDetailDialogModell(TSZStrings pStrings, string pDialogTitel, Zeitbereich? pZeitbereich, ZuschlagProTageszeit? pZuschlagProTageszeit = null, bool pArbeitszeitAnzeigen = true)
        {
            Strings = pStrings;
            DialogTitel = pDialogTitel;
            Zuschlag = pZuschlagProTageszeit;
            // An explicit time range takes precedence; without one the range of the surcharge is
            // edited. If both are null, saving fails on the null-forgiving access.
            mZeitbereich = pZeitbereich ?? pZuschlagProTageszeit?.Zeitbereich;
            ZuschlagProz = pZuschlagProTageszeit?.ProzZuschlag;
            // Edits happen on a copy holding only start and end, so the original changes only when
            // saved.
            EditierterZeitbereich = new Zeitbereich() { _Von = mZeitbereich?._Von, _Bis = mZeitbereich?._Bis };
        }

        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Ruft das Zeitebereich-Modell ab
        /// </summary>
        public Zeitbereich EditierterZeitbereich { get; private set; }

        /// <summary>
        /// Ruft die Information ab, ob der Zuschlag angezeigt werden muss
        /// </summary>
        public ZuschlagProTageszeit? Zuschlag { get; private set; }

        /// <summary>
        /// Ruft den Wert für den Zuschlag (in Prozent) ab bzw. Setzt ihn
        /// </summary>
        public int? ZuschlagProz { get; set; }

        /// <summary>
        /// Der Titel des Dialogs.
        /// </summary>
        public string DialogTitel { get; private set; }

        /// <summary>
        /// Erhält den Wert, ob der Anwender sich den Validierungsfehler anzeigen lassen will.
        /// </summary>
        public bool ValidierungsfehlerAnzeigen { get; set; } = false;
        
        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string>? TextfeldZeitbereichVon { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string>? TextfeldZeitbereichBis { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string>? TextfeldArbeitszeit { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string>? TextfeldDauer { get; set; }

        /// <summary>
        /// Ermittelt, ob SpeichernButton gedrückt werden kann.
        /// </summary>
        public bool IstSpeichernButtonDisabled
        {
            get
            {
                return !ValidierungIstOk();
            }
        }

        /// <summary>
        /// Liefert <c>true</c>, wenn der Zuschlag angezeigt werden soll.
        /// </summary>
        public bool ZuschlagAnzeigen
        {
            get
            {
                // The surcharge section is shown only when a surcharge object was passed to the
                // constructor.
                return Zuschlag != null;
            }
        }
        #endregion

        #region AnzeigeMethoden

        public void TextfeldVonFokusVerloren()
        {
            TextfeldZeitbereichVon?.SetText(EditierterZeitbereich._Von!);
        }

        public void TextfeldBisFokusVerloren()
        {
            TextfeldZeitbereichBis?.SetText(EditierterZeitbereich._Bis!);
        }

        /// <summary>
        /// Sets the error-display flag and currently accepts every input.
        /// </summary>
        public bool ValidierungIstOk()
        {
            ValidierungsfehlerAnzeigen = true;

            return true;
        }

        /// <summary>
        /// Wird vom Abbrechen-Button aufgerufen
        /// </summary>
        public void ÄnderungenRückgängig()
        {

        }

        /// <summary>
        /// Copies start and end back into the original range and, if a surcharge exists, also the
        /// percentage; a null percentage is written as null.
        /// </summary>
        public void SpeichereÄnderungen()
        {
            mZeitbereich!._Von = EditierterZeitbereich._Von;
            mZeitbereich._Bis = EditierterZeitbereich._Bis;

            if (Zuschlag != null)
            {
                Zuschlag.ProzZuschlag = ZuschlagProz;
            }
        }
        #endregion
    }
}
