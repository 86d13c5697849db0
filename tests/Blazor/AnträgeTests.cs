/*
 * Saves a whole-day request of a new request type for the signed-in employee, then builds the
 * requests page model and expects the request in its grid model. The right for own requests and
 * the employee's place in the requests filter are set on the session before the model is made.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The requests page's model in a session of the host, signed in as anna.</summary>
  [Collection("Blazor")]
  public class AnträgeTests
  {
    private readonly BlazorSite mSite;

    public AnträgeTests(BlazorSite pSite) => mSite = pSite;

    /// <summary>A new whole-day request is listed under the page's first status filter "Neu".</summary>
    [Fact]
    public void NeuerAntragWirdUnterNeuGelistet()
    {
      using var lScope = mSite.Services.CreateScope();
      var lKontext = mSite.Sitzung(lScope);
      // Set before the page model is constructed, since the model is built from this session only
      // afterwards.
      lKontext.Berechtigungen.WebAnträge = Berechtigung.RechtAnträgeBewilligenImWeb.Eigene;
      lKontext.MitarbeiterFilterDatenAnträge.SelektierteMitarbeiter.Add(lKontext.GD.AngemeldeterMitarbeiter.Id);
      Guid lArtID;
      using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
      {
        var lArt = BcAntrag.NeueAntragsArt(lDB);
        lArt.Name = "Antrag Neu";
        lArtID = lArt.ID;
        lArt.Buchungsart = lDB.tBuchungsArt.First(b => b.Name == "Arbeitszeit");
        var lTag = DateTime.Today.AddDays(40);
        // Prozent together with the value 100 among the arguments makes this the whole-day request
        // named in the summary.
        BcAntrag.AntragErzeugen(lDB, lTag, lTag, lDB.tBenutzer.Find(lKontext.GD.AngemeldeterMitarbeiter.Id), lArt,
          Konstanten.DauerOptionenWert.Prozent, null, null, null, 100, null, lKontext.GD, null, out _);
        // Saved, and the write context disposed at the end of the block, before the page model
        // loads the requests.
        TSZDBFunktionen.SpeichereTSZDB(lDB, lKontext.GD);
      }

      var lSeite = new AnträgeSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));
      Assert.Contains(lSeite.ADGModell.Anträge, a => a.ArtID == lArtID);
    }
  }
}
