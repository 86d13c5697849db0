using System.Net.Http.Headers;
using System.Net.Http.Json;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.JSInterop;
using TSZ.UI.Blazor8.Logik;
using TSZ.Tests.Db;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>
  /// The 011 site run in-process (its own Program.Main) on a fresh database made the way the programs make
  /// one (BcDBUpdates.ErzeugeNeueDB); its TimeSafeZeiterfassung.config beside the tests points at that
  /// database. One employee (PersonalNr 1, login anna/anna) is created through PUT API/V1/Mitarbeiter.
  /// </summary>
  public sealed class BlazorSite : WebApplicationFactory<TSZ.UI.Blazor8.Program>
  {
    public const string Datenbank = "TSZTest_Blazor";
    public const string Schlüssel = "test-webservice-id";
    private const string Verbindung = "Data Source=127.0.0.1;Initial Catalog=" + Datenbank + ";User ID=tsz;Password=tsz";

    public BlazorSite()
    {
      using (var master = PostgreSqlDatenbank.Öffne("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
        PostgreSqlDatenbank.Führe(master, "-- PostgreSQL\nDROP DATABASE IF EXISTS \"" + Datenbank + "\" WITH (FORCE)");
      PostgreSqlDatenbank.ErzeugeNeueDB(new SQLServerConnString(Verbindung));
      File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "TimeSafeZeiterfassung.config"),
        "<?xml version=\"1.0\" encoding=\"utf-8\"?><ApplikationsEinstellungen>" +
        "<TimeSafeConnectionString>" + Verbindung + "</TimeSafeConnectionString>" +
        "<ExchangeAbgleichAktiviert>false</ExchangeAbgleichAktiviert><WebserviceSecurityID>" + Schlüssel + "</WebserviceSecurityID></ApplikationsEinstellungen>");

      var lAntwort = Api().PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1", Nachname = "Muster", Benutzername = "anna", Passwort = "anna" }).Result;
      Assert.Equal(201, (int)lAntwort.StatusCode);
    }

    /// <summary>
    /// A session of the site (the TSZKontext of a DI scope) with anna signed in; her permission may edit
    /// her own bookings and those of all units.
    /// </summary>
    public TSZKontext Sitzung(IServiceScope pScope)
    {
      var lKontext = pScope.ServiceProvider.GetRequiredService<TSZKontext>();
      using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
      {
        var lAnna = lDB.SucheMitarbeiter(pPersNr: "1").Single();
        var lRecht = lAnna.TBerechtigung._Berechtigung;
        lRecht.WebBuchungenBearbeiten = Berechtigung.RechtEigeneBuchungenImWeb.Vollzugriff;
        lRecht.WebFremdeBuchungenBearbeiten = Berechtigung.RechtFremdeBuchungenImWeb.Vollzugriff;
        lAnna.TBerechtigung._Berechtigung = lRecht;
        TSZDBFunktionen.SpeichereTSZDB(lDB, lKontext.GD);
        lKontext.SetzeBenutzer(lAnna, lDB);
      }
      return lKontext;
    }

    /// <summary>A client that sends the bearer key of the settings.</summary>
    public HttpClient Api(string pSchlüssel = Schlüssel)
    {
      var lClient = CreateClient();
      lClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", pSchlüssel);
      return lClient;
    }
  }

  /// <summary>The browser side: records the script calls (saveAsFile gets the download).</summary>
  public sealed class Browser : IJSRuntime
  {
    public readonly TaskCompletionSource<object[]> Download = new();

    public ValueTask<TValue> InvokeAsync<TValue>(string pName, object[] pArgumente)
    {
      if (pName == "saveAsFile") Download.TrySetResult(pArgumente);
      return ValueTask.FromResult(default(TValue));
    }

    public ValueTask<TValue> InvokeAsync<TValue>(string pName, CancellationToken pAbbruch, object[] pArgumente) => InvokeAsync<TValue>(pName, pArgumente);
  }

  [CollectionDefinition("Blazor")]
  public sealed class BlazorSammlung : ICollectionFixture<BlazorSite>
  {
  }
}
