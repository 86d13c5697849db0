/*
 * Holds the rows, the selection and the per-row permissions behind a MudBlazor data grid of
 * bookings, and runs the row and bulk actions offered on it. Assigning Buchungseinträge copies the
 * rows, builds one permission object per booking and clears the selection. The BuchungKann… checks
 * read those permissions and drive both the buttons and the bulk actions. Each action asks for
 * confirmation through the dialog service and writes through a fresh writable database context. It
 * then raises BuchungGeändert or BuchungenGeändert so the owner can reload. Read-only lookups use
 * the context opened once in the constructor.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcAuftragstamm;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen.BuchungenDatagrid;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcStellvertretungen;
using Newtonsoft.Json.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Zeiteinträge;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZDBFunktionen;
using static TSZ.UI.Blazor8.Logik.Dialoge;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class BuchungenDataGridModell
{
    readonly TSZKontext mKontext;
    /// <summary>
    /// Opened once in the constructor and used only for reads (permissions, order master data).
    /// Every write opens its own context with NeueDBZumÄndern inside a using block.
    /// </summary>
    TSZDB mDB;
    TSZStrings Strings;
    readonly IDialogService mDialogService;

    List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> mBuchungseinträge;

    public System.Action Geändert { get; set; }

    public System.Action<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> BuchungGeändert { get; set; }

    public System.Action<List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>> BuchungenGeändert { get; set; }

    public bool MitarbeiterSpalteAnzeigen { get; private set; }



    HashSet<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> mAusgewählteBuchungen = new();
    /// <summary>
    /// Keyed by booking Id and rebuilt on each assignment of Buchungseinträge. A booking that is
    /// not in this map fails every BuchungKann… check.
    /// </summary>
    Dictionary<Guid, BuchungsBerechtigung> mBuchungsberechtigungen = new();

    Dictionary<string, SortDefinition<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>> mSortDefinitionen = new();

    public BuchungenDataGridModell(TSZKontext pKontext,
        TSZStrings pStrings,
        IDialogService pDialogService,
        bool pMitarbeiterSpalteAnzeigen = true)
    {
        mKontext = pKontext;
        mDB = NeueDB();
        Strings = pStrings;
        mDialogService = pDialogService;
        MitarbeiterSpalteAnzeigen = pMitarbeiterSpalteAnzeigen;
        mBuchungseinträge = new();
        // Determined once per model from the license. LiefereZDGModell hands it to every nested
        // time-entry grid model.
        VorhandeneAuftragsStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mDB, mKontext.GD.Lizenz);
    }

    public bool PopoverAusgewählteBuchungenAnzeigen
    {
        get
        {
            // Drives the bulk-action popover: it shows as soon as one row is selected.
            return mAusgewählteBuchungen.Count > 0;
        }
    }

    public string TextAnzahlBuchungenAusgewählt
    {
        get { return string.Format(Strings["Anzahl Buchungen ausgewählt"], mAusgewählteBuchungen.Count); }
    }

    public bool AusgewählteBuchungenVisierenAktiv
    {
        // True when at least one selected booking qualifies, false for an empty selection. The
        // sibling properties below follow the same rule for delete, deactivate and reactivate.
        get { return mAusgewählteBuchungen.Any(lB => BuchungKannVisiertWerden(lB)); }
    }

    public bool AusgewählteBuchungenLöschenAktiv
    {
        get { return mAusgewählteBuchungen.Any(lB => BuchungKannGelöschtWerden(lB)); }
    }

    public bool AusgewählteBuchungenDeaktivierenAktiv
    {
        get { return mAusgewählteBuchungen.Any(lB => BuchungKannDeaktiviertWerden(lB)); }
    }

    public bool AusgewählteBuchungenReaktivierenAktiv
    {
        get { return mAusgewählteBuchungen.Any(lB => BuchungKannReaktiviertWerden(lB)); }
    }

    public void AlleBuchungenDeselektieren()
    {
        // Assigns a new set instead of clearing the current one. A set handed out earlier through
        // AusgewählteBuchungen keeps its contents, while the model starts empty.
        mAusgewählteBuchungen = new();
    }

    public List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> Buchungseinträge
    {
        get { return mBuchungseinträge; }
        set
        {
            // The rows are copied into the existing list. Permissions must be rebuilt after the
            // list is filled, because BestimmmeBerechtigungen iterates mBuchungseinträge.
            mBuchungseinträge.Clear();
            mBuchungseinträge.AddRange(value);
            BestimmmeBerechtigungen();
            int lMitarbeiterAnzahl = mBuchungseinträge.Select(lBu => lBu.BenutzerID).Distinct().Count();
            // Groups start expanded only when at most one employee is involved. Rows for users A,
            // A and B give 2 distinct users, so groups stay collapsed; an empty list gives 0, so
            // they expand.
            GruppenAufklappen = (lMitarbeiterAnzahl <= 1);
            // The old selection may hold bookings that are no longer shown, so it is emptied here,
            // unlike AlleBuchungenDeselektieren, which replaces the set.
            mAusgewählteBuchungen.Clear();
        }
    }

    public bool GruppenAufklappen { get; private set; }

    public HashSet<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> AusgewählteBuchungen
    {
        get
        {
            return mAusgewählteBuchungen;
        }
        set
        {
            mAusgewählteBuchungen = value;
        }
    }

    /// <summary>
    /// Loads the deputy-relevant employees and the employees visible under WebZeiteinträge once,
    /// then creates one BuchungsBerechtigung per row for the logged-in user under
    /// WebBuchungenBearbeiten. Dictionary.Add throws on a repeated Id, so the row list must not
    /// contain the same booking twice.
    /// </summary>
    private void BestimmmeBerechtigungen()
    {
        List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer> lRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
        MitarbeiterOrgEinheit lBerechtigteMitarbeiter = ZeiteinträgeSeiteModell.LiefereMitarbeiterLautBerechtigung(mDB, mKontext, Berechtigungen.WebZeiteinträge);

        mBuchungsberechtigungen.Clear();
        foreach (Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung in mBuchungseinträge)
        {
            BuchungsBerechtigung lBerechtigung = new BuchungsBerechtigung(lBuchung, mKontext.GD.AngemeldeterMitarbeiter.Id, Berechtigungen.WebBuchungenBearbeiten, lBerechtigteMitarbeiter, lRelevanteMitarbeiter);
            mBuchungsberechtigungen.Add(lBuchung.Id, lBerechtigung);
        }
    }


    public bool ReadOnly { get; set; }

    /// <summary>
    /// The pager appears only above 100 rows, so 100 rows show without one and 101 rows show with
    /// one.
    /// </summary>
    public bool PagerAnzeigen { get { return Buchungseinträge.Count > 100; } }

    public Cytanex.TimeSafeZeiterfassung.Common.Berechtigung Berechtigungen { get { return mKontext.Berechtigungen; } }

    public string URLFürKarte { get { return mKontext.GD.SystemEinstellungen.URLFürKarte; } }

    public VorhandeneStammdaten VorhandeneAuftragsStammdaten { get; private set; }

    public bool IstBuchungGesperrt(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // A booking counts as locked only when all six actions are refused. A booking missing from
        // the permission map therefore always counts as locked.
        return (!BuchungKannBearbeitetWerden(pBuchung) &&
            !BuchungKannDeaktiviertWerden(pBuchung) &&
            !BuchungKannReaktiviertWerden(pBuchung) &&
            !BuchungKannDupliziertWerden(pBuchung) &&
            !BuchungKannGelöschtWerden(pBuchung) &&
            !BuchungKannVisiertWerden(pBuchung));
    }



    public bool BuchungKannDeaktiviertWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        if (!mBuchungsberechtigungen.ContainsKey(pBuchung.Id))
        {
            return false;
        }
        // An already deleted booking cannot be deactivated again; it is offered for reactivation
        // instead.
        if (pBuchung.Geloescht) { return false; }
        return mBuchungsberechtigungen[pBuchung.Id].DeaktivierenMöglich;
    }

    public bool BuchungKannReaktiviertWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        if (!mBuchungsberechtigungen.ContainsKey(pBuchung.Id))
        {
            return false;
        }
        if (!pBuchung.Geloescht) { return false; }
        // Reactivation reuses the deactivate permission and differs from
        // BuchungKannDeaktiviertWerden only in requiring Geloescht to be set.
        return mBuchungsberechtigungen[pBuchung.Id].DeaktivierenMöglich;
    }

    public bool BuchungKannDupliziertWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        return BuchungKannBearbeitetWerden(pBuchung);
    }

    public bool BuchungKannGelöschtWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        if (!mBuchungsberechtigungen.ContainsKey(pBuchung.Id))
        {
            return false;
        }
        // Final deletion also uses the deactivate permission, and unlike deactivation it does not
        // look at Geloescht, so both active and deleted bookings qualify.
        return mBuchungsberechtigungen[pBuchung.Id].DeaktivierenMöglich;
    }

    public bool BuchungKannBearbeitetWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        if (!mBuchungsberechtigungen.ContainsKey(pBuchung.Id))
        {
            return false;
        }
        return mBuchungsberechtigungen[pBuchung.Id].BearbeitenMöglich;
    }

    public bool BuchungKannVisiertWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        if (!mBuchungsberechtigungen.ContainsKey(pBuchung.Id))
        {
            return false;
        }
        // Approval is offered only for the two VOR statuses and only with VisierenMöglich; every
        // other status returns false regardless of permissions.
        switch (pBuchung._BuchungsStatus)
        {
            case BuchungsStatus.VORAbgemeldet:
            case BuchungsStatus.VORangemeldet:
                return mBuchungsberechtigungen[pBuchung.Id].VisierenMöglich;
        }
        return false;
    }
    public bool KannBuchungAufgeklapptWerden(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // Indexes the map directly, so a booking that is not in the current rows throws
        // KeyNotFoundException instead of returning false.
        return mBuchungsberechtigungen[pBuchung.Id].ZeiteinträgeAnzeigenMöglich;
    }

    public string Tooltip(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // Bookings without a closing record get no tooltip. Otherwise the locked-actions text is
        // followed by the closing date in the compact date format.
        if (pBuchung.TAbschluss == null)
        {
            return "";
        }
        return (Strings["BuchungAktionsButtonsGesperrtToolTip"] + " " + pBuchung.TAbschluss.Datum.ToString(DatumsFormat.DatumKompakt));

    }

    public void BuchungVisieren(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        using (var lDB = NeueDBZumÄndern())
        {
            // Reloads the booking by Id in the writable context, so the change is made and saved
            // on the tracked entity, not on the grid's row object.
            Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung = lDB.tBuchung.Find(pBuchung.Id);
            BcBuchungen.QuittiereBuchung(lBuchung, mKontext.GD);
            SpeichereTSZDB(lDB, mKontext.GD);
            // Raised with the reloaded entity, not with pBuchung.
            BuchungGeändert?.Invoke(lBuchung);
        }
    }

    /// <summary>
    /// Marks the booking as deleted, or deletes it for good when pEndgültig is true. It does not
    /// save: the caller owns lDB and must call Speichere afterwards, which lets the bulk methods
    /// save once for many rows.
    /// </summary>
    public void BuchungDeaktivieren(Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB lDB, Guid pBuchungsId, bool pEndgültig)
    {
        Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung = lDB.tBuchung.Find(pBuchungsId);
        BcBuchungen.Lösche(lDB, lBuchung, mKontext.GD, pEndgültig);
    }

    public async Task BuchungBearbeitenDialogAnzeigen(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // The dialog model receives only the Id and loads the booking itself. This method does no
        // database work, and only a confirmed dialog raises BuchungGeändert, with the original row
        // object.
        BuchungErstellenBearbeitenDialogModell lModell = new(mDialogService, mKontext, Strings, pBuchungsId: pBuchung.Id);

        var lErgebnis = await ÖffneDialog<BuchungErstellenBearbeitenDialog, BuchungErstellenBearbeitenDialogModell>(mDialogService, x => x.BEBModell, lModell);
        if (lErgebnis.Canceled)
        {
            return;
        }
        BuchungGeändert?.Invoke(pBuchung);
    }

    public async Task BuchungVisierenDialogAnzeigen(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        var lResult = await ZeigeBestätigungDialog(mDialogService, Strings["BuchungVisierenFrage"], Strings["Abbrechen"], Strings["Visieren"], Color.Success);
        if (lResult.Canceled)
        {
            return;
        }
        BuchungVisieren(pBuchung);
    }

    public async Task AusgewählteBuchungenVisierenDialogAnzeigen()
    {
        // Filtered before the dialog opens, so the count in the question matches exactly the
        // bookings that are then approved. Selected rows that do not qualify are left untouched.
        var lBuchungenDieVisiertWerdenKönnen = mAusgewählteBuchungen.Where(lB => BuchungKannVisiertWerden(lB)).ToList();
        var lResult = await ZeigeBestätigungDialog(mDialogService, string.Format(Strings["AusgewählteBuchungenVisierenFrage"], lBuchungenDieVisiertWerdenKönnen.Count), Strings["Abbrechen"], Strings["Visieren"], Color.Success);
        if (lResult.Canceled)
        {
            return;
        }

        using (var lDB = NeueDBZumÄndern())
        {
            foreach (Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung in lBuchungenDieVisiertWerdenKönnen)
            {
                var lDBBuchung = lDB.tBuchung.Find(lBuchung.Id);
                BcBuchungen.QuittiereBuchung(lDBBuchung, mKontext.GD);
            }
            // A single save covers all approved bookings, after the loop.
            SpeichereTSZDB(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungenGeändert?.Invoke(lBuchungenDieVisiertWerdenKönnen);
    }

    public async Task BuchungEndgültigLöschenDialogAnzeigen(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        var lResult = await ZeigeBestätigungDialog(mDialogService, Strings["BuchungEndgültigLöschenFrage"], Strings["Abbrechen"], Strings["Endgültig löschen"], Color.Error);
        if (lResult.Canceled)
        {
            return;
        }
        using (var lDB = NeueDBZumÄndern())
        {
            // The final deletion is done with pEndgültig set to true, and the save follows inside
            // the same using block so it uses the same context.
            BuchungDeaktivieren(lDB, pBuchung.Id, true);
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        // The selection is cleared even for a single-row action, so the bulk buttons cannot act on
        // a removed row.
        AlleBuchungenDeselektieren();
        BuchungGeändert?.Invoke(pBuchung);
    }

    public async Task AusgewählteBuchungenEndgültigLöschenDialogAnzeigen()
    {
        // Rows that cannot be deleted are dropped before the question is shown. An empty result
        // still shows the dialog, with a count of 0, and saves nothing.
        var lBuchungenDieGelöschtWerdenKönnen = mAusgewählteBuchungen.Where(lB => BuchungKannGelöschtWerden(lB)).ToList();
        var lResult = await ZeigeBestätigungDialog(mDialogService, string.Format(Strings["AusgewählteBuchungenEndgültigLöschenFrage"], lBuchungenDieGelöschtWerdenKönnen.Count), Strings["Abbrechen"], Strings["Endgültig löschen"], Color.Success);
        if (lResult.Canceled)
        {
            return;
        }

        using (var lDB = NeueDBZumÄndern())
        {
            foreach (Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung in lBuchungenDieGelöschtWerdenKönnen)
            {
                BuchungDeaktivieren(lDB, lBuchung.Id, true);
            }
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungenGeändert?.Invoke(lBuchungenDieGelöschtWerdenKönnen);
    }

    public async Task BuchungDeaktivierenDialogAnzeigen(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        var lResult = await ZeigeBestätigungDialog(mDialogService, Strings["BuchungDeaktivierenFrage"], Strings["Abbrechen"], Strings["Deaktivieren"], Color.Error);
        if (lResult.Canceled)
        {
            return;
        }
        using (var lDB = NeueDBZumÄndern())
        {
            BuchungDeaktivieren(lDB, pBuchung.Id, false);
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungGeändert?.Invoke(pBuchung);
    }

    public async Task AusgewählteBuchungenDeaktivierenDialogAnzeigen()
    {
        var lBuchungenDieDeaktiviertWerdenKönnen = mAusgewählteBuchungen.Where(lB => BuchungKannDeaktiviertWerden(lB)).ToList();
        // The same filter-then-confirm pattern as the other bulk methods, here with pEndgültig
        // false for each qualifying booking.
        var lResult = await ZeigeBestätigungDialog(mDialogService, string.Format(Strings["AusgewählteBuchungDeaktivierenFrage"], lBuchungenDieDeaktiviertWerdenKönnen.Count), Strings["Abbrechen"], Strings["Deaktivieren"], Color.Success);
        if (lResult.Canceled)
        {
            return;
        }

        using (var lDB = NeueDBZumÄndern())
        {
            foreach (Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung in lBuchungenDieDeaktiviertWerdenKönnen)
            {
                BuchungDeaktivieren(lDB, lBuchung.Id, false);
            }
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungenGeändert?.Invoke(lBuchungenDieDeaktiviertWerdenKönnen);
    }

    public async Task BuchungDuplizierenDialogAnzeigen(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        BuchungErstellenBearbeitenDialogModell lModell = new(mDialogService, mKontext, Strings, pBuchungsId: pBuchung.Id, pErstelleDuplikat: true);

        var lErgebnis = await ÖffneDialog<BuchungErstellenBearbeitenDialog, BuchungErstellenBearbeitenDialogModell>(mDialogService, x => x.BEBModell, lModell);
        if (lErgebnis.Canceled)
        {
            return;
        }
        BuchungGeändert?.Invoke(pBuchung);
    }

    public async Task BuchungReaktivieren(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // No dialog here; the awaited completed task only keeps the signature asynchronous like
        // the other actions.
        await Task.CompletedTask;
        using (var lDB = NeueDBZumÄndern())
        {
            // Calls BuchungDeaktivieren with pEndgültig false, just as deactivation does.
            BuchungDeaktivieren(lDB, pBuchung.Id, false);
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungGeändert?.Invoke(pBuchung);
    }

    public async Task AusgewählteBuchungenReaktivierenDialogAnzeigen()
    {
        // Qualifying rows are those already marked as deleted and allowed by the deactivate
        // permission, see BuchungKannReaktiviertWerden.
        var lBuchungenDieReaktiviertWerdenKönnen = mAusgewählteBuchungen.Where(lB => BuchungKannReaktiviertWerden(lB)).ToList();
        var lResult = await ZeigeBestätigungDialog(mDialogService, string.Format(Strings["AusgewählteBuchungReaktivierenFrage"], lBuchungenDieReaktiviertWerdenKönnen.Count), Strings["Abbrechen"], Strings["Aktivieren"], Color.Success);
        if (lResult.Canceled)
        {
            return;
        }

        using (var lDB = NeueDBZumÄndern())
        {
            foreach (Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung lBuchung in lBuchungenDieReaktiviertWerdenKönnen)
            {
                BuchungDeaktivieren(lDB, lBuchung.Id, false);
            }
            BcTSZDB.Speichere(lDB, mKontext.GD);
        }
        AlleBuchungenDeselektieren();
        BuchungenGeändert?.Invoke(lBuchungenDieReaktiviertWerdenKönnen);
    }



    public void Dispose()
    {
        // Drops the reference to the rows by assigning a new empty list; the permission map and
        // the selection are left as they are.
        mBuchungseinträge = new();
    }

    /// <summary>
    /// Set by the view. LiefereBuchungenGemässSortierungImGrid reads its column sorting, so it must
    /// be assigned before that method is called.
    /// </summary>
    public MudBlazor.MudDataGrid<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>? Grid { get; set; }


    public List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung> LiefereBuchungenGemässSortierungImGrid()
    {
        IOrderedEnumerable<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>? lBuchungenSortiert = null;
        // The employee name is always the first sort key: ascending when its column is ascending
        // or unsorted, descending only when that column sorts descending.
        switch (Grid._SpaltenSortierung("TBenutzer._Name"))
        {
            case MudDataGridExtensions.SpaltenSortierungWert.Aufsteigend:
            case MudDataGridExtensions.SpaltenSortierungWert.Unsortiert:
                lBuchungenSortiert = Buchungseinträge.OrderBy(o => o.TBenutzer._Name);
                break;
            case MudDataGridExtensions.SpaltenSortierungWert.Absteigend:
                lBuchungenSortiert = Buchungseinträge.OrderByDescending(o => o.TBenutzer._Name);
                break;
            default:
                throw new NotSupportedException();
        }
        // The date is only a secondary key and is applied only when its column is sorted. With the
        // name unsorted and the date descending, the rows come out ordered by name, then newest
        // date first within each name.
        switch (Grid._SpaltenSortierung("Datum"))
        {
            case MudDataGridExtensions.SpaltenSortierungWert.Aufsteigend:
                lBuchungenSortiert = lBuchungenSortiert.ThenBy(o => o.Datum);
                break;
            case MudDataGridExtensions.SpaltenSortierungWert.Absteigend:
                lBuchungenSortiert = lBuchungenSortiert.ThenByDescending(o => o.Datum);
                break;
            case MudDataGridExtensions.SpaltenSortierungWert.Unsortiert:
                break;
            // Any value other than the three known sort states throws NotSupportedException.
            default:
                throw new NotSupportedException();
        }
        return lBuchungenSortiert.ToList();
    }

    public ZeiteinträgeDataGridModell LiefereZDGModell(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung)
    {
        // Builds a new nested model on each call, sharing the master data loaded in the
        // constructor and passing false as the third argument.
        var lZDGM = new ZeiteinträgeDataGridModell(mKontext, VorhandeneAuftragsStammdaten, false);
        // Copies the time entries into a new list, so the nested grid does not hold the booking's
        // own collection.
        lZDGM.Zeiteinträge = pBuchung.Zeiteinträge.ToList();
        return lZDGM;
    }

    public string LiefereZeilenStil(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung pBuchung, int pIndex)
    {
        // Deleted bookings are shown in bold italic; active ones get no extra style.
        if (!pBuchung.Geloescht)
        {
            return string.Empty;
        }
        else
        {
            return "font-weight: bold;font-style: italic;";
        }
    }

    public Dictionary<string, SortDefinition<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>> SortDefinitionen
    {
        get
        {
            string lName = "cMitarbeiter";
            // Created on first access only, so repeated reads return the same dictionary with a
            // single cMitarbeiter entry. It sorts by cMitarbeiter, is not descending, has index -1
            // and has no comparer.
            if (!mSortDefinitionen.ContainsKey(lName))
            {
                mSortDefinitionen.Add(lName, new SortDefinition<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung>(lName, false, -1, x => x.cMitarbeiter, null));
            }
            return mSortDefinitionen;
        }
    }
}
