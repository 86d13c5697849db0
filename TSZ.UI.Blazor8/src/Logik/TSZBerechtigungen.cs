/*
 * Lists the rights a page can require and chooses the start page that a user's permissions allow.
 * LiefereErsteErlaubteSeite checks the permissions in menu order and returns the first matching
 * route, and RufeErsteErlaubteSeiteAuf navigates there.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Logik
{
    public static class TSZBerechtigungen
    {
        /// <summary>
        /// Das Recht, das eine Seite verlangt (SeiteBasis.BenötigtesRecht).
        /// </summary>
        public enum RechtWert
        {
            Webterminal,
            Zeiteinträge,
            Buchungen,
            Buchungsrapport,
            Tagessummen,
            Antraege,
            Anwesenheit,
            Buchungsübersicht,
            Planungsansicht,
            Jahresübersicht,
            Personal,
            PersonalVollzugriff,
            Stammdaten,
            Aufträge,
            System,
            Lohnarten,
            Lohnexport,
            Dienstpläne
        }

        /// <summary>
        /// Leitet auf die erste Seite des Menüs weiter, die die Berechtigung zulässt; ohne eine solche
        /// auf die Seite "Keine Berechtigung".
        /// </summary>
        public static void RufeErsteErlaubteSeiteAuf(Berechtigung pBerechtigung, NavigationManager pNavigationManager)
        {
            string lSeite = LiefereErsteErlaubteSeite(pBerechtigung);
            // BaseUri ends with '/', so appending the route without a leading slash gives an
            // absolute address within the app.
            pNavigationManager.NavigateTo(pNavigationManager.BaseUri + lSeite);
        }

        /// <summary>
        /// Die Route (ohne führenden Schrägstrich) der ersten erlaubten Seite in der Reihenfolge des Menüs.
        /// </summary>
        public static string LiefereErsteErlaubteSeite(Berechtigung pBerechtigung)
        {
            // The first matching check wins. For example, with WebStempeln 0, WebZeiteinträge 0
            // and WebBuchungenBearbeiten 1, the result is "Buchungen", even if Tagessummen is also
            // allowed.
            if (pBerechtigung == null) return "KeineBerechtigung";
            // The routes use ASCII spellings such as "Zeiteintraege", which differ from the
            // property names.
            if (pBerechtigung.WebStempeln > 0) return "Webterminal";
            if (pBerechtigung.WebZeiteinträge > 0) return "Zeiteintraege";
            // Editing one's own bookings or other users' bookings leads to the same page.
            if (pBerechtigung.WebBuchungenBearbeiten > 0 || pBerechtigung.WebFremdeBuchungenBearbeiten > 0) return "Buchungen";
            if (pBerechtigung.WebEigeneRapportieren > 0 || pBerechtigung.WebFremdeRapportieren > 0) return "Buchungsrapport";
            if (pBerechtigung.WebTagessummen > 0) return "Tagessummen";
            if (pBerechtigung.WebAnwesenheitsübersicht > 0) return "Anwesenheit";
            if (pBerechtigung.WebBuchungsübersicht > 0) return "Buchungsuebersicht";
            if (pBerechtigung.WebAnträge > 0) return "Antraege";
            // From here on the permissions are enums and are compared against their KeinZugriff
            // value instead of 0.
            if (pBerechtigung.WebJahresübersicht > Berechtigung.RechtJahresübersichtImWeb.KeinZugriff) return "Jahresuebersicht";
            if (pBerechtigung.Personal > Berechtigung.RechtAufPersonal.KeinZugriff) return "Mitarbeiter";
            if (pBerechtigung.Arbeitsmodell > Berechtigung.Recht.KeinZugriff) return "AZRegelnTag";
            if (pBerechtigung.System > Berechtigung.Recht.KeinZugriff) return "Einstellungen";
            return "KeineBerechtigung";
        }
    }
}
