/*
 * Backs the terminals page with a writable database context and a device list filtered by active
 * or inactive status, plus a text filter the view applies row by row. The constructor hooks the
 * status filter's Aktualisiere event to the reload method and then loads the list once. Delete,
 * deactivate and reactivate change the device through the shared mDB, save, and reload. Editing
 * and the refresh button swap mDB for a fresh context and dispose the old one. Each reload raises
 * Geändert so the page can re-render.
 */
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Terminals;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

/// <summary>
/// Modell für <see cref="TerminalsSeite"/>.
/// </summary>
public class TerminalsSeiteModell : IDisposable
{
 private readonly TSZKontext mKontext;
 private TSZStrings mStrings;
 private IDialogService mDialogService;
 private TSZDB mDB;
 private FortschrittService mFortschrittService;

 public TerminalsSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
 {
  mKontext = pKontext;
  mStrings = pStrings;
  mDialogService = pDialogService;
  mFortschrittService = pFortschrittService;

  // A writable context, kept for the model's lifetime; every save below goes through it.
  mDB = TSZDBFunktionen.NeueDBZumÄndern();

  StatusFilterModell = new(pStrings);
  // Subscribed before the first load, so any later change of the status selection reloads the
  // list.
  StatusFilterModell.Aktualisiere += AktualisiereGeräteListe;

  AktualisiereGeräteListe();
 }

 /// <summary>
 /// Checks run in order and the first hit wins, so a hidden Webclient still gets the stop icon. A
 /// device never synced gets the atm icon, unless it is a B-Comm server.
 /// </summary>
 public string LiefereStatusIcon(TGerät pGerät)
 {
  if (pGerät.Ausblenden) return "./images/stop_48.png";
  else if (pGerät.GeraeteTyp == "Webclient" || pGerät.GeraeteTyp == "Windows-Terminal") return "./images/check_48.png"; // Webclient benötigt keinen Abgleich und WIndows Terminals sollen immer grün sein
  else if (pGerät.LetzterAbgleich is null)
  {
   if (pGerät.GeraeteTyp == "KABA B-Comm Server") return "./images/check_48.png"; // Der B-Comm Server benötigt keinen Abgleich und ist daher immer grün.
   else return "./images/atm_fav_32.png";
  }
  else if (pGerät.AbgleichIstÜberfällig(mKontext.GD)) return "./images/remove_48.png";
  else return "./images/check_48.png";
 }

 public async void BearbeiteGerät(TGerät pGerät)
 {
  // A null device passes a null Id to the dialog model.
  TerminalDetailDialogModell lModell = new(mKontext, mStrings, mDialogService, pGerät?.Id);

  var lResult = await Dialoge.ÖffneDialog<TerminalDetailDialog, TerminalDetailDialogModell>(mDialogService, x => x.DetailModell, lModell);
  // On cancel, mDB and the list stay as they are.
  if (lResult.Canceled) return;

  // A new context, so that changes saved by the dialog are read fresh and not taken from the old
  // cache. The old mDB is disposed.
  mDB?.Dispose();
  mDB = TSZDBFunktionen.NeueDBZumÄndern();
  AktualisiereGeräteListe();
 }

 public bool GerätKannEndgültigGelöschtWerden(TGerät pGerät)
 {
  // Only a device without time entries can be deleted for good.
  return BcGeräte.HatKeineZeiteinträge(mDB, pGerät);
 }

 public async void GerätEndgültigLöschen(TGerät pGerät)
 {
  // Builds the label "Beschreibung - Identifikation" that is inserted into the localized question.
  string lGerät = pGerät.Beschreibung + " - " + pGerät.Identifikation;
  var lResult = await Dialoge.ZeigeBestätigungDialog(mDialogService, string.Format(mStrings["GerätEndgültigLöschenFrage"], lGerät), mStrings["Abbrechen"], mStrings["Löschen"], MudBlazor.Color.Error);
  if (lResult.Canceled) return;

  // Deleting and saving happen only after the user confirms.
  BcGeräte.Lösche(mDB, pGerät);
  BcTSZDB.Speichere(mDB, mKontext.GD, true);
  AktualisiereGeräteListe();
 }

 public void DeaktiviereGerät(TGerät pGerät)
 {
  // An already hidden device is left alone, so a repeated call neither saves nor reloads.
  if (pGerät.Ausblenden) return;

  BcGeräte.Deaktiviere(mDB, pGerät);
  BcTSZDB.Speichere(mDB, mKontext.GD, true);
  AktualisiereGeräteListe();
 }

 /// <summary>
 /// Reaktiviert ein Gerät, welches vorher ausgeblendet wurde.
 /// </summary>
 public void ReaktiviereGerät(TGerät pGerät)
 {
  // Same guard as deactivation: a visible device causes no save.
  if (!pGerät.Ausblenden) return;

  BcGeräte.Reaktiviere(mDB, pGerät);
  BcTSZDB.Speichere(mDB, mKontext.GD, true);
  AktualisiereGeräteListe();
 }

 public void ButtonAktualisieren()
 {
  // Unlike editing, a refresh also reloads the user's permissions from the new context before the
  // list.
  mDB?.Dispose();
  mDB = TSZDBFunktionen.NeueDBZumÄndern();
  mKontext.AktualisiereBerechtigungen(mDB);
  AktualisiereGeräteListe();
 }

 public void AktualisiereGeräteListe()
 {
  // The returned task is not awaited, so the query below starts right away.
  mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

  // Alle maps to null (no filter), Aktive to false and Inaktive to true, passed as the hidden
  // flag.
  bool? lAusblenden = LiefereAktivitätsStatusAusEnum(StatusFilterModell.SelektierterStatus);
  GeräteListe = TSZDBEx.SucheGeräte(mDB, pAusgeblendet: lAusblenden);
  Geändert?.Invoke();
 }

 public List<TGerät> GeräteListe { get; private set; } = [];

 /// <summary>
 /// Changing this text triggers no reload; it only affects SucheFilter.
 /// </summary>
 public string SucheText { get; set; } = string.Empty;

 public event Action Geändert;

 public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }

 /// <summary>
 /// Seven text fields are checked case-insensitively as substrings, and a null field never matches.
 /// For example, "kaba" matches the type "KABA B-Comm Server".
 /// </summary>
 internal bool SucheFilter(TGerät pGerät)
 {
  // Ohne Gerät keine Anzeige, bei leerem Suchtext werden alle Geräte angezeigt
  if (pGerät is null) return false;
  if (string.IsNullOrWhiteSpace(SucheText)) return true;

  // Beschreibung
  if (pGerät.Beschreibung?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // Typ
  if (pGerät.GeraeteTyp?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // Serienummer
  if (pGerät.Serienummer?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // TCPAdresse
  if (pGerät.TCPAdresse?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // Meldung
  if (pGerät.WillkommensText?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // Identifikation
  if (pGerät.Identifikation?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;
  // Kostenstelle
  if (pGerät._Kostenstelle?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) return true;

  return false;
 }

 public bool IstGerätAusgeblendet(TGerät pGerät)
 {
  return pGerät.Ausblenden;
 }

 /// <exception cref="NotImplementedException"></exception>
 private bool? LiefereAktivitätsStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
 {
  // A status outside the three known values throws.
  return pSelektierterStatus switch
  {
   AktivInaktivAlleStatus.Alle => null,
   AktivInaktivAlleStatus.Aktive => false,
   AktivInaktivAlleStatus.Inaktive => true,
   _ => throw new NotImplementedException()
  };
 }

 public void Dispose()
 {
  // Only the database context is released here.
  mDB?.Dispose();
 }
}
