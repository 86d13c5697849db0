/*
 * On initialization, the component subscribes its model's handlers to the injected
 * GeoDatenManager's events and starts a background loop that requests geodata while
 * GeodatenAbfragen is true. Results reach the model only through those events, not through the
 * loop itself. Dispose sets the flag to false, so the loop ends once its current request or wait
 * finishes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.JSInterop;

using MudBlazor;

using System.Collections.Concurrent;


namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.GeoDatenLokalisierung
{
    public partial class GeoDatenLokalisierung : ComponentBase, IDisposable
    {
        [Inject]
        private GeoDatenManager GeoDatenManager { get; set; } = default!;

        [Parameter]
        public GeoDatenLokalisierungModell GDLModell { get; set; } = default!;

        [Parameter]
        public EventCallback<GeoDatenLokalisierungModell>? GDLModellChanged { get; set; }

        [Parameter]
        public RenderFragment ChildContent { get; set; } = default!;

        [Parameter]
        public bool GeodatenAbfragen { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // GDLModell must already be set when the component initializes, because its methods
            // are subscribed here.
            GeoDatenManager.GeoDatenGelesen += GDLModell.GeoDatenManagerKoordinatenGeändert;
            GeoDatenManager.GeodatenLesefehler += GDLModell.GeodatenLesefehler;

            await Task.CompletedTask;

            // The task is not awaited, so initialization returns at once while polling runs on the
            // thread pool.
            Task lAbfrage = Task.Run(async () =>
            {
                while (GeodatenAbfragen)
                {
                    try
                    {
                        await GeoDatenManager.FrageGeoDatenAb();

                        // The setting is in seconds; for example, 30 gives a 30000 ms delay.
                        int lIntervall = Program.SystemEinstellungen.GeoDaten_Aktualisierungs_Intervall_Sekunden * 1000;

                        await Task.Delay(lIntervall);
                    }
                    catch (TaskCanceledException)
                    {
                        // A cancelled request or wait stops polling completely instead of
                        // retrying.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Anderer Fehler → Warten und dann weiter versuchen
                        await Task.Delay(10000);
                    }
                }
            });

        }

        public void Dispose()
        {
            GeodatenAbfragen = false;
        }
    }
}
