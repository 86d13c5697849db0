using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
  /// <summary>
  /// Das Modell für den Dialog zum anzeigen oder Anlegen einer Lohnart
  /// </summary>
  public class LohnartDetailDialogModell
  {
    private readonly TSZKontext mKontext;
    private TSZStrings Strings;
    /// <summary>
    /// True only when an existing Lohnart was loaded; false means a new one is being created and
    /// the inputs start empty.
    /// </summary>
    private bool mLohnartIstBestehend = false;
    private TSZDB mDB;
    public readonly IDialogService mDialogService;

    /// <summary>
    /// Die Aktion wird vor dem Schließen des Dialogs ausgelöst, wenn die Lohnartliste angepasst wurde.
    /// </summary>
    public Action Geändert { get; set; }

    /// <summary>
    /// Die anzuzeigende Lohnart
    /// </summary>
    public TLohnart Lohnart { get; private set; }

    /// <summary>
    /// Nummer der Lohnart
    /// </summary>
    public string Nummer { get; set; }

    /// <summary>
    /// Beschreibung der Lohnart
    /// </summary>
    public string Beschreibung { get; set; }

    /// <summary>
    /// Ist die Validierungsfehleranzeige aktiv? Die Controls zeigen ihre Validierungsfehler nur dann an, wenn dieser Wert auf True steht.
    /// </summary>
    public bool ValidierungsfehlerAnzeigen { get; private set; }

    /// <summary>
    /// Ist die Nummer gültig?
    /// </summary>
    public bool IstNummerDerLohnartGültig => !string.IsNullOrEmpty(Nummer);

    /// <summary>
    /// Ist die Beschreibung gültig?
    /// </summary>
    public bool IstBeschreibungDerLohnartGültig => !string.IsNullOrEmpty(Beschreibung);


    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="pKontext"></param>
    /// <param name="pLohnartId"></param>
    public LohnartDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Guid? pLohnartId)
    {
      mKontext = pKontext;
      Strings = pStrings;
      mDialogService = pDialogService;

      // This context stays open for the dialog's lifetime so that the entity loaded or created
      // here is the one saved by Speichere.
      mDB = TSZDBFunktionen.NeueDBZumÄndern();
      Lohnart = BestimmeLohnart(pLohnartId, out mLohnartIstBestehend);

      // For a new Lohnart, Nummer and Beschreibung stay null until entered, so validation fails
      // until both are filled.
      if (mLohnartIstBestehend)
      {
        Nummer = Lohnart.Nummer;
        Beschreibung = Lohnart.Beschreibung;
      }

    } //LohnartDetailDialogModell



    /// <summary>
    /// Bestimmt die aktive Lohnart
    /// </summary>
    /// <param name="pLohnartId"></param>
    /// <param name="pLohnartIstBestehend"></param>
    /// <returns></returns>
    private TLohnart BestimmeLohnart(Guid? pLohnartId, out bool pLohnartIstBestehend)
    {
      if (pLohnartId.HasValue)
      {
        var ökLohnart = mDB.tLohnarten.Find(pLohnartId);
        pLohnartIstBestehend = true;

        // The null-forgiving operator only silences the warning; a missing Id still yields null
        // here.
        return ökLohnart!;
      }
      else
      {
        pLohnartIstBestehend = false;

        // The new Lohnart is created through the same context that Speichere later saves.
        var ökLohn = BcLohn.ErzeugeNeueLohnart(mDB);
        return ökLohn;
      }

    } //BestimmeLohnart

    /// <summary>
    /// Überträgt die Änderungen in das Lohnartmodell
    /// </summary>
    public bool Speichere()
    {
      // Values are copied onto the entity only after validation passes, so a failed attempt leaves
      // the tracked entity unchanged.
      if (!ValidierungIstOk())
        return false;

      Lohnart.Nummer = Nummer;
      Lohnart.Beschreibung = Beschreibung;

      BcTSZDB.Speichere(mDB, mKontext.GD);

      return true;

    } //Speichere


    /// <summary>
    /// Validiert die Dialogeingaben
    /// </summary>
    /// <returns></returns>
    public bool ValidierungIstOk()
    {
      // Set before checking so the controls begin showing their errors from the first save attempt
      // onward.
      ValidierungsfehlerAnzeigen = true;

      // An empty string and null both count as invalid; whitespace alone is accepted.
      if (!IstNummerDerLohnartGültig)
        return false;

      if (!IstBeschreibungDerLohnartGültig)
        return false;

      return true;
    } //ValidierungIstOk

  }
}
