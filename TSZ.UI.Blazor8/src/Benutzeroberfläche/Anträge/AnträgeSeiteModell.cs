/*
 * Backs the requests page: it holds a status filter, a time filter model, an employee and org-unit
 * selection model and a data grid model, and reloads the grid's request list when any of them
 * changes. Each change ends in Aktualisieren, which starts a progress display, queries requests
 * for the chosen status and employees, sorts them into the grid and then raises Geändert for the
 * view. The employee selection is built from the signed-in user's web right to approve requests,
 * so it is rebuilt whenever rights are reloaded. Cockpit summaries for the applicants are filled
 * in on a background task after each load.
 */
global using System;
global using System.Collections;
global using System.Collections.Generic;
global using System.Linq;
global using System.Reflection;
global using System.Threading.Tasks;
global using System.Globalization;
global using System.IO;
global using System.Net;
global using System.Net.Http;
global using System.Net.Http.Json;

global using Cytanex.TimeSafeZeiterfassung.Common;
global using Cytanex.TimeSafeZeiterfassung.Common.Daten;
global using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

global using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
global using TSZ.UI.Blazor8.Logik;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;
public class AnträgeSeiteModell : IDisposable
{
    private readonly TSZKontext mKontext;

    // Strings
    private TSZStrings Strings;
    /// <summary>
    /// Database handle that ButtonAktualisieren replaces and Dispose releases; the queries in this
    /// class use whichever instance is current.
    /// </summary>
    private TSZDB mDB;

    private FortschrittService mFortschrittService;

    #region Konstruktor, Properties

    /// <summary>
    /// Order matters here: MFModell must exist before LiefereAnträge because the query reads its
    /// selected IDs, and ADGModell must exist because it receives the result. The handlers on
    /// ADGModell and ZFModell are attached after the first load, so building the page does not run
    /// Aktualisieren through them.
    /// </summary>
    public AnträgeSeiteModell(TSZKontext pKontext, TSZStrings pStrings, MudBlazor.IDialogService pDialogService, FortschrittService pFortschrittService)
    {
        mKontext = pKontext;
        Strings = pStrings;
        mDB = TSZDBFunktionen.NeueDB();
        mFortschrittService = pFortschrittService;
        this.ZFModell = new(mKontext, Strings, "Antraege");
        MFModell = BestimmeMitarbeiterFilterModell();

        ADGModell = new(mKontext, Strings);

        this.AntragsStatuse =
        [
            AntragsStatusAlle,
            TAntrag.AntragsStatus.Neu,
            TAntrag.AntragsStatus.Bewilligt,
            TAntrag.AntragsStatus.Abgelehnt,
        ];
        // The page starts on Neu, which LiefereAnträge turns into open requests.
        mSelektierterAntragsStatus = TAntrag.AntragsStatus.Neu;

        LiefereAnträge();

        ADGModell.Geändert += Aktualisieren;
        ZFModell.Geändert += Aktualisieren;
    }

    /// <summary>
    /// Maps the approval right to a selection: Nein gives an empty one, Eigene only the signed-in
    /// employee, both substitution rights the org units found for the employees relevant through
    /// substitution, and AlleMitarbeiter every employee with all org units; any other value throws.
    /// </summary>
    private MitarbeiterOrgEinheit LiefereMitarbeiterAntragBewilligen(TSZKontext pKontext, Berechtigung.RechtAnträgeBewilligenImWeb pZugriffsRecht)
    {
        switch (pZugriffsRecht)
        {
            case var a when a == Berechtigung.RechtAnträgeBewilligenImWeb.Nein:
                return new();

            case var a when a == Berechtigung.RechtAnträgeBewilligenImWeb.Eigene:
                return new(pKontext.GD.AngemeldeterMitarbeiter);

            case var a when a == Berechtigung.RechtAnträgeBewilligenImWeb.Stellvertretungsregel || a == Berechtigung.RechtAnträgeBewilligenImWeb.StellvertretungsregelEigene:
                {
                    // ziel, wenn stellvertretung ist man automatisch auch für sich zuständig
                    var lListeBerechtigt = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
                    var lAlleOrgEinheiten = mDB.SucheOrgEinheiten();
                    var lZugriffString = BcOrgEinheiten.SucheOrgEinheitenAnträgeBewilligenImWeb(lAlleOrgEinheiten, lListeBerechtigt);
                    return new(lZugriffString);
                }


            case var a when a == Berechtigung.RechtAnträgeBewilligenImWeb.AlleMitarbeiter:
                {
                    var lAlleOrgEinheiten = mDB.SucheOrgEinheiten();
                    var lAlleMitarbeiter = mDB.SucheMitarbeiter(null, null, null, null, null, null, true);
                    return new(lAlleMitarbeiter, lAlleOrgEinheiten);
                }
            default:
                throw new NotImplementedException("Berechtigung nicht implementiert.");
        }
    }

