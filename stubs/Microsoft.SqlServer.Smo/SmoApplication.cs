// Stand-in for SQL Server Management Objects' SmoApplication (Microsoft.SqlServer.Management.Smo):
// EnumAvailableSqlServers lists the database servers to pick from. SQL Server is replaced by PostgreSQL
// here, so it lists the PostgreSQL servers running on this machine: one per socket file
// ".s.PGSQL.<port>" in the usual socket folders (else port 5432), kept if it accepts a TCP connection
// on 127.0.0.1. PostgreSQL has no browser service, so no other machine is searched (localOnly false
// gives the same list). Names use SQL Server's "host,port" form, which the project's connection-string
// mapping reads back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;

namespace Microsoft.SqlServer.Management.Smo
{
    public class SmoApplication
    {
        private const string Rechner = "127.0.0.1";
        private const int StandardPort = 5432;
        private static readonly string[] SocketOrdner = { "/var/run/postgresql", "/run/postgresql", "/tmp" };

        /// <summary>The reachable local servers: columns Name, Server, Instance, IsClustered, Version, IsLocal.</summary>
        public static DataTable EnumAvailableSqlServers(bool localOnly)
        {
            var lTabelle = new DataTable("SqlServers") { Locale = CultureInfo.InvariantCulture };
            lTabelle.Columns.Add("Name", typeof(string));
            lTabelle.Columns.Add("Server", typeof(string));
            lTabelle.Columns.Add("Instance", typeof(string));
            lTabelle.Columns.Add("IsClustered", typeof(bool));
            lTabelle.Columns.Add("Version", typeof(string));
            lTabelle.Columns.Add("IsLocal", typeof(bool));
            foreach (int lPort in SuchePorts())
            {
                if (!NimmtVerbindungAn(lPort)) continue;
                string lName = lPort == StandardPort ? Rechner : Rechner + "," + lPort.ToString(CultureInfo.InvariantCulture);
                lTabelle.Rows.Add(lName, Rechner, lPort == StandardPort ? "" : lPort.ToString(CultureInfo.InvariantCulture), false, "", true);
            }
            return lTabelle;
        }

        private static SortedSet<int> SuchePorts()
        {
            var lPorts = new SortedSet<int>();
            foreach (string lOrdner in SocketOrdner)
            {
                if (!Directory.Exists(lOrdner)) continue;
                foreach (string lDatei in Directory.GetFiles(lOrdner, ".s.PGSQL.*"))
                {
                    if (lDatei.EndsWith(".lock", StringComparison.Ordinal)) continue;
                    if (int.TryParse(Path.GetFileName(lDatei).Substring(".s.PGSQL.".Length), NumberStyles.None, CultureInfo.InvariantCulture, out int lPort)) lPorts.Add(lPort);
                }
            }
            if (lPorts.Count == 0) lPorts.Add(StandardPort);
            return lPorts;
        }

        private static bool NimmtVerbindungAn(int pPort)
        {
            using (var lClient = new TcpClient())
            {
                try
                {
                    return lClient.ConnectAsync(Rechner, pPort).Wait(1000) && lClient.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
