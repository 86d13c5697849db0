using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.UI.Blazor8.Logik
{
    public static class TagessummenUILogik
    {
        /// <summary>
        /// Übernimmt neu gelesene Tagessummen in die angezeigte Liste. Mit pAlleErsetzen wird die Liste
        /// ganz ersetzt; sonst werden die Einträge derselben Mitarbeiter und Tage ersetzt und neue
        /// angehängt, die übrigen bleiben stehen.
        /// </summary>
        public static void ErsetzeTagessummen(List<TTagessumme> pNeu, List<TTagessumme> pAngezeigt, bool pAlleErsetzen)
        {
            if (pAlleErsetzen)
            {
                pAngezeigt.Clear();
                pAngezeigt.AddRange(pNeu);
                return;
            }

            foreach (TTagessumme lNeu in pNeu)
            {
                int lIndex = pAngezeigt.FindIndex(t => t.BenutzerID == lNeu.BenutzerID && t.Datum == lNeu.Datum);
                if (lIndex >= 0)
                {
                    pAngezeigt[lIndex] = lNeu;
                }
                else
                {
                    pAngezeigt.Add(lNeu);
                }
            }
        }
    }
}
