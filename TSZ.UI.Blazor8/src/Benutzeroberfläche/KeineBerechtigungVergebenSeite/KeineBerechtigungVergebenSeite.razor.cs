using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.KeineBerechtigungVergebenSeite
{
    public partial class KeineBerechtigungVergebenSeite : ComponentBase
    {
        #region Angehakte, injizierte Abhängigkeiten
        /// <summary>
        /// Ruft die TSZStrings-Instanz ab, die zum Abrufen von übersetzungsfähigen
        /// Texten der Grundanwendung verwendet wird, oder legt diese fest.
        /// </summary>
        [Inject] private TSZ.UI.Blazor8.Logik.TSZStrings Strings { get; set; } = null!;

        /// <summary>
        /// Ruft den Anwendungskontext ab, der Anwendungs-, Sitzungs- und
        /// andere Informationen enthält, oder legt sie fest.
        /// </summary>
        /// <remarks>Verwenden Sie diese Eigenschaft, um auf anwendungsspezifische Daten zuzugreifen und
        /// diese zu verwalten.</remarks>
        [Inject] private TSZ.UI.Blazor8.Logik.TSZKontext mKontext { get; set; } = null!;
        /// <summary>
        /// Ruft den Navigations-Manager ab, der für das Navigieren und Interagieren mit dem
        /// URI (Uniform Resource Identifier) verwendet wird, oder legt ihn fest.
        /// </summary>
        [Inject] private NavigationManager Navigation { get; set; } = null!;
        #endregion

        /// <summary>
        /// Intentionally empty; the page only shows a translated text and needs no setup.
        /// </summary>
        protected override void OnInitialized() { }
    }
}
