using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.DatenLöschen;
using TSZ.UI.Blazor8.Benutzeroberfläche.NavMenu;
using TSZ.UI.Blazor8.Benutzeroberfläche.WebTerminal;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
    /// <summary>The site's frame: the page shell (App), the plugins' pages and the menu.</summary>
    [Collection("Blazor")]
    public class SeitenTests
    {
        private readonly BlazorSite mSite;

        public SeitenTests(BlazorSite pSite) => mSite = pSite;

        /// <summary>A plugin of this test assembly with one page, loaded as the site loads plugins.</summary>
        public sealed class VersuchsPlugin : IPlugin
        {
            public string Navigation => "Versuch";
            public string NavigationMenüpunkt => "Plugin-Seite";
            public string Route => "Plugin-Seite";
            public bool BerechtigungVorhanden(TSZKontext pKontext) => true;
            public bool BadgeAnzeigen => false;
            public string BadgeInhalt => string.Empty;
        }

        [Route("/Plugin-Seite")]
        public sealed class PluginSeite : ComponentBase
        {
            protected override void BuildRenderTree(RenderTreeBuilder pBuilder) => pBuilder.AddContent(0, "Plugin-Seite");
        }

        [Fact]
        public async Task SeiteZeigtBeiAbsturzEineMeldung()
        {
            string lHtml = await mSite.CreateClient().GetStringAsync("/");
            Assert.Contains("id=\"blazor-error-ui\"", lHtml);
        }

        /// <summary>
        /// The site started with this assembly in its "Plugins" folder: the plugin's page opens on a
        /// reload or from a bookmark (a request for its address).
        /// </summary>
        [Fact]
        public async Task PluginSeiteÖffnetSichBeimNeuLaden()
        {
            string lInhalt = Path.Combine(AppContext.BaseDirectory, "MitPlugin");
            Directory.CreateDirectory(Path.Combine(lInhalt, "Plugins"));
            File.Copy(typeof(VersuchsPlugin).Assembly.Location, Path.Combine(lInhalt, "Plugins", "VersuchsPlugin.dll"), true);
            await using var lSite = new WebApplicationFactory<TSZ.UI.Blazor8.Program>().WithWebHostBuilder(b => b.UseContentRoot(lInhalt));

            var lAntwort = await lSite.CreateClient().GetAsync("Plugin-Seite");
            Assert.Equal(System.Net.HttpStatusCode.OK, lAntwort.StatusCode);
            Assert.Contains(PluginFunktionen.Plugins, p => p is VersuchsPlugin);
        }

        /// <summary>The menu of a session with system rights, rendered (HtmlRenderer).</summary>
        private async Task<string> Menü()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            lKontext.Berechtigungen.System = Berechtigung.Recht.Vollzugriff;
            ((IHostEnvironmentNavigationManager)lScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/");
            await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, NullLoggerFactory.Instance);
            return await lRenderer.Dispatcher.InvokeAsync(async () => (await lRenderer.RenderComponentAsync<NavMenu>()).ToHtmlString());
        }

        /// <summary>The data-deletion page in a layout with popovers, keeping its model for the test.</summary>
        public sealed class DatenLöschenVersuch : DatenLöschenSeite
        {
            public static DatenLöschenSeiteModell Letztes;
            protected override void Initialisiere() { base.Initialisiere(); Letztes = Modell; }
        }

        public sealed class MitPopovers : ComponentBase
        {
            protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
            {
                pBuilder.OpenComponent<MudBlazor.MudPopoverProvider>(0);
                pBuilder.CloseComponent();
                pBuilder.OpenComponent<DatenLöschenVersuch>(1);
                pBuilder.CloseComponent();
            }
        }

        /// <summary>The data-deletion page shows its hint, its consent and the deletion's progress as German sentences.</summary>
        [Fact]
        public async Task DatenLöschenZeigtTexteStattSchlüssel()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            mSite.Sitzung(lScope).Berechtigungen.System = Berechtigung.Recht.Vollzugriff;
            ((IHostEnvironmentNavigationManager)lScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/Daten-Loeschen");
            await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, NullLoggerFactory.Instance);
            string lHtml = await lRenderer.Dispatcher.InvokeAsync(async () => (await lRenderer.RenderComponentAsync<MitPopovers>()).ToHtmlString());
            Assert.Contains("Daten bis zum Stichtag werden endgültig gelöscht.", lHtml);
            Assert.DoesNotContain("Daten löschen Einverständnis", lHtml);

            await lRenderer.Dispatcher.InvokeAsync(() => DatenLöschenVersuch.Letztes.DatenJetztLöschen());
            Assert.StartsWith("Datenlöschung gestartet, ", DatenLöschenVersuch.Letztes.TextFortschritt);
            Assert.DoesNotContain("Daten Loeschen", DatenLöschenVersuch.Letztes.TextFortschritt);
        }

        /// <summary>
        /// The web terminal's 30-second cockpit refresh waits while the page's dispatcher is busy (a render or a
        /// click; here 32 s, past the refresh due 30 s after the model is made), so the stamp functions the page
        /// is listing stay the same objects until it is done.
        /// </summary>
        [Fact]
        public async Task WebterminalAktualisiertNichtWährendDieSeiteArbeitet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lDispatcher = Dispatcher.CreateDefault();
            var lModell = await lDispatcher.InvokeAsync(() => new WebTerminalSeiteModell(lKontext, lKontext.Strings, new Browser(), null,
                lScope.ServiceProvider.GetRequiredService<NavigationManager>(), new TSZ.UI.Blazor8.HttpAufruf(null)));
            try
            {
                await lDispatcher.InvokeAsync(() =>
                {
                    var lVorher = lModell.Stempelfunktionen.ToList();
                    Assert.NotEmpty(lVorher);
                    Thread.Sleep(32000);
                    Assert.Equal(lVorher, lModell.Stempelfunktionen);
                });
            }
            finally
            {
                await lDispatcher.InvokeAsync(lModell.Dispose);
            }
        }

        private void SetzeLizenzKey(string pKey)
        {
            using var lScope = mSite.Services.CreateScope();
            var lGD = lScope.ServiceProvider.GetRequiredService<TSZKontext>().GD;
            lGD.SystemEinstellungen.LizenzKey = pKey;
            BcSystemeinstellungen.SpeichereSystemeinstellungen(lGD);
        }

        /// <summary>The payroll settings are in the menu only with the payroll module (the demo licence has it).</summary>
        [Fact]
        public async Task EinstellungenLohnexportFolgtDerLizenz()
        {
            Assert.Contains("href=\"Einstellungen-Lohnexport\"", await Menü());
            SetzeLizenzKey("kein-gueltiger-schluessel");
            try
            {
                Assert.DoesNotContain("href=\"Einstellungen-Lohnexport\"", await Menü());
            }
            finally
            {
                SetzeLizenzKey(string.Empty);
            }
        }
    }
}
