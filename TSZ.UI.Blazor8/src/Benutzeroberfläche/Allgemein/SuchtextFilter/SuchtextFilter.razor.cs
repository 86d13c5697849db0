/*
 * Code-behind for a search-text input that supports two-way binding: the Suchtext setter stores a
 * new value and reports it to the parent through SuchtextChanged.
 */
using Microsoft.AspNetCore.Components;

using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter
{
    public partial class SuchtextFilter : ComponentBase
    {
        #region Felder

        private string mSuchtext = "";

        [Inject]
        private TSZStrings mTSZStrings { get; set; }

        #endregion Felder

        #region Eigenschaften

        [Parameter]
        public EventCallback<StatusAktivInaktivAlleFilterModell> AntragsartenFilterModellChanged { get; set; }

        [Parameter]
        public string Suchtext
        {
            get => mSuchtext;

            set
            {
                // Only a real change raises SuchtextChanged, so the parent setting the same value
                // again does not trigger another notification.
                if (mSuchtext != value)
                {
                    mSuchtext = value;
                    SuchtextChanged.InvokeAsync(value);
                }
            }
        }

        [Parameter]
        public EventCallback<string> SuchtextChanged { get; set; }

        #endregion Eigenschaften
    }
}
