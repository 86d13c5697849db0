/*
 * Writes every page change of a session to the log at Debug level. The constructor subscribes to
 * NavigationManager.LocationChanged and Dispose unsubscribes, so the logger lives exactly as long
 * as its registration.
 */
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Schreibt jeden Seitenwechsel einer Sitzung ins Protokoll (Stufe Debug).
    /// </summary>
    public class NavigationLogger : IDisposable
    {
        private readonly NavigationManager mNavigationManager;
        private readonly ILogger<NavigationLogger> mLogger;

        public NavigationLogger(NavigationManager pNavigationManager, ILogger<NavigationLogger> pLogger)
        {
            mNavigationManager = pNavigationManager;
            mLogger = pLogger;
            // Without the matching unsubscribe in Dispose, the NavigationManager would keep this
            // instance alive and keep logging.
            mNavigationManager.LocationChanged += SeiteGewechselt;
        }

        private void SeiteGewechselt(object pSender, LocationChangedEventArgs pArgs)
        {
            // {Ziel} is a structured-logging placeholder, so the target URL is stored as a named
            // property as well as in the text.
            mLogger.LogDebug("Navigation zu {Ziel}", pArgs.Location);
        }

        public void Dispose()
        {
            mNavigationManager.LocationChanged -= SeiteGewechselt;
        }
    }
}
