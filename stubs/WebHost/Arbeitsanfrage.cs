// Stand-in for IIS (see Programm.cs): the HttpWorkerRequest that hands one request to ASP.NET and collects the answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;

namespace TSZ.WebHost
{
    /// <summary>
    /// Carries one parsed request into the ASP.NET runtime as an HttpWorkerRequest and gathers the
    /// status, headers and body the runtime sends back into one AntwortDaten. The constructor
    /// splits the path at a handler extension into file path and path info. The caller then blocks
    /// in WarteAufEnde until EndOfRequest signals, and only after that reads Ergebnis, which also
    /// joins a chunked body.
    /// </summary>
    internal class Arbeitsanfrage : HttpWorkerRequest
    {
        private static readonly string[] mHandlerEndungen = { ".aspx", ".asmx", ".ashx", ".svc", ".axd", ".asax", ".ascx", ".master" };

        private readonly AnfrageDaten mAnfrage;
        private readonly string mDateiPfad;
        private readonly string mPfadInfo;
        private readonly ManualResetEvent mEnde = new ManualResetEvent(false);
        private readonly MemoryStream mInhalt = new MemoryStream();
        private readonly AntwortDaten mAntwort = new AntwortDaten();

        public Arbeitsanfrage(AnfrageDaten pAnfrage)
        {
            mAnfrage = pAnfrage;
            mDateiPfad = pAnfrage.Pfad;
            mPfadInfo = "";
            // "/Services/Cockpit.svc/LiefereVersion" → file "/Services/Cockpit.svc", path info "/LiefereVersion".
            foreach (var lEndung in mHandlerEndungen)
            {
                int i = pAnfrage.Pfad.IndexOf(lEndung + "/", StringComparison.OrdinalIgnoreCase);
                if (i >= 0)
                {
                    mDateiPfad = pAnfrage.Pfad.Substring(0, i + lEndung.Length);
                    mPfadInfo = pAnfrage.Pfad.Substring(i + lEndung.Length);
                    break;
                }
            }
        }

        public void WarteAufEnde() { mEnde.WaitOne(TimeSpan.FromMinutes(10)); }

        public AntwortDaten Ergebnis()
        {
            mAntwort.Inhalt = mInhalt.ToArray();
            // Mono sends a body that is flushed before its end in chunks ("Transfer-Encoding: chunked" for an HTTP/1.1
            // request); the host answers with Content-Length (Programm.SchreibeAntwort), so the chunks are joined here.
            if (mAntwort.Kopfzeilen.Any(k => string.Equals(k[0], "Transfer-Encoding", StringComparison.OrdinalIgnoreCase) && k[1].Contains("chunked")))
                mAntwort.Inhalt = OhneChunks(mAntwort.Inhalt);
            return mAntwort;
        }

        /// <summary>
        /// Joins a chunked body ("size in hex CRLF data CRLF" ... "0 CRLF CRLF"). Mono writes one CRLF more before the
        /// last chunk when the final flush has no data: empty size lines are skipped.
        /// </summary>
        private static byte[] OhneChunks(byte[] pDaten)
        {
            var lErgebnis = new MemoryStream();
            int i = 0;
            while (i < pDaten.Length)
            {
                int lZeilenende = Array.IndexOf(pDaten, (byte)'\n', i);
                if (lZeilenende < 0) break;
                string lGrösse = Encoding.ASCII.GetString(pDaten, i, lZeilenende - i).Split(';')[0].Trim();
                i = lZeilenende + 1;
                if (lGrösse.Length == 0) continue;
                int lLänge = Convert.ToInt32(lGrösse, 16);
                if (lLänge == 0) break;
                lErgebnis.Write(pDaten, i, lLänge);
                i += lLänge + 2;
            }
            return lErgebnis.ToArray();
        }

        private string Kopf(string pName)
        {
            return mAnfrage.Kopfzeilen.Where(k => string.Equals(k[0], pName, StringComparison.OrdinalIgnoreCase)).Select(k => k[1]).FirstOrDefault();
        }

