/*
 * Calls the REST API over HTTP through the site's test client: mSite.Api() sends a valid key,
 * Api("falsch") a wrong one and CreateClient() none. Each test writes with PUT and reads back with
 * POST queries for the same day. All tests share the host's data and employee 1, so they look
 * records up by their ID and set back flags they change.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The REST API (V1, V2) of 011 through the running host, with its bearer check.</summary>
  [Collection("Blazor")]
  public class ApiTests
  {
    private readonly BlazorSite mSite;

    public ApiTests(BlazorSite pSite) => mSite = pSite;

    /// <summary>
    /// Asserts success first, with the status and body text as message, so a failed call shows the
    /// server's answer instead of a JSON parse error.
    /// </summary>
    private static async Task<JsonElement> Json(HttpResponseMessage pAntwort)
    {
      Assert.True(pAntwort.IsSuccessStatusCode, pAntwort.StatusCode + ": " + await pAntwort.Content.ReadAsStringAsync());
      return await pAntwort.Content.ReadFromJsonAsync<JsonElement>();
    }

    [Fact]
    public async Task BuchungWirdAngelegtUndGeliefert()
    {
      var lApi = mSite.Api();
      var lHeute = DateTime.Today;
      // VisiertDurchPersNr acknowledges the booking (BcBuchungen.QuittiereBuchung).
      var lPut = await lApi.PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = lHeute, Start = 480, Stop = 720, Buchungsart = "Arbeitszeit", VisiertDurchPersNr = "1" });
      // A new booking answers 201 Created, and its body carries the ID used below to find it
      // again.
      Assert.Equal(HttpStatusCode.Created, lPut.StatusCode);
      var lNeu = await Json(lPut);

      var lListe = await Json(await lApi.PostAsJsonAsync("API/V1/Buchung", new { PersonalNr = "1", Von = lHeute, Bis = lHeute }));
      // Other tests book for the same person and day too, so the list is searched for the new ID
      // rather than expected to hold one record.
      var lBuchung = lListe.GetProperty("Datensätze").EnumerateArray().Single(b => b.GetProperty("ID").GetGuid() == lNeu.GetProperty("ID").GetGuid());
      Assert.Equal(480, lBuchung.GetProperty("Start").GetInt32());
      Assert.Equal(720, lBuchung.GetProperty("Stop").GetInt32());
      Assert.Equal("Arbeitszeit", lBuchung.GetProperty("Buchungsart").GetString());
    }

    [Fact]
    public async Task BuchungenWerdenNachAuftragsIDGefiltert()
    {
      var lApi = mSite.Api();
      var lHeute = DateTime.Today;
      var lAuftrag = await Json(await lApi.PutAsJsonAsync("API/V1/Auftrag", new { Auftragsnummer = "A-Filter", Bezeichnung = "Filter", Aktiv = true }));
      var lMitAuftrag = await Json(await lApi.PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = lHeute, Start = 780, Stop = 840, Buchungsart = "Arbeitszeit", AuftragNr = "A-Filter" }));
      await Json(await lApi.PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = lHeute, Start = 840, Stop = 900, Buchungsart = "Arbeitszeit" }));

      // The filter uses the order's ID although the booking was made with its number AuftragNr; of
      // the two bookings made here only the first carries it.
      var lListe = await Json(await lApi.PostAsJsonAsync("API/V1/Buchung", new { PersonalNr = "1", Von = lHeute, Bis = lHeute, AuftragID = lAuftrag.GetProperty("ID").GetGuid() }));
      var lBuchung = Assert.Single(lListe.GetProperty("Datensätze").EnumerateArray());
      Assert.Equal(lMitAuftrag.GetProperty("ID").GetGuid(), lBuchung.GetProperty("ID").GetGuid());
    }

    [Fact]
    public async Task AuftragMitUnbekannterIDWirdÜberSeineNummerGespeichert()
    {
      var lApi = mSite.Api();
      var lNeu = await lApi.PutAsJsonAsync("API/V1/Auftrag", new { Auftragsnummer = "A-Nummer", Bezeichnung = "Erst", Aktiv = true });
      Assert.Equal(HttpStatusCode.Created, lNeu.StatusCode);
      // Same order number with a fresh random ID: the answer is 200 instead of 201 and the first
      // ID is kept, so the number, not the unknown ID, picks the order.
      var lGeändert = await lApi.PutAsJsonAsync("API/V1/Auftrag", new { Auftragsnummer = "A-Nummer", ID = Guid.NewGuid(), Bezeichnung = "Zweit" });
      Assert.Equal(HttpStatusCode.OK, lGeändert.StatusCode);
      Assert.Equal((await Json(lNeu)).GetProperty("ID").GetGuid(), (await Json(lGeändert)).GetProperty("ID").GetGuid());
    }

    [Fact]
    public async Task FalscherOderFehlenderSchlüsselGibt401()
    {
      // One client sends a wrong key, the other none; both must get 401 whatever their body holds.
      var lFalsch = await mSite.Api("falsch").PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = DateTime.Today, Buchungsart = "Arbeitszeit" });
      Assert.Equal(HttpStatusCode.Unauthorized, lFalsch.StatusCode);
      var lOhne = await mSite.CreateClient().PostAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1" });
      Assert.Equal(HttpStatusCode.Unauthorized, lOhne.StatusCode);
    }

    [Fact]
    public async Task BuchungOhneBuchungsartWirdAbgelehnt()
    {
      // Start is given but Buchungsart is missing: the answer is 400 and its text names the
      // missing field.
      var lAntwort = await mSite.Api().PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = DateTime.Today, Start = 480 });
      Assert.Equal(HttpStatusCode.BadRequest, lAntwort.StatusCode);
      Assert.Contains("Buchungsart", await lAntwort.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task MitarbeiterWirdGeliefert()
    {
      // Personnel number 1 is the signed-in test user with surname Muster and user name anna, the
      // employee most tests book for.
      var lListe = await Json(await mSite.Api().PostAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1" }));
      var lMitarbeiter = Assert.Single(lListe.GetProperty("Datensätze").EnumerateArray());
      Assert.Equal("Muster", lMitarbeiter.GetProperty("Nachname").GetString());
      Assert.Equal("anna", lMitarbeiter.GetProperty("Benutzername").GetString());
    }

    [Fact]
    public async Task MitarbeiterWirdInDerAnwesenheitsübersichtAusgeblendet()
    {
      var lApi = mSite.Api();
      await Json(await lApi.PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1", InAnwesenheitsÜbersichtAusblenden = true }));
      var lMitarbeiter = Assert.Single((await Json(await lApi.PostAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1" }))).GetProperty("Datensätze").EnumerateArray());
      Assert.True(lMitarbeiter.GetProperty("InAnwesenheitsÜbersichtAusblenden").GetBoolean());
      // Sets the flag back to false, as every test in the collection works with this employee.
      await Json(await lApi.PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1", InAnwesenheitsÜbersichtAusblenden = false }));
    }

    [Fact]
    public async Task TagessummeUndZusammenfassungAntworten()
    {
      var lApi = mSite.Api();
      var lHeute = DateTime.Today;
      // From today to today gives exactly one daily total; the summary for the same span must
      // match its Istzeit and Sollzeit, though the summary spells one field IstZeit.
      var lTage = await Json(await lApi.PostAsJsonAsync("API/V1/Tagessumme", new { PersonalNr = "1", Von = lHeute, Bis = lHeute }));
      var lTag = Assert.Single(lTage.GetProperty("Datensätze").EnumerateArray());
      Assert.Equal("1", lTag.GetProperty("PersonalNr").GetString());
      Assert.Equal(lHeute, lTag.GetProperty("Datum").GetDateTime());

      var lSumme = await Json(await lApi.PostAsJsonAsync("API/V1/Zusammenfassung", new { PersonalNr = "1", Von = lHeute, Bis = lHeute }));
      Assert.Equal(lTag.GetProperty("Istzeit").GetInt32(), lSumme.GetProperty("IstZeit").GetInt32());
      Assert.Equal(lTag.GetProperty("Sollzeit").GetInt32(), lSumme.GetProperty("Sollzeit").GetInt32());

      // An unknown personnel number still answers with success; the error comes in FehlerInfo and
      // names the number.
      var lUnbekannt = await Json(await lApi.PostAsJsonAsync("API/V1/Zusammenfassung", new { PersonalNr = "999", Von = lHeute, Bis = lHeute }));
      Assert.Contains("999", lUnbekannt.GetProperty("FehlerInfo").GetString());
    }

    [Fact]
    public async Task TagessummeV2AntwortetMitDenTagessummenDesMitarbeiters()
    {
      var lApi = mSite.Api();
      var lHeute = DateTime.Today;
      // V2 takes the employee's ID instead of the personnel number, so the ID is first fetched
      // through V1.
      var lAnna = Assert.Single((await Json(await lApi.PostAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1" }))).GetProperty("Datensätze").EnumerateArray());
      var lID = lAnna.GetProperty("ID").GetGuid();

      var lV2 = await Json(await lApi.PostAsJsonAsync("API/V2/Tagessumme", new { MitarbeiterID = lID, Von = lHeute, Bis = lHeute }));
      var lTag = Assert.Single(lV2.GetProperty("Datensätze").EnumerateArray());
      Assert.Equal(lID, lTag.GetProperty("MitarbeiterID").GetGuid());
      Assert.Equal(lHeute, lTag.GetProperty("Datum").GetDateTime());
      var lV1 = Assert.Single((await Json(await lApi.PostAsJsonAsync("API/V1/Tagessumme", new { PersonalNr = "1", Von = lHeute, Bis = lHeute }))).GetProperty("Datensätze").EnumerateArray());
      // Both versions must give the same Istzeit for the same employee and day.
      Assert.Equal(lV1.GetProperty("Istzeit").GetInt32(), lTag.GetProperty("Istzeit").GetInt32());
    }
  }
}