    #endregion Konstruktor, Properties

    #region Iteration 1

    public List<TAntrag.AntragsStatus> AntragsStatuse { get; set; }
    /// <summary>
    /// The cast of -1 is a marker for "all statuses" and is turned into a null filter in
    /// LiefereAnträge.
    /// </summary>
    public TAntrag.AntragsStatus AntragsStatusAlle => (TAntrag.AntragsStatus)(-1);

    /// <summary>
    /// Builds the resource key, e.g. Bewilligt gives "TAntrag.AntragsStatus.Bewilligt", while the
    /// marker gives "Alle".
    /// </summary>
    public string StatusAlsText(TAntrag.AntragsStatus pStatus)
    {
        if (pStatus == this.AntragsStatusAlle)
        {
            return this.Strings["Alle"];
        }
        return this.Strings[$"TAntrag.AntragsStatus.{pStatus}"];
    }

    private TAntrag.AntragsStatus mSelektierterAntragsStatus;

    public TAntrag.AntragsStatus SelektierterAntragsStatus
    {
        get => mSelektierterAntragsStatus;
        // Setting a new status reloads the list at once and raises Geändert.
        set
        {
            mSelektierterAntragsStatus = value;
            Aktualisieren();
        }
    }

    public Berechtigung Berechtigungen => mKontext.Berechtigungen;

    /// <summary>
    /// Any right value above zero counts as permission to file requests.
    /// </summary>
    public bool HatBerechtigungAntragStellen => (int)this.Berechtigungen.WebAnträgeStellen > 0;

    public ZeitFilterModell ZFModell { get; set; }
    public MitarbeiterOrgEinheitenMehrfachModell MFModell { get; private set; }
    public AnträgeDataGridModell ADGModell { get; set; }


    /// <summary>
    /// Lädt die Datenbank neu, prüft Berechtigungen neu und lädt ggf Mitarbeiter neu und erzeugt Dataset neu und aktualisiert MFModell neu
    /// Es dürfen keine Modelle teilweise erzeugt werden. Älteste könnte noch im Bild sein und auf ToM verweisen.
    /// </summary>
    public void ButtonAktualisieren()
    {
        mDB = TSZDBFunktionen.NeueDB();
        mKontext.AktualisiereBerechtigungen(mDB);
        // MFModell is replaced so the employee selection reflects the reloaded rights.
        MFModell = BestimmeMitarbeiterFilterModell();
        Aktualisieren();
    }

    private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
    {
        MitarbeiterOrgEinheit lMitarbeiterAntragBewilligen = LiefereMitarbeiterAntragBewilligen(mKontext, this.Berechtigungen.WebAnträge);
        // With plain Stellvertretungsregel the signed-in employee is taken out of the selection;
        // StellvertretungsregelEigene keeps them in.
        if (this.mKontext.Berechtigungen.WebAnträge == Berechtigung.RechtAnträgeBewilligenImWeb.Stellvertretungsregel)
        {
            lMitarbeiterAntragBewilligen.EntferneMitarbeiter(this.mKontext.GD.AngemeldeterMitarbeiter.Id);
        }

        MitarbeiterOrgEinheitenMehrfachModell lMFModell = new(mKontext, Strings, lMitarbeiterAntragBewilligen, this.mKontext.MitarbeiterFilterDatenAnträge, true);
        // A change in the employee selection reloads the list.
        lMFModell.Geändert += Aktualisieren;

        return lMFModell;
    }

