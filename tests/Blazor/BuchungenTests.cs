using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The bookings page's models in a session of the host, signed in as anna.</summary>
  [Collection("Blazor")]
  public class BuchungenTests
  {
    private readonly BlazorSite mSite;

    public BuchungenTests(BlazorSite pSite) => mSite = pSite;

    [Fact]
    public void BuchungAusDemDialogWirdGespeichertUndAufDerSeiteGelistet()
    {
      using var lScope = mSite.Services.CreateScope();
      var lKontext = mSite.Sitzung(lScope);
      var lDialoge = lScope.ServiceProvider.GetRequiredService<IDialogService>();
      var lAnna = lKontext.GD.AngemeldeterMitarbeiter;
      lKontext.MitarbeiterFilterDatenDetails.SelektierteMitarbeiter.Add(lAnna.Id);

      var lDialog = new BuchungErstellenBearbeitenDialogModell(lDialoge, lKontext, lKontext.Strings, pSelektierterMitarbeiter: lAnna, pSelektiertesDatum: DateTime.Today);
      lDialog.Buchungsart = lDialog.Buchungsarten.Single(b => b.Name == "Arbeitszeit");
      lDialog.Buchung.Kommt = 780;
      lDialog.Buchung.Geht = 840;
      Assert.True(lDialog.Bestätigen());

      var lSeite = new BuchungenSeiteModell(lKontext, lKontext.Strings, lDialoge, new FortschrittService(new Browser()), false);
      var lBuchung = Assert.Single(lSeite.BDGModell.Buchungseinträge, b => b.Id == lDialog.Buchung.Id);
      Assert.Equal(780, lBuchung.Kommt);
      Assert.Equal(lAnna.Id, lBuchung.TBenutzer.Id);
    }
  }
}
