/*
 * Backs a dialog that edits the description of one error type. The constructor opens its own
 * change-tracking database and loads the row by id into FehlerArt, which the dialog edits in
 * place. Speichere first runs ValidierungIstOk and writes that database through BcTSZDB.Speichere
 * only when the description is neither null nor empty; otherwise it returns false and nothing is
 * stored.
 */
using System;
using System.Data.Entity;

using TSZ.UI.Blazor8.Logik;

using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FehlertextBearbeitenDialogModell
    {
        private readonly TSZKontext mKontext;

        public System.Action Geändert { get; set; }

        /// <summary>
        /// Holds the loaded FehlerArt; Speichere writes this database, so edits are stored only
        /// after validation passes.
        /// </summary>
        private TSZDB mDBZumÄndern;

        public TFehlerArt FehlerArt { get; private set; }

        public bool ValidierungsfehlerAnzeigen { get; private set; } = false;

        public FehlertextBearbeitenDialogModell(TSZKontext pKontext, Guid pFehlerartId)
        {
            mKontext = pKontext;

            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            FehlerArt = BestimmeFehlerart(pFehlerartId);
        }

        private TFehlerArt BestimmeFehlerart(Guid pFehlerartId)
        {
            return mDBZumÄndern.tFehlerArt.Find(pFehlerartId);
        }

        private bool IstBeschreibungGültig(string pName)
        {
            return !string.IsNullOrEmpty(pName);
        }

        /// <summary>
        /// FehlerArt must not be null here, as this and ValidierungIstOk both read its
        /// Beschreibung.
        /// </summary>
        public bool IstBeschreibungDerFehlerartGültig => IstBeschreibungGültig(FehlerArt.Beschreibung);

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);

            return true;
        }

        public bool ValidierungIstOk()
        {
            // Set before the check and never reset, so once a save is attempted the dialog keeps
            // showing validation errors.
            ValidierungsfehlerAnzeigen = true;

            if (!IstBeschreibungGültig(FehlerArt.Beschreibung))
            {
                return false;
            }

            return true;
        }
    }
}
