/*
 * Checks the web site over HTTP with clients from the WebclientSite fixture. REST endpoints are
 * called through Rest with a bearer key. WebForms pages are worked by reading __VIEWSTATE,
 * __EVENTVALIDATION and the generated control names from the HTML and posting the form back,
 * mostly through Absenden. mSite.Sql sets up and checks rows directly. Mitarbeiter creates
 * employee W1 once for all tests, and Rechte rewrites its permission row, so each test sets the
 * rights it needs before logging in as wanda. The tests expect 302 Found answers and later pages
 * of the logged-in session, so the clients return redirects without following them and keep the
 * login between requests.
 */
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

    /// <summary>
    /// xUnit creates a new instance for each test; the site itself is the collection's shared
    /// fixture.
    /// </summary>
    public WebclientTests(WebclientSite pSite)
    {
      mSite = pSite;
    }

    /// <summary>
    /// Every call sends a JSON body, POST queries included. .Result blocks until the answer
    /// arrives. The key defaults to the site's own, and FalscherSchlüsselGibt401 passes another
    /// one.
    /// </summary>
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
    /// <summary>
    /// Static, so it is shared by all test instances. The lock keeps two callers from both creating
    /// W1.
    /// </summary>
    private static bool sAngelegt;

    private void Mitarbeiter(HttpClient pClient)
    {
      lock (sSperre)
      {
        if (sAngelegt) return;
        var antwort = Rest(pClient, HttpMethod.Put, "API/V1/Mitarbeiter",
          new { PersonalNr = "W1", Nachname = "Web", Vorname = "Wanda", Benutzername = "wanda", Passwort = "geheim1" });
        // If creation fails, the response body becomes the assertion message.
        Assert.True(antwort.StatusCode == HttpStatusCode.Created, antwort.Content.ReadAsStringAsync().Result);
        // Set only after a successful creation, so a failed attempt is retried by the next test
        // that needs W1.
        sAngelegt = true;
      }
    }

    /// <summary>Posts the login form of Anmelden.aspx; returns the answer to the post.</summary>
    private HttpResponseMessage Anmelden(HttpClient pClient, string pBenutzer, string pPasswort)
    {
      // The page is fetched first because the post must carry its current view state and
      // validation fields.
      string seite = pClient.GetStringAsync("Anmelden.aspx").Result;
      // WebForms prefixes names with the ids of their containers, so the full name attribute that
      // ends with the id is looked up on the page.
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

    /// <summary>
    /// Used as the booking type's value in the booking forms and as the buchungsartID of inserted
    /// request types.
    /// </summary>
    private const string Arbeitszeit = "00000000-0000-0000-0000-000000000001";

    /// <summary>Sets the rights of the test employee's permission set.</summary>
    private void Rechte(string pZugriffsrechte)
    {
      // Changes the permission row referenced by W1; any other employee who shares that row gets
      // the same rights.
      mSite.Sql("UPDATE \"dbo\".\"tBerechtigung\" SET \"Zugriffsrechte\" = '" + pZugriffsrechte + "' WHERE \"ID\" = " +
        "(SELECT \"BerechtigungID\" FROM \"dbo\".\"tBenutzer\" WHERE \"PersonalNummer\" = 'W1')");
    }

    /// <summary>
    /// Posts the page's form as a browser does: its fields (hidden, text, checked boxes, selected options, text areas),
    /// the given ones changed (null: left out), and the control that is clicked (a submit button, or the target of a
    /// __doPostBack the page renders for it).
    /// </summary>
    private HttpResponseMessage Absenden(HttpClient pClient, string pSeite, string pAuslöser, params (string Id, string Wert)[] pFelder)
    {
      string Attribut(string pTag, string pName)
      {
        // Requires whitespace before the name, so "name" does not match inside "data-name". Only
        // attributes written as name="value" are found; a missing one gives null, which callers
        // use to test flags such as disabled and checked.
        var m = Regex.Match(pTag, "\\s" + pName + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
      }
      // Unlike the lookup in Anmelden, this one requires a "$" right before the id, so the id must
      // be a whole last segment of the name.
      string Name(string pId) => Regex.Match(pSeite, "name=\"([^\"]*\\$" + pId + ")\"").Groups[1].Value;

      var formular = new Dictionary<string, string>();
      foreach (Match m in Regex.Matches(pSeite, "<input [^>]*>"))
      {
        string typ = Attribut(m.Value, "type"), name = Attribut(m.Value, "name");
        // Submit and image inputs are skipped because only the clicked control is sent, as added
        // below. Nameless and disabled inputs are never posted.
        if (name == null || Attribut(m.Value, "disabled") != null || typ == "submit" || typ == "image") continue;
        // Unchecked boxes and radios are left out. A checked box without a value sends "on", as
        // browsers do.
        if ((typ != "checkbox" && typ != "radio") || Attribut(m.Value, "checked") != null)
          formular[name] = Attribut(m.Value, "value") ?? (typ == "checkbox" ? "on" : "");
      }
      // Singleline lets .*? cross line breaks, and the lazy match stops at the first closing tag,
      // so each match is one select.
      foreach (Match m in Regex.Matches(pSeite, "<select [^>]*>.*?</select>", RegexOptions.Singleline))
      {
        var optionen = Regex.Matches(m.Value, "<option [^>]*>").Select(o => o.Value).ToList();
        // If no option is marked selected, the first option is sent.
        string gewählt = optionen.FirstOrDefault(o => Attribut(o, "selected") != null) ?? optionen.FirstOrDefault();
        if (gewählt != null) formular[Attribut(m.Value, "name")] = Attribut(gewählt, "value");
      }
      foreach (Match m in Regex.Matches(pSeite, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
        formular[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value).TrimStart('\r', '\n');
      foreach (var (id, wert) in pFelder)
      {
        // A null value removes the field, which is how a box is unchecked. For a radio group, the
        // id is the group's name and the value is the chosen radio's value.
        if (wert == null) formular.Remove(Name(id));
        else formular[Name(id)] = wert;
      }

      string knopf = Name(pAuslöser);
      // A submit button is posted with its own name and value. Any other trigger is posted as
      // __EVENTTARGET, taken from the page's __doPostBack call in either quoting (&#39; or ', with
      // or without a backslash). The assertion fails when the page renders no such call.
      if (Regex.IsMatch(pSeite, "type=\"submit\" name=\"" + Regex.Escape(knopf) + "\""))
        formular[knopf] = Attribut(Regex.Match(pSeite, "<input [^>]*name=\"" + Regex.Escape(knopf) + "\"[^>]*>").Value, "value");
      else
      {
        formular["__EVENTTARGET"] = Regex.Match(pSeite, "__doPostBack\\(\\\\?(?:&#39;|')([^&'\\\\]*\\$" + pAuslöser + ")").Groups[1].Value;
        Assert.NotEqual("", formular["__EVENTTARGET"]);
      }
      // The form's action is made relative to the client's base address; for example
      // "./Buchungen.aspx" becomes "Buchungen.aspx", and a query string is kept.
      string ziel = Attribut(Regex.Match(pSeite, "<form [^>]*>").Value, "action").TrimStart('.', '/');
      return pClient.PostAsync(ziel, new FormUrlEncodedContent(formular)).Result;
    }

    [Fact]
    public void TestEndpunktLiefertVersionOhneSchlüssel()
    {
      using var client = mSite.NeuerClient();
      // Sent with no key at all.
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
      // Start and Stop are minutes of the day: 480 to 720 gives the 240 minutes checked below.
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
    public void MitarbeiterPerPutSpeichertAusblendenInAnwesenheitsübersicht()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      // Setting true and then false shows that the value is written each time, not just left as it
      // was.
      foreach (bool wert in new[] { true, false })
      {
        var put = Rest(client, HttpMethod.Put, "API/V1/Mitarbeiter", new { PersonalNr = "W1", InAnwesenheitsÜbersichtAusblenden = wert });
        Assert.True(put.IsSuccessStatusCode, put.Content.ReadAsStringAsync().Result);
        string text = Rest(client, HttpMethod.Post, "API/V1/Mitarbeiter", new { PersonalNr = "W1" }).Content.ReadAsStringAsync().Result;
        Assert.Contains("\"InAnwesenheitsÜbersichtAusblenden\":" + (wert ? "true" : "false"), text);
      }
    }

    [Fact]
    public void AnmeldungÖffnetWebterminalMitMitarbeiter()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      var antwort = Anmelden(client, "wanda", "geheim1");
      Assert.Equal(HttpStatusCode.Found, antwort.StatusCode);
      Assert.Contains("WebTerminal.aspx", antwort.Headers.Location.ToString());

      // Works only if the client kept the login from the post.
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
      // The same search with quotes that are not HTML-encoded.
      if (ziel.Length == 0) ziel = Regex.Match(terminal, "__doPostBack\\('([^']*)',''\\)\"[^>]*>Kommen<").Groups[1].Value;
      Assert.NotEqual("", ziel);
      // Only these four fields are posted, which is enough for a LinkButton's postback.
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
      // Greedy and Singleline: the match runs from the first such table to the last closing tag on
      // the page.
      Assert.Contains("Kommen", Regex.Match(einträge, "<table class=\"Tabelle\">.*</table>", RegexOptions.Singleline).Value);
    }

    [Fact]
    public void StempelnPerAdresseWirdBeimPostbackNichtWiederholt()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      int Einträge() => Convert.ToInt32(mSite.Sql("SELECT COUNT(*) FROM \"dbo\".\"tZeiteintrag\" z JOIN \"dbo\".\"tBenutzer\" b ON z.\"BenutzerID\" = b.\"ID\" WHERE b.\"PersonalNummer\" = 'W1'"));
      int vorher = Einträge();
      // Opening the address with Stempeln=1 stamps once, which the count checks.
      string terminal = client.GetStringAsync("WebTerminal.aspx?Stempeln=1").Result;
      Assert.Equal(vorher + 1, Einträge());
      // "Gehen" posts back to the same address: it stamps once, the address's stamp is not repeated.
      string ziel = Regex.Match(terminal, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\"[^>]*>Gehen<").Groups[1].Value;
      Assert.NotEqual("", ziel);
      var formular = new Dictionary<string, string>
      {
        ["__EVENTTARGET"] = ziel,
        ["__EVENTARGUMENT"] = "",
        ["__VIEWSTATE"] = WebclientSite.Feld(terminal, "__VIEWSTATE"),
        ["__EVENTVALIDATION"] = WebclientSite.Feld(terminal, "__EVENTVALIDATION"),
      };
      // The form's action keeps the query string, so the postback goes to the stamping address
      // again. The count of vorher + 2 below means one entry from the address and one from
      // "Gehen".
      string aktion = WebUtility.HtmlDecode(Regex.Match(terminal, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value).TrimStart('.', '/');
      Assert.Contains("Stempeln=1", aktion);
      Assert.Equal(HttpStatusCode.OK, client.PostAsync(aktion, new FormUrlEncodedContent(formular)).Result.StatusCode);
      Assert.Equal(vorher + 2, Einträge());
    }

    [Fact]
    public void CockpitDienstLiefertVersionPerSoap()
    {
      using var client = mSite.NeuerClient();
      // A SOAP 1.1 call: the envelope is sent as text/xml, and the SOAPAction header names the
      // operation.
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
      // Without a WHERE clause, this gives every permission row the right to decide requests in
      // the web.
      mSite.Sql("UPDATE \"dbo\".\"tBerechtigung\" SET \"Zugriffsrechte\" = '<Berechtigung><WebAnträge>Ja</WebAnträge></Berechtigung>'");

      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      string seite = client.GetStringAsync("Antraege.aspx").Result;
      Assert.Contains("Ferien Web", seite);
      // The buttons and the reason field of this request's row (other tests' requests may be listed too).
      string zeile = Regex.Match(seite, "<tr>(?:(?!</tr>).)*Ferien Web.*?</tr>", RegexOptions.Singleline).Value;
      string Name(string pId) => Regex.Match(zeile, "name=\"([^\"]*" + pId + ")\"").Groups[1].Value;
      // For an image button, browsers send name.x and name.y click coordinates instead of
      // name=value; any point inside it will do.
      string knopf = Name("mImageBewilligen");
      var formular = new Dictionary<string, string>
      {
        ["__VIEWSTATE"] = WebclientSite.Feld(seite, "__VIEWSTATE"),
        ["__EVENTVALIDATION"] = WebclientSite.Feld(seite, "__EVENTVALIDATION"),
        [Name("mBegründung")] = "gute Erholung",
        [knopf + ".x"] = "5",
        [knopf + ".y"] = "5",
      };
      var antwort = client.PostAsync("Antraege.aspx", new FormUrlEncodedContent(formular)).Result;
      Assert.Equal(HttpStatusCode.OK, antwort.StatusCode);
      // The navigation shows the pending count once, also after a postback.
      Assert.DoesNotMatch("\\(\\d+\\) \\(\\d+\\)", antwort.Content.ReadAsStringAsync().Result);
      // The request, inserted with status 0 as the open one, must now have status 1.
      Assert.Equal(1, Convert.ToInt32(mSite.Sql("SELECT \"status\" FROM \"dbo\".\"tAntrag\" WHERE \"id\" = 'b0000000-0000-0000-0000-000000000001'")));
      Assert.Equal("gute Erholung", mSite.Sql("SELECT \"begründung\" FROM \"dbo\".\"tAntrag\" WHERE \"id\" = 'b0000000-0000-0000-0000-000000000001'"));
    }

    [Fact]
    public void NeueUndGeänderteBuchungWerdenGespeichert()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Rechte("<Berechtigung><WebBuchungenBearbeiten>Vollzugriff</WebBuchungenBearbeiten></Berechtigung>");
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);

      // The first post clicks "new booking" on the list; its answer is the detail form, which the
      // second post fills in and saves.
      string detail = Absenden(client, client.GetStringAsync("Buchungen.aspx").Result, "mNeueBuchung").Content.ReadAsStringAsync().Result;
      var neu = Absenden(client, detail, "mButtonSpeichern", ("mComboBuchungsarten", Arbeitszeit),
        ("mTextDatum", DateTime.Today.ToString("dd.MM.yyyy")), ("mTextVon", "07:00"), ("mTextBis", "07:45"), ("mTextKommentar", "Web neu"));
      // A successful save answers with a redirect.
      Assert.Equal(HttpStatusCode.Found, neu.StatusCode);
      Assert.Contains("Web neu", client.GetStringAsync("Buchungen.aspx").Result);

      // Editing it (the list's "Bearbeiten" link).
      object id = mSite.Sql("SELECT \"ID\" FROM \"dbo\".\"tBuchung\" WHERE \"FehlerKommentar\" = 'Web neu'");
      detail = client.GetStringAsync("BuchungsDetail.aspx?BuchungsID=" + id).Result;
      Assert.Equal(HttpStatusCode.Found, Absenden(client, detail, "mButtonSpeichern", ("mTextBis", "07:50"), ("mTextKommentar", "Web geändert")).StatusCode);
      Assert.Contains("Web geändert", WebUtility.HtmlDecode(client.GetStringAsync("Buchungen.aspx").Result));
      // 07:50 is 7·60 + 50 = 470 minutes, the value expected in Geht.
      Assert.Equal(470, Convert.ToInt32(mSite.Sql("SELECT \"Geht\" FROM \"dbo\".\"tBuchung\" WHERE \"ID\" = '" + id + "'")));
    }

    [Fact]
    public void MehrfachbuchungWirdGespeichert()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Rechte("<Berechtigung><WebBuchungenBearbeiten>Vollzugriff</WebBuchungenBearbeiten></Berechtigung>");
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);

      string seite = Absenden(client, client.GetStringAsync("Buchungen.aspx").Result, "mMehrfachBuchung").Content.ReadAsStringAsync().Result;
      // Choosing the fixed duration posts back and enables its field.
      seite = Absenden(client, seite, "mRadioFixeDauer", ("Dauer", "mRadioFixeDauer")).Content.ReadAsStringAsync().Result;
      var antwort = Absenden(client, seite, "mButtonSpeichern", ("mComboBuchungsarten", Arbeitszeit),
        ("mTextVon", DateTime.Today.AddDays(1).ToString("dd.MM.yyyy")), ("mTextBis", DateTime.Today.AddDays(3).ToString("dd.MM.yyyy")),
        ("mCheckSa", "on"), ("mCheckSo", "on"), ("mChekNurSollzeitTage", null), ("mTextDauer", "07:30"), ("mTextKommentar", "Web mehrfach"));
      Assert.Equal(HttpStatusCode.Found, antwort.StatusCode);
      // 07:30 is 450 minutes, so three bookings with a duration of 450 must exist.
      Assert.Equal(3, Convert.ToInt32(mSite.Sql("SELECT COUNT(*) FROM \"dbo\".\"tBuchung\" WHERE \"FehlerKommentar\" = 'Web mehrfach' AND \"Dauer\" = 450")));
      Assert.Contains("Web mehrfach", client.GetStringAsync("Buchungen.aspx").Result);
    }

    [Fact]
    public void AntragWirdAufAntragsseiteUndPerPutErstellt()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      // An empty permission set, so no rights from an earlier test remain.
      Rechte("<Berechtigung />");
      mSite.Sql("INSERT INTO \"dbo\".\"tAntragsArt\" (\"id\", \"buchungsartID\", \"name\", \"aktiv\", \"vonbisdauererlaubt\", \"HalberTagErlaubt\", " +
        "\"GanzerTagErlaubt\", \"IndividuelleProzentzahlErlaubt\", \"NurAnTagenMitSollzeit\", \"StellvertreterZulassen\") " +
        "VALUES ('a0000000-0000-0000-0000-000000000002', '" + Arbeitszeit + "', 'Weiterbildung', 1, 1, FALSE, TRUE, FALSE, FALSE, FALSE)");
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);

      string tag = DateTime.Today.AddDays(7).ToString("dd.MM.yyyy");
      // Choosing the request type posts back through the combo, so the page answers with the
      // fields for that type.
      string seite = Absenden(client, client.GetStringAsync("Antrag.aspx").Result, "mComboAntragsarten",
        ("mComboAntragsarten", "a0000000-0000-0000-0000-000000000002")).Content.ReadAsStringAsync().Result;
      var antwort = Absenden(client, seite, "mButtonSpeichern", ("mTextDatumVon", tag), ("mTextDatumBis", tag),
        ("ArtDerDauer", "mRadioDauer"), ("mTextVon", "08:00"), ("mTextBis", "12:00"), ("mTextKommentar", "Kurs Web"));
      Assert.Equal(HttpStatusCode.Found, antwort.StatusCode);

      var put = Rest(client, HttpMethod.Put, "API/V1/Antrag", new { PersonalNr = "W1", Von = DateTime.Today.AddDays(8), Bis = DateTime.Today.AddDays(8),
        Antragsart = "Weiterbildung", UhrzeitVon = "08:00", UhrzeitBis = "11:00", Beschreibung = "Kurs API" });
      Assert.True(put.StatusCode == HttpStatusCode.OK, put.Content.ReadAsStringAsync().Result);

      // Each request is stored with its open booking.
      foreach (string beschreibung in new[] { "Kurs Web", "Kurs API" })
        Assert.Equal(1, Convert.ToInt32(mSite.Sql("SELECT COUNT(*) FROM \"dbo\".\"tBuchung\" b JOIN \"dbo\".\"tAntrag\" a ON b.\"AntragsID\" = a.\"id\" " +
          "WHERE a.\"beschreibung\" = '" + beschreibung + "' AND a.\"status\" = 0")));

      // Deciding it without a deputy keeps the request's own (none).
      object id = mSite.Sql("SELECT \"id\" FROM \"dbo\".\"tAntrag\" WHERE \"beschreibung\" = 'Kurs API'");
      // W1 decides its own request, with no deputy given.
      put = Rest(client, HttpMethod.Put, "API/V1/Antrag", new { ID = id, Status = "Abgelehnt", EntscheiderPersonalNr = "W1" });
      Assert.True(put.StatusCode == HttpStatusCode.OK, put.Content.ReadAsStringAsync().Result);
      // A NULL column comes back as DBNull.Value.
      Assert.Equal(DBNull.Value, mSite.Sql("SELECT \"StellvertretungID\" FROM \"dbo\".\"tAntrag\" WHERE \"id\" = '" + id + "'"));
    }

    [Fact]
    public void PasswortseiteZeigtDieFehlermeldungen()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      // Each case posts a freshly loaded page and expects the message shown in the error label.
      foreach (var (aktuell, neu, bestätigung, meldung) in new[] {
        ("falsch", "neu1", "neu1", "Das aktuelle Passwort ist falsch."),
        ("geheim1", "neu1", "neu2", "Die Bestätigung stimmt nicht mit dem neuen Passwort überein."),
        ("geheim1", "", "", "Das neue Passwort darf nicht leer sein.") })
      {
        var antwort = Absenden(client, client.GetStringAsync("Passwort.aspx").Result, "mButtonSpeichern",
          ("mTextAktuellesPasswort", aktuell), ("mTextPasswort1", neu), ("mTextPasswort2", bestätigung));
        // Decoded first, so umlauts written as entities match the plain text of the message.
        string text = WebUtility.HtmlDecode(antwort.Content.ReadAsStringAsync().Result);
        Assert.Matches("id=\"[^\"]*mLabelFehlermeldung\"[^>]*>" + Regex.Escape(meldung) + "<", text);
      }
    }

    [Fact]
    public void MitarbeiterMitRechtAufEigeneBuchungenSiehtSie()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Rechte("<Berechtigung><WebBuchungenBearbeiten>NurLesen</WebBuchungenBearbeiten></Berechtigung>");
      // A 30-minute booking today (minutes 1200 to 1230) with a comment the list must show.
      Assert.Equal(HttpStatusCode.Created, Rest(client, HttpMethod.Put, "API/V1/Buchung",
        new { PersNr = "W1", Datum = DateTime.Today, Start = 1200, Stop = 1230, Buchungsart = "Arbeitszeit", Kommentar = "Eigene lesen" }).StatusCode);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      Assert.Contains("Eigene lesen", client.GetStringAsync("Buchungen.aspx").Result);
    }

    [Fact]
    public void PlanungsansichtZähltGelöschteBuchungNichtImIst()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Rechte("<Berechtigung><WebBuchungenBearbeiten>Vollzugriff</WebBuchungenBearbeiten><DetailsPlanungsübersicht>" +
        "<DetailsPlanungsübersichtWert>Saldo</DetailsPlanungsübersichtWert><DetailsPlanungsübersichtWert>Buchung</DetailsPlanungsübersichtWert></DetailsPlanungsübersicht></Berechtigung>");
      // Two 30-minute bookings today, back to back from minute 1320 to 1380.
      foreach (var (start, kommentar) in new[] { (1320, "Planung bleibt"), (1350, "Planung gelöscht") })
        Assert.Equal(HttpStatusCode.Created, Rest(client, HttpMethod.Put, "API/V1/Buchung",
          new { PersNr = "W1", Datum = DateTime.Today, Start = start, Stop = start + 30, Buchungsart = "Arbeitszeit", Kommentar = kommentar }).StatusCode);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);

      // The employee's Plan-Ist (and its style) before and after the booking is deleted on its detail page.
      Match Ist() => Regex.Match(client.GetStringAsync("Planungsansicht.aspx").Result, "SummePlanIstzeit\"[^>]*style=\"([^\"]*)\">(\\d+):(\\d\\d)<");
      // Turns the shown "h:mm" into minutes; for example "7:30" gives 450.
      int Minuten(Match pIst) => int.Parse(pIst.Groups[2].Value) * 60 + int.Parse(pIst.Groups[3].Value);
      Match vorher = Ist();
      object id = mSite.Sql("SELECT \"ID\" FROM \"dbo\".\"tBuchung\" WHERE \"FehlerKommentar\" = 'Planung gelöscht'");
      // The page's answer is not used; the next call to Ist reads the plan again.
      Absenden(client, client.GetStringAsync("BuchungsDetail.aspx?BuchungsID=" + id).Result, "mButtonDeaktivieren");
      // The deleted booking's 30 minutes must no longer count.
      Assert.Equal(Minuten(vorher) - 30, Minuten(Ist()));
      // No light text on the light row.
      Assert.DoesNotContain("WhiteSmoke", vorher.Groups[1].Value);
    }

    [Fact]
    public void SaldoNurFürAngemeldeteMitarbeiter()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      object id = mSite.Sql("SELECT \"ID\" FROM \"dbo\".\"tBenutzer\" WHERE \"PersonalNummer\" = 'W1'");
      // Without a login the page answers with an empty body.
      Assert.Equal("", client.GetStringAsync("ZeigeSaldo.aspx?ID=" + id).Result);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      Assert.StartsWith("Stand per gestern", client.GetStringAsync("ZeigeSaldo.aspx?ID=" + id).Result);
    }

    [Fact]
    public void HostSendetOhneChunkMarkenUndBeendetAnfragen()
    {
      using var client = mSite.NeuerClient();
      Mitarbeiter(client);
      Rechte("<Berechtigung><WebBuchungenBearbeiten>Vollzugriff</WebBuchungenBearbeiten></Berechtigung>");
      object id = mSite.Sql("SELECT \"ID\" FROM \"dbo\".\"tBenutzer\" WHERE \"PersonalNummer\" = 'W1'");

      Assert.Equal(HttpStatusCode.Created, Rest(client, HttpMethod.Put, "API/V1/Buchung",
        new { PersNr = "W1", Datum = DateTime.Today, Start = 1260, Stop = 1290, Buchungsart = "Arbeitszeit" }).StatusCode);
      Assert.Equal(HttpStatusCode.Found, Anmelden(client, "wanda", "geheim1").StatusCode);
      Assert.StartsWith("Stand per gestern", client.GetStringAsync("ZeigeSaldo.aspx?ID=" + id).Result);
      string liste = client.GetStringAsync("Buchungen.aspx").Result;
      // Latin-1 maps each byte to one character, so the PDF's start and end markers can be checked
      // as text.
      string pdf = Encoding.Latin1.GetString(Absenden(client, liste, "mButtonAuswertung").Content.ReadAsByteArrayAsync().Result);
      Assert.StartsWith("%PDF-", pdf);
      Assert.EndsWith("%%EOF", pdf.TrimEnd());

      // Server.Transfer ends the request: "Neue Buchung" answers with the detail form alone. The fault depended on the
      // thread that ran the request, so it is asked several times.
      for (int i = 0; i < 5; i++)
      {
        // Every round posts the same list page again.
        string detail = Absenden(client, liste, "mNeueBuchung").Content.ReadAsStringAsync().Result;
        Assert.Contains("mButtonSpeichern", detail);
        // The list's own button must be missing, so the answer holds only the detail form.
        Assert.DoesNotContain("mNeueBuchung", detail);
      }
    }
  }
}
