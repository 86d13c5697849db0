/*
 * Builds the license panel of the settings page: each property reads the current license from the
 * context on every get, so the texts follow a newly accepted key without any refresh step here.
 * The page shows the customer name, the licensed modules, used against licensed seats and the
 * validity. The user types a key into NeuerProduktschlüssel, which enables the accept action, and
 * ProduktschlüsselErfassen hands it to the license logic, raises Geändert on success so the page
 * re-reads these properties, and shows a success or error dialog.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class LizenzierungEinstellungenModell
    {
        readonly TSZKontext mKontext;
        TSZDB mDBZumÄndern;
        TSZStrings mStrings;
        readonly IDialogService mDialogService;

        /// <summary>
        /// Wird bei jeder Veränderung ausgelöst.
        /// </summary>
        public Action Geändert { get; set; }

        /// <summary>
        /// Die Lizenzinformationen.
        /// </summary>
        public ILizenzInformation LizenzInfo 
        { 
            get 
            { 
                return mKontext.GD.Lizenz; 
            } 
        }

        public string Kundenname 
        { 
            get 
            { 
                return LizenzInfo.KundenName; 
            } 
        }

        /// <summary>
        /// Joins the localized names of the licensed modules in fixed order with ", "; with only
        /// Personalzeiten and Planung licensed it yields "name1, name2", and with none it yields an
        /// empty string.
        /// </summary>
        public string Module
        {
            get
            {
                List<string> lModule = new List<string>();

                if (LizenzInfo.ModulPersonalzeiten)
                {
                    lModule.Add(mStrings["ProduktVariante_Personal"]);
                }
                if (LizenzInfo.ModulAuftragszeiten)
                {
                    lModule.Add(mStrings["ProduktVariante_Auftrag"]);
                }
                if (LizenzInfo.ModulPlanung)
                {
                    lModule.Add(mStrings["ProduktVariante_Planung"]);
                }
                if (LizenzInfo.ModulLohnexport)
                {
                    lModule.Add(mStrings["ProduktVariante_Lohnexport"]);
                }
                return string.Join(", ", lModule);
            }
        }

        public string AnzahlMitarbeiter
        { 
            get
            {
                // Queries the database on every get, so the count is always current but each
                // render costs a query.
                int lAnzahlAktiveMA = BcMitarbeiter.AnzahlAktiveMitarbeiter(mDBZumÄndern);
                // Shows active employees over licensed users, for example 12 active of 20 allowed
                // gives "12/20".
                return $"{lAnzahlAktiveMA}/{LizenzInfo.AnzahlUser}";
            }
        }

        public string Gültigkeit
        { 
            get
            {
                // The comparison with true means that both false and a missing value fall through
                // to the expiry date text.
                if (LizenzInfo.UnlimitiertGültig == true)
                {
                    return mStrings["Unlimitiert"];
                }
                else
                {
                    string lGültig = mStrings["GültigBis"];
                    // The date is formatted as day.month.four-digit year, appended after a space
                    // to the localized prefix.
                    lGültig += " " + LizenzInfo.GültigBis.ToString("dd.MM.yyyy");
                    return lGültig;
                }
            }
        }

        public bool KannNeuerSchlüsselErfasstWerden
        { 
            get 
            {
                // A key of only spaces still enables the action; the trimming happens when the key
                // is submitted.
                return !string.IsNullOrEmpty(NeuerProduktschlüssel);
            }
        }

        public string NeuerProduktschlüssel { get; set; }

        public string HilfeTextNeuerProduktschlüssel 
        { 
            get 
            { 
                return mStrings["HilfeTextNeuerProduktschlüssel"]; 
            } 
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pKontext">Der Kontext.</param>
        /// <param name="pStrings">Die Strings.</param>
        public LizenzierungEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDialogService = pDialogService;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
        }

        #region Methoden

        public async void ProduktschlüsselErfassen()
        {
            // Expects a non-null key, since Trim is called on it; the UI gate above ensures this
            // when the action is bound to it.
            if (BcLizenzKey.NeuerLizenzKey(NeuerProduktschlüssel.Trim(), mKontext.GD) == true)
            {
                // Raised before the dialog so the license texts update while the confirmation is
                // still open.
                Geändert?.Invoke();

                await Dialoge.ZeigeBestätigungDialog(mDialogService
                                                     , mStrings["ProduktSchlüsselWurdeÜbernommen"]
                                                     , pAbbrechenTest: mStrings["Abbrechen"]
                                                     , pOKText: mStrings["Ok"]
                                                     , pOKColor: Color.Success
                                                     , pIstEineWarnung: false);

                // Cleared only after the success dialog closes; on failure the key is kept so the
                // user can correct it.
                NeuerProduktschlüssel = string.Empty;
            }
            else
            {
                // Trat ein Fehler auf?
                await Dialoge.ZeigeBestätigungDialog(mDialogService
                                                     , mStrings["ProduktSchlüsselUngültig"]
                                                     , pAbbrechenTest: mStrings["Abbrechen"]
                                                     , pOKText: mStrings["Ok"]
                                                     , pOKColor: Color.Error
                                                     , pIstEineWarnung: false);
            }
        }
        #endregion
    } // LizenzierungEinstellungenModell
}
