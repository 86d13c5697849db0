/*
 * Backs the time entries page. It holds a read context, a time filter, an employee filter and a
 * data grid model. Both filters' Geändert events call AktualisiereZeiteinträge. That method
 * queries entries for the selected employees within the chosen period, sorts them, passes them to
 * the grid and raises Geändert. The refresh button replaces the context, reloads permissions and
 * rebuilds the employee filter before reloading. Dispose releases the context and the grid model.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Zeiteinträge;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class ZeiteinträgeSeiteModell : IDisposable
{
 private readonly TSZKontext mKontext;
 private TSZStrings Strings;
 private FortschrittService mFortschrittService;
 private TSZDB mDB;

 public ZeiteinträgeDataGridModell ZeiteinträgeDataGridModell { get; set; }

 public ZeitFilterModell ZeitFilterModell { get; set; }

 public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; set; }

 public event Action Geändert;

 public ZeiteinträgeSeiteModell(TSZKontext pKontext, TSZStrings pStrings, FortschrittService pFortschrittService, string pSeite = null)
 {
  mKontext = pKontext;
  Strings = pStrings;
  mFortschrittService = pFortschrittService;

  mDB = TSZDBFunktionen.NeueDB();
  ZeitFilterModell = new(pKontext, Strings, pSeite);
  ZeitFilterModell.Geändert += AktualisiereZeiteinträge;

  // Must run before the first load, because AktualisiereZeiteinträge reads the selected employee
  // IDs from this model.
  BestimmeMitarbeiterFilterModell();

  // Ggf. vorhandene externe Projektverwaltungs-Systeme aus Datenbank lesen
  var lStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mDB, mKontext.GD.Lizenz);

  // The grid receives the master data read from the database above.
  ZeiteinträgeDataGridModell = new(mKontext, lStammdaten, true);

  AktualisiereZeiteinträge();
 }

 public Berechtigung Berechtigungen
 {
  get
  {
   return mKontext.Berechtigungen;
  }
 }

 public void ButtonAktualisieren()
 {
  mDB?.Dispose();
  mDB = TSZDBFunktionen.NeueDB();
  mKontext.AktualisiereBerechtigungen(mDB);
  // A new filter model is built so that the offered employees follow the permissions just
  // reloaded.
  BestimmeMitarbeiterFilterModell();

  AktualisiereZeiteinträge();
 }

 private void BestimmeMitarbeiterFilterModell()
 {
  // Which employees and org units can be chosen depends on the user's web time-entries right.
  MitarbeiterOrgEinheit lMitarbeiterOrgEinheit = LiefereMitarbeiterLautBerechtigung(mDB, mKontext, Berechtigungen.WebZeiteinträge);

  MitarbeiterFilterModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, lMitarbeiterOrgEinheit, mKontext.MitarbeiterFilterDatenDetails, pMitarbeiterMehrfachAuswahl: true);
  MitarbeiterFilterModell.Geändert += AktualisiereZeiteinträge;
 }

 /// <exception cref="NotImplementedException"></exception>
 public static MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZDB pDB, TSZKontext pKontext, Berechtigung.RechtWebZeiteinträge pZugriffsrecht)
 {
  // Kein yields an empty selection, and NurEigeneMASeinesGeräts only the logged-in employee.
  // AlleMasAbTeamleiter yields the org units that grant the right to the relevant employees. Any
  // other value throws.
  switch (pZugriffsrecht)
  {
   case Berechtigung.RechtWebZeiteinträge.Kein:
    return new MitarbeiterOrgEinheit();
   case Berechtigung.RechtWebZeiteinträge.NurEigeneMASeinesGeräts:
    return new MitarbeiterOrgEinheit(pKontext.GD.AngemeldeterMitarbeiter);
   case Berechtigung.RechtWebZeiteinträge.AlleMasAbTeamleiter:
    var lMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
    var lOrgEinheitenAlle = TSZDBEx.SucheOrgEinheiten(pDB);
    var lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenRechtZeiteinträgeImWeb(lOrgEinheitenAlle, lMitarbeiter);

    MitarbeiterOrgEinheit lModell = new(lOrgEinheiten);
    // The logged-in employee is added on top of the org units found.
    lModell.ErgänzeMitarbeiter(pKontext.GD.AngemeldeterMitarbeiter);

    return lModell;

   case Berechtigung.RechtWebZeiteinträge.NurNaheMaSeinesGeräts:
    var lOrgEinheiten2 = TSZDBEx.SucheOrgEinheiten(pDB);
    // This case reads all org units and all active employees, without narrowing by the user's
    // relevant staff.
    var lMitarbeiter2 = TSZDBEx.SucheMitarbeiter(pDB, pAktiv: true);
    return new MitarbeiterOrgEinheit(lMitarbeiter2, lOrgEinheiten2);
   default:
    throw new NotImplementedException("Berechtigung nicht implementiert.");
  }
 }

 public void AktualisiereZeiteinträge()
 {
  mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

  // The selected IDs are copied into a new collection, and the period's start and end bound the
  // query.
  var lEinträge = TSZDBEx.SucheZeiteinträge(mDB, null, [.. MitarbeiterFilterModell.SelektierteMitarbeiterIDs], null, ZeitFilterModell.Zeitraum.Start, ZeitFilterModell.Zeitraum.End);
  // Entries are grouped by employee and newest first within each. Example: 16:00 comes before
  // 08:00 for the same employee.
  var lOrdered = lEinträge.OrderBy(x => x._Mitarbeiter).ThenByDescending(x => x.Zeitpunkt);

  ZeiteinträgeDataGridModell.SetzeZeiteinträge([.. lOrdered]);
  Geändert?.Invoke();
 }

 public void Dispose()
 {
  mDB?.Dispose();
  // The grid model is disposed as well, since this model created it.
  ZeiteinträgeDataGridModell?.Dispose();
 }
}
