/*
 * Bridges browser geolocation to .NET through TSZScripts. A DotNetObjectReference to this instance
 * is handed to the script, which calls back OnSuccessAsync or OnErrorAsync. A success is converted
 * to Koordinaten and raised through GeoDatenGelesen, and a script error through
 * GeodatenLesefehler.
 */
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.KonvertierFunktionen;
using Microsoft.JSInterop;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.GeoDatenLokalisierung;

public class GeoDatenManager
{
    private TSZScripts mTSZScripts;
    private readonly DotNetObjectReference<GeoDatenManager> mReferenz;

    public GeoDatenManager(TSZScripts pTSZScripts)
    {
        mTSZScripts = pTSZScripts;
        mReferenz = DotNetObjectReference.Create(this);
    }

    public async Task FrageGeoDatenAb()
    {
        var lHohePräzision = Program.SystemEinstellungen.GeoDaten_HohePräzision;
        var lMaxAlter_Sekunden = Program.SystemEinstellungen.GeoDaten_MaxAlter_Sekunden;

        try
        {
            // The maximum age is set in seconds and passed in milliseconds, so 60 becomes 60000.
            await mTSZScripts.getCurrentPosition(mReferenz, lHohePräzision, lMaxAlter_Sekunden * 1000);
        }
        catch (Exception)
        {
            // If the script call itself fails, subscribers first receive null as coordinates, and
            // then the exception is rethrown to the caller.
            if (GeoDatenGelesen != null)
                await GeoDatenGelesen.Invoke(null);
            throw;
        }
    }

    public event Func<Koordinaten?, ValueTask> GeoDatenGelesen;

    [JSInvokable]
    public async Task OnSuccessAsync(GeoPosition pGeoPosition)
    {
        // Latitude becomes N and longitude becomes E, converted from decimal to double; accuracy
        // is not passed on.
        var lKoordinaten = new Koordinaten() { N = (double)pGeoPosition.latitude, E = (double)pGeoPosition.longitude };
        if (GeoDatenGelesen == null)
            return;
        await GeoDatenGelesen.Invoke(lKoordinaten);
    }

    /// <summary>
    /// Receives the position values sent by the script's success callback.
    /// </summary>
    public class GeoPosition
    {
        public decimal latitude { get; set; }
        public decimal longitude { get; set; }
        public decimal accuracy { get; set; }
    }

    public event Func<GeoDatenPositionError, ValueTask> GeodatenLesefehler;

    [JSInvokable]
    public async Task OnErrorAsync(GeoDatenPositionError error)
    {
        if (GeodatenLesefehler == null)
            return;
        await GeodatenLesefehler.Invoke(error);
    }
}
