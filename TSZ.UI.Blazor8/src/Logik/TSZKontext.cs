using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;
using static Cytanex.TimeSafeZeiterfassung.Common.KonvertierFunktionen;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Zustand einer Sitzung (ein Kontext pro Verbindung): globale Daten, angemeldeter Mitarbeiter,
    /// seine Berechtigungen und die Filter, die von Seite zu Seite erhalten bleiben.
    /// </summary>
    public class TSZKontext : IDisposable
    {
        /// <summary>
        /// Gespeicherter Zeitfilter einer Seite.
        /// </summary>
        private class Zeitfilter
        {
            public DateTime DatumVon;
            public DateTime DatumBis;
            public UIKonstanten.KalenderAnzeigeModus Modus;
        }

        private readonly Dictionary<string, Zeitfilter> mZeitfilter = new();
        private string mZeitfilterSeite;
        private Berechtigung mBerechtigungen;

        /// <summary>
        /// Lesender Kontext, in dem der angemeldete Mitarbeiter dieser Sitzung geladen ist; er lebt so
        /// lange wie die Sitzung, damit die Navigationen des Mitarbeiters (Passbild, Berechtigung,
        /// Organisationseinheit …) später noch nachgeladen werden können.
        /// </summary>
        private TSZDB mBenutzerDB;

        public TSZKontext(TSZStrings pStrings)
        {
            Strings = pStrings;
            GD = ErzeugeGD();
            SetzeZeitfilterStandard();
        }

        public TSZStrings Strings { get; }

        public GlobaleDaten GD { get; private set; }

        /// <summary>
        /// Id des angemeldeten Mitarbeiters, null wenn niemand angemeldet ist.
        /// </summary>
        public Guid? UserID => GD?.AngemeldeterMitarbeiter?.Id;

        public Berechtigung Berechtigungen => mBerechtigungen ??= new Berechtigung();

        public string TerminalName { get; private set; } = string.Empty;

        public Koordinaten? GeoPosition { get; private set; }

        public DateTime DatumVon { get; set; }

        public DateTime DatumBis { get; set; }

        public UIKonstanten.KalenderAnzeigeModus KalenderAnzeigeModus { get; set; }

        public MitarbeiterFilterDaten MitarbeiterFilterDatenDetails { get; } = new();

        public MitarbeiterFilterDaten MitarbeiterFilterDatenUebersichten { get; } = new();

        public MitarbeiterFilterDaten MitarbeiterFilterDatenAnträge { get; } = new();

        public TAnzeigeFilter SelektierterBuchungsStatus { get; set; } = TAnzeigeFilter.Alle;

        /// <summary>
        /// null: noch keine Auswahl getroffen, es gelten alle.
        /// </summary>
        public IEnumerable<TBuchungsArt> SelektierteBuchungsarten { get; set; }

        public IEnumerable<TAuftrag> SelektierteAufträge { get; set; }

        public IEnumerable<TArbeitsschritt> SelektierteArbeitsschritte { get; set; }

        /// <summary>
        /// Wird ausgelöst, wenn sich die Anträge geändert haben könnten (z.B. vom Zeitgeber des Menüs).
        /// </summary>
        public event Action AnträgeGeändert;

        public event Action GeoPositionGeändert;

        public void OnAnträgeGeändert()
        {
            AnträgeGeändert?.Invoke();
        }

        public async Task SetzeGeoPosition(Koordinaten? pKoordinaten)
        {
            GeoPosition = pKoordinaten;
            GeoPositionGeändert?.Invoke();
            await Task.CompletedTask;
        }

        /// <summary>
        /// Setzt den angemeldeten Mitarbeiter und liest seine Berechtigungen aus der Datenbank.
        /// </summary>
        public void SetzeBenutzer(TBenutzer pBenutzer, TSZDB pDB)
        {
            GD.AngemeldeterMitarbeiter = LadeInSitzung(pBenutzer);
            AktualisiereBerechtigungen(pDB);
        }

        public void SetzeKeinenBenutzer()
        {
            GD.AngemeldeterMitarbeiter = null;
            mBerechtigungen = null;
        }

        /// <summary>
        /// Der Mitarbeiter kommt meist aus einem Kontext, der gleich wieder geschlossen wird; er wird
        /// deshalb im Kontext der Sitzung neu gelesen.
        /// </summary>
        private TBenutzer LadeInSitzung(TBenutzer pBenutzer)
        {
            if (pBenutzer == null)
            {
                return null;
            }

            mBenutzerDB ??= TSZDBFunktionen.NeueDB();
            return mBenutzerDB.tBenutzer.Find(pBenutzer.Id) ?? pBenutzer;
        }

        public void Dispose()
        {
            mBenutzerDB?.Dispose();
            mBenutzerDB = null;
        }

        /// <summary>
        /// Liest die Berechtigung des angemeldeten Mitarbeiters neu aus der Datenbank.
        /// </summary>
        public void AktualisiereBerechtigungen(TSZDB pDB)
        {
            TBenutzer lBenutzer = GD.AngemeldeterMitarbeiter;
            if (lBenutzer == null)
            {
                mBerechtigungen = null;
                return;
            }

            if (lBenutzer.Id == TSZUser.SuperUserID)
            {
                mBerechtigungen = Berechtigung.Vollzugriff();
                return;
            }

            TBenutzer lAusDB = pDB.tBenutzer.Find(lBenutzer.Id) ?? lBenutzer;
            mBerechtigungen = lAusDB.TBerechtigung?._Berechtigung ?? new Berechtigung();
        }

        /// <summary>
        /// Baut die globalen Daten nach einer Änderung der Systemeinstellungen neu auf; der
        /// angemeldete Mitarbeiter bleibt angemeldet.
        /// </summary>
        public void SetzeGDZurück()
        {
            TBenutzer lBenutzer = GD?.AngemeldeterMitarbeiter;
            GD = ErzeugeGD();
            GD.AngemeldeterMitarbeiter = lBenutzer;
        }

        /// <summary>
        /// Der Terminalname kommt aus dem Parameter "Terminal" der aufgerufenen Adresse; ohne
        /// Parameter bleibt der bisherige Name.
        /// </summary>
        public void BestimmeTerminalName(NavigationManager pNavigationManager)
        {
            var lUri = new Uri(pNavigationManager.Uri);
            var lParameter = QueryHelpers.ParseQuery(lUri.Query);
            var lTerminal = lParameter.FirstOrDefault(p => string.Equals(p.Key, "Terminal", StringComparison.OrdinalIgnoreCase));
            if (!string.IsNullOrEmpty(lTerminal.Value))
            {
                TerminalName = lTerminal.Value.ToString();
            }
        }

        /// <summary>
        /// Merkt sich den Zeitfilter der bisherigen Seite und stellt den der neuen Seite her; eine Seite
        /// ohne gemerkten Filter startet mit dem aktuellen Monat.
        /// </summary>
        public void InitialisiereZeitfilter(string pSeite)
        {
            if (mZeitfilterSeite != null)
            {
                mZeitfilter[mZeitfilterSeite] = new Zeitfilter { DatumVon = DatumVon, DatumBis = DatumBis, Modus = KalenderAnzeigeModus };
            }

            mZeitfilterSeite = pSeite ?? string.Empty;
            if (mZeitfilter.TryGetValue(mZeitfilterSeite, out var lFilter))
            {
                DatumVon = lFilter.DatumVon;
                DatumBis = lFilter.DatumBis;
                KalenderAnzeigeModus = lFilter.Modus;
            }
            else
            {
                SetzeZeitfilterStandard();
            }
        }

        private void SetzeZeitfilterStandard()
        {
            DateTime lHeute = DateTime.Today;
            DatumVon = new DateTime(lHeute.Year, lHeute.Month, 1);
            DatumBis = DatumVon.AddMonths(1).AddDays(-1);
            KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.Kalendermonat;
        }

        private static GlobaleDaten ErzeugeGD()
        {
            using (TSZDB lDB = TSZDBFunktionen.NeueDB())
            {
                return BcSystemeinstellungen.ErzeugeGlobaleDaten(lDB, Program.ApplikationsEinstellungen, Program.Anwendungsverzeichnis);
            }
        }
    }

    /// <summary>
    /// Auswahl eines Mitarbeiter-/Organisationseinheitenfilters, die von Seite zu Seite erhalten bleibt.
    /// </summary>
    public class MitarbeiterFilterDaten
    {
        public List<Guid> SelektierteOrgeinheiten { get; set; } = new();

        public List<Guid> SelektierteMitarbeiter { get; set; } = new();

        public Guid? SelektierterMitarbeiterID { get; set; }

        public Guid? SelektierterOrgeinheitID { get; set; }
    }
}
