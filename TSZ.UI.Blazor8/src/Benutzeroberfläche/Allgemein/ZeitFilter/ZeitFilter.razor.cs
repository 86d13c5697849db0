/*
 * Code-behind for a time filter bound to a ZeitFilterModell: on initialization it subscribes to
 * the model's Geändert event and passes the model to the parent through ZFModellChanged each time
 * that event fires.
 */
using Microsoft.AspNetCore.Components;

using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilter
{
    public partial class ZeitFilter : ComponentBase
    {
        #region Eigenschaften

        [Parameter]
        public ZeitFilterModell ZFModell { get; set; }

        [Parameter]
        public EventCallback<ZeitFilterModell> ZFModellChanged { get; set; }

        [Inject]
        private TSZStrings Strings { get; set; }

        #endregion Eigenschaften

        #region Methoden

        private void ZeitFilterModellGeändert()
        {
            ZFModellChanged.InvokeAsync(ZFModell);
        }

        #endregion Methoden

        #region Lebenszyklusmethoden

        protected override void OnInitialized()
        {
            // ZFModell must be set before initialization, or this subscription throws a
            // NullReferenceException.
            ZFModell.Geändert += ZeitFilterModellGeändert;
        }

        #endregion Lebenszyklusmethoden
    }
}
