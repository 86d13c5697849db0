/*
 * WCF service contract with the operations the Cockpit service exposes: a version query, plus
 * presence, cockpit, daily-sum and summary queries for employees.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    /// <summary>
    /// WCF contract of the Cockpit service (Services/Cockpit.svc): the operations <see cref="Cockpit"/> offers.
    /// </summary>
    [ServiceContract]
    public interface ICockpit
    {
        [OperationContract]
        string LiefereVersion();

        /// <summary>
        /// Every operation except LiefereVersion takes a security ID first, and the range queries
        /// also take a start and an end date.
        /// </summary>
        [OperationContract]
        List<Anwesenheit> LiefereAnwesenheit(string pSecurityID, string pOrgeinheit, string pPersonalNummer);

        [OperationContract]
        CockpitInformation LiefereCockpitInfo(string pSecurityID, string pPersonalNummer);

        [OperationContract]
        List<Tagessumme> LiefereTagessummen(string pSecurityID, string pPersonalNummer, DateTime pVon, DateTime pBis);

        [OperationContract]
        Zusammenfassung LiefereZusammenfassung(string pSecurityID, string pPersonalNummer, DateTime pVon, DateTime pBis);
    }
}
