using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0
{
    /// <summary>
    /// Accepts the OA-200 terminals, which connect to the service themselves: every accepted
    /// connection becomes a BcOA200Gerät that reads its device data and is reported as NeuesGerät.
    /// </summary>
    internal sealed class BcOA200Server : IGeräteServer
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly BcOA200Server mServer = new BcOA200Server();

        /// <summary>The port the terminals connect to (the same port number the device list proposes).</summary>
        internal const int Port = 5010;

        private TcpListener mListener;
        private Thread mServerThread;

        private BcOA200Server()
        {
        }

        internal static IGeräteServer LiefereServer()
        {
            return mServer;
        }

        public event NeuesGerätEventHandler NeuesGerät;

        public void Starte()
        {
            if (mServerThread != null)
                return;
            mListener = new TcpListener(IPAddress.Any, Port);
            mListener.Start();
            mServerThread = new Thread(NimmVerbindungenAn);
            mServerThread.Name = MethodBase.GetCurrentMethod().DeclaringType.FullName;
            mServerThread.IsBackground = true;
            mServerThread.Start();
        }

        public void Stoppe()
        {
            NeuesGerät = null;
            if (mServerThread == null)
                return;
            // Stopping the listener ends the blocking accept with an exception, which ends the thread.
            mListener.Stop();
            mServerThread.Join(5000);
            mServerThread = null;
        }

        private void NimmVerbindungenAn()
        {
            while (true)
            {
                Socket lVerbindung;
                try
                {
                    lVerbindung = mListener.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    var lGerät = new BcOA200Gerät(lVerbindung);
                    lGerät.GeräteDatenLesen();
                    NeuesGerät?.Invoke(this, lGerät);
                }
                catch (Exception lEx)
                {
                    // A terminal that does not answer is dropped; it connects again by itself.
                    mLogger.Log(Level.InformationImportant, "OA-200 Verbindung abgelehnt: " + lEx.Message);
                    lVerbindung.Close();
                }
            }
        }
    }
}
