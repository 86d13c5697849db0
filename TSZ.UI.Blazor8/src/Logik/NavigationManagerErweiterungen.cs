/*
 * Reads the query string of the current address into a case-insensitive dictionary.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Primitives;

namespace TSZ.UI.Blazor8.Logik
{
    public static class NavigationManagerErweiterungen
    {
        /// <summary>
        /// Die Parameter der aktuellen Adresse (Gross-/Kleinschreibung der Namen egal).
        /// </summary>
        public static Dictionary<string, StringValues> _QueryParameter(this NavigationManager pNavigationManager)
        {
            var lUri = new Uri(pNavigationManager.Uri);
            // ParseQuery gathers repeated names into one StringValues. Copying into a dictionary
            // with OrdinalIgnoreCase makes lookups like "id" and "ID" equivalent.
            return new Dictionary<string, StringValues>(QueryHelpers.ParseQuery(lUri.Query), StringComparer.OrdinalIgnoreCase);
        }
    }
}
