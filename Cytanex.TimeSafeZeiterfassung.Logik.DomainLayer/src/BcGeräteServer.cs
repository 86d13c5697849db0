/*
 * Starts the device servers and keeps the connected devices in one dictionary, shared through
 * static fields by the servers, this class and the caller. Starte takes the caller's dictionary,
 * builds the KABA, ANVIZ and OA200 servers, subscribes to their NeuesGerät event and starts them.
 * Each device a server reports is matched to a TGerät record, or a new record is created; the
 * record is saved and logged, and the device is entered in the dictionary under its record's Id.
 * Hidden devices are dropped. StoppeServer stops the servers, then disposes and removes every
 * registered device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation1;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.KABA;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    internal class BcGeräteServer
    {
        public BcGeräteServer()
        {
            mGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
        }

        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These fields are static, so all instances share the server list and the device
        /// dictionary.
        /// </summary>
        private static List<IGeräteServer> mServer = new List<IGeräteServer>();

        private static Dictionary<Guid, IGerät> mVerbundeneGeräte;

        private GlobaleDaten mGlobaleDaten;

        /// <summary>
        /// Only the reference is stored, so devices registered later appear in the caller's
        /// dictionary.
        /// </summary>
        public void Starte(ref Dictionary<Guid, IGerät> pVerbundeneGeräte)
        {
            mVerbundeneGeräte = pVerbundeneGeräte;
            // Clearing the list removes the servers of an earlier start before the new ones are
            // added.
            mServer.Clear();
            FügeServerHinzu(BcKABABCommServer.LiefereServer(ref mVerbundeneGeräte));
            FügeServerHinzu(BcANVIZServerServerMode.LiefereServer(ref mVerbundeneGeräte));
            FügeServerHinzu(BcOA200Server.LiefereServer());
            foreach (IGeräteServer lServer in mServer)
            {
                lServer.Starte();
            }
        }

        private void FügeServerHinzu(IGeräteServer pServer)
        {
            pServer.NeuesGerät += GeräteServer_NeuesGerät;
            mServer.Add(pServer);
        }

        internal void StoppeServer()
        {
            foreach (IGeräteServer lServer in mServer)
            {
                lServer.Stoppe();
            }

            // The dictionary is null if Starte never ran; the servers are still stopped first.
            if (mVerbundeneGeräte == null)
            {
                return;
            }

            // This uses the same SyncRoot lock as the event handler, so disposal cannot interleave
            // with registration. Each device must implement IDisposable, or the cast throws.
            lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
            {
                mVerbundeneGeräte.Values.ToList().ForEach(lG =>
                {
                    ((IDisposable)lG).Dispose();
                });
                mVerbundeneGeräte.Clear();
            }
        }

        private void GeräteServer_NeuesGerät(IGeräteServer pQuelle, IGerät pGerät)
        {
            var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
            using (var lDB = lGlobaleDaten.NeueTSZDBZumÄndern)
            {
                TGerät lTGerät;
                // A device without an Id is found by type and identification; otherwise it is
                // found by its Id.
                if (pGerät.GeräteID.Equals(Guid.Empty))
                {
                    lTGerät = lDB.SucheGeräte(null, null, pGerät.GeräteTyp, pGerät.Identifikation).FirstOrDefault();
                }
                else
                {
                    lTGerät = lDB.SucheGeräte(null, pGerät.GeräteID, null, null).FirstOrDefault();
                }

                if (lTGerät == null)
                {
                    var lb = new BcGeräte();
                    lTGerät = BcGeräte.NeuesGerät(lDB, pGerät);
                }
                else
                {
                    // A hidden device is neither updated nor registered nor logged.
                    if (lTGerät.Ausblenden)
                    {
                        return;
                    }
                }

                lTGerät.AdminPasswort = pGerät.AdminPasswort;
                lTGerät.FirmwareVersion = pGerät.FirmwareVersion;
                lTGerät.Serienummer = pGerät.Serienummer;
                pGerät.VerbindungAufgebautAm = mGlobaleDaten.Uhr.AktuelleZeit;
                // The record is saved before the device takes its Id.
                lDB.Speichere(true);
                pGerät.GeräteID = lTGerät.Id;
                lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
                {
                    // Remove followed by Add replaces any existing entry for this Id, where Add
                    // alone would throw on a duplicate key.
                    mVerbundeneGeräte.Remove(pGerät.GeräteID);
                    mVerbundeneGeräte.Add(pGerät.GeräteID, pGerät);
                }

                // The device is flagged as newly connected, its connection is logged and the data
                // context is saved a second time.
                pGerät.IstNeuVerbunden = true;
                var lAL = new BcAbgleichLog(mGlobaleDaten);
                lAL.GeräteVerbindung(lDB, pGerät, lGlobaleDaten.Uhr.AktuelleZeit);
                BcTSZDB.Speichere(lDB, lGlobaleDaten, false);
            }
        }
    }
}