    public void LiefereAnträge()
    {
        // Turns the page status into a query filter: the marker becomes null (no status filter),
        // Neu becomes Offen, and the other values pass through unchanged.
        TAntrag.AntragsStatus? lSelAntragStatus = mSelektierterAntragsStatus;
        if (lSelAntragStatus == this.AntragsStatusAlle)
        {
            lSelAntragStatus = null;
        }
        // "Neu" of this page are the open requests (stored as Offen; AntragsStatus.Neu is another part's value).
        if (lSelAntragStatus == TAntrag.AntragsStatus.Neu)
        {
            lSelAntragStatus = TAntrag.AntragsStatus.Offen;
        }

        // With no employees selected, the ID list passed here is empty.
        List<TAntrag> lAnträge = mDB.SucheAnträge(lSelAntragStatus, false, MFModell.SelektierteMitarbeiterIDs.ToList(), null, null);

        // Sorts by applicant name, then by request type name, then by request date.
        IOrderedEnumerable<TAntrag> lAnträgeGeZ = lAnträge
            .OrderBy(x => x.Antragsteller._Name)
            .ThenBy(x => x.Art.Name)
            .ThenBy(x => x.Antragsdatum);

        ADGModell.Anträge = lAnträgeGeZ.ToList();
        // The grid list is set before this task starts, so the task works through the newly loaded
        // requests.
        Task.Run(() =>
        {
            AktualisiereCockpitDaten();
        });

        mKontext.OnAnträgeGeändert();
    }

    public void Aktualisieren()
    {
        // The progress display is started with 500 and not awaited, so the load below runs right
        // away on this thread.
        _ = mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
        LiefereAnträge();

        this.Geändert?.Invoke();
    }

    public void Dispose()
    {
        mDB?.Dispose();
        ADGModell?.Dispose();
    }

    /// <summary>
    /// For each request in the grid whose applicant has no cockpit text yet, computes cockpit data
    /// through a separate writable database handle and stores the formatted text on that applicant;
    /// applicants that already have text are skipped.
    /// </summary>
    private void AktualisiereCockpitDaten()
    {
        Task.Delay(1);
        using TSZDB lDB2 = TSZDBFunktionen.NeueDBZumÄndern();
        foreach (var lAntrag in ADGModell.Anträge)
        {
            // nur wenn noch nicht bestückt
            if (string.IsNullOrEmpty(lAntrag.Antragsteller.CockpitDaten))
            {
                CockpitDaten lCockpitDaten = BcCockpit.LiefereCockpitDaten(lDB2, mKontext.GD, lAntrag.Antragsteller);
                string lCockpitInfo = BcCockpit.LiefereCockpitInfo(lCockpitDaten, mKontext.GD.SystemEinstellungen, Strings["Per gestern"], Strings["Saldo"], Strings["Unverp."]);
                lAntrag.Antragsteller.CockpitDaten = lCockpitInfo;
            }
        }
    }

    /// <summary>
    /// Raised by Aktualisieren after each reload, including reloads started by the status setter
    /// and by the sub-models' change events.
    /// </summary>
    public event Action? Geändert;

    /// <summary>
    /// Uses the key prefix "AntragStatus.", unlike StatusAlsText; e.g. Offen gives
    /// "AntragStatus.Offen".
    /// </summary>
    public string Übersetze(TAntrag.AntragsStatus pStatus)
    {
        return Strings[$"AntragStatus.{pStatus}"];
    }

    #endregion Iteration 1
}
