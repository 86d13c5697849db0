/*
 * Registers ASP.NET Core Data Protection, which encrypts the authentication cookie, with a key
 * lifetime taken from the system settings and a key repository kept in a database table. Every
 * instance that uses the same database can therefore read keys that another instance created. The
 * repository loads all stored keys once when it is built. After that it answers reads from that
 * in-memory list and appends to it each time it stores a new key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.DB;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.DataProtection;
using Microsoft.AspNetCore.DataProtection.KeyManagement;
using Microsoft.AspNetCore.DataProtection.Repositories;
using Microsoft.Extensions.DependencyInjection;

namespace TSZ.UI.Blazor8.Logik;

public static class CookieVerschlüsselung
{
    /// <summary>
    ///     Verschlüsselung bei verteilten Anwendungen festlegen
    ///     5.5.5.15
    /// </summary>
    /// <param name="pServices"></param>
    internal static void AddCookieVerschlüsselung(this IServiceCollection pServices)
    {
        // Program.SystemEinstellungen must already be loaded, because the lifetime is read here at
        // registration; a setting of 90 gives each newly created key an expiration 90 days after
        // activation.
        pServices.AddDataProtection()
            .SetDefaultKeyLifetime(
                TimeSpan.FromDays(Program
                    .SystemEinstellungen.Cookie_Verschlüsselung_Lebensdauer_Tage)
            ).AddKeyManagementOptions(o => { o.XmlRepository = new XmlSchlüsselspeicher(); });
    }

    /// <summary>
    ///     Verwaltet alle DataProtection-Schlüssel (für die Cookie-Verschlüsselung) und speichert diese in der Datenbank
    /// </summary>
    private class XmlSchlüsselspeicher : IXmlRepository
    {
        /// <summary>
        /// Reads the table when the repository is constructed, which happens inside the key
        /// management options callback when those options are first resolved, not at registration.
        /// </summary>
        public XmlSchlüsselspeicher()
        {
            using var lTSZDB = TSZDBFunktionen.NeueDB();
            var lCookieSchlüssel = lTSZDB.tCookieSchluessel.ToList();

            var lSchlüssel = lCookieSchlüssel
                .Select(lSchlüssel => XElement.Parse(lSchlüssel.XML));
            mSchlüssel = lSchlüssel.ToList();
        }

        private List<XElement> mSchlüssel;

        /// <summary>
        ///     Gibt alle Schlüssel zurück
        /// </summary>
        public IReadOnlyCollection<XElement> GetAllElements()
        {
            // Keys that other processes write after construction are not in this list until a new
            // repository is built.
            return mSchlüssel;
        }

        /// <summary>
        ///     Speichert einen neuen Schlüssel in der Datenbank
        /// </summary>
        /// <param name="pXML"></param>
        /// <param name="pName"></param>
        public void StoreElement(XElement pXML, string pName)
        {
            using (var lTSZDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                var lCookieSchlüssel = new tCookieSchluessel
                {
                    ID = Guid.NewGuid(),
                    FriendlyName = pName,
                    XML = pXML.ToString(SaveOptions.DisableFormatting)
                };
                lTSZDB.tCookieSchluessel.Add(lCookieSchlüssel);
                lTSZDB.Speichere(true);
                // Added to the in-memory list only after the save, so the list matches what was
                // persisted.
                mSchlüssel.Add(pXML);
            }
        }
    }
}
