using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Zeitfilter über ein ganzes Kalenderjahr. Das Jahr wird pro Seite im Kontext gemerkt (als
    /// Zeitraum 1.1. bis 31.12.); jede Änderung löst Geändert aus.
    /// </summary>
    public class ZeitFilterJahrModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings mStrings;

        public ZeitFilterJahrModell(TSZKontext pKontext, TSZStrings pStrings, string pSeite)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mKontext.InitialisiereZeitfilter(pSeite);
            SetzeJahr(mKontext.DatumVon.Year, false);
        }

        public event Action Geändert;

        public int Jahr
        {
            get => mKontext.DatumVon.Year;
            set => SetzeJahr(value, true);
        }

        /// <summary>
        /// Die wählbaren Jahre: zehn zurück bis eines voraus, und das gewählte, falls es ausserhalb liegt.
        /// </summary>
        public List<int> Jahre
        {
            get
            {
                int lHeute = DateTime.Today.Year;
                var lJahre = Enumerable.Range(lHeute - 10, 12).ToList();
                if (!lJahre.Contains(Jahr))
                {
                    lJahre.Add(Jahr);
                    lJahre.Sort();
                }
                return lJahre;
            }
        }

        public void Zurück() => Jahr = Jahr - 1;

        public void Vorwärts() => Jahr = Jahr + 1;

        public void SetzeAufHeute() => Jahr = DateTime.Today.Year;

        private void SetzeJahr(int pJahr, bool pMelden)
        {
            mKontext.DatumVon = new DateTime(pJahr, 1, 1);
            mKontext.DatumBis = new DateTime(pJahr, 12, 31);
            if (pMelden)
            {
                Geändert?.Invoke();
            }
        }

        public void Dispose()
        {
            Geändert = null;
        }
    }
}
