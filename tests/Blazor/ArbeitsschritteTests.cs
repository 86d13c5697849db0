/*
 * Renders a MudDialogProvider with a static HtmlRenderer in a fresh session scope, then opens the
 * work-step detail dialog on a new model through the dialog service. The asserts check that
 * rendering the dialog hooked itself to the model.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Arbeitsschritte;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
  /// <summary>The work-step dialog (both files of ArbeitsschrittDetailDialog) shown through the site's dialog service.</summary>
  [Collection("Blazor")]
  public class ArbeitsschritteTests
  {
    private readonly BlazorSite mSite;

    public ArbeitsschritteTests(BlazorSite pSite) => mSite = pSite;

    [Fact]
    public async Task ArbeitsschrittDialogWirdAngezeigt()
    {
      await using var lScope = mSite.Services.CreateAsyncScope();
      var lKontext = mSite.Sitzung(lScope);
      ((IHostEnvironmentNavigationManager)lScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/Arbeitsschritte");
      // The navigation manager was given its base and current URL just above, as NavigationManager
      // throws when its URI is read before Initialize.
      await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, lScope.ServiceProvider.GetRequiredService<ILoggerFactory>());
      await lRenderer.Dispatcher.InvokeAsync(() => lRenderer.RenderComponentAsync<MudDialogProvider>());

      // as ArbeitsschritteSeiteModell.ArbeitsschrittDetailDialogAnzeigen opens it for a new work step
      var lModell = new ArbeitsschrittDetailDialogModell(lKontext, lKontext.Strings);
      var lFormVorher = lModell.Form;
      // The opening task is discarded, not awaited; the empty dispatch below lets the renderer
      // finish the work the opening queued.
      _ = lRenderer.Dispatcher.InvokeAsync(() => Dialoge.ÖffneDialog<ArbeitsschrittDetailDialog, ArbeitsschrittDetailDialogModell>(
        lScope.ServiceProvider.GetRequiredService<IDialogService>(), x => x.DetailModell!, lModell));
      // Runs after the queued opening on the same dispatcher, so the dialog has rendered when the
      // asserts run.
      await lRenderer.Dispatcher.InvokeAsync(() => { });

      // rendered: the dialog follows the model's changes and handed it its form
      Assert.NotNull(lModell.Geändert);
      // The form is replaced while the dialog renders, so the reference taken before opening must
      // differ.
      Assert.NotSame(lFormVorher, lModell.Form);
    }
  }
}
