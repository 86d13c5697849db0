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
    /// Modell für den Mindestpausen-Dialog
    /// </summary>
    public class MindestpauseDetailDialogModell
    {
        #region Konstruktor und private Felder

        private TSZStrings Strings;
        private PflichtPause mGespeicherteMindestpause;
        private bool mArbeitszeitAnzeigen;

        /// <summary>
        /// Tritt auf, wenn sich ein Wert im Modell geändert hat.
        /// </summary>
        public Action? Geändert { get; set; }

        public MindestpauseDetailDialogModell(
            TSZStrings pStrings,
            string pDialogTitel,
            PflichtPause pMindestpause,
            bool pArbeitszeitAnzeigen = true)
        {
            Strings = pStrings;
            DialogTitel = pDialogTitel;
            mGespeicherteMindestpause = pMindestpause;
            mArbeitszeitAnzeigen = pArbeitszeitAnzeigen;
            // The dialog edits a separate copy; the passed object changes only in
            // SpeichereÄnderungen, so closing without saving leaves it untouched.
            Mindestpause = new PflichtPause();
            // Only a positive working-time threshold is copied; zero or negative keeps the default
            // of the new instance.
            if (pMindestpause.IntAbArbeitsdauer > 0)
            {
                Mindestpause.IntAbArbeitsdauer = pMindestpause.IntAbArbeitsdauer;
            }

            // Start and end are copied only when a time range exists, so the edit copy stays
            // without a range otherwise.
            if (pMindestpause.Zeitbereich != null)
            {
                Mindestpause._Von = pMindestpause._Von;
                Mindestpause._Bis = pMindestpause._Bis;
            }

            Mindestpause.IntDauer = pMindestpause.IntDauer;
        }

        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Ruft das Modell ab
        /// </summary>
        public PflichtPause Mindestpause { get; private set; }

        /// <summary>
        /// Der Titel des Dialogs.
        /// </summary>
        public string DialogTitel { get; private set; }

        /// <summary>
        /// Erhält den Wert, ob der Anwender sich den Validierungsfehler anzeigen lassen will.
        /// </summary>
        public bool ValidierungsfehlerAnzeigen { get; set; } = false;

        /// <summary>
        /// Ruft ab, ob die Arbeitszeit angezeigt werden darf.
        /// </summary>
        public bool ArbeitszeitAnzeigen { get { return mArbeitszeitAnzeigen; } }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string> TextfeldZeitbereichVon { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string> TextfeldZeitbereichBis { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string> TextfeldArbeitszeit { get; set; }

        /// <summary>
        /// Steht für die Darstellung im Fehlerfall zur Verfügung.
        /// </summary>
        public MudTextField<string> TextfeldDauer { get; set; }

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
        #endregion

        #region AnzeigeMethoden

        /// <summary>
        /// On focus loss the text field is set back to the model value, so it shows the value as
        /// the model stores it after parsing.
        /// </summary>
        public void TextfeldVonFokusVerloren()
        {
            TextfeldZeitbereichVon?.SetText(Mindestpause._Von!);
        }
        public void TextfeldBisFokusVerloren()
        {
            TextfeldZeitbereichBis?.SetText(Mindestpause._Bis!);
        }

        public void TextfeldArbeitszeitFokusVerloren()
        {
            TextfeldArbeitszeit?.SetText(Mindestpause?._Arbeitsdauer!);
        }

        public void TextfeldDauerFokusVerloren()
        {
            TextfeldDauer?.SetText(Mindestpause?._Dauer!);
        }

        /// <summary>
        /// Sets the flag for showing errors and currently accepts every input, so saving is never
        /// disabled.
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
        /// Writes the edited values back to the passed object field by field; a field is assigned
        /// only when it differs.
        /// </summary>
        public void SpeichereÄnderungen()
        {
            if (mGespeicherteMindestpause._Arbeitsdauer != Mindestpause._Arbeitsdauer)
            {
                mGespeicherteMindestpause._Arbeitsdauer = Mindestpause._Arbeitsdauer;
            }

            if (mGespeicherteMindestpause._Von != Mindestpause._Von)
            {
                mGespeicherteMindestpause._Von = Mindestpause._Von;
            }

            if (mGespeicherteMindestpause._Bis != Mindestpause._Bis)
            {
                mGespeicherteMindestpause._Bis = Mindestpause._Bis;
            }

            if (mGespeicherteMindestpause._Dauer != Mindestpause._Dauer)
            {
                mGespeicherteMindestpause._Dauer = Mindestpause._Dauer;
            }
        }
        #endregion
    }
}
