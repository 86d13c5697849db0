/*
 * Drives the master-data pages' models without a browser. Each test opens a service scope with a
 * session, builds the page model itself, renders the MudBlazor popover and dialog providers with
 * HtmlRenderer (Dialogfläche) and calls the model's open method on the renderer's dispatcher.
 * Zeige waits for the dialog service's DialogInstanceAddedAsync event and for the provider to
 * finish rendering, so the reference it returns holds the rendered dialog component. The test then
 * edits the dialog's model and saves on the dispatcher, while Aktualisiert, started before the
 * save, waits for the page's Geändert before the page's list is checked. The holiday tests instead
 * call dialog models directly on a change-tracking database context.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.HtmlRendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using TSZ.UI.Blazor8.Benutzeroberfläche.Aufträge;
using TSZ.UI.Blazor8.Benutzeroberfläche.Berechtigungen;
using TSZ.UI.Blazor8.Benutzeroberfläche.Dienstpläne;
using TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender;
using TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen;
using TSZ.UI.Blazor8.Benutzeroberfläche.Terminals;
using TSZ.UI.Blazor8.Logik;
using Xunit;

namespace TSZ.Tests.Blazor
{
    /// <summary>
    /// The master-data dialogs as their pages open them: the page model's "Neu" shows the dialog
    /// through the session's dialog service, rendered by the layout's MudBlazor providers
    /// (HtmlRenderer); the dialog saves and the row appears in the page's list.
    /// </summary>
    [Collection("Blazor")]
    public class StammdatenDialogeTests
    {
        private readonly BlazorSite mSite;

        public StammdatenDialogeTests(BlazorSite pSite) => mSite = pSite;

        /// <summary>The layout's popover and dialog providers of a session, in which the pages show their dialogs.</summary>
        private sealed class Dialogfläche : IAsyncDisposable
        {
            private HtmlRenderer mRenderer;
            /// <summary>
            /// Root of the dialog provider; its HTML holds every dialog shown, which is what Html
            /// returns.
            /// </summary>
            private HtmlRootComponent mProvider;
            /// <summary>
            /// Taken from the same scope as the page model, so it is the service the page opens its
            /// dialogs through and whose dialogs this provider renders.
            /// </summary>
            private IDialogService mDialoge;

            /// <summary>Sets the session's address as a circuit does and renders the providers.</summary>
            public static async Task<Dialogfläche> Rendere(AsyncServiceScope pScope)
            {
                ((IHostEnvironmentNavigationManager)pScope.ServiceProvider.GetRequiredService<NavigationManager>()).Initialize("http://localhost/", "http://localhost/");
                // Renderer and dialog service share the caller's scope, so the page model built
                // from that scope reaches this provider.
                var lFläche = new Dialogfläche { mRenderer = new HtmlRenderer(pScope.ServiceProvider, NullLoggerFactory.Instance), mDialoge = pScope.ServiceProvider.GetRequiredService<IDialogService>() };
                await lFläche.Ausführen(async () =>
                {
                    // Rendered as a root of its own so the dialogs' popovers have a provider; its
                    // root is not kept because Html reads only the dialog provider.
                    await lFläche.mRenderer.RenderComponentAsync<MudPopoverProvider>();
                    lFläche.mProvider = await lFläche.mRenderer.RenderComponentAsync<MudDialogProvider>();
                });
                return lFläche;
            }

            /// <summary>Runs pÖffnen (e.g. the page's "Neu") and returns the dialog it showed, rendered.</summary>
            public async Task<IDialogReference> Zeige(Action pÖffnen)
            {
                // Receives the reference of the dialog pÖffnen shows; TrySetResult keeps a second
                // dialog added in the meantime from throwing.
                var lGezeigt = new TaskCompletionSource<IDialogReference>();
                Func<IDialogReference, Task> lHinzugefügt = r => { lGezeigt.TrySetResult(r); return Task.CompletedTask; };
                // Subscribed before pÖffnen runs so the event cannot be missed, and removed in
                // finally so handlers do not pile up across calls on the same surface.
                mDialoge.DialogInstanceAddedAsync += lHinzugefügt;
                try
                {
                    await Ausführen(async () =>
                    {
                        // pÖffnen runs on the dispatcher, as a click handler would.
                        pÖffnen();
                        // A dialog not added within 10 seconds ends the call with a
                        // TimeoutException.
                        await lGezeigt.Task.WaitAsync(TimeSpan.FromSeconds(10));
                        // Waits until the provider's re-render is done, so the reference's Dialog
                        // is set and the HTML shows the dialog.
                        await mProvider.QuiescenceTask;
                    });
                }
                finally
                {
                    mDialoge.DialogInstanceAddedAsync -= lHinzugefügt;
                }
                // The task is already complete here; this only hands its reference back.
                return await lGezeigt.Task;
            }

            /// <summary>
            /// Component state is changed only on the renderer's dispatcher, so every edit and save
            /// in the tests goes through these two overloads.
            /// </summary>
            public Task Ausführen(Func<Task> pAktion) => mRenderer.Dispatcher.InvokeAsync(pAktion);

            public Task Ausführen(Action pAktion) => mRenderer.Dispatcher.InvokeAsync(pAktion);

            /// <summary>
            /// Decoded so assertions can use text as it is shown, with umlauts and punctuation
            /// instead of HTML entities.
            /// </summary>
            public Task<string> Html() => mRenderer.Dispatcher.InvokeAsync(() => System.Net.WebUtility.HtmlDecode(mProvider.ToHtmlString()));

            /// <summary>
            /// Disposes the rendered providers and their dialogs; the scope is disposed separately,
            /// after this.
            /// </summary>
            public ValueTask DisposeAsync() => mRenderer.DisposeAsync();
        }

        /// <summary>Waits for the page's next refresh (its Geändert), which follows a saved dialog.</summary>
        private static Task Aktualisiert(Action<Action> pAnmelden)
        {
            // Completed by the page's first Geändert; the handler stays subscribed, and
            // TrySetResult ignores later raises.
            var lAktualisiert = new TaskCompletionSource();
            // pAnmelden receives the completion action, so each test subscribes it to its own
            // page's event before saving.
            pAnmelden(() => lAktualisiert.TrySetResult());
            // Fails with a TimeoutException when the page does not refresh within 10 seconds.
            return lAktualisiert.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task NeueAntragsartWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            // FortschrittService is built here with its own Browser rather than taken from the
            // scope.
            var lSeite = new AntragsartenSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));

            // Declared after the scope, so it is disposed first while the scope's services still
            // exist.
            await using var lFläche = await Dialogfläche.Rendere(lScope);
            // With null the page opens the dialog for a new entry; the component in the reference
            // must be an AntragsArtDialog.
            var lDialog = Assert.IsType<AntragsArtDialog>((await lFläche.Zeige(() => lSeite.AntragsartenDetailDialogAnzeigen(null))).Dialog);
            var lGespeichert = Aktualisiert(a => lSeite.Geändert += a);
            await lFläche.Ausführen(() =>
            {
                lDialog.AEBModell.Antragsart.Name = "Ferien Test";
                // The booking type is one the dialog itself offers, taken from its own list.
                lDialog.AEBModell.Antragsart.Buchungsart = lDialog.AEBModell.Buchungsarten.First();
                // Saves and closes through the dialog as its button would; the page's refresh that
                // follows raises the awaited Geändert.
                lDialog.SpeichernUndSchliessen();
            });
            await lGespeichert;

            // Read from the page model, so the row must be in the list the page refreshed.
            Assert.Contains(lSeite.Antragsarten, a => a.Name == "Ferien Test");
        }

        [Fact]
        public async Task NeuerFeiertagskalenderWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lSeite = new FeiertagskalenderSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));

            await using var lFläche = await Dialogfläche.Rendere(lScope);
            // Called without an argument; the dialog edits a new calendar, as the saved name in
            // the page's list then shows.
            var lDialog = Assert.IsType<FeiertagskalenderDetailDialog>((await lFläche.Zeige(() => lSeite.FeiertagskalenderDetailDialogAnzeigen())).Dialog);
            var lGespeichert = Aktualisiert(a => lSeite.Geändert += a);
            await lFläche.Ausführen(() =>
            {
                lDialog.Modell.Feiertagskalender.Name = "Kalender Test";
                lDialog.SpeichernUndSchliessen();
            });
            await lGespeichert;

            Assert.Contains(lSeite.Feiertagskalender, k => k.Name == "Kalender Test");
        }

        /// <summary>Holidays copied into a year that is no leap year: 29 February is left out, the others are copied.</summary>
        [Fact]
        public async Task FeiertageEinfügenÜberspringtDen29FebruarImGemeinjahr()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            // A change-tracking context of its own; tFeiertag.Local below reads the holidays it
            // tracks, saved or not.
            using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
            var lKalender = BcFeiertage.NeuerFeiertagsKalender(lDB);
            // Source holidays: the leap day and one other day of the same year.
            var lFeiertage = new List<TFeiertag> { new() { Name = "Schalttag", Datum = new DateTime(2024, 2, 29) }, new() { Name = "Bundesfeier", Datum = new DateTime(2024, 8, 1) } };
            // The target year 2025 has no leap day, so only the other holiday can be copied, moved
            // into that year.
            var lModell = new FeiertagEinfügenDialogModell(lDB, lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), lFeiertage, lKalender, 2025);

            Assert.True(lModell.FügeFeiertageEin());
            // Filtered to the new calendar so holidays of other calendars in the context don't
            // count; the one expected date is the other holiday in 2025.
            Assert.Equal([new DateTime(2025, 8, 1)], lDB.tFeiertag.Local.Where(f => f.TFeiertagsKalender == lKalender).Select(f => f.Datum));
        }

        /// <summary>A holiday whose date was cleared is not saved; the dialog stays open.</summary>
        [Fact]
        public async Task FeiertagOhneDatumWirdNichtGespeichert()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
            // Datum is cleared through the object initializer after construction, as clearing the
            // field in the dialog would.
            var lModell = new FeiertagDetailDialogModell(lDB, lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), null, BcFeiertage.NeuerFeiertagsKalender(lDB), 2025) { Name = "Bundesfeier", Datum = null };

            // Validation rejects the missing date.
            Assert.False(lModell.ValidierungIstOk());
            // Speichere itself also returns false, so a caller that skips ValidierungIstOk still
            // gets false.
            Assert.False(lModell.Speichere());
        }

        /// <summary>
        /// A new permission set starts with the defaults of BcBerechtigungen (detail values of other
        /// parts); the dialog shows them (each value once), offers the details the booking overview asks for and saves.
        /// </summary>
        [Fact]
        public async Task NeueBerechtigungWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lSeite = new BerechtigungenSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));

            await using var lFläche = await Dialogfläche.Rendere(lScope);
            var lReferenz = await lFläche.Zeige(() => lSeite.BerechtigungsDetailDialogAnzeigen(null));
            // The detail model is taken from the rendered dialog component, so the test edits the
            // same object the dialog shows.
            var lModell = Assert.IsType<BerechtigungsDetailDialog>(lReferenz.Dialog).DetailModell;
            // A booking-overview detail must be among the defaults the dialog shows.
            Assert.Contains(Cytanex.TimeSafeZeiterfassung.Common.Berechtigung.DetailsBuchungsübersichtWert.Feiertag, lModell.DetailsBuchungsübersichtImWeb);
            // The defaults hold three names of one value (Brutto, NettoIV, NettoOV): shown once.
            Assert.Contains("Automatisch Erzeugt, Tagessummen, Buchungsstatus", await lFläche.Html());
            var lGespeichert = Aktualisiert(a => lSeite.Geändert += a);
            await lFläche.Ausführen(() =>
            {
                lModell.Berechtigung.Name = "Teamleitung Test";
                // The detail model saves and the reference closes with an Ok result; the page's
                // Geändert awaited below follows that close.
                Assert.True(lModell.Speichere());
                lReferenz.Close(DialogResult.Ok(true));
            });
            await lGespeichert;

            Assert.Contains(lSeite.Berechtigungen, b => b.Name == "Teamleitung Test");
        }

        /// <summary>
        /// A new stamp function starts with, and the dialog offers, behaviours the booking rules
        /// (BcBuchungen) handle; each offered one can be chosen.
        /// </summary>
        [Fact]
        public async Task NeueStempelfunktionWirdGespeichertUndGelistet()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lSeite = new StempelfunktionenSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));

            await using var lFläche = await Dialogfläche.Rendere(lScope);
            var lReferenz = await lFläche.Zeige(() => lSeite.StempelfunktionenDetailDialogAnzeigen(null));
            var lModell = Assert.IsType<StempelfunktionDetailDialog>(lReferenz.Dialog).DetailModell;
            // The new stamp function's starting behaviour must be one the dialog offers.
            Assert.Contains(lModell.Stempelfunktion.Verhalten, lModell.Verhalten);
            // Each offered behaviour is assigned in turn, so a setter refusing one would throw
            // here; the last one stays for the save.
            foreach (var lVerhalten in lModell.Verhalten)
                lModell.Stempelfunktion.Verhalten = lVerhalten;
            var lGespeichert = Aktualisiert(a => lSeite.Geändert += a);
            await lFläche.Ausführen(() =>
            {
                lModell.Stempelfunktion.BezeichnungDB = "Pause Test";
                // Speichere must accept the last offered behaviour once the name is set.
                Assert.True(lModell.Speichere());
                lReferenz.Close(DialogResult.Ok(true));
            });
            await lGespeichert;

            Assert.Contains(lSeite.Stempelfunktionen, s => s.BezeichnungDB == "Pause Test");
        }

        /// <summary>Saving a new terminal without a device type is refused with the dialog's message.</summary>
        [Fact]
        public async Task TerminalOhneGerätetypWirdAbgelehnt()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lSeite = new TerminalsSeiteModell(lKontext, lKontext.Strings, lScope.ServiceProvider.GetRequiredService<IDialogService>(), new FortschrittService(new Browser()));

            await using var lFläche = await Dialogfläche.Rendere(lScope);
            // With null the page opens the dialog for a new terminal, whose device type is not yet
            // chosen.
            var lReferenz = await lFläche.Zeige(() => lSeite.BearbeiteGerät(null));
            var lDialog = Assert.IsType<TerminalDetailDialog>(lReferenz.Dialog);
            await lFläche.Ausführen(() =>
            {
                lDialog.DetailModell.Gerät.Beschreibung = "Eingang Test";
                // Refused without a device type, so the dialog stays open.
                lDialog.SpeichernUndSchliessen();
                // Raised by hand so the dialog's listeners refresh before the HTML is read for the
                // message.
                lDialog.DetailModell.Geändert?.Invoke();
            });

            // The dialog's result is still pending, so the dialog was not closed.
            Assert.False(lReferenz.Result.IsCompleted);
            Assert.Contains("Bitte Gerätetyp auswählen", await lFläche.Html());
        }

        /// <summary>
        /// Time fields typed key by key ("0", "08", "08:", ...) store what was typed; the partial
        /// "08:" is no time yet. The order's time target is a plain field (no input mask, whose caret
        /// races the browser's keys on the server).
        /// </summary>
        [Fact]
        public async Task ZeitfelderSpeichernWasTastePerTasteGetipptWurde()
        {
            await using var lScope = mSite.Services.CreateAsyncScope();
            var lKontext = mSite.Sitzung(lScope);
            var lDialoge = lScope.ServiceProvider.GetRequiredService<IDialogService>();
            // Sets the text one prefix at a time, as keys would: "08:30" arrives as "0", "08",
            // "08:", "08:3" and "08:30", so every partial value passes the model's setter and only
            // the last is kept.
            async Task Tippe(MudTextField<string> pFeld, string pText)
            {
                for (int i = 1; i <= pText.Length; i++)
                    await pFeld.SetText(pText.Substring(0, i));
            }

            await using var lFläche = await Dialogfläche.Rendere(lScope);
            // The dialog models are built here and handed to ÖffneDialog, so the test holds the
            // instance the dialog edits.
            var lDienstplan = new DienstplanDetailDialogModell(lKontext, lKontext.Strings, null);
            // The ÖffneDialog task is discarded because it ends only when the dialog closes; Zeige
            // waits for the dialog to be added instead.
            await lFläche.Zeige(() => _ = Dialoge.ÖffneDialog<DienstplanDetailDialog, DienstplanDetailDialogModell>(lDialoge, x => x.DetailModell, lDienstplan));
            await lFläche.Ausführen(() => Tippe(lDienstplan.TextPlanSollzeit, "08:30"));
            // 08:30 is 8 × 60 + 30 = 510 minutes.
            Assert.Equal(510, lDienstplan.Dienstplan.PlanSollzeit);

            var lRegel = new AZRegelTagDetailDialogModell(lKontext, lKontext.Strings, lDialoge);
            await lFläche.Zeige(() => _ = Dialoge.ÖffneDialog<AZRegelTagDetailDialog, AZRegelTagDetailDialogModell>(lDialoge, x => x.Modell, lRegel));
            await lFläche.Ausführen(() => Tippe(lRegel.TextSollzeit, "07:45"));
            // 07:45 is 7 × 60 + 45 = 465 minutes.
            Assert.Equal(465, lRegel.RegelParameter.IntSollzeit);

            var lAuftrag = new AuftragDetailDialogModell(lKontext, lKontext.Strings, null);
            await lFläche.Zeige(() => _ = Dialoge.ÖffneDialog<AuftragDetailDialog, AuftragDetailDialogModell>(lDialoge, x => x.DetailModell, lAuftrag));
            // No element whose id starts with "mask" is rendered, so the time target has no input
            // mask.
            Assert.DoesNotContain("id=\"mask", await lFläche.Html());
            lAuftrag.Zeitvorgabe = "05:00";
            // SetzeZeitvorgabe turns the text into minutes: 05:00 is 5 × 60 = 300.
            lAuftrag.SetzeZeitvorgabe();
            Assert.Equal(300, lAuftrag.Auftrag.Zeitvorgabe);
        }
    }
}
