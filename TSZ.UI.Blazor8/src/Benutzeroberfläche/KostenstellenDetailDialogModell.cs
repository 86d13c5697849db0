/*
 * Backs a dialog that edits an existing cost center or creates a new one on a database instance
 * opened for changes. The constructor loads the cost center by ID, or creates one with an empty
 * number and name when no ID is given. Validation requires a non-empty name, a non-empty number
 * and a number that no other cost center uses. Field messages stay hidden until ValidierungIstOk
 * first runs. Speichere saves only when these checks pass.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell des KostenstellenDetailDialog.
    /// 
    /// Behandelt 2 Fälle: Nummer und Bezeichnung vorhanden und Nummer und Bezeichnung nicht vorhanden.
    /// Es wird die Existenz der Nummer und die Bezeichnung auf Vorhandensein geprüft und die Validierung 
    /// ausgelöst, um optisch fehlerhafte Eingaben zu kennzeichnen.
    /// </summary>
    public class KostenstellenDetailDialogModell
    {
        #region Felder

        private readonly TSZKontext mKontext;
        /// <summary>
        /// All reads and the final save run on this one instance, so edits to Kostenstelle are
        /// written by Speichere.
        /// </summary>
        private TSZDB mDBZumÄndern;
        private TSZStrings mStrings;
        /// <summary>
        /// Decides whether the duplicate check must ignore the cost center's own ID.
        /// </summary>
        private bool mKostenstelleIstBestehend;

        #endregion Felder

        #region Konstruktor

        public KostenstellenDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pKostenstelleId = null)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            Kostenstelle = BestimmeKostenstelle(pKostenstelleId, out var lKostenstelleIstBestehend);
            mKostenstelleIstBestehend = lKostenstelleIstBestehend;
        }

        /// <summary>
        /// Ermittelt die Kostenstelle.
        /// </summary>
        /// <param name="pKostenstelleId">Id der Kostenstelle</param>
        /// <param name="pKostenstelleIstBestehend">Kostenstelle existiert bereits</param>
        /// <returns>Vorhandene oder neu angelegte Kostenstelle</returns>
        private TKostenstelle BestimmeKostenstelle(Guid? pKostenstelleId, out bool pKostenstelleIstBestehend)
        {
            // Any given ID, even one that matches no cost center, is treated as an existing cost
            // center.
            pKostenstelleIstBestehend = pKostenstelleId.HasValue;
            if (pKostenstelleIstBestehend)
            {
                return mDBZumÄndern.tKostenstelle.Find(pKostenstelleId);
            }
            else
            {
                var lNeueKostenstelle = BcKostenstelle.ErzeugeNeueKostenstelle(mDBZumÄndern);
                // Number and name start empty, so both fail validation until the user fills them
                // in.
                lNeueKostenstelle.Nummer = string.Empty;
                lNeueKostenstelle.Bezeichnung = string.Empty;

                return lNeueKostenstelle;
            }
        }

        /// <summary>
        /// Prüft, ob eine andere Kostenstelle mit der Nummer existiert
        /// </summary>
        /// <param name="pNummer">Nummer der Kostenstelle</param>
        /// <returns><code>true</code> Falls die Kostenstelle existiert, ansonsten <code>false</code></returns>
        private bool ExistiertKostenstelle(string pNummer)
        {
            var lMitarbeiter = TSZDBEx.SucheKostenstellen(mDBZumÄndern, null, pNummer, true);
            // For a new cost center, any match with the number is a duplicate.
            if (!mKostenstelleIstBestehend)
            {
                return lMitarbeiter.Count > 0;
            }
            else
            {
                // For an existing cost center, its own record is skipped, so saving with the
                // number unchanged does not count as a conflict.
                return lMitarbeiter.Where(oe => oe.Id != Kostenstelle.Id).Any();
            }
        }

        private bool IstWertGültig(string pBezeichnung)
        {
            // Only null and empty count as invalid; a string of spaces passes.
            return !string.IsNullOrEmpty(pBezeichnung);
        }

        #endregion Konstruktor

        #region Eigenschaften

        #region Properties

        /// <summary>
        /// Benutzerdefinierter Callback auf die Benutzeroberfläche
        /// </summary>
        public Action Geändert { get; set; }

        public TKostenstelle Kostenstelle { get; private set; }

        public bool IstBezeichnungDerKostenstelleGültig
        {
            get
            {
                return IstWertGültig(Kostenstelle.Bezeichnung);
            }
        }

        public bool IstNummerDerKostenstelleGültig
        {
            get
            {
                return IstWertGültig(Kostenstelle.Nummer);
            }
        }

        public bool ExistiertDieNummerBereits
        {
            get
            {
                // An empty number reports false here, so the dialog can show "missing" and
                // "already exists" as separate cases.
                if (!IstWertGültig(Kostenstelle.Nummer))
                {
                    return false;
                }

                return ExistiertKostenstelle(Kostenstelle.Nummer);
            }
        }

        public MudForm Form { get; set; } = new MudForm();

        /// <summary>
        /// Stays false until the first ValidierungIstOk call and is never reset afterwards.
        /// </summary>
        public bool ValidierungsfehlerAnzeigen { get; private set; } 
        #endregion Properties

        #endregion Eigenschaften

        #region Methoden

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            // Reached only after every check in ValidierungIstOk has passed.
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        public string ValidiereKostenstelleNummer(string pNummer)
        {
            // Before the first save attempt no message is returned, so fresh empty fields show no
            // error; null means no error message.
            if (!ValidierungsfehlerAnzeigen)
            {
                return null;
            }
            
            if (!IstWertGültig(pNummer))
            {
                return mStrings["Bitte Nummer eingeben"];
            }

            if (ExistiertKostenstelle(pNummer))
            {
                return mStrings["Kostenstelle existiert bereits"];
            }
            return null;
        }

        public  bool ValidierungIstOk()
        {
            // The flag is set before Form.Validate so that the field validators return their
            // messages during this pass.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();
            // The result does not depend on the form's own outcome; name, number and uniqueness
            // are checked again here, in that order.
            if (!IstWertGültig(Kostenstelle.Bezeichnung))
            {
                return false;
            }

            if (!IstWertGültig(Kostenstelle.Nummer))
            {
                return false;
            }

            if (ExistiertKostenstelle(Kostenstelle.Nummer))
            {
                return false;
            }

            return true;
        }

        #endregion Methoden
    }
}
