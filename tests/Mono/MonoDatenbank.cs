using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using EntityFramework.PostgreSql;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>
  /// A fresh database on the local PostgreSQL, created as the programs create one (BcDBUpdates.ErzeugeNeueDB),
  /// and the settings file the programs read (ApplikationsEinstellungen.Lesen from the program folder) pointing
  /// at it. Two employees (without a licence key two can be active): "Anna" (device user, mail address) and
  /// "Ben" (login ben / geheim).
  /// </summary>
  public sealed class MonoDatenbank
  {
    public const string Name = "TSZTest_Mono";
    public readonly GlobaleDaten G;
    public readonly Guid Anna, Ben;

    public MonoDatenbank()
    {
      PostgreSqlKonfiguration.Registriere();
      using (var v = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
      using (var cmd = v.CreateCommand())
      {
        v.Open();
        cmd.CommandText = "-- PostgreSQL\nDROP DATABASE IF EXISTS \"" + Name + "\" WITH (FORCE)";
        cmd.ExecuteNonQuery();
      }
      string lConn = "Data Source=127.0.0.1;Initial Catalog=" + Name + ";User ID=tsz;Password=tsz";
      BcDBUpdates.ErzeugeNeueDB(new SQLServerConnString(lConn));
      File.WriteAllText(Path.Combine(AssemblyInfo.AnwendungsVerzeichnis, "TimeSafeZeiterfassung.config"),
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ApplikationsEinstellungen xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\n" +
        "  <TimeSafeConnectionString>" + lConn + "</TimeSafeConnectionString>\n  <ExchangeAbgleichAktiviert>false</ExchangeAbgleichAktiviert>\n" +
        "  <MailversandAktiviert>true</MailversandAktiviert>\n  <GeräteAbgleichAktiviert>true</GeräteAbgleichAktiviert>\n" +
        "  <AbgleichPollingZeit>500</AbgleichPollingZeit>\n  <IntervallSystemUpdateInSek>1</IntervallSystemUpdateInSek>\n  <PCTerminalName>MonoTest</PCTerminalName>\n</ApplikationsEinstellungen>\n");
      G = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
      // each saved on its own, as the admin does (the next device user number is read from the database)
      Anna = NeuerMitarbeiter("Anna");
      Ben = NeuerMitarbeiter("Ben");
    }

    /// <summary>An employee as the admin creates one, starting 30 days ago, login = name, password "geheim".</summary>
    private Guid NeuerMitarbeiter(string pName)
    {
      using (var lDB = G.NeueTSZDBZumÄndern)
      {
        var m = BcMitarbeiter.NeuerMitarbeiter(lDB, G);
        m.ErstesAZModell.Name = "_";
        m.ErsterAbschluss.Name = "Datenübernahme";
        m.Nachname = pName;
        m.WebBenutzerName = pName;
        m._WebPasswort = BcMitarbeiter.VerschlüsslePasswort("geheim");
        m.Startdatum = DateTime.Today.AddDays(-30);
        BcTSZDB.Speichere(lDB, G);
        return m.Id;
      }
    }

    /// <summary>Waits up to pSekunden for pBedingung (checked every 250 ms).</summary>
    public static bool Warte(Func<bool> pBedingung, int pSekunden)
    {
      var lBis = DateTime.Now.AddSeconds(pSekunden);
      while (!pBedingung())
      {
        if (DateTime.Now > lBis) return false;
        Thread.Sleep(250);
      }
      return true;
    }

    /// <summary>A 300×400 photo: white, a black bar along its foot.</summary>
    public static System.Drawing.Bitmap Passfoto()
    {
      var b = new System.Drawing.Bitmap(300, 400);
      using (var g = System.Drawing.Graphics.FromImage(b)) { g.Clear(System.Drawing.Color.White); g.FillRectangle(System.Drawing.Brushes.Black, 0, 380, 300, 20); }
      return b;
    }

    /// <summary>The dark points of a control as the screen shows it once the control has painted itself.</summary>
    public static int DunklePunkte(System.Windows.Forms.Control pControl)
    {
      pControl.Refresh();
      using (var b = new System.Drawing.Bitmap(pControl.Width, pControl.Height))
      {
        using (var g = System.Drawing.Graphics.FromImage(b)) g.CopyFromScreen(pControl.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, b.Size);
        return Enumerable.Range(0, b.Width * b.Height).Count(i => b.GetPixel(i % b.Width, i / b.Width).GetBrightness() < 0.25);
      }
    }

    /// <summary>Starts one of the fake devices of stubs/ (net10.0, built by run.sh) with dotnet.</summary>
    public static Process StarteFake(string pName, string pArgumente)
    {
      var lDir = new DirectoryInfo(AssemblyInfo.AnwendungsVerzeichnis);
      while (lDir != null && !Directory.Exists(Path.Combine(lDir.FullName, "stubs", pName)))
        lDir = lDir.Parent;
      Assert.NotNull(lDir);
      var lInfo = new ProcessStartInfo("dotnet", "\"" + Path.Combine(lDir.FullName, "stubs", pName, "bin", "Debug", "net10.0", pName + ".dll") + "\" " + pArgumente)
      {
        UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
      };
      return Process.Start(lInfo);
    }
  }

  [CollectionDefinition("Mono")]
  public sealed class MonoSammlung : ICollectionFixture<MonoDatenbank>
  {
  }
}
