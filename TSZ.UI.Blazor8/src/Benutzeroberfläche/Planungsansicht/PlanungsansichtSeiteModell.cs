/*
 * Page model of the planning view that owns a database context, an employee/org-unit filter, a
 * time filter and the grid model, and reloads the grid whenever either filter changes. The
 * employees and org units offered in the filter follow the logged-in user's planning-view
 * permission. Aktualisieren queries the grid with the current selections and date range, then
 * raises Geändert for the page. ButtonAktualisieren first opens a new database, refreshes
 * permissions and rebuilds the filter. Dispose releases the filters, the grid model and the
 * database.
 */
#region

using System;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

#endregion

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht;

public class PlanungsansichtSeiteModell : IDisposable
{
    private readonly TSZKontext mKontext;
    private TSZStrings       Strings;
    
    private TSZDB mDB;

    private FortschrittService            mFortschrittService;

    public event Action Geändert;

    public PlanungsansichtGridModell      PAGModell { get; set; }
    
    public ZeitFilterModell ZFModell { get; set; }

    public MitarbeiterOrgEinheitenMehrfachModell MFModell { get; private set; }
    public Berechtigung Berechtigungen => mKontext.Berechtigungen;

    /// <summary>
    /// True for any positive value of WebAnträgeStellen.
    /// </summary>
    public bool HatBerechtigungAntragStellen => Berechtigungen.WebAnträgeStellen > 0;

    public PlanungsansichtSeiteModell(TSZKontext pKontext, TSZStrings pStrings, FortschrittService pFortschrittService)
    {
        this.mKontext = pKontext;
        // mDB and Strings must be set before BestimmeMitarbeiterFilterModell runs, since choosing
        // employees by permission reads both.
        mDB        = TSZDBFunktionen.NeueDB();
        this.Strings = pStrings;
        mFortschrittService = pFortschrittService;

        MFModell = BestimmeMitarbeiterFilterModell();
        ZFModell = new ZeitFilterModell(mKontext, pStrings, "Planungsansicht");
                
        PAGModell = new PlanungsansichtGridModell(this.mKontext, Strings, mDB);
        
        // From here on, a changed date range reloads the grid through Aktualisieren.
        ZFModell.Geändert += Aktualisieren;

        mFortschrittService.AnzeigenAsync(500,Strings["Daten werden geladen ..."]);
        // The first load runs here directly rather than through Aktualisieren, so Geändert is not
        // raised during construction.
        PAGModell.LieferePlanungsansichtDienstplanInfo(mDB,MFModell.SelektierteMitarbeiterIDs.ToList(), 
            MFModell.SelektierteOrgEinheitenIDs.ToList(), ZFModell.DatumVon, ZFModell.DatumBis,this.Berechtigungen.DetailsPlanungsübersicht);
    }

    private MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, Berechtigung.RechtPlanungsansichtWeb pZugriffsrecht)
    {
        // NichtErlaubt yields an empty selection. EigeneStellvertretungen keeps the org units
        // relevant to the employees returned for the logged-in employee's substitutions, then adds
        // that employee. NurAngemeldeteOrgEinheiten takes the org units from SucheOrgEinheiten as
        // returned.
        switch (pZugriffsrecht)
        {
            case Berechtigung.RechtPlanungsansichtWeb.NichtErlaubt:
                return new MitarbeiterOrgEinheit();
            case Berechtigung.RechtPlanungsansichtWeb.EigeneStellvertretungen:
                var lBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
                var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
                var lRelevanteOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenPlanungsansichtWeb(lOrgEinheiten, lBenutzer);
                var lMOfE = new MitarbeiterOrgEinheit(lRelevanteOrgEinheiten);
                lMOfE.ErgänzeMitarbeiter(pKontext.GD.AngemeldeterMitarbeiter);
                return lMOfE;
            case Berechtigung.RechtPlanungsansichtWeb.NurAngemeldeteOrgEinheiten:
                var lOrgEinheiten2 = TSZDBEx.SucheOrgEinheiten(mDB);
                return new MitarbeiterOrgEinheit(lOrgEinheiten2);
            default:
                // Any other permission value throws here, during construction or
                // ButtonAktualisieren.
                throw new NotImplementedException("Berechtigung nicht implementiert.");
        }
    }

    public void Aktualisieren()
    {
        mFortschrittService.AnzeigenAsync(500,Strings["Daten werden geladen ..."]);
        PAGModell.LieferePlanungsansichtDienstplanInfo(mDB,MFModell.SelektierteMitarbeiterIDs.ToList(),
            MFModell.SelektierteOrgEinheitenIDs.ToList(), ZFModell.DatumVon, ZFModell.DatumBis,mKontext.Berechtigungen.DetailsPlanungsübersicht);
        Geändert?.Invoke();
    }

    public void ButtonAktualisieren()
    {
        // The permission may have changed and decides what the filter offers, so after refreshing
        // it the old filter model is disposed and a new one is built before reloading.
        mDB = TSZDBFunktionen.NeueDB();
        mKontext.AktualisiereBerechtigungen(mDB);
        MFModell?.Dispose();
        MFModell = BestimmeMitarbeiterFilterModell();
        Aktualisieren();
    }

    private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
    {
        var lMOf = LiefereMitarbeiterLautBerechtigung(mKontext,this.Berechtigungen.WebPlanungsansicht);
        var lRet = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, lMOf, mKontext.MitarbeiterFilterDatenUebersichten, true);
        // Selection changes in the filter reload the grid.
        lRet.Geändert += Aktualisieren;
        return lRet;
    }

    public void Dispose()
    {
        MFModell?.Dispose();
        ZFModell?.Dispose();
        PAGModell?.Dispose();
        mDB?.Dispose();
    }
}
