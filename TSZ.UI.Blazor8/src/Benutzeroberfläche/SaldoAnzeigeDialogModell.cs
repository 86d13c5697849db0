using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Dialog model for editing the balance text. Edits go to a copy, and the template changes only
    /// in Speichere, so cancelling leaves it untouched.
    /// </summary>
    public class SaldoAnzeigeDialogModell
    {
        readonly TSZKontext mKontext;
        TSZStrings Strings;
        TSZDB mDB;
        public readonly IDialogService mDialogService;

        /// <summary>
        /// Wird bei jeder Veränderung ausgelöst.
        /// </summary>
        public System.Action Geändert { get; set; }

        public SaldoAnzeige SaldoAnzeige { get; private set; }

        public SaldoAnzeige KopieSaldoAnzeige { get; private set; }

        /// <summary>
        /// Alle Platzhalter für die Saldoanzeige.
        /// </summary>
        public string Platzhalter { get; private set; }

        public MarkupString Info
        { 
            get
            {
                return (MarkupString)Strings["Saldoanzeige Info"];
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public SaldoAnzeigeDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, SaldoAnzeige pVorlage)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            SaldoAnzeige = pVorlage;

            // Kopie der Daten vom Viewmodell und der Saldoanzeige erstellen
            KopieSaldoAnzeige = new SaldoAnzeige(pVorlage.Text);
            
            // Platzhalter formatieren
            Platzhalter = LieferePlatzhalterText();
        }

        #region Methoden
        /// <summary>
        /// Platzhalter der Saldoanzeige formatieren
        /// </summary>
        /// <returns>Die formatierten Platzhalter</returns>
        private string LieferePlatzhalterText()
        {
            // Lists every enum name as a placeholder, e.g. a member Saldo becomes "{Saldo}" on its
            // own line, so new enum members show up without further changes.
            var lTäglicheSollzeiten = System.Enum.GetNames(typeof(SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte));
            string lText = string.Empty;
            foreach (var Feiertag in lTäglicheSollzeiten)
            {
                lText += "{" + Feiertag + "}" + System.Environment.NewLine;
            }
            return lText;
        }
        #endregion

        #region Validierung

        /// <summary>
        /// Prüft ob die Datenvalidierung durchgeführt werden kann.
        /// </summary>
        public bool ValidierungIstOk()
        {
            // No rules yet; every text is accepted, including an empty one.
            return true;
        }

        /// <summary>
        /// Übernimmt den bearbeiteten Text in die Saldoanzeige.
        /// </summary>
        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            SaldoAnzeige.Text = KopieSaldoAnzeige.Text;

            return true;
        }
        #endregion
    }
}
