/*
 * Tests the bookings page's models against the shared BlazorSite, each test but the unit test
 * taking a DI scope and a session signed in as anna through Sitzung. The filter test renders the
 * employee filter with a renderer that records every component it creates, so the MudSelect inside
 * can be found and driven. The unit-choice test builds its model alone, without the site. The last
 * test saves a booking through the dialog model and reads it back through a new page model.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.HtmlRendering.Infrastructure;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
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

    /// <summary>Renders components (as HtmlRenderer) and keeps every component it creates.</summary>
    private sealed class Darstellung(IServiceProvider pDienste) : StaticHtmlRenderer(pDienste, NullLoggerFactory.Instance)
    {
      /// <summary>
      /// Filled in creation order by CreateComponentState, so after rendering a test can pick
      /// nested components, such as the MudSelect inside the filter, by type.
      /// </summary>
      public readonly List<IComponent> Komponenten = new();

      protected override ComponentState CreateComponentState(int pId, IComponent pKomponente, ComponentState? pEltern)
      {
        Komponenten.Add(pKomponente);
        return base.CreateComponentState(pId, pKomponente, pEltern);
      }
    }

    /// <summary>The page's employee filter shows the employee chosen in its list (the text is made while the choice is made).</summary>
    [Fact]
    public async Task MitarbeiterfilterZeigtDenGewähltenMitarbeiter()
    {
      await using var lScope = mSite.Services.CreateAsyncScope();
      var lKontext = mSite.Sitzung(lScope);
      var lSeite = new BuchungenSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()), false);
      var lAnna = lSeite.MitarbeiterFilterModell.MitarbeiterListe.Single(m => m.Id == lKontext.GD.AngemeldeterMitarbeiter.Id);

      await using var lDarstellung = new Darstellung(lScope.ServiceProvider);
      await lDarstellung.Dispatcher.InvokeAsync(async () =>
      {
        // The popover provider is started first and not awaited, because the select shows its
        // options in a popover that needs a provider in the same renderer.
        lDarstellung.BeginRenderingComponent(typeof(MudPopoverProvider), ParameterView.Empty);
        // Awaiting QuiescenceTask lets all asynchronous rendering of the filter finish, so its
        // MudSelect is already in Komponenten when Single looks for exactly one.
        await lDarstellung.BeginRenderingComponent(typeof(MitarbeiterOrgEinheitenMehrfach),
          ParameterView.FromDictionary(new Dictionary<string, object?> { ["MOFModell"] = lSeite.MitarbeiterFilterModell })).QuiescenceTask;
        var lAuswahl = lDarstellung.Komponenten.OfType<MudSelect<TBenutzer>>().Single();
        // Runs inside the dispatcher call because SelectOption changes component state; Text is
        // read right after, with no further render, since the text is set during the selection
        // itself.
        await lAuswahl.SelectOption(lAnna);
        Assert.Equal(lAnna._Name, lAuswahl.Text);
      });
    }

    /// <summary>The booking dialog's unit choice: choosing another unit tells its listeners the new unit, not the old one.</summary>
    [Fact]
    public void OrgeinheitswechselMeldetDieNeueOrgeinheit()
    {
      var lA = new TOrgEinheit { Id = Guid.NewGuid(), Name = "A" };
      var lB = new TOrgEinheit { Id = Guid.NewGuid(), Name = "B" };
      // Passing lA.Id makes A the starting unit, so the assignment of B below is a real change
      // from A to B.
      var lModell = new MitarbeiterOrgEinheitenEinfachModell(null!, new MitarbeiterOrgEinheit(new List<TBenutzer>(), [lA, lB]), null, lA.Id);
      TOrgEinheit? lGemeldet = null;
      // The handler reads the property when the event fires, so if Geändert came before the new
      // unit was stored, lGemeldet would be A and the assertion would fail.
      lModell.Geändert += () => lGemeldet = lModell.SelektierteOrgeinheit;
      lModell.SelektierteOrgeinheit = lB;
      Assert.Same(lB, lGemeldet);
    }

    [Fact]
    public void BuchungAusDemDialogWirdGespeichertUndAufDerSeiteGelistet()
    {
      using var lScope = mSite.Services.CreateScope();
      var lKontext = mSite.Sitzung(lScope);
      var lDialoge = lScope.ServiceProvider.GetRequiredService<IDialogService>();
      var lAnna = lKontext.GD.AngemeldeterMitarbeiter;
      // Puts anna into the session's employee filter, which the page model built below uses for
      // the bookings it lists.
      lKontext.MitarbeiterFilterDatenDetails.SelektierteMitarbeiter.Add(lAnna.Id);

      var lDialog = new BuchungErstellenBearbeitenDialogModell(lDialoge, lKontext, lKontext.Strings, pSelektierterMitarbeiter: lAnna, pSelektiertesDatum: DateTime.Today);
      lDialog.Buchungsart = lDialog.Buchungsarten.Single(b => b.Name == "Arbeitszeit");
      lDialog.Buchung.Kommt = 780;
      lDialog.Buchung.Geht = 840;
      Assert.True(lDialog.Bestätigen());

      // A page model made after saving loads its bookings anew, so finding the dialog's booking id
      // here shows the booking was stored for anna, not only held by the dialog.
      var lSeite = new BuchungenSeiteModell(lKontext, lKontext.Strings, lDialoge, new FortschrittService(new Browser()), false);
      var lBuchung = Assert.Single(lSeite.BDGModell.Buchungseinträge, b => b.Id == lDialog.Buchung.Id);
      Assert.Equal(780, lBuchung.Kommt);
      Assert.Equal(lAnna.Id, lBuchung.TBenutzer.Id);
    }
  }
}
