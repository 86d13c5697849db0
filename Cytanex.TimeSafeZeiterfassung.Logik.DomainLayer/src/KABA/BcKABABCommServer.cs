/*
 * Runs one background thread that reads the device list once a minute and matches it against the
 * connected devices kept in a dictionary shared with its owner. Devices with a booking file name
 * that are already connected as BcKABABCommGerät receive the current record, and unknown ones are
 * announced through NeuesGerät. LiefereServer has to hand over the dictionary before Starte,
 * because the poller reads it. Every read of that dictionary holds its SyncRoot lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.KABA
{
    /// <summary>
    /// The KABA B-COMM terminals exchange files with the service: every device of this type in the
    /// device list that is not yet connected becomes a BcKABABCommGerät and is reported as NeuesGerät;
    /// connected ones take over changed file names.
    /// </summary>
    internal sealed class BcKABABCommServer : IGeräteServer
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The only instance; each LiefereServer call replaces the dictionary it works on.
        /// </summary>
        private static readonly BcKABABCommServer mServer = new BcKABABCommServer();

        /// <summary>How often the device list is read, in milliseconds.</summary>
        private const int mPrüfintervall = 60000;

        private Dictionary<Guid, IGerät> mVerbundeneGeräte;
        private Thread mServerThread;

        private BcKABABCommServer()
        {
        }

        internal static IGeräteServer LiefereServer(ref Dictionary<Guid, IGerät> pVerbundeneGeräte)
        {
            mServer.mVerbundeneGeräte = pVerbundeneGeräte;
            return mServer;
        }

        public event NeuesGerätEventHandler NeuesGerät;

        /// <summary>
        /// A second call is ignored while a poller thread exists.
        /// </summary>
        public void Starte()
        {
            if (mServerThread != null)
                return;
            mServerThread = new Thread(GerätePoller);
            mServerThread.Name = MethodBase.GetCurrentMethod().DeclaringType.FullName;
            mServerThread.IsBackground = true;
            mServerThread.Start();
        }

        public void Stoppe()
        {
            // Subscribers are removed first, so no NeuesGerät is raised once stopping has begun.
            // Interrupt wakes the poller out of Sleep, Join waits at most 5 seconds, and the
            // thread reference is dropped either way.
            NeuesGerät = null;
            if (mServerThread == null)
                return;
            mServerThread.Interrupt();
            mServerThread.Join(5000);
            mServerThread = null;
        }

        private void GerätePoller()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        PrüfeGeräte();
                    }
                    catch (Exception lEx) when (!(lEx is ThreadInterruptedException))
                    {
                        mLogger.Log(Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " - " + lEx.Message);
                    }
                    Thread.Sleep(mPrüfintervall);
                }
            }
            catch (ThreadInterruptedException)
            {
            }
        }

        private void PrüfeGeräte()
        {
            // Fresh global data and a new database context on every round, disposed at the end of
            // it.
            GlobaleDaten lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
            using (TSZDB lDB = lGlobaleDaten.NeueTSZDBZumÄndern)
            {
                foreach (TGerät lG in lDB.SucheGeräte(false, null, null, null).Where(g => !string.IsNullOrEmpty(g.KABABCommBookingFileName)))
                {
                    IGerät lVerbunden = null;
                    lock (((System.Collections.ICollection)mVerbundeneGeräte).SyncRoot)
                    {
                        mVerbundeneGeräte.TryGetValue(lG.Id, out lVerbunden);
                    }
                    // A device connected under another IGerät type matches neither branch and is
                    // left alone.
                    if (lVerbunden is BcKABABCommGerät lKABA)
                    {
                        lKABA.ÜbernehmeGerätedaten(lG);
                        continue;
                    }
                    if (lVerbunden == null)
                    {
                        // With no subscriber, the null-conditional call skips creating the device.
                        // This class never writes to the dictionary, so an unknown device is
                        // announced again each round until a handler adds it.
                        NeuesGerät?.Invoke(this, new BcKABABCommGerät(lG));
                    }
                }
            }
        }
    }
}
