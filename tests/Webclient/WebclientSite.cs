/*
 * Brings up the built web site once for all tests in the "Webclient" collection. It drops and
 * recreates a PostgreSQL test database, copies the built site into a temp folder and writes a
 * config there that points at that database. It then starts a host process under mono on a free
 * loopback port and polls an API route until the site answers. Tests use Basis, NeuerClient, Feld
 * and Sql while the site runs, and Dispose ends the host and deletes the copied folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.Tests.Db;
using Xunit;

namespace TSZ.Tests.Webclient
{
  /// <summary>
  /// The 009 site (built into Cytanex.TimeSafeZeiterfassung.UI.Webclient/bin) served by the host in stubs/WebHost under mono, on its own copy of the
  /// site folder whose TimeSafeZeiterfassung.config points at a fresh test database.
  /// </summary>
  public sealed class WebclientSite : IDisposable
  {
    public const string Datenbank = "TSZTest_Web";
    /// <summary>
    /// Written into the site's config as its web service key, so tests can send the same value.
    /// </summary>
    public const string Schlüssel = "test-webservice-id";
    public const string Verbindung = "Data Source=127.0.0.1;Initial Catalog=" + Datenbank + ";User ID=tsz;Password=tsz";
    public Uri Basis { get; }
    private readonly Process mHost;
    private readonly string mOrdner;

    public WebclientSite()
    {
      var root = new DirectoryInfo(AppContext.BaseDirectory);
      while (root != null && !File.Exists(Path.Combine(root.FullName, "TimeSafeZeiterfassung.sln"))) root = root.Parent;
      Assert.NotNull(root);
      string site = Path.Combine(root.FullName, "Cytanex.TimeSafeZeiterfassung.UI.Webclient");
      string host = Path.Combine(root.FullName, "stubs", "WebHost", "bin", "TSZ.WebHost.exe");
      // Both the site's assembly and the host must already exist, or the fixture stops with a hint
      // to build first.
      Assert.True(File.Exists(Path.Combine(site, "bin", "Cytanex.TimeSafeZeiterfassung.UI.Webclient.dll")) && File.Exists(host),
        "build Cytanex.TimeSafeZeiterfassung.UI.Webclient/Webclient.csproj first");

      // The database is created before the host starts, so the site finds it on its first request.
      ErzeugeDatenbank();

      mOrdner = Path.Combine(Path.GetTempPath(), "tsz-web-" + Guid.NewGuid().ToString("N"));
      Kopiere(site, mOrdner);
      // Overwrites the copied config so the site uses the test database and does no Exchange sync.
      File.WriteAllText(Path.Combine(mOrdner, "TimeSafeZeiterfassung.config"),
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><ApplikationsEinstellungen>" +
        "<TimeSafeConnectionString>" + Verbindung + "</TimeSafeConnectionString>" +
        "<ExchangeAbgleichAktiviert>false</ExchangeAbgleichAktiviert><WebserviceSecurityID>" + Schlüssel + "</WebserviceSecurityID></ApplikationsEinstellungen>");

      int port;
      // Port 0 lets the operating system pick a free port, and the listener is stopped again so
      // the host can bind that port.
      var frei = new TcpListener(IPAddress.Loopback, 0);
      frei.Start();
      port = ((IPEndPoint)frei.LocalEndpoint).Port;
      frei.Stop();
      Basis = new Uri("http://127.0.0.1:" + port + "/");
      // The host receives the copied site folder and the port, with the paths quoted because they
      // may contain spaces.
      mHost = Process.Start(new ProcessStartInfo("mono", "\"" + host + "\" \"" + mOrdner + "\" " + port) { UseShellExecute = false });

      // The first request compiles the site's pages: wait for the API to answer.
      using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
      // At most 90 attempts one second apart, each request allowed up to 60 seconds; any
      // exception, such as a refused connection, counts as not ready yet.
      for (int i = 0; i < 90; i++)
      {
        try
        {
          if (client.GetAsync(new Uri(Basis, "API/V1/Test")).Result.IsSuccessStatusCode) return;
        }
        catch (Exception) { }
        Thread.Sleep(1000);
      }
      throw new InvalidOperationException("the site did not answer on " + Basis);
    }

    /// <summary>A fresh database made the way the programs make one (BcDBUpdates.ErzeugeNeueDB).</summary>
    private static void ErzeugeDatenbank()
    {
      // The provider is registered before any connection is opened.
      EntityFramework.PostgreSql.PostgreSqlKonfiguration.Registriere();
      // The test database is dropped from the master database, since a database cannot drop
      // itself, and FORCE ends any connections still open to it.
      using (var master = PostgreSqlDatenbank.Öffne("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
        PostgreSqlDatenbank.Führe(master, "-- PostgreSQL\nDROP DATABASE IF EXISTS \"" + Datenbank + "\" WITH (FORCE)");
      PostgreSqlDatenbank.ErzeugeNeueDB(new SQLServerConnString(Verbindung));
    }

    private static void Kopiere(string pVon, string pNach)
    {
      // Copies recursively with File.Copy without overwrite, so the target must be new, as the
      // fresh temp folder is.
      Directory.CreateDirectory(pNach);
      foreach (var datei in Directory.GetFiles(pVon))
        File.Copy(datei, Path.Combine(pNach, Path.GetFileName(datei)));
      foreach (var ordner in Directory.GetDirectories(pVon))
      {
        string name = Path.GetFileName(ordner);
        // These folder names are skipped at every depth, not only at the top.
        if (name == "src" || name == "obj" || name == "Bilder" || name == "Log") continue;
        Kopiere(ordner, Path.Combine(pNach, name));
      }
    }

    /// <summary>Runs a statement on the site's database (test data); returns the first value of the first row.</summary>
    public object Sql(string pSql)
    {
      // Each call opens a connection of its own and closes it on return.
      using var db = PostgreSqlDatenbank.Öffne(Verbindung);
      using var cmd = db.CreateCommand();
      cmd.CommandText = "-- PostgreSQL\n" + pSql;
      // ExecuteScalar returns the first column of the first row, or null if the statement returns
      // no rows.
      return cmd.ExecuteScalar();
    }

    /// <summary>A client with its own cookie jar that does not follow redirects.</summary>
    public HttpClient NeuerClient()
    {
      // The separate cookie jar keeps each client's login session apart, and not following
      // redirects lets tests inspect the redirect response and its target.
      var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false };
      return new HttpClient(handler) { BaseAddress = Basis, Timeout = TimeSpan.FromSeconds(120) };
    }

    /// <summary>The value of a hidden WebForms field (__VIEWSTATE, __EVENTVALIDATION, ...) in a page.</summary>
    public static string Feld(string pSeite, string pName)
    {
      // The name attribute has to come before the value attribute in the same tag, and "" is
      // returned if no such field exists.
      var m = Regex.Match(pSeite, "name=\"" + Regex.Escape(pName) + "\"[^>]*value=\"([^\"]*)\"");
      // HTML entities are decoded, so value="a&amp;b" gives "a&b".
      return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : "";
    }

    public void Dispose()
    {
      // The host may exit between the check and the kill, so errors from killing it are ignored.
      try { if (!mHost.HasExited) mHost.Kill(); } catch (Exception) { }
      mHost.Dispose();
      // Deleting may fail on files still held open, and such a failure is ignored.
      try { Directory.Delete(mOrdner, true); } catch (Exception) { }
    }
  }

  /// <summary>
  /// All test classes marked with the "Webclient" collection share one site, created before their
  /// first test and disposed after their last.
  /// </summary>
  [CollectionDefinition("Webclient")]
  public sealed class WebclientSammlung : ICollectionFixture<WebclientSite>
  {
  }
}
