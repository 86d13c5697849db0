using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Aufrufe der Skripte in wwwroot/js/tsz.js.
    /// </summary>
    public class TSZScripts
    {
        private readonly IJSRuntime mJSRuntime;

        public TSZScripts(IJSRuntime pJSRuntime)
        {
            mJSRuntime = pJSRuntime;
        }

        /// <summary>
        /// Bietet die Bytes im Browser als Datei mit dem Namen zum Herunterladen an.
        /// </summary>
        public async Task saveAsFile(string pDateiname, byte[] pDaten)
        {
            await mJSRuntime.InvokeVoidAsync("saveAsFile", pDateiname, Convert.ToBase64String(pDaten ?? Array.Empty<byte>()));
        }

        /// <summary>
        /// Fragt den Standort ab; das Ergebnis kommt über OnSuccessAsync / OnErrorAsync des Objekts zurück.
        /// </summary>
        public async Task getCurrentPosition<T>(DotNetObjectReference<T> pReferenz, bool pHohePräzision, int pMaxAlterMs) where T : class
        {
            await mJSRuntime.InvokeVoidAsync("getCurrentPosition", pReferenz, pHohePräzision, pMaxAlterMs);
        }

        /// <summary>
        /// Rollt ein mehrzeiliges Textfeld ans Ende.
        /// </summary>
        public async Task scrollTextFieldToEnd(ElementReference pElement)
        {
            await mJSRuntime.InvokeVoidAsync("scrollTextFieldToEnd", pElement);
        }
    }
}
