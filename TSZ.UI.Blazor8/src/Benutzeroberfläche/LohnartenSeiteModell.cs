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
  /// Das Modell für die Blazorkomponente <see cref="LohnartenSeite"/>
  /// </summary>
  public class LohnartenSeiteModell : IDisposable
  {
    private readonly TSZKontext mKontext;

    private TSZStrings mStrings;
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
    /// Die Lohnartenliste
    /// </summary>
    public List<TLohnart> Lohnarten { get; private set; } = new List<TLohnart>();

    /// <summary>
    /// Der Text für die Textsuche
    /// </summary>
    public string SucheText { get; set; } = "";

    #endregion

    #region Konstruktor und Initialisierung

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="pKontext"></param>
    /// <param name="pDialogService"></param>
    public LohnartenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
    {
      mKontext = pKontext;
      mStrings = pStrings;
      mDialogService = pDialogService;
      mFortschrittService = pFortschrittService;

      // Unlike the cost centre page, a changeable context is kept here because LöscheLohnart
      // deletes and saves through mDB.
      mDB = TSZDBFunktionen.NeueDBZumÄndern();

      AktualisiereLohnarten();
    } //LohnartenSeiteModell

    #endregion

    /// <summary>
    /// Bestimmt, ob die übergebene Buchungsart nun aktiv ist, sprich auch noch verwendet wird
    /// </summary>
    /// <param name="pBuchungsart"></param>
    public bool IstBuchungsartAktiv(TBuchungsArt pBuchungsart)
    {
      return pBuchungsart.Aktiv;
    } //IstBuchungsartAktiv


    /// <summary>
    /// Führt die Aktualisierung aus
    /// </summary>
    public void ButtonAktualisieren()
    {
      // The context is replaced before the permissions refresh and again inside
      // AktualisiereLohnarten, so permissions are read from one context and the list from another.
      mDB?.Dispose();
      mDB = TSZDBFunktionen.NeueDBZumÄndern();
      mKontext.AktualisiereBerechtigungen(mDB);

      AktualisiereLohnarten();

    } //ButtonAktualisieren


    /// <summary>
    /// Aktualisiert die anzuzeigenden Lohnarten
    /// </summary>
    public void AktualisiereLohnarten()
    {
      // Not awaited: loading continues while the progress display is started.
      mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

      // Each refresh replaces mDB; entities in the list belong to this newest context, which the
      // delete path depends on.
      mDB?.Dispose();
      mDB = TSZDBFunktionen.NeueDBZumÄndern();

      // No explicit sort is applied here, unlike the cost centre list.
      Lohnarten = TSZDBEx.SucheLohnarten(mDB);

      Geändert?.Invoke();

    } //AktualisiereLohnarten

    #region Ereignishandling

    /// <summary>
    /// Öffnet den Dialog für das Anzeigen, Anpassen oder Anlegen einer Lohnart
    /// </summary>
    /// <param name="pLohnart"></param>
    public async void LohnartenDetailDialogAnzeigen(TLohnart? pLohnart = null)
    {
      // The page's dialog service is passed on to the detail model, which keeps it in a field.
      var Modell = new LohnartDetailDialogModell(mKontext, mStrings, mDialogService, pLohnart?.Id);
      var ökDialogResult = await Dialoge.ÖffneDialog<Lohnarten.LohnartDetailDialog, LohnartDetailDialogModell>(
                                                                                                    mDialogService,
                                                                                                    x => x.Modell,
                                                                                                    Modell);
      if (ökDialogResult.Canceled) return;


      AktualisiereLohnarten();

    } //LohnartenDetailDialogAnzeigen


    /// <summary>
    /// Löscht die übergebene Lohnart
    /// </summary>
    /// <param name="pLohnart"></param>
    public async void LöscheLohnart(TLohnart pLohnart)
    {
      //prüfen ob Löschen möglich ist
      if (!BcLohn.IstLöschenMöglich(pLohnart))
      {
        // The final false argument is passed only in this case; the result is ignored and the
        // method always returns afterwards.
        await Dialoge.ZeigeBestätigungDialog(mDialogService,
                                             mStrings["LohnartLöschenNichtMöglich"],
                                             mStrings["Abbrechen"],
                                             mStrings["Löschen"],
                                             Color.Error,
                                             false);
        return;
      }

      //Dialog zum bestätigen des Löschens öffnen
      var ökDialogResult = await Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                                mStrings["LohnartLöschenFrage"],
                                                                mStrings["Abbrechen"],
                                                                mStrings["Löschen"],
                                                                Color.Error);
      if (ökDialogResult.Canceled)
        return;

      // pLohnart must come from the current mDB, which holds as long as the list was loaded by the
      // latest AktualisiereLohnarten.
      BcLohn.LöscheLohnart(mDB, pLohnart);
      BcTSZDB.Speichere(mDB, mKontext.GD);

      //Daten in Grid aktualisieren
      AktualisiereLohnarten();

    } //LöscheLohnart

    #endregion


    /// <summary>
    /// Filtert die Lohnarten
    /// </summary>
    internal bool SucheFilter(TLohnart pLohnart)
    {
      // Null rows never match.
      if (pLohnart is null)
        return false;

      if (string.IsNullOrWhiteSpace(SucheText))
        return true;

      // Beschreibung and Nummer are both searched case-insensitively; a null value in either would
      // throw.
      if (pLohnart.Beschreibung.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
        return true;

      if (pLohnart.Nummer.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
        return true;

      return false;
    } //SucheFilter

    #region Dispose ...........................................................

    /// <inheritdoc />
    public void Dispose()
    {
      mDB?.Dispose();

    } //Dispose

    #endregion
  }
}
