// Stand-in for IIS (and Mono's xsp4, which crashes on this Mono at start): serves one ASP.NET site from its folder
// on 127.0.0.1 through System.Web.Hosting.ApplicationHost. Usage: mono TSZ.WebHost.exe <site folder> [port]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Hosting;
using System.Xml.Linq;

namespace TSZ.WebHost
{
    public static class Programm
    {
        public static int Main(string[] pArgumente)
        {
            if (pArgumente.Length < 1)
            {
                Console.Error.WriteLine("Aufruf: mono TSZ.WebHost.exe <Site-Ordner> [Port]");
                return 2;
            }
            string lOrdner = Path.GetFullPath(pArgumente[0]);
            int lPort = pArgumente.Length > 1 ? int.Parse(pArgumente[1]) : 8080;

            // ApplicationHost loads the host type inside the site's AppDomain, which probes only the site's bin folder.
            string lBin = Path.Combine(lOrdner, "bin");
            Directory.CreateDirectory(lBin);
            string lEigene = typeof(Programm).Assembly.Location;
            string lKopie = Path.Combine(lBin, Path.GetFileName(lEigene));
            if (!File.Exists(lKopie) || File.GetLastWriteTimeUtc(lKopie) < File.GetLastWriteTimeUtc(lEigene))
                File.Copy(lEigene, lKopie, true);

            string lStartseite = LiesStartseite(lOrdner);
            Host(lOrdner, false);

            var lListener = new TcpListener(IPAddress.Loopback, lPort);
            lListener.Start();
            Console.WriteLine($"Site {lOrdner} auf http://127.0.0.1:{lPort}/");

            while (true)
            {
                TcpClient lVerbindung = lListener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Beantworte(lVerbindung, lOrdner, lStartseite));
            }
        }

        private static SiteHost mHost;
        private static readonly object mSperre = new object();

        private static SiteHost Host(string pOrdner, bool pNeu)
        {
            lock (mSperre)
            {
                if (mHost == null || pNeu)
                    mHost = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", pOrdner);
                return mHost;
            }
        }

