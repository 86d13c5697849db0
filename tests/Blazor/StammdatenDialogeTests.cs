using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten;
using TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
    /// <summary>
    /// The master-data pages' "Neu": the page model opens its dialog through the session's dialog
    /// service, rendered by MudBlazor's dialog provider (HtmlRenderer); the dialog saves and the row
    /// appears in the page's list.
    /// </summary>
    [Collection("Blazor")]
    public class StammdatenDialogeTests
    {
        private readonly BlazorSite mSite;

        public StammdatenDialogeTests(BlazorSite pSite) => mSite = pSite;

        /// <summary>
        /// Renders the popover and dialog providers of the layout in a session (its address set as a
        /// circuit sets it), runs pÖffnen (the page's "Neu") and returns the dialog shown.
        /// </summary>
        private static async Task<TDialog> ÖffneDialog<TDialog>(AsyncServiceScope pScope, HtmlRenderer pRenderer, IDialogService pDialoge, Action pÖffnen)
        {
            ((IHostEnvironmentNavigationManager)pScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/");
            var lGezeigt = new TaskCompletionSource<IDialogReference>();
            pDialoge.DialogInstanceAddedAsync += r => { lGezeigt.TrySetResult(r); return Task.CompletedTask; };
            return await pRenderer.Dispatcher.InvokeAsync(async () =>
            {
                await pRenderer.RenderComponentAsync<MudPopoverProvider>();
                var lProvider = await pRenderer.RenderComponentAsync<MudDialogProvider>();
                pÖffnen();
                var lReferenz = await lGezeigt.Task.WaitAsync(TimeSpan.FromSeconds(10));
                await lProvider.QuiescenceTask;
                return Assert.IsType<TDialog>(lReferenz.Dialog);
            });
        }

        [Fact]
        public async Task NeueAntragsartWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lDialoge = lScope.ServiceProvider.GetRequiredService<IDialogService>();
            await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, NullLoggerFactory.Instance);
            var lSeite = new AntragsartenSeiteModell(lKontext, lKontext.Strings, lDialoge, new FortschrittService(new Browser()));

            var lDialog = await ÖffneDialog<AntragsArtDialog>(lScope, lRenderer, lDialoge, () => lSeite.AntragsartenDetailDialogAnzeigen(null));
            var lAktualisiert = new TaskCompletionSource();
            lSeite.Geändert += () => lAktualisiert.TrySetResult();
            await lRenderer.Dispatcher.InvokeAsync(() =>
            {
                lDialog.AEBModell.Antragsart.Name = "Ferien Test";
                lDialog.AEBModell.Antragsart.Buchungsart = lDialog.AEBModell.Buchungsarten.First();
                lDialog.SpeichernUndSchliessen();
            });
            await lAktualisiert.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Contains(lSeite.Antragsarten, a => a.Name == "Ferien Test");
        }

        [Fact]
        public async Task NeuerFeiertagskalenderWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lDialoge = lScope.ServiceProvider.GetRequiredService<IDialogService>();
            await using var lRenderer = new HtmlRenderer(lScope.ServiceProvider, NullLoggerFactory.Instance);
            var lSeite = new FeiertagskalenderSeiteModell(lKontext, lKontext.Strings, lDialoge, new FortschrittService(new Browser()));

            var lDialog = await ÖffneDialog<FeiertagskalenderDetailDialog>(lScope, lRenderer, lDialoge, () => lSeite.FeiertagskalenderDetailDialogAnzeigen());
            var lAktualisiert = new TaskCompletionSource();
            lSeite.Geändert += () => lAktualisiert.TrySetResult();
            await lRenderer.Dispatcher.InvokeAsync(() =>
            {
                lDialog.Modell.Feiertagskalender.Name = "Kalender Test";
                lDialog.SpeichernUndSchliessen();
            });
            await lAktualisiert.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Contains(lSeite.Feiertagskalender, k => k.Name == "Kalender Test");
        }
    }
}
