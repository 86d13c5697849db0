using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
  /// <summary>
  /// Das Modell für die Blazorkomponente <see cref="KostenstellenSeite"/>
  /// </summary>
  public class KostenstellenSeiteModell : IDisposable
  {
    private readonly TSZKontext mKontext;

    private TSZStrings Strings;
    private IDialogService mDialogService;
    private FortschrittService mFortschrittService;
    private TSZDB mDB;

    #region Ereignisse ........................................................

    /// <summary>
    /// Dieses Ereignis wird ausgelöst, wenn sich der Zustand des Modells ändert
    /// </summary>
    public event Action Geändert;

    #endregion

    #region Properties ........................................................

    /// <summary>
    /// Die Kostenstellenliste
    /// </summary>
    public List<TKostenstelle> Kostenstellen { get; private set; } = new List<TKostenstelle>();

    /// <summary>
    /// Der Text für die Textsuche
    /// </summary>
    public string SucheText { get; set; } = "";

    /// <summary>
    /// Das Statusfiltermodell
    /// </summary>
    public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }

    #endregion

    #region Konstruktor und Initialisierung

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="pKontext"></param>
    /// <param name="pDialogService"></param>
    /// <param name="pFortschrittService"></param>
    /// <param name="pStrings"></param>
    public KostenstellenSeiteModell(TSZKontext pKontext,  TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
    {
      mKontext = pKontext;

      Strings = pStrings;
      mDialogService = pDialogService;
      mFortschrittService = pFortschrittService;

      // The context is replaced on every refresh, so this first instance only holds until the
      // initial AktualisiereKostenstellen call below.
      mDB = TSZDBFunktionen.NeueDB();

      StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
      // Subscribed before the first load so that any later change of the status selection reloads
      // the list from the database.
      StatusFilterModell.Aktualisiere += AktualisiereKostenstellen;

      AktualisiereKostenstellen();
    } //KostenstellenSeiteModell

    /// <summary>
    /// Filtert die Kostenstellenliste
    /// </summary>
    internal bool SucheFilter(TKostenstelle pKostenstelle)
    {
      // Null rows never match, even when the search text is empty.
      if (pKostenstelle is null)
        return false;

      // An empty or whitespace-only search text shows every row.
      if (string.IsNullOrWhiteSpace(SucheText))
        return true;

      // Only ListenBezeichnung is searched, case-insensitively; a null ListenBezeichnung would
      // throw here.
      if (pKostenstelle.ListenBezeichnung.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
        return true;

      return false;
    } //SucheFilter


    /// <summary>
    /// Bestimmt, ob die übergebene Kostenstelle aktiv ist
    /// </summary>
    /// <param name="pKostenstelle"></param>
    public bool IstKostenstelleAktiv(TKostenstelle pKostenstelle)
    {
      return pKostenstelle.Aktiv;
    } //IstKostenstelleAktiv


    /// <summary>
    /// Führt die Aktualisierung aus
    /// </summary>
    public void ButtonAktualisieren()
    {
      AktualisiereKostenstellen();

      // Permissions are refreshed against mDB, which AktualisiereKostenstellen has just replaced,
      // so this call must stay after it.
      mKontext.AktualisiereBerechtigungen(mDB);

    } //ButtonAktualisieren


    /// <summary>
    /// Aktualisiert die anzuzeigenden Kostenstellen
    /// </summary>
    public void AktualisiereKostenstellen()
    {
      // Not awaited: the progress display is started and loading continues synchronously, with 500
      // passed as the first argument.
      mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

      // A fresh context per refresh means the grid shows current database state rather than
      // entities cached by an earlier query.
      mDB?.Dispose();
      mDB = TSZDBFunktionen.NeueDB();
      // The result is ordered by Nummer, so the grid order does not depend on how the query sorts.
      Kostenstellen = TSZDBEx.SucheKostenstellen(mDB,
                                                      pAktiv: LiefereStatusAusEnum(StatusFilterModell.SelektierterStatus))
                             .OrderBy(o => o.Nummer)
                             .ToList();

      // Raised after Kostenstellen is replaced so subscribers render the new list, not the
      // previous one.
      Geändert?.Invoke();

    } //AktualisiereKostenstellen

    #endregion

    #region Ereignishandling

    #region Kostenstellen

    /// <summary>
    /// Öffnet den Dialog für das Anzeigen, Anpassen oder Anlegen einer Kostenstelle
    /// </summary>
    /// <param name="pKostenstelle"></param>
    public async void KostenstellenDetailDialogAnzeigen(TKostenstelle? pKostenstelle = null)
    {
      // Only the Id is passed, so the dialog works on its own copy and the page list is reloaded
      // only after a non-cancelled close.
      var Modell = new KostenstellenDetailDialogModell(mKontext, Strings, pKostenstelle?.Id);
      var ökDialogResult = await Dialoge.ÖffneDialog<Kostenstellen.KostenstellenDetailDialog, KostenstellenDetailDialogModell>(
                                                                                                    mDialogService,
                                                                                                    x => x.DetailModell,
                                                                                                    Modell);
      if (ökDialogResult.Canceled) return;

      AktualisiereKostenstellen();

    } //KostenstellenDetailDialogAnzeigen

    /// <summary>
    /// Löscht die übergebene Kostenstelle
    /// </summary>
    /// <param name="pKostenstelle"></param>
    public async void LöscheKostenstelle(TKostenstelle pKostenstelle)
    {
      //Dialog zum bestätigen des Löschens öffnen
      var ökDialogResult = await Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                              Strings["KostenstelleLöschenFrage"],
                                                              Strings["Abbrechen"],
                                                              Strings["Löschen"],
                                                              Color.Error);
      // Nothing is deleted unless the confirmation dialog was accepted.
      if (ökDialogResult.Canceled)
        return;

      //Kostenstelle Löschen
      KostenstelleLöschen(pKostenstelle.Id);

      //Daten in Grid aktualisieren
      AktualisiereKostenstellen();

    } //LöscheKostenstelle


    /// <summary>
    /// Aktiviert eine Kostenstelle (sofern diese inaktiv ist, ansonsten hat der Befehl keine Auswirkung)
    /// </summary>
    /// <param name="pKostenstelle"></param>
    public async void KostenstelleAktivieren(TKostenstelle pKostenstelle)
    {
      // Already active cost centres return without showing a dialog, so the call has no effect on
      // them.
      if (pKostenstelle.Aktiv)
        return;

      //Dialog zum Bestätigung öffnen
      var ökDialogResult = await Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                              Strings["KostenstelleAktivierenFrage"],
                                                              Strings["Abbrechen"],
                                                              Strings["Aktivieren"],
                                                              Color.Success);
      if (ökDialogResult.Canceled)
        return;

      //Kostenstelle aktivieren
      AktivereKostenstelle(pKostenstelle.Id);

      //Daten in Grid aktualisieren
      AktualisiereKostenstellen();
        
    } //KostenstelleAktivieren


    /// <summary>
    /// Liefert die Zeilenformatierungen je nach Status der Zeile
    /// </summary>
    /// <param name="pKostenstelle"></param>
    /// <param name="pIndex"></param>
    /// <returns></returns>
    public string LiefereZeilenStil(TKostenstelle pKostenstelle, int pIndex)
    {
      if (pKostenstelle.Aktiv)
        return string.Empty;

      // Inactive rows are shown bold and italic; active rows keep the default style.
      return "font-weight: bold;font-style: italic;";
    } //LiefereZeilenStil

    #endregion

    #endregion

    #region Dispose ...........................................................

    /// <inheritdoc />
    public void Dispose()
    {
      // Only the context held in mDB is disposed here; contexts replaced by earlier refreshes were
      // disposed when they were replaced.
      mDB?.Dispose();

    } //Dispose 

    #endregion

    #region Hilfsfunktionen ...................................................
    /// <summary>
    /// Maps the filter selection onto the nullable flag the query expects: null means no filter,
    /// true only active, false only inactive.
    /// </summary>
    private bool? LiefereStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
    {
      switch (pSelektierterStatus)
      {
        case AktivInaktivAlleStatus.Alle:
          return null;

        case AktivInaktivAlleStatus.Aktive:
          return true;

        case AktivInaktivAlleStatus.Inaktive:
          return false;

        default:
          // Any enum value not listed here throws, so a new filter status needs its own case.
          throw new NotImplementedException();
      }
    } //LiefereStatusAusEnum


    /// <summary>
    /// Löscht die Kostenstelle mit der übergebenen ID
    /// </summary>
    /// <param name="pKostenstelleId"></param>
    private void KostenstelleLöschen(Guid pKostenstelleId)
    {
      // Deletion uses its own changeable context, separate from the read-only mDB used for
      // display, and disposes it at the end of the method.
      using var DB = TSZDBFunktionen.NeueDBZumÄndern();

      // Unlike the activation path, a missing Id is not checked before being passed on.
      var Kostenstelle = DB.tKostenstelle.Find(pKostenstelleId);

      BcKostenstelle.Lösche(DB, Kostenstelle);

      BcTSZDB.Speichere(DB, mKontext.GD);

    } //KostenstelleLöschen


    /// <summary>
    /// Aktiviert die Kostenstelle mit der übergebenen ID
    /// </summary>
    /// <param name="pKostenstelletId"></param>
    private void AktivereKostenstelle(Guid pKostenstelletId)
    {
      using var DB = TSZDBFunktionen.NeueDBZumÄndern();

      var Kostenstelle = DB.tKostenstelle.Find(pKostenstelletId);
      // An Id that no longer exists ends silently without saving.
      if(Kostenstelle is null) 
        return;

      Kostenstelle.Aktiv = true; 

      BcTSZDB.Speichere(DB, mKontext.GD);

    } //AktivereKostenstelle 
    #endregion
  }
}
