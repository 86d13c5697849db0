/*
 * Keeps the filter state for a booking view: a status, booking types, orders, work steps and an
 * orders-only flag. The selections are stored in the shared TSZKontext, so they survive when a new
 * model is built on the same context. The constructor loads the active entries from the database
 * and matches the context's earlier selection to them by Id. Reading each list getter also
 * refreshes the matching total count. The filter texts and ID lists compare the selection against
 * those counts, with null standing for "no restriction". Setting the status or the orders-only
 * flag raises Aktualisiere.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungenFilter;

public class BuchungenFilterModell : IDisposable
{
    #region Felder

    /// <summary>
    /// Static, so this count is shared by every instance and holds whatever the last read of
    /// BuchungsartenListe in any instance found; the text and ID members compare against it.
    /// </summary>
    private static int mAnzahlBuchungsarten;
    private readonly TSZStrings mTSZStrings;
    private readonly TSZDB mDB;
    /// <summary>
    /// Set only as a side effect of reading Auftragsliste and 0 until then, which hides the order
    /// filter and makes an empty selection count as all.
    /// </summary>
    private int mAnzahlAufträge;
    private int mAnzahlArbeitsschritte;
    private bool mNurAuftragsbuchungen;

    #endregion

    #region Konstruktoren

    public BuchungenFilterModell(TSZKontext pKontext, TSZStrings pTSZStrings)
    {
        Kontext = pKontext;
        mTSZStrings = pTSZStrings;
        // Own database handle, used by every list getter below.
        mDB = TSZDBFunktionen.NeueDB();

        // Each Bestimme call reads its list getter, which also sets the matching count field, so
        // after construction the counts and the selections come from the same database read.
        SelektierteBuchungsarten = BestimmeSelektierteBuchungsarten();
        SelektierteAufträge = BestimmeSelektierteAufträge();
        SelektierteArbeitsschritte = BestimmeSelektierteArbeitsschritte();
    }

    #endregion

    #region Eigenschaften

    public TSZKontext Kontext { get; set; }

    /// <summary>
    /// Setting this raises Aktualisiere through Update, unlike the plain selection setters below.
    /// </summary>
    public TAnzeigeFilter SelektierterStatus
    {
        get => Kontext.SelektierterBuchungsStatus;
        set
        {
            Kontext.SelektierterBuchungsStatus = value;
            Update();
        }
    }

    public IEnumerable<TBuchungsArt> SelektierteBuchungsarten
    {
        get => Kontext.SelektierteBuchungsarten;
        set => Kontext.SelektierteBuchungsarten = value;
    }

    /// <summary>
    /// Zero and one are tested before "all", so a single selected type shows its name even if it is
    /// the only active one; e.g. 3 of 7 gives the count, the translated "von_", the total and the
    /// translated label.
    /// </summary>
    public string BuchungsartFilterText(List<TBuchungsArt> pSelektierte)
    {
        var lAnzahl = pSelektierte.Count();
        if (lAnzahl == 0)
            return mTSZStrings["<Keine>"];
        if (lAnzahl == 1)
            return pSelektierte[0].ToString();
        if (mAnzahlBuchungsarten == lAnzahl)
            return mTSZStrings["<Alle>"];
        else
            return $"{lAnzahl} {mTSZStrings["von_"]} {mAnzahlBuchungsarten}  {mTSZStrings["Buchungsarten"]}";
    }

    public string BuchungsartFilterTooltip
    {
        get
        {
            // Names are sorted alphabetically and joined with a comma and a space; an empty
            // selection gives an empty string.
            var lKommaSeparierteListe01 = SelektierteBuchungsarten.OrderBy(lBA => lBA.Name).Select(lBA => lBA.Name);
            var lKommaSeparierteListe = string.Join(", ", lKommaSeparierteListe01);
            return lKommaSeparierteListe;
        }
    }

    public bool AuftragsFilterSichtbar => AufträgeSichtbar || ArbeitsschritteSichtbar;

    public bool AufträgeSichtbar
    {
        get
        {
            // Both checks must pass: the licence flag for order times, and at least one active
            // order found by the last read of Auftragsliste.
            if (!Kontext.GD.Lizenz.ModulAuftragszeiten)
                return false;
            if (mAnzahlAufträge <= 0)
                return false;
            return true;
        }
    }

    public bool ArbeitsschritteSichtbar
    {
        get
        {
            if (!Kontext.GD.Lizenz.ModulAuftragszeiten)
                return false;
            if (mAnzahlArbeitsschritte <= 0)
                return false;
            return true;
        }
    }

    public IEnumerable<TAuftrag> SelektierteAufträge
    {
        get => Kontext.SelektierteAufträge;
        set => Kontext.SelektierteAufträge = value;
    }

    /// <summary>
    /// null means no order filter, both when every order is selected and when there is no selection
    /// at all. A list holding a single null stands for an empty selection; otherwise the selected
    /// Ids are returned, e.g. 2 of 5 selected gives those 2 Ids.
    /// </summary>
    public List<Guid?>? SelektierteAuftragsIDs
    {
        get
        {
            if (SelektierteAufträge?.Count() == mAnzahlAufträge)
                return null;
            if (SelektierteAufträge?.Count() == 0)
                return [null];
            return SelektierteAufträge?.Select(o => o?.Id).ToList();
        }
    }

    public List<TAuftrag> Auftragsliste
    {
        get
        {
            List<TAuftrag> lFilterAuftraege = TSZDBEx.SucheAufträge(mDB, pAktiv: true).OrderBy(o => o.ListenBezeichnung).ToList();
            mAnzahlAufträge = lFilterAuftraege.Count;
            return [.. lFilterAuftraege];
        }
    }

    /// <summary>
    /// Unlike BuchungsartFilterText, "all" is tested first, so a single selected order that is the
    /// only active one shows &lt;Alle&gt;, and with no active orders an empty selection also shows
    /// &lt;Alle&gt;.
    /// </summary>
    public string AufträgeFilterText(List<TAuftrag> pSelektierte)
    {
        var lAnzahl = pSelektierte.Count();
        if (mAnzahlAufträge == lAnzahl)
            return mTSZStrings["<Alle>"];

        if (lAnzahl == 0)
            return mTSZStrings["<Ohne>"];
        if (lAnzahl == 1)
            return pSelektierte[0].ToString();

        return $"{lAnzahl} {mTSZStrings["von_"]} {mAnzahlAufträge}  {mTSZStrings["Aufträge"]}";
    }

    public IEnumerable<TArbeitsschritt> SelektierteArbeitsschritte
    {
        get => Kontext.SelektierteArbeitsschritte;
        set => Kontext.SelektierteArbeitsschritte = value;
    }

    /// <summary>
    /// Uses the same three-way encoding as SelektierteAuftragsIDs, against the work-step count.
    /// </summary>
    public List<Guid?>? SelektierteArbeitsschrittIDs
    {
        get
        {
            if (SelektierteArbeitsschritte?.Count() == mAnzahlArbeitsschritte)
                return null;
            if (SelektierteArbeitsschritte?.Count() == 0)
                return [null];
            return SelektierteArbeitsschritte?.Select(o => o?.Id).ToList();
        }
    }

    public List<TArbeitsschritt> ArbeitsschritteListe
    {
        get
        {
            List<TArbeitsschritt> lFilterArbeitsschritte = TSZDBEx.SucheArbeitsschritte(mDB, pAktiv: true).OrderBy(o => o.ListenBezeichnung).ToList();
            mAnzahlArbeitsschritte = lFilterArbeitsschritte.Count;
            return lFilterArbeitsschritte;
        }
    }

    public string ArbeitsschritteFilterText(List<TArbeitsschritt> pSelektierte)
    {
        var lAnzahl = pSelektierte.Count();
        if (mAnzahlArbeitsschritte == lAnzahl)
            return mTSZStrings["<Alle>"];

        if (lAnzahl == 0)
            return mTSZStrings["<Ohne>"];
        if (lAnzahl == 1)
            return pSelektierte[0].ToString();

        return $"{lAnzahl} {mTSZStrings["von_"]} {mAnzahlArbeitsschritte}  {mTSZStrings["Arbeitsschritte"]}";
    }

    /// <summary>
    /// Matches the context's earlier selection to the current active types by Id, so entries that
    /// are no longer active drop out; with no earlier selection, all are selected. The result is a
    /// deferred query that is evaluated again on each enumeration.
    /// </summary>
    private IEnumerable<TBuchungsArt> BestimmeSelektierteBuchungsarten()
    {
        List<TBuchungsArt> lBuchungsarten = BuchungsartenListe;
        if (Kontext.SelektierteBuchungsarten is null)
        {
            return lBuchungsarten;
        }
        var lIDs = Kontext.SelektierteBuchungsarten.Select(o => o.Id);
        return lBuchungsarten.Where(lBu =>  lIDs.Contains(lBu.Id));
    }

    private IEnumerable<TAuftrag> BestimmeSelektierteAufträge()
    {
        List<TAuftrag> lAufträge = Auftragsliste;
        if (Kontext.SelektierteAufträge is null)
        {
            return lAufträge;
        }
        var lIDs = Kontext.SelektierteAufträge.Select(o => o.Id);
        return lAufträge.Where(lAu => lIDs.Contains(lAu.Id));
    }

    private IEnumerable<TArbeitsschritt> BestimmeSelektierteArbeitsschritte()
    {
        List<TArbeitsschritt> lArbeitsschritte = ArbeitsschritteListe;
        if (Kontext.SelektierteArbeitsschritte is null)
        {
            return lArbeitsschritte;
        }
        var lIDs = Kontext.SelektierteArbeitsschritte.Select(o => o.Id);
        return lArbeitsschritte.Where(lAS => lIDs.Contains(lAS.Id));
    }

    public event Action? Aktualisiere;

    /// <summary>
    /// Notifies the subscribers of Aktualisiere; the status and NurAuftragsbuchungen setters call
    /// it.
    /// </summary>
    public void Update()
    {
        Aktualisiere?.Invoke();
    }

    public string ÜbersetzeAnzeigefilter(TAnzeigeFilter pFilter)
    {
        // The lookup key is the enum name with a prefix, e.g. Fehler gives
        // "TAnzeigeFilter.Fehler".
        return mTSZStrings[$"TAnzeigeFilter.{pFilter}"];
    }
    public List<TAnzeigeFilter> StatusListe
    {
        get
        {
            // Gives a fixed display order, built anew on each read.
            List<TAnzeigeFilter> lListe = [
            TAnzeigeFilter.Fehler,
            TAnzeigeFilter.Alle,
            TAnzeigeFilter.Änderungen,
            TAnzeigeFilter.FehlerOderÄnderungen,
            TAnzeigeFilter.Erstellungen
            ];

            return lListe;
        }
    }

    public List<TBuchungsArt> BuchungsartenListe
    {
        get
        {
            // Counts before sorting and writes the count to the static field shared by all
            // instances.
            List<TBuchungsArt> lBuchungsarten = TSZDBEx.SucheBuchungsarten(mDB, pAktiv: true).ToList();
            mAnzahlBuchungsarten = lBuchungsarten.Count();
            lBuchungsarten = [.. lBuchungsarten.OrderBy(o => o.Name)];
            return lBuchungsarten;
        }
    }

    public bool NurAuftragsbuchungen { get => mNurAuftragsbuchungen; set { mNurAuftragsbuchungen = value; Update(); } }

    #endregion

    /// <summary>
    /// Unlike the order and work-step variants, an empty selection yields an empty list rather than
    /// [null]; null still means all are selected.
    /// </summary>
    public List<Guid>? SelektierteBuchungsartenIDs
    {
        get
        {
            if (SelektierteBuchungsarten?.Count() == mAnzahlBuchungsarten)
                return null;
            return SelektierteBuchungsarten?.Select(o => o.Id).ToList();
        }
    }
    public void Dispose()
    {
        // nix zu tun
    }
}
