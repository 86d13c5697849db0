/*
 * Holds the application context and JavaScript runtime for the geolocation component, which
 * subscribes this model's two handlers to manager events; each reported position, null included,
 * is passed on to the context.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.KonvertierFunktionen;

using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.GeoDatenLokalisierung
{
    public class GeoDatenLokalisierungModell(TSZKontext pKontext, IJSRuntime pJSRuntime)
    {
        public TSZKontext mKontext = pKontext;

        /// <summary>
        /// Referenz auf die Javascript-Runtime
        /// </summary>
        public IJSRuntime JSRuntime { get; set; } = pJSRuntime;

        /// <summary>
        /// Awaits the context update, so the event raiser can observe its completion.
        /// </summary>
        public async ValueTask GeoDatenManagerKoordinatenGeändert(Koordinaten? pKoordinaten)
        {
            await mKontext.SetzeGeoPosition(pKoordinaten);
        }

       

        public async ValueTask GeodatenLesefehler(GeoDatenPositionError pFehler)
        {
            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Payload for the error handler: an optional numeric code and a message that defaults to
    /// empty.
    /// </summary>
    public class GeoDatenPositionError
    {
        public int? errorCode { get; set; }
        public string ErrorMessage { get; set; } = "";
    }
}
