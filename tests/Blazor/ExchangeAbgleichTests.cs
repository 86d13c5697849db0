/*
 * Gives the session full System rights, picks the login-and-password access kind on the Exchange
 * settings model, renders the settings page to find its username and password fields, and
 * constructs the sync, which must accept that kind. The choice is stored, so the finally block
 * sets API access back for the other tests sharing the host.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenExchangeAbgleich;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The Exchange settings page (System right) and the sync that reads what it stores.</summary>
  [Collection("Blazor")]
  public class ExchangeAbgleichTests
  {
    private readonly BlazorSite mSite;

    public ExchangeAbgleichTests(BlazorSite pSite) => mSite = pSite;

    [Fact]
    public async Task Zugang_mit_Login_und_Passwort_zeigt_seine_Felder_und_der_Abgleich_nimmt_ihn_an()
    {
      await using var lScope = mSite.Services.CreateAsyncScope();
      var lKontext = mSite.Sitzung(lScope);
      lKontext.Berechtigungen.System = Berechtigung.Recht.Vollzugriff;
      ((IHostEnvironmentNavigationManager)lScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/Exchange-Abgleich");
      var lModell = new EinstellungenExchangeAbgleichSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), lScope.ServiceProvider.GetRequiredService<TSZScripts>());
      try
      {
        // as the user picks it in the page's access drop-down: the entry with the login-and-password text
        lModell.AusgwählteExchangeZugriffArt = lModell.ExchangeZugriffeArten.Single(a => lModell.ÜbersetzeExhangeZugriffsArten(a) == lKontext.Strings["ExchangeZugriffArtWerte_ViaLoginUndPasswort"]);

        // The popover provider is rendered before the page, as the page's MudBlazor inputs need
        // one.
        await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, lScope.ServiceProvider.GetRequiredService<ILoggerFactory>());
        await lRenderer.Dispatcher.InvokeAsync(() => lRenderer.RenderComponentAsync<MudPopoverProvider>());
        // HtmlDecode because the renderer writes characters such as the ü in für as entities,
        // which the plain-text asserts would not match.
        string lHtml = System.Net.WebUtility.HtmlDecode(await lRenderer.Dispatcher.InvokeAsync(async () => (await lRenderer.RenderComponentAsync<EinstellungenExchangeAbgleichSeite>()).ToHtmlString()));
        Assert.Contains("Benutzername für Exchange", lHtml);
        Assert.Contains("Passwort für Exchange", lHtml);
        // the service's sync takes the stored access for login and password (an unknown one throws)
        new BcExchangeAbgleich(lKontext.GD, null);
      }
      finally
      {
        // Runs even when an assert fails, because the chosen access kind stays in the shared
        // host's settings.
        lModell.AusgwählteExchangeZugriffArt = SystemEinstellungen.ExchangeZugriffArtWerte.ViaAPIZugriff;
      }
    }
  }
}
