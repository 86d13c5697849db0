/*
 * Creates, deletes and copies permission groups and derives their detail lists for the attendance,
 * booking and planning overviews. NeueBerechtigung adds a group with a fresh Id, an empty name and
 * default detail lists to pDB, and DupliziereBerechtigung builds on it, then puts the source's
 * settings in place. ÜbernehmeDetailRechte rebuilds the three lists from three display flags.
 * SetzeWebBuchungsübersichtDetailTagessumme adds the daily sum to a non-empty booking list. After
 * changing lists, both assign _Berechtigung back to itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Standard DomainLayer Ablageklasse für die TBerechtigung.<br/>
    /// Angelehnt an das CodeGenerator.
    /// </summary>
    public class BcBerechtigungen : IBcKomponente
    {
        /// <summary>
        /// Erstellt ein neues Objekt.
        /// </summary>
        public static TBerechtigung NeueBerechtigung(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var lNeuBerechtigung = pDB.tBerechtigung.Add(pDB.tBerechtigung.Create());
            lNeuBerechtigung.Id = Guid.NewGuid();
            lNeuBerechtigung.Name = "";
            lNeuBerechtigung._Berechtigung = new Common.Berechtigung();
            // A new group starts with both attendance details, five booking details and both
            // planning details; the booking list here also holds Ordnungsfehler, which
            // ÜbernehmeDetailRechte does not add.
            lNeuBerechtigung._Berechtigung.DetailsAnwesenheit = new List<DetailsAnwesenheitsübersichtWert>() {
                DetailsAnwesenheitsübersichtWert.Abteilungswechsel,
                DetailsAnwesenheitsübersichtWert.PAGehtBzwBemerkung,
            };
            lNeuBerechtigung._Berechtigung.DetailsBuchungsübersicht = new List<DetailsBuchungsübersichtWert>()
            {
                DetailsBuchungsübersichtWert.AutomatischErzeugt,
                DetailsBuchungsübersichtWert.NettoIV,
                DetailsBuchungsübersichtWert.Brutto,
                DetailsBuchungsübersichtWert.NettoOV,
                DetailsBuchungsübersichtWert.Ordnungsfehler,
            };
            lNeuBerechtigung._Berechtigung.DetailsPlanungsübersicht = new List<DetailsPlanungsübersichtWert>()
            {
                DetailsPlanungsübersichtWert.LiefereArbeitsschritt,
                DetailsPlanungsübersichtWert.LiefereAuftrag
            };
            return lNeuBerechtigung;
        }

        #region IBcKomponente Members
        /// <summary>
        /// Saving a group triggers no further work.
        /// </summary>
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
        } // definierte Funktion
        #endregion // IBcKomponente Members

        /// <summary>
        /// Löscht die Gruppenberechtigung.
        /// </summary>
        /// <param name="pBerechtigung">Zu löschende Objekt.</param>
        /// <param name="pTSZDB">Aktuelle Datenbank.</param>
        public static void Lösche(TSZDB pTSZDB, TBerechtigung pBerechtigung)
        {
            // The check comes before Remove, so a group still in use stays in pDB and the caller
            // gets a FacException with EintragWirdNochVerwendet.
            if (pBerechtigung.WirdNochVerwendet())
                throw new FacException(FacException.ExDetail.EintragWirdNochVerwendet, "Wird noch verwendet.");
            pTSZDB.tBerechtigung.Remove(pBerechtigung);
        }

        ///<summary>
        ///1. neue Gruppenberechtigung anlegen
        ///2. Berechtigungen von Gruppe in neue Gruppe 
        ///</summary>
        public static TBerechtigung DupliziereBerechtigung(TSZDB pTSZDB,TBerechtigung pGruppe)
        {
            var lDupliziert = BcBerechtigungen.NeueBerechtigung(pTSZDB);
            lDupliziert.Name = pGruppe.Name + " 2";
            // The copy takes the source's settings in place of the defaults from NeueBerechtigung,
            // keeps its own new Id, and gets " 2" added to the name, e.g. "Lager" becomes "Lager
            // 2".
            lDupliziert._Berechtigung = pGruppe._Berechtigung;
            return lDupliziert;
        }

        /// <summary>
        /// Each list is replaced, not merged, by either its full default set or an empty list,
        /// decided by one flag each; e.g. only ExDetailsAnwesenheitAnzeigen true gives two
        /// attendance details and empty booking and planning lists.
        /// </summary>
        internal static void ÜbernehmeDetailRechte(TBerechtigung pBerechtigung)
        {
            if (pBerechtigung._Berechtigung.ExDetailsAnwesenheitAnzeigen) 
            {
                pBerechtigung._Berechtigung.DetailsAnwesenheit = new List<DetailsAnwesenheitsübersichtWert>()
                {
                    DetailsAnwesenheitsübersichtWert.Abteilungswechsel,
                    DetailsAnwesenheitsübersichtWert.PAGehtBzwBemerkung,
                };
            }
            else
            {
                pBerechtigung._Berechtigung.DetailsAnwesenheit = new List<DetailsAnwesenheitsübersichtWert>();
            }
            if (pBerechtigung._Berechtigung.ExDetailsBuchungsübersichtAnzeigen)
            {
                // Four values, without the Ordnungsfehler entry that NeueBerechtigung puts into
                // new groups.
                pBerechtigung._Berechtigung.DetailsBuchungsübersicht = new List<DetailsBuchungsübersichtWert>()
                {
                    DetailsBuchungsübersichtWert.AutomatischErzeugt,
                    DetailsBuchungsübersichtWert.NettoIV,
                    DetailsBuchungsübersichtWert.Brutto,
                    DetailsBuchungsübersichtWert.NettoOV,
                };
            }
            else
            {
                pBerechtigung._Berechtigung.DetailsBuchungsübersicht = new List<DetailsBuchungsübersichtWert>();
            }
            if (pBerechtigung._Berechtigung.ExDetailsPlanungsansichtWebAnzeigen)
            {
                pBerechtigung._Berechtigung.DetailsPlanungsübersicht = new List<DetailsPlanungsübersichtWert>()
                {
                    DetailsPlanungsübersichtWert.LiefereArbeitsschritt,
                    DetailsPlanungsübersichtWert.LiefereAuftrag,
                };
            }
            else
            {
                pBerechtigung._Berechtigung.DetailsPlanungsübersicht = new List<DetailsPlanungsübersichtWert>();

            }
            // Wichtig, sonst sind die Detailberechtigungen noch nicht vorhanden.
            pBerechtigung._Berechtigung = pBerechtigung._Berechtigung;
        }

        internal static void SetzeWebBuchungsübersichtDetailTagessumme(TBerechtigung pBerechtigung)
        {
            // Groups with no booking detail at all stay untouched, and the Contains check keeps
            // TagesSumme from being added twice, so repeated calls change nothing.
            if(pBerechtigung._Berechtigung.DetailsBuchungsübersicht.Any())
            {
                if (!pBerechtigung._Berechtigung.DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.TagesSumme))
                {
                    // Add only changes the list returned by the getter, so the self-assignment
                    // below is what passes the change through the setter; it is skipped when
                    // nothing was added.
                    pBerechtigung._Berechtigung.DetailsBuchungsübersicht.Add(DetailsBuchungsübersichtWert.TagesSumme);
                    // Wichtig, sonst sind die Detailberechtigungen noch nicht vorhanden.
                    pBerechtigung._Berechtigung = pBerechtigung._Berechtigung;
                }
            }
        }
    }
}
