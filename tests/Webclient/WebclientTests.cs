using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace TSZ.Tests.Webclient
{
  /// <summary>Pages and REST endpoints of the 009 site, through the running site.</summary>
  [Collection("Webclient")]
  public class WebclientTests
  {
    private readonly WebclientSite mSite;

    public WebclientTests(WebclientSite pSite)
    {
      mSite = pSite;
    }

    private HttpResponseMessage Rest(HttpClient pClient, HttpMethod pMethode, string pPfad, object pInhalt, string pSchlüssel = WebclientSite.Schlüssel)
    {
      var anfrage = new HttpRequestMessage(pMethode, pPfad)
      {
        Content = new StringContent(JsonSerializer.Serialize(pInhalt), Encoding.UTF8, "application/json")
      };
      anfrage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", pSchlüssel);
      return pClient.SendAsync(anfrage).Result;
    }

    // Without a licence key only a few employees may be created: all tests share one, made on first use.
    private static readonly object sSperre = new object();
    private static bool sAngelegt;

    private void Mitarbeiter(HttpClient pClient)
    {
      lock (sSperre)
      {
        if (sAngelegt) return;
        var antwort = Rest(pClient, HttpMethod.Put, "API/V1/Mitarbeiter",
          new { PersonalNr = "W1", Nachname = "Web", Vorname = "Wanda", Benutzername = "wanda", Passwort = "geheim1" });
        Assert.True(antwort.StatusCode == HttpStatusCode.Created, antwort.Content.ReadAsStringAsync().Result);
        sAngelegt = true;
      }
    }

    /// <summary>Posts the login form of Anmelden.aspx; returns the answer to the post.</summary>
    private HttpResponseMessage Anmelden(HttpClient pClient, string pBenutzer, string pPasswort)
    {
      string seite = pClient.GetStringAsync("Anmelden.aspx").Result;
      string Name(string pId) => Regex.Match(seite, "name=\"([^\"]*" + pId + ")\"").Groups[1].Value;
      var formular = new Dictionary<string, string>
      {
        ["__VIEWSTATE"] = WebclientSite.Feld(seite, "__VIEWSTATE"),
        ["__EVENTVALIDATION"] = WebclientSite.Feld(seite, "__EVENTVALIDATION"),
        [Name("mTextAnmeldename")] = pBenutzer,
        [Name("mTextPasswort")] = pPasswort,
        [Name("mButtonAnmelden")] = "Anmelden",
      };
      return pClient.PostAsync("Anmelden.aspx", new FormUrlEncodedContent(formular)).Result;
    }

    [Fact]
    public void TestEndpunktLiefertVersionOhneSchlüssel()
    {
      using var client = mSite.NeuerClient();
      var antwort = client.GetAsync("API/V1/Test").Result;
      Assert.Equal(HttpStatusCode.OK, antwort.StatusCode);
      Assert.Contains("SoftwareVersion", antwort.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void FalscherSchlüsselGibt401()
    {
      using var client = mSite.NeuerClient();
      var antwort = Rest(client, HttpMethod.Post, "API/V1/Mitarbeiter", new { PersonalNr = "1" }, "falsch");
      Assert.Equal(HttpStatusCode.Unauthorized, antwort.StatusCode);
    }

    [Fact]
    public void BuchungPerPutErzeugtUndPerPostGeliefert()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      var put = Rest(client, HttpMethod.Put, "API/V1/Buchung",
        new { PersNr = "W1", Datum = DateTime.Today, Start = 480, Stop = 720, Buchungsart = "Arbeitszeit" });
      Assert.Equal(HttpStatusCode.Created, put.StatusCode);

      var post = Rest(client, HttpMethod.Post, "API/V1/Buchung",
        new { PersonalNr = "W1", Von = DateTime.Today.AddDays(-1), Bis = DateTime.Today.AddDays(1) });
      Assert.Equal(HttpStatusCode.OK, post.StatusCode);
      string text = post.Content.ReadAsStringAsync().Result;
      Assert.Contains("\"DauerInMinuten\":240", text);
      Assert.Contains("\"PersNr\":\"W1\"", text);
    }

    [Fact]
    public void AnmeldungÖffnetWebterminalMitMitarbeiter()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      var antwort = Anmelden(client, "wanda", "geheim1");
      Assert.Equal(HttpStatusCode.Found, antwort.StatusCode);
      Assert.Contains("WebTerminal.aspx", antwort.Headers.Location.ToString());

      string terminal = client.GetStringAsync("WebTerminal.aspx").Result;
      Assert.Contains("Wanda", terminal);
      Assert.Contains("Kommen", terminal);
    }

    [Fact]
    public void FalschesPasswortZeigtFehlermeldung()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      var antwort = Anmelden(client, "wanda", "falsch");
      Assert.Equal(HttpStatusCode.OK, antwort.StatusCode);
      Assert.Contains("Anmeldung nicht möglich", antwort.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void StempelnAufDemWebterminalSchreibtZeiteintrag()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      string terminal = client.GetStringAsync("WebTerminal.aspx").Result;
      // The stamp buttons are LinkButtons: __doPostBack('<unique id>','') next to their text.
      string ziel = Regex.Match(terminal, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\"[^>]*>Kommen<").Groups[1].Value;
      if (ziel.Length == 0) ziel = Regex.Match(terminal, "__doPostBack\\('([^']*)',''\\)\"[^>]*>Kommen<").Groups[1].Value;
      Assert.NotEqual("", ziel);
      var formular = new Dictionary<string, string>
      {
        ["__EVENTTARGET"] = ziel,
        ["__EVENTARGUMENT"] = "",
        ["__VIEWSTATE"] = WebclientSite.Feld(terminal, "__VIEWSTATE"),
        ["__EVENTVALIDATION"] = WebclientSite.Feld(terminal, "__EVENTVALIDATION"),
      };
      var antwort = client.PostAsync("WebTerminal.aspx", new FormUrlEncodedContent(formular)).Result;
      Assert.Equal(HttpStatusCode.OK, antwort.StatusCode);

      string einträge = client.GetStringAsync("Zeiteintraege.aspx").Result;
      Assert.Contains("Kommen", Regex.Match(einträge, "<table class=\"Tabelle\">.*</table>", RegexOptions.Singleline).Value);
    }

    [Fact]
    public void CockpitDienstLiefertVersionPerSoap()
    {
      using var client = mSite.NeuerClient();
      var anfrage = new HttpRequestMessage(HttpMethod.Post, "Services/Cockpit.svc")
      {
        Content = new StringContent("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
          "<LiefereVersion xmlns=\"http://tempuri.org/\"/></s:Body></s:Envelope>", Encoding.UTF8, "text/xml")
      };
      anfrage.Headers.Add("SOAPAction", "\"http://tempuri.org/ICockpit/LiefereVersion\"");
      var antwort = client.SendAsync(anfrage).Result;
      Assert.Equal(HttpStatusCode.OK, antwort.StatusCode);
      Assert.Contains("<LiefereVersionResult>", antwort.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void AntragWirdAufAntraegeBewilligt()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      // A request type, an open request of the employee and the right to approve requests in the web.
      mSite.Sql("INSERT INTO \"dbo\".\"tAntragsArt\" (\"id\", \"buchungsartID\", \"name\", \"aktiv\", \"vonbisdauererlaubt\", \"HalberTagErlaubt\", " +
        "\"GanzerTagErlaubt\", \"IndividuelleProzentzahlErlaubt\", \"NurAnTagenMitSollzeit\", \"StellvertreterZulassen\") " +
        "VALUES ('a0000000-0000-0000-0000-000000000001', '00000000-0000-0000-0000-000000000001', 'Ferien', 1, 0, TRUE, TRUE, FALSE, FALSE, FALSE)");
      mSite.Sql("INSERT INTO \"dbo\".\"tAntrag\" (\"id\", \"ArtID\", \"MitarbeiterID\", \"beschreibung\", \"von\", \"bis\", \"status\", \"daueroption\", \"antragsdatum\") " +
        "SELECT 'b0000000-0000-0000-0000-000000000001', 'a0000000-0000-0000-0000-000000000001', \"ID\", 'Ferien Web', CURRENT_DATE, CURRENT_DATE, 0, 3, CURRENT_DATE " +
        "FROM \"dbo\".\"tBenutzer\" WHERE \"PersonalNummer\" = 'W1'");
      mSite.Sql("UPDATE \"dbo\".\"tBerechtigung\" SET \"Zugriffsrechte\" = '<Berechtigung><WebAnträge>Ja</WebAnträge></Berechtigung>'");

      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      string seite = client.GetStringAsync("Antraege.aspx").Result;
      Assert.Contains("Ferien Web", seite);
      string Name(string pId) => Regex.Match(seite, "name=\"([^\"]*" + pId + ")\"").Groups[1].Value;
      string knopf = Name("mImageBewilligen");
      var formular = new Dictionary<string, string>
      {
        ["__VIEWSTATE"] = WebclientSite.Feld(seite, "__VIEWSTATE"),
        ["__EVENTVALIDATION"] = WebclientSite.Feld(seite, "__EVENTVALIDATION"),
        [Name("mBegründung")] = "gute Erholung",
        [knopf + ".x"] = "5",
        [knopf + ".y"] = "5",
      };
      Assert.Equal(HttpStatusCode.OK, client.PostAsync("Antraege.aspx", new FormUrlEncodedContent(formular)).Result.StatusCode);
      Assert.Equal(1, Convert.ToInt32(mSite.Sql("SELECT \"status\" FROM \"dbo\".\"tAntrag\" WHERE \"id\" = 'b0000000-0000-0000-0000-000000000001'")));
      Assert.Equal("gute Erholung", mSite.Sql("SELECT \"begründung\" FROM \"dbo\".\"tAntrag\" WHERE \"id\" = 'b0000000-0000-0000-0000-000000000001'"));
    }
  }
}
