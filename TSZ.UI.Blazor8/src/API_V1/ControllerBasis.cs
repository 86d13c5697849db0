using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using TSZ.BusinessLogik;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1
{
    /// <summary>
    /// ControllerBasis.
    /// </summary>
    [TypeFilter(typeof(Authentifizierung))]
    public abstract class ControllerBasis : ControllerBase
    {
        protected Lazy<GlobaleDaten> mGlobaleDaten = new(ErzeugeGlobaledaten);

        private static GlobaleDaten ErzeugeGlobaledaten()
        {
            var globaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten("");
            return globaleDaten;
        }


        protected IActionResult BadRequest(String pMeldung, Object pParamterDateiBeispiel)
        {
            var wert = new { fehlerInfo = "Parameter ungültig: '" + pMeldung + "'", paramDateiBeispiel = pParamterDateiBeispiel };

            return BadRequest(wert);
        }

        protected IActionResult OkPut<T>(Boolean pNeuerDatensatz, T pResultat)
        {
            if (pNeuerDatensatz)
            {
                return new ObjectResult(pResultat) { StatusCode = StatusCodes.Status201Created };
            }

            return new ObjectResult(pResultat) { StatusCode = StatusCodes.Status200OK };
        }



        /// <summary>
        /// Bei POST/GET Optional-Parametern
        /// Falls Mitarbeiter angegeben aber nicht gefunden wird ApplicationException ausgelöst.<br />
        /// Resultat je nach Action POST = neue Daten<br />POST/GET = un- bzw. bearbeitete Daten.
        /// </summary>
        /// <param name="pDB">Die Datenbankverbindung, die zur Suche verwendet wird.</param>
        /// <param name="pPersonalNr">Optional: Kann verwendet werden, um Benutzer-IDs zu bestimmen.</param>
        /// <param name="pBenutzerID">Optional: Zusätzliche Benutzer-ID, die zur Liste hinzugefügt wird.</param>
        /// <param name="pOrgeinheit">Optional: Der Name einer zusätzlichen Organisationseinheit, die zur Suche verwendet wird.</param>
        /// <param name="pOrgeinheiten">Optional: Eine Liste von Organisationseinheiten, die zur Suche verwendet werden.</param>
        /// <param name="pOrganisationseinheitenIDListe">Optional: Eine Liste von GUIDs, die auf Organisationseinheiten verweisen.</param>
        /// <exception cref="ApplicationException">Wenn die angegebene PersonalNr kein Mitarbeiter findet.<br /> <br />Wenn der Name der zusätzlichen Organisationseinheit nicht gefunden wird, wird eine ApplicationException ausgelöst.</exception>
        /// <returns>Gibt einen result als Liste von Guids-IDs zurück.</returns>

        protected virtual List<Guid> BestimmeUserIDListe(TSZDB pDB, String? pPersonalNr, Guid? pBenutzerID
                                                       , String? pOrgeinheit
                                                       , List<String?>? pOrgeinheiten
                                                       , List<Guid>? pOrganisationseinheitenIDListe)
        {
            List<Guid> result = new();

            if (!String.IsNullOrEmpty(pPersonalNr))
            {
                TBenutzer? mitarbeiter = pDB.SucheMitarbeiter(pPersNr: pPersonalNr).FirstOrDefault();
                if (mitarbeiter is null)
                {
                    throw new ApplicationException("Kein Mitarbeiter mit PersonalNr: " + pPersonalNr + " gefunden!");
                }
                else
                {
                    result.Add(mitarbeiter.Id);
                }
            }

            if (pBenutzerID.HasValue)
            {
                result.Add(pBenutzerID.Value);
            }

            List<String?> gesuchteOrgeinheiten = new List<String?>();
            if (pOrgeinheiten is not null)
            {
                gesuchteOrgeinheiten.AddRange(pOrgeinheiten);
            }

            if (!String.IsNullOrEmpty(pOrgeinheit))
            {
                gesuchteOrgeinheiten.Add(pOrgeinheit);
            }

            // IDs der Orgeinheiten zu den Namen suchen
            List<Guid> orgEinheitenIDs = new List<Guid>();
            if (pOrganisationseinheitenIDListe is not null)
            {
                orgEinheitenIDs.AddRange(pOrganisationseinheitenIDListe);
            }

            foreach (String? orgName in gesuchteOrgeinheiten)
            {
                TOrgEinheit? organisationseinheit = pDB.SucheOrgEinheiten(orgName).FirstOrDefault();
                if (organisationseinheit is null)
                {
                    throw new ApplicationException("Keine Organisationseinheit mit dem Namen: " + orgName + " gefunden!");
                }
                else
                {
                    orgEinheitenIDs.Add(organisationseinheit.Id);
                }
            }

            // Benutzer-IDs zu angeforderten/suchrelevanten Org-Einheiten holen
            foreach (Guid orgEinheitenID in orgEinheitenIDs)
            {
                List<TBenutzer> mitarbeiterDerOrgeinheit = pDB.SucheMitarbeiter(pOrgEinheitID: orgEinheitenID);
                result.AddRange(mitarbeiterDerOrgeinheit.Select(o => o.Id));
            }

            return result.Distinct().ToList();
        }

        protected TBenutzer? SucheMitarbeiter(TSZDB pDB, Guid? pMitarbeiterID, String? pPersonalNr, String pRolle)
        {
            if (pMitarbeiterID.HasValue)
            {
                TBenutzer? result = pDB.tBenutzer.Find(pMitarbeiterID.Value);
                if (result is null)
                {
                    throw new ApplicationException($"{pRolle}: Kein Mitarbeiter mit der ID '{pMitarbeiterID}' vorhanden!");
                }
                else
                {
                    return result;
                }
            }
            else if (!String.IsNullOrEmpty(pPersonalNr))
            {
                TBenutzer? result = pDB.SucheMitarbeiter(pPersNr: pPersonalNr).FirstOrDefault();
                if (result is null)
                {
                    throw new ApplicationException(pRolle + ": Kein Mitarbeiter mit der Personal-Nr: '" + pPersonalNr + "' vorhanden!");
                }

                return result;

            }

            return null;
        }

        protected void Speichere(TSZDB pDB, Guid? GeaendertDurchMitarbeiterID = null)
        {
            if (GeaendertDurchMitarbeiterID.HasValue)
            {
                mGlobaleDaten.Value.AngemeldeterMitarbeiter = SucheZuParameter(() => pDB.tBenutzer.Find(GeaendertDurchMitarbeiterID.Value)
                                                                              , GeaendertDurchMitarbeiterID?.ToString()
                                                                              , "GeaendertDurchMitarbeiterID");
            }
            else
            {
                mGlobaleDaten.Value.AngemeldeterMitarbeiter = null;
            }

            TSZDBFunktionen.SpeichereTSZDB(pDB, mGlobaleDaten.Value);
        }

        /// <summary>
        /// Parameter als DatenObjekt suchen, wenn kein Objekt gefunden wird wird ApplicationException ausgelöst.
        /// </summary>
        /// <typeparam name="pTyp">Der Typ des zurückgegebenen Ergebnisobjekts.</typeparam>
        /// <param name="pDatenSuche">Delegate zum Suchen nach Daten.</param>
        /// <param name="pParameterAlsString">Property aus Parameter der zu überprüfen wird.</param>
        /// <param name="pProperty">Der Name der zu überprüfenden Eigenschaft.</param>
        /// <exception cref="ApplicationException">Wird ausgelöst, wenn kein Objekt gefunden wird.</exception>
        /// <returns>Result als Typ pTyp.</returns> 
        public pTyp? SucheZuParameter<pTyp>(Func<pTyp?> pDatenSuche, String? pParameterAlsString, String pProperty) where pTyp : class
        {
            if (String.IsNullOrEmpty(pParameterAlsString))
            {
                return default(pTyp?);
            }

            pTyp? result = pDatenSuche();
            if (result is not null)
            {
                return result;
            }

            var Typ = typeof(pTyp).Name;

            throw new ApplicationException($"{Typ} mit {pProperty}: '{pParameterAlsString}' existiert nicht!");
        }



    }
}
