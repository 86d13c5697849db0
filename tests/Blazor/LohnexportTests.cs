/*
 * Creates an employee and bookings through the API, selects them in a session scope and runs the
 * payroll export. Its file arrives through Browser.Download as a name and Base64 content. The test
 * decodes the content, splits it into lines and checks the header and the hours of the expected
 * employee.
 */
using System.Net.Http.Json;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The payroll export page's model (LohnexportSeiteModell with 006) in a session of the host.</summary>
  [Collection("Blazor")]
  public class LohnexportTests
  {
    private readonly BlazorSite mSite;

    public LohnexportTests(BlazorSite pSite) => mSite = pSite;

    [Fact]
    public async Task ExportLiefertTimeSafeTextDerBuchungen()
    {
      // Only employee 2 is selected below, so the first line after the header must be theirs.
      var lApi = mSite.Api();
      (await lApi.PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "2", Nachname = "Lohn" })).EnsureSuccessStatusCode();
      (await lApi.PutAsJsonAsync("API/V1/Buchung", new { PersNr = "2", Datum = DateTime.Today, Start = 60, Stop = 180, Buchungsart = "Arbeitszeit" })).EnsureSuccessStatusCode();

      using var lScope = mSite.Services.CreateScope();
      var lKontext = mSite.Sitzung(lScope);
      // NeueDB rather than NeueDBZumÄndern, as only the ID of personnel number 2 is looked up.
      using (var lDB = TSZDBFunktionen.NeueDB())
        lKontext.MitarbeiterFilterDatenDetails.SelektierteMitarbeiter.Add(lDB.SucheMitarbeiter(pPersNr: "2").Single().Id);

      var lBrowser = new Browser();
      var lModell = new LohnexportSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(),
        new FortschrittService(lBrowser), new TSZScripts(lBrowser));
      lModell.Exportiere();
      // WaitAsync throws a TimeoutException when no download arrives within 30 seconds.
      var lDownload = await lBrowser.Download.Task.WaitAsync(TimeSpan.FromSeconds(30));

      // The file name is TimeSafe- plus the end of the chosen period as yyyy-MM-dd plus .csv.
      Assert.Equal("TimeSafe-" + lModell.ZFModell.Zeitraum.End!.Value.ToString("yyyy-MM-dd") + ".csv", lDownload[0]);
      var lZeilen = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)lDownload[1])).Split(Environment.NewLine);
      Assert.Equal("Personalnummer;Name;Lohnart;Kostenstelle;Stunden;AnteilProz;Von;Bis", lZeilen[0]);
      // Start 60 to Stop 180 spans 120 minutes, shown as 2 hours; the expected number is formatted
      // with the current culture, like the export.
      Assert.StartsWith("2;Lohn;1;;" + 2m.ToString("0.00") + ";", lZeilen[1]);
    }

    /// <summary>
    /// An employee with the minimal data's set "Vollzugriff" (a new installation) can pick the
    /// employees and export their hours.
    /// </summary>
    [Fact]
    public async Task VollzugriffDerMinimaldatenExportiertDieStunden()
    {
      var lApi = mSite.Api();
      (await lApi.PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1", Berechtigung = "Vollzugriff" })).EnsureSuccessStatusCode();
      // Employee 1 now has Vollzugriff; the finally block sets Standard again, as all tests share
      // this employee.
      try
      {
        (await lApi.PutAsJsonAsync("API/V1/Buchung", new { PersNr = "1", Datum = DateTime.Today, Start = 300, Stop = 420, Buchungsart = "Arbeitszeit" })).EnsureSuccessStatusCode();

        using var lScope = mSite.Services.CreateScope();
        // Signed in with SetzeBenutzer instead of mSite.Sitzung, so the session's rights come from
        // the employee's stored Vollzugriff.
        var lKontext = lScope.ServiceProvider.GetRequiredService<TSZKontext>();
        using (var lDB = TSZDBFunktionen.NeueDB())
          lKontext.SetzeBenutzer(lDB.SucheMitarbeiter(pPersNr: "1").Single(), lDB);

        var lBrowser = new Browser();
        var lModell = new LohnexportSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(),
          new FortschrittService(lBrowser), new TSZScripts(lBrowser));
        // Picked from the model's own employee list, the list this user is offered.
        lModell.MitarbeiterFilterModell.SelektierteMitarbeiter = lModell.MitarbeiterFilterModell.MitarbeiterListe.Where(m => m.PersonalNummerDB == "1").ToList();
        lModell.Exportiere();
        var lDownload = await lBrowser.Download.Task.WaitAsync(TimeSpan.FromSeconds(30));

        var lZeilen = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String((string)lDownload[1])).Split(Environment.NewLine);
        var lZeile = Assert.Single(lZeilen, z => z.StartsWith("1;Muster;1;;")).Split(';');
        // At least 2 hours: 300 to 420 is 120 minutes, and other tests book more time for employee
        // 1 on the same day.
        Assert.True(decimal.Parse(lZeile[4]) >= 2m);
      }
      finally
      {
        (await lApi.PutAsJsonAsync("API/V1/Mitarbeiter", new { PersonalNr = "1", Berechtigung = "Standard" })).EnsureSuccessStatusCode();
      }
    }
  }
}