        public override string GetUriPath() { return mAnfrage.Pfad; }
        public override string GetQueryString() { return mAnfrage.Abfrage; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes(mAnfrage.Abfrage ?? ""); }
        public override string GetRawUrl() { return mAnfrage.RoherPfad; }
        public override string GetHttpVerbName() { return mAnfrage.Methode; }
        public override string GetHttpVersion() { return mAnfrage.Protokoll; }
        public override string GetRemoteAddress() { return mAnfrage.EntfernteAdresse; }
        public override int GetRemotePort() { return mAnfrage.EntfernterPort; }
        public override string GetLocalAddress() { return mAnfrage.LokaleAdresse; }
        public override int GetLocalPort() { return mAnfrage.LokalerPort; }
        public override string GetServerName() { return mAnfrage.LokaleAdresse; }
        public override string GetProtocol() { return "http"; }
        /// <summary>
        /// Always false, and GetProtocol always gives http, unlike IIS, which reports a secure
        /// connection when the request came over HTTPS.
        /// </summary>
        public override bool IsSecure() { return false; }
        public override string GetFilePath() { return mDateiPfad; }
        public override string GetPathInfo() { return mPfadInfo; }
        public override string GetFilePathTranslated() { return MapPath(mDateiPfad); }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }

        public override string MapPath(string pVirtuellerPfad)
        {
            string lRelativ = (pVirtuellerPfad ?? "").TrimStart('/');
            string lApp = HttpRuntime.AppDomainAppVirtualPath.TrimStart('/');
            if (lApp.Length > 0 && lRelativ.StartsWith(lApp, StringComparison.OrdinalIgnoreCase))
                lRelativ = lRelativ.Substring(lApp.Length).TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, lRelativ.Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int pIndex)
        {
            return Kopf(GetKnownRequestHeaderName(pIndex));
        }

        public override string GetUnknownRequestHeader(string pName) { return Kopf(pName); }

        public override string[][] GetUnknownRequestHeaders()
        {
            return mAnfrage.Kopfzeilen.Where(k => GetKnownRequestHeaderIndex(k[0]) < 0).ToArray();
        }

        public override string GetServerVariable(string pName)
        {
            switch (pName)
            {
                case "HTTPS": return "off";
                case "SERVER_SOFTWARE": return "TSZ.WebHost";
                case "AUTH_TYPE":
                case "LOGON_USER":
                case "REMOTE_USER": return "";
                default: return null;
            }
        }

        public override byte[] GetPreloadedEntityBody() { return mAnfrage.Inhalt; }
        /// <summary>
        /// The whole body always counts as preloaded and ReadEntityBody always reads nothing,
        /// unlike IIS, which can preload only part of the body and read the rest from the
        /// connection.
        /// </summary>
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] pPuffer, int pGrösse) { return 0; }

        public override void SendStatus(int pStatus, string pText)
        {
            mAntwort.Status = pStatus;
            mAntwort.StatusText = pText;
        }

        public override void SendKnownResponseHeader(int pIndex, string pWert)
        {
            mAntwort.Kopfzeilen.Add(new[] { GetKnownResponseHeaderName(pIndex), pWert });
        }

        public override void SendUnknownResponseHeader(string pName, string pWert)
        {
            mAntwort.Kopfzeilen.Add(new[] { pName, pWert });
        }

        public override void SendResponseFromMemory(byte[] pDaten, int pLänge)
        {
            mInhalt.Write(pDaten, 0, pLänge);
        }

        public override void SendResponseFromFile(string pDatei, long pVersatz, long pLänge)
        {
            using (var lDatei = File.OpenRead(pDatei))
            {
                if (pLänge < 0) pLänge = lDatei.Length - pVersatz;
                lDatei.Seek(pVersatz, SeekOrigin.Begin);
                var lPuffer = new byte[pLänge];
                int lGelesen = 0;
                while (lGelesen < pLänge)
                {
                    int n = lDatei.Read(lPuffer, lGelesen, (int)pLänge - lGelesen);
                    if (n <= 0) break;
                    lGelesen += n;
                }
                mInhalt.Write(lPuffer, 0, lGelesen);
            }
        }

        public override void SendResponseFromFile(IntPtr pHandle, long pVersatz, long pLänge)
        {
            using (var lDatei = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(pHandle, false), FileAccess.Read))
            {
                lDatei.Seek(pVersatz, SeekOrigin.Begin);
                var lPuffer = new byte[pLänge];
                int n = lDatei.Read(lPuffer, 0, (int)pLänge);
                mInhalt.Write(lPuffer, 0, n);
            }
        }

        /// <summary>
        /// Does nothing, so all output stays in memory until Ergebnis, unlike IIS, which sends
        /// flushed output to the client at once.
        /// </summary>
        public override void FlushResponse(bool pLetztes) { }

        public override void EndOfRequest() { mEnde.Set(); }

        public override void CloseConnection() { }
        /// <summary>
        /// Always true, unlike IIS, which reports whether the client is still connected.
        /// </summary>
        public override bool IsClientConnected() { return true; }
    }
}
