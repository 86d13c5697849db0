/*
 * Keeps one StempelFunktion button per function number inside a scrolling flow panel and forwards
 * each button's Ausgewählt as StempelFunktionBetätigt. SetzeStempelFunktionen synchronises the
 * buttons with a given list. Existing numbers are updated in place, new numbers get a new button
 * added to the panel, and numbers missing from the list are unhooked, disposed and dropped from
 * the dictionary.
 */
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls
{
    public partial class StempelFunktionen : BasisControl
    {
        #region - [Klassen]
        public class StempelFunktionBetätigtEventArgs : System.EventArgs
        {
            #region - [Eigenschaften]
            public int Funktionsnummer { get; private set; }

            public string Bezeichnung { get; private set; }
            #endregion

            #region - [Methoden]

            #region - [Konstruktoren]
            public StempelFunktionBetätigtEventArgs(int pFunktionsummer, string pBezeichnung)
            {
                Funktionsnummer = pFunktionsummer;
                Bezeichnung = pBezeichnung;
            }
            #endregion

            #endregion

        }
        #endregion

        #region - [Delegaten]

        public delegate void StempelFunktionBetätigtEventHandler(StempelFunktionen pQuelle, StempelFunktionBetätigtEventArgs pArgumente);
        #endregion

        #region - [Ereignisse]
        public event StempelFunktionBetätigtEventHandler StempelFunktionBetätigt;

        protected virtual void OnStempelFunktionBetätigt(StempelFunktionBetätigtEventArgs pArgumente)
        {
            if (StempelFunktionBetätigt != null)
            {
                StempelFunktionBetätigt(this, pArgumente);
            }

        }
        #endregion

        /// <summary>
        /// Keyed by function number, this dictionary is the only record of which buttons exist, so
        /// a number maps to at most one button.
        /// </summary>
        private Dictionary<int, StempelFunktion> mStempelFunktionen = new Dictionary<int, StempelFunktion>();

        #region - [Methoden]

        #region - [Konstruktoren]
        public StempelFunktionen()
        {
            InitializeComponent();
        }
        #endregion

        internal void SetzeStempelFunktionen(IEnumerable<TStempelFunktion> pStempelfunktionen)
        {
            // Starts with every current number and strikes out each one that appears in the input,
            // leaving exactly the ones to remove. Example: with current {1,2,3} and input {2,4}, 2
            // is updated, 4 is added, and 1 and 3 are removed.
            List<int> vorhandeneFunktionen = new List<int>(mStempelFunktionen.Keys);
            foreach (TStempelFunktion lKeyPair in pStempelfunktionen)
            {
                FügeStempelFunktionHinzu(lKeyPair);
                vorhandeneFunktionen.Remove(lKeyPair.FunktionsNummer);
            }

            foreach (int lNummer in vorhandeneFunktionen)
            {
                // Unsubscribing first means the removed button can no longer raise
                // StempelFunktionBetätigt.
                mStempelFunktionen[lNummer].Ausgewählt -= pControl_Ausgewählt;
                mStempelFunktionen[lNummer].Dispose();
                mStempelFunktionen.Remove(lNummer);

            }

        }

        private void FügeStempelFunktionHinzu(TStempelFunktion pStempelfunktion)
        {
            // A number seen before, including a duplicate within the same input, only has its text
            // and icon replaced, so for duplicates the last entry wins.
            if (mStempelFunktionen.ContainsKey(pStempelfunktion.FunktionsNummer))
            {
                StempelFunktion lControl = mStempelFunktionen[pStempelfunktion.FunktionsNummer];
                lControl._Bezeichnung = pStempelfunktion.BezeichnungDB;
                lControl._Icon = pStempelfunktion.Icon;
                return;
            }

            StempelFunktion lNeuerButton = new StempelFunktion(pStempelfunktion.FunktionsNummer);
            lNeuerButton._Bezeichnung = pStempelfunktion.BezeichnungDB;
            lNeuerButton._Icon = pStempelfunktion.Icon;
            lNeuerButton.Ausgewählt += pControl_Ausgewählt;
            mStempelFunktionen.Add(pStempelfunktion.FunktionsNummer, lNeuerButton);
            mPanelFlow.ClientArea.Controls.Add(lNeuerButton);
        }

        private void pControl_Ausgewählt(StempelFunktion pQuelle, StempelFunktion.AusgewähltEventArgs pArgumente)
        {
            OnStempelFunktionBetätigt(new StempelFunktionBetätigtEventArgs(pArgumente.Nummer, pArgumente.Bezeichnung));
        }

        #endregion
    }
}
