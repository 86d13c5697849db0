/*
 * Backs a dialog that creates a new organisation unit or edits an existing one, keeping the unit
 * in its own change-tracking context until it is saved. The constructor opens that context, then
 * either loads the unit by id or creates a fresh one in it, and records which case applies. The
 * name checks reject an empty name and a name that another unit already uses. Their messages stay
 * hidden until ValidierungIstOk has run once, and that call also triggers the form's field
 * validators. Speichere writes the context only after that validation passes.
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
    public class OrganisationseinheitDialogModell
    {
        #region Felder

        private readonly TSZKontext mKontext;
        private TSZStrings Strings;

        private TSZDB mDBZumÄndern;
        /// <summary>
        /// Set once in the constructor through the out parameter: it is true when an id was given,
        /// and then the duplicate check leaves the unit itself out.
        /// </summary>
        private bool mOrgEinheitIstBestehend;

        #endregion Felder

        #region Eigenschaften

        public Action Geändert { get; set; }

        public TOrgEinheit Organisationseinheit { get; private set; }

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public bool IstDerNameDerOrganisationseinheitGültig
        { get { return IstOrgEinheitNameGültig(Organisationseinheit.Name); } }

        public bool ExistiertDerNameBereits
        {
            get
            {
                // An empty name reports false here, so the empty-name state and the duplicate
                // state never hold at the same time.
                if (!IstDerNameDerOrganisationseinheitGültig) return false;
                return ExistiertOrgEinheit(Organisationseinheit.Name);
            }
        }

        public MudForm Form { get; set; } = new MudForm();

        #endregion Eigenschaften

        #region Konstruktoren

        public OrganisationseinheitDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pOrgEinheitId = null)
        {
            mKontext = pKontext;
            Strings = pStrings;
            // This must be assigned before BestimmeOrgEinheit runs, because the unit is looked up
            // or created inside this context.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            Organisationseinheit = BestimmeOrgEinheit(pOrgEinheitId, out mOrgEinheitIstBestehend);
        }

        #endregion Konstruktoren

        #region Methoden

        private TOrgEinheit BestimmeOrgEinheit(Guid? pOrgEinheitId, out bool pOrgEinheitIstBestehend)
        {
            pOrgEinheitIstBestehend = pOrgEinheitId != null;
            if (pOrgEinheitIstBestehend)
            {
                return mDBZumÄndern.tOrgEinheit.Find(pOrgEinheitId);
            }
            else
            {
                var neueOrgEinheit = BcOrgEinheiten.NeueOrgEinheit(mDBZumÄndern);
                return neueOrgEinheit;
            }
        }

        private bool ExistiertOrgEinheit(String pName)
        {
            var orgEinheiten = TSZDBEx.SucheOrgEinheiten(mDBZumÄndern, pName);

            if (!mOrgEinheitIstBestehend)
            {
                return orgEinheiten.Count() > 0;
            }
            else
            {
                // The unit being edited is left out, so keeping its current name is not flagged as
                // a duplicate; for a new unit, every match counts.
                return orgEinheiten.Where(oe => oe.Id != Organisationseinheit.Id).Any();
            }
        }

        private bool IstOrgEinheitNameGültig(String pName)
        {
            return (!String.IsNullOrEmpty(pName));
        }

        public bool Speichere()
        {
            if (!ValidierungIstOk()) return false;

            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        public String ValidiereNameDerOrgEinheit(string pName)
        {
            // No message is returned before the first save attempt, so the field shows no error
            // while the user is still typing.
            if (!ValidierungsfehlerAnzeigen) return null;

            if (!IstOrgEinheitNameGültig(pName)) return Strings["Bitte Name eingeben"];
            if (ExistiertOrgEinheit(pName)) return Strings["Organisationseinheit existiert bereits"];
            return null;
        }

        public bool ValidierungIstOk()
        {
            // This is set before Validate so that the field validators, which run through
            // ValidiereNameDerOrgEinheit, now return their messages.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();

            if (!IstOrgEinheitNameGültig(Organisationseinheit.Name)) return false;
            if (ExistiertOrgEinheit(Organisationseinheit.Name)) return false;
            return true;
        }

        #endregion Methoden
    }
}
