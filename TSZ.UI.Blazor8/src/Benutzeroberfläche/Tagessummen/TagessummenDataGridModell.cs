using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen
{
    /// <summary>
    /// Tabelle der Tagessummen: je Tag eine Zeile, aufklappbar zu den Buchungen des Tages.
    /// </summary>
    public class TagessummenDataGridModell : IDisposable
    {
        private readonly TSZStrings mStrings;
        private readonly TSZDB mDB;
        private readonly IDialogService mDialogService;
        private readonly Dictionary<string, SortDefinition<TTagessumme>> mSortDefinitionen = new();

        public TagessummenDataGridModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB, IDialogService pDialogService)
        {
            Kontext = pKontext;
            mStrings = pStrings;
            mDB = pDB;
            mDialogService = pDialogService;
        }

        public TSZKontext Kontext { get; }

        /// <summary>
        /// Ausgelöst, wenn die Tabelle neu gezeichnet werden soll.
        /// </summary>
        public Action Geändert { get; set; }

        /// <summary>
        /// Ausgelöst mit der Id des Mitarbeiters, dessen Buchungen geändert wurden.
        /// </summary>
        public Action<Guid> MitarbeiterDatenGeändert { get; set; }

        public List<TTagessumme> Tagessummen { get; } = new();

        public bool GruppenAufklappen { get; set; } = true;

        public MudDataGrid<TTagessumme> Grid { get; set; }

        /// <summary>
        /// Die Tabelle ist nach Mitarbeiter gruppiert; diese Sortierung bleibt immer aktiv.
        /// </summary>
        public Dictionary<string, SortDefinition<TTagessumme>> SortDefinitionen
        {
            get
            {
                string lName = "cMitarbeiter";
                if (!mSortDefinitionen.ContainsKey(lName))
                {
                    mSortDefinitionen.Add(lName, new SortDefinition<TTagessumme>(lName, false, -1, x => x.cMitarbeiter, null));
                }
                return mSortDefinitionen;
            }
        }

        /// <summary>
        /// Eine Zeile lässt sich nur aufklappen, wenn der Tag Buchungen hat.
        /// </summary>
        public bool BuchungenKönnenAngezeigtWerden(TTagessumme pTagessumme)
        {
            return pTagessumme?.Buchungen != null && pTagessumme.Buchungen.Count > 0;
        }

        public string LiefereCSSKlasse(TTagessumme pTagessumme, int pIndex)
        {
            if (pTagessumme == null)
            {
                return string.Empty;
            }
            // Wochenenden werden abgesetzt dargestellt.
            return pTagessumme.Datum.DayOfWeek == DayOfWeek.Saturday || pTagessumme.Datum.DayOfWeek == DayOfWeek.Sunday
                ? "tsz-zeile-wochenende"
                : string.Empty;
        }

        public string LiefereZeilenStil(TTagessumme pTagessumme, int pIndex)
        {
            return string.Empty;
        }

        /// <summary>
        /// Die Buchungen des Tages als eigene Buchungstabelle (ohne Mitarbeiterspalte).
        /// </summary>
        public BuchungenDataGridModell LiefereBEDGModell(TTagessumme pTagessumme)
        {
            var lModell = new BuchungenDataGridModell(Kontext, mStrings, mDialogService, false);
            lModell.Buchungseinträge = pTagessumme.Buchungen?.ToList() ?? new List<TBuchung>();
            lModell.BuchungGeändert = b => MitarbeiterDatenGeändert?.Invoke(pTagessumme.BenutzerID);
            lModell.BuchungenGeändert = l => MitarbeiterDatenGeändert?.Invoke(pTagessumme.BenutzerID);
            lModell.Geändert = () => Geändert?.Invoke();
            return lModell;
        }

        /// <summary>
        /// Öffnet den Dialog für eine neue Buchung des Mitarbeiters an diesem Tag.
        /// </summary>
        public async Task BuchungErstellenDialogÖffnen(TTagessumme pTagessumme)
        {
            var lModell = new BuchungErstellenBearbeitenDialogModell(mDialogService, Kontext, mStrings, null, null, pTagessumme.TBenutzer, pTagessumme.Datum);
            var lResultat = await mDialogService.ÖffneDialog<BuchungErstellenBearbeitenDialog, BuchungErstellenBearbeitenDialogModell>(x => x.BEBModell, lModell);
            if (lResultat.Canceled)
            {
                return;
            }
            MitarbeiterDatenGeändert?.Invoke(pTagessumme.BenutzerID);
        }

        /// <summary>
        /// Öffnet den Dialog für Mehrfachbuchungen des Mitarbeiters ab diesem Tag.
        /// </summary>
        public async Task MehrfachBuchungErstellenDialogÖffnen(TTagessumme pTagessumme)
        {
            var lModell = new MehrfachbuchungErstellenModell(Kontext, mStrings, new MitarbeiterOrgEinheit(pTagessumme.TBenutzer),
                                                             new DateRange(pTagessumme.Datum, pTagessumme.Datum), pTagessumme.TBenutzer);
            var lResultat = await mDialogService.ÖffneDialog<MehrfachbuchungErstellenDialog, MehrfachbuchungErstellenModell>(x => x.MBEModell, lModell);
            if (lResultat.Canceled)
            {
                return;
            }
            MitarbeiterDatenGeändert?.Invoke(pTagessumme.BenutzerID);
        }

        /// <summary>
        /// Die Tagessummen in der Reihenfolge der Tabelle: nach Mitarbeiter, dann nach der gewählten
        /// Datumssortierung (ohne Sortierung das Neueste zuerst).
        /// </summary>
        public List<TTagessumme> LiefereTagessummenGemässSortierungImGrid()
        {
            IOrderedEnumerable<TTagessumme> lSortiert = Grid._SpaltenSortierung("cMitarbeiter") == MudDataGridExtensions.SpaltenSortierungWert.Absteigend
                ? Tagessummen.OrderByDescending(o => o.cMitarbeiter)
                : Tagessummen.OrderBy(o => o.cMitarbeiter);
            lSortiert = Grid._SpaltenSortierung("Datum") == MudDataGridExtensions.SpaltenSortierungWert.Aufsteigend
                ? lSortiert.ThenBy(o => o.Datum)
                : lSortiert.ThenByDescending(o => o.Datum);
            return lSortiert.ToList();
        }

        public void Dispose()
        {
            Geändert = null;
            MitarbeiterDatenGeändert = null;
        }
    }
}