        private static string LiesStartseite(string pOrdner)
        {
            try
            {
                var lDoc = XDocument.Load(Path.Combine(pOrdner, "Web.config"));
                return lDoc.Descendants("defaultDocument").Descendants("add").Select(o => (string)o.Attribute("value")).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Reads one HTTP/1.x request, runs it through the site and answers with Connection: close.</summary>
        private static void Beantworte(TcpClient pVerbindung, string pOrdner, string pStartseite)
        {
            using (pVerbindung)
            using (var lStrom = pVerbindung.GetStream())
            {
                try
                {
                    var lDaten = LiesAnfrage(lStrom, pVerbindung);
                    if (lDaten == null) return;

                    AntwortDaten lErgebnis;
                    if (lDaten.Pfad == "/" && pStartseite != null)
                    {
                        lErgebnis = new AntwortDaten { Status = 302, StatusText = "Found", Inhalt = new byte[0] };
                        lErgebnis.Kopfzeilen.Add(new[] { "Location", "/" + pStartseite + (lDaten.Abfrage.Length > 0 ? "?" + lDaten.Abfrage : "") });
                    }
                    else
                    {
                        try
                        {
                            lErgebnis = Host(pOrdner, false).Verarbeite(lDaten);
                        }
                        catch (AppDomainUnloadedException)
                        {
                            // The site restarted itself (e.g. after a change of Web.config or bin): make a new host.
                            lErgebnis = Host(pOrdner, true).Verarbeite(lDaten);
                        }
                    }
                    SchreibeAntwort(lStrom, lErgebnis, lDaten.Methode == "HEAD");
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try
                    {
                        var lFehler = new AntwortDaten { Status = 500, StatusText = "Internal Server Error", Inhalt = Encoding.UTF8.GetBytes(ex.ToString()) };
                        lFehler.Kopfzeilen.Add(new[] { "Content-Type", "text/plain; charset=utf-8" });
                        SchreibeAntwort(lStrom, lFehler, false);
                    }
                    catch (Exception) { }
                }
            }
        }

        private static AnfrageDaten LiesAnfrage(Stream pStrom, TcpClient pVerbindung)
        {
            string lZeile = LiesZeile(pStrom);
            // A connection that sends nothing, or a request line with fewer than three parts, is
            // closed without any answer; IIS answers a malformed request line with 400 Bad
            // Request.
            if (string.IsNullOrEmpty(lZeile)) return null;
            string[] lTeile = lZeile.Split(' ');
            if (lTeile.Length < 3) return null;

            var lKopf = new List<string[]>();
            while (!string.IsNullOrEmpty(lZeile = LiesZeile(pStrom)))
            {
                int lDoppelpunkt = lZeile.IndexOf(':');
                if (lDoppelpunkt > 0) lKopf.Add(new[] { lZeile.Substring(0, lDoppelpunkt).Trim(), lZeile.Substring(lDoppelpunkt + 1).Trim() });
            }

            string lRoh = lTeile[1];
            int lFrage = lRoh.IndexOf('?');
            var lEntfernt = (IPEndPoint)pVerbindung.Client.RemoteEndPoint;
            var lLokal = (IPEndPoint)pVerbindung.Client.LocalEndPoint;
            var lDaten = new AnfrageDaten
            {
                Methode = lTeile[0].ToUpperInvariant(),
                RoherPfad = lRoh,
                Pfad = Uri.UnescapeDataString(lFrage < 0 ? lRoh : lRoh.Substring(0, lFrage)),
                Abfrage = lFrage < 0 ? "" : lRoh.Substring(lFrage + 1),
                Protokoll = lTeile[2],
                EntfernteAdresse = lEntfernt.Address.ToString(),
                EntfernterPort = lEntfernt.Port,
                LokaleAdresse = lLokal.Address.ToString(),
                LokalerPort = lLokal.Port,
                Kopfzeilen = lKopf.ToArray()
            };

            var lLänge = lKopf.FirstOrDefault(k => string.Equals(k[0], "Content-Length", StringComparison.OrdinalIgnoreCase));
            // Only a body announced by Content-Length is read; a chunked request body, which IIS
            // accepts, is not decoded here and reaches the site as an empty Inhalt.
            int lAnzahl = lLänge == null ? 0 : int.Parse(lLänge[1]);
            lDaten.Inhalt = new byte[lAnzahl];
            int lGelesen = 0;
            while (lGelesen < lAnzahl)
            {
                int n = pStrom.Read(lDaten.Inhalt, lGelesen, lAnzahl - lGelesen);
                if (n <= 0) break;
                lGelesen += n;
            }
            return lDaten;
        }

        private static string LiesZeile(Stream pStrom)
        {
            var lPuffer = new MemoryStream();
            int b;
            while ((b = pStrom.ReadByte()) >= 0)
            {
                if (b == '\n') break;
                if (b != '\r') lPuffer.WriteByte((byte)b);
            }
            if (b < 0 && lPuffer.Length == 0) return null;
            return Encoding.ASCII.GetString(lPuffer.ToArray());
        }

        private static void SchreibeAntwort(Stream pStrom, AntwortDaten pAntwort, bool pOhneInhalt)
        {
            var lText = new StringBuilder();
            lText.Append("HTTP/1.1 ").Append(pAntwort.Status).Append(' ').Append(pAntwort.StatusText ?? "").Append("\r\n");
            // Mono's HttpResponse can hand the same header twice (e.g. Content-Type of a .svc page): send it once.
            foreach (var lKopf in pAntwort.Kopfzeilen.Distinct(new KopfVergleich()))
            {
                if (string.Equals(lKopf[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(lKopf[0], "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(lKopf[0], "Connection", StringComparison.OrdinalIgnoreCase)) continue;
                lText.Append(lKopf[0]).Append(": ").Append(lKopf[1]).Append("\r\n");
            }
            lText.Append("Content-Length: ").Append(pAntwort.Inhalt.Length).Append("\r\n");
            // Every response closes the connection after one request and carries its whole body
            // with Content-Length; IIS keeps HTTP/1.1 connections alive and can send a response
            // chunked.
            lText.Append("Connection: close\r\n\r\n");
            byte[] lKopfBytes = Encoding.UTF8.GetBytes(lText.ToString());
            pStrom.Write(lKopfBytes, 0, lKopfBytes.Length);
            if (!pOhneInhalt) pStrom.Write(pAntwort.Inhalt, 0, pAntwort.Inhalt.Length);
            pStrom.Flush();
        }
    }

    internal sealed class KopfVergleich : IEqualityComparer<string[]>
    {
        public bool Equals(string[] a, string[] b) { return string.Equals(a[0], b[0], StringComparison.OrdinalIgnoreCase) && a[1] == b[1]; }
        public int GetHashCode(string[] a) { return StringComparer.OrdinalIgnoreCase.GetHashCode(a[0]); }
    }

    [Serializable]
    public class AnfrageDaten
    {
        public string Methode;
        public string Pfad;
        public string Abfrage;
        public string RoherPfad;
        public string Protokoll;
        public string EntfernteAdresse;
        public int EntfernterPort;
        public string LokaleAdresse;
        public int LokalerPort;
        public string[][] Kopfzeilen;
        public byte[] Inhalt;
    }

    [Serializable]
    public class AntwortDaten
    {
        public int Status = 200;
        public string StatusText;
        public List<string[]> Kopfzeilen = new List<string[]>();
        public byte[] Inhalt;
    }

    /// <summary>Lives inside the site's AppDomain and runs one request through HttpRuntime.</summary>
    public class SiteHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public AntwortDaten Verarbeite(AnfrageDaten pAnfrage)
        {
            var lWorker = new Arbeitsanfrage(pAnfrage);
            // A new thread of the site's domain for each request: on the calling thread (it came in from the host's
            // AppDomain) and on reused pool threads Mono does not always raise a caught ThreadAbortException again at
            // the end of the catch block, so Response.End (Redirect, Server.Transfer) inside the site's try/catch would
            // not end the request.
            new Thread(() => System.Web.HttpRuntime.ProcessRequest(lWorker)).Start();
            lWorker.WarteAufEnde();
            return lWorker.Ergebnis();
        }
    }
}
