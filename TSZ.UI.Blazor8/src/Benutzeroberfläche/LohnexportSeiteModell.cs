/*
 * Runs the payroll export page. It loads day totals for the employees and period chosen in the two
 * filter models, turns them into export view models, and sends them to the browser as a download
 * in the configured payroll format. The constructor, the refresh button and any change to either
 * filter all go through DatenAktualisieren. That method replaces ViewModels, mTagessummen and
 * mTSStatus, then raises Geändert. Exportiere and StundenlohnAbrechnen both work on that shared
 * state and end up refreshing it. StundenlohnAbrechnen stores a reset booking type in the system
 * settings and books entries that offset positive flexitime on days without target time.
 */
using MudBlazor;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.BusinessLogik;
using static TSZ.BusinessLogik.BLLohnexport;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using TSZ.BusinessLogik.Lohnexport;
using TSZ.UI.Blazor8.Logik;
using Microsoft.Extensions.Configuration;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Lohnexport;
using MitarbeiterOrgEinheit = TSZ.UI.Blazor8.Logik.MitarbeiterOrgEinheit;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;
  public class LohnexportSeiteModell : IDisposable
  {
  public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; set; } = null!;
  public ZeitFilterModell ZFModell { get; set; } = null!;
  public TagessummenStatusPanelModell TagessummenStatusModell { get; set; } = null!;
  /// <summary>
  /// Settings built from the system settings at construction. Exportiere and StundenlohnAbrechnen
  /// build their own fresh copies instead of using this one.
  /// </summary>
  public TSZ.BusinessLogik.Lohnexport.Einstellungen Lohneinstellungen { get; private set; }

  public event Action? Geändert;

  private readonly TSZKontext mKontext;
  private TSZStrings mStrings = null!;
  private IDialogService mDialogService = null!;
  private FortschrittService mFortschrittService = null!;

  private TSZDB mDB = null!;
  private List<TTagessumme> mTagessummen = new();
  /// <summary>
  /// Status from the last day-total search. Exportiere uses it to decide whether an export is
  /// allowed, and the status panel shows it.
  /// </summary>
  private BcTagessummen.TSStatus mTSStatus = default;
  private TSZScripts mScripts;

  public List<LohnexportVM> ViewModels { get; private set; } = new();

  /// <summary>
  /// The order of steps matters here. mDB must be assigned before BestimmeMitarbeiterFilterModell
  /// queries it. Both filter models must exist before the first DatenAktualisieren, which reads
  /// their selection and period.
  /// </summary>
  public LohnexportSeiteModell(TSZKontext pKontext,
    TSZStrings pStrings,
    IDialogService pDialogService,
    FortschrittService pFortschrittService,
    TSZScripts pScripts)
    {
    mKontext = pKontext;
    mStrings = pStrings;
    mDialogService = pDialogService;
    mFortschrittService = pFortschrittService;
    mScripts = pScripts;
    mDB = TSZDBFunktionen.NeueDBZumÄndern();

    MitarbeiterFilterModell = BestimmeMitarbeiterFilterModell();
    // Every filter change reloads all data.
    MitarbeiterFilterModell.Geändert += DatenAktualisieren;
    ZFModell = new ZeitFilterModell(pKontext, mStrings, "Lohnexport");
    ZFModell.Geändert += DatenAktualisieren;
    TagessummenStatusModell = new TagessummenStatusPanelModell(pStrings);

    Lohneinstellungen = TSZ.BusinessLogik.Lohnexport.Einstellungen.Neu(mKontext.GD.SystemEinstellungen);

    DatenAktualisieren();
    }



  /// <summary>
  /// Opens a new DB for mDB, refreshes the user's permissions from it and then reloads under a
  /// progress indicator. The one-second delay keeps the indicator on screen before the synchronous
  /// reload starts.
  /// </summary>
  public async void ButtonAktualisieren()
    {
    //Allgemeiner Reload
    mDB = TSZDBFunktionen.NeueDB();

    using (mFortschrittService.Begin(500, mStrings["Daten werden berechnet ..."]))
      {
      await Task.Delay(1000);
      mKontext.AktualisiereBerechtigungen(mDB);
      DatenAktualisieren();
      }
    }

  /// <summary>
  /// Uses its own short-lived DB context, so the view models are rebuilt from the current database
  /// state on every call. ZFModell.Zeitraum must have both Start and End set, or the forced Value
  /// reads throw.
  /// </summary>
  public void DatenAktualisieren()
    {
    mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

    using (var lDB = mKontext.GD.NeueTSZDBZumÄndern)
      {
      // Cleared before loading, so the list never mixes results from two calls.
      ViewModels.Clear();
      MachEinenPreloadDerDaten(lDB);

      // Day totals recheck their plausibility only when some devices are overdue. The same flag
      // goes to the status panel so it can report it.
      var lPlausibilitätenAktualisieren = BcGeräte.SindGeräteÜberfällig(lDB, mKontext.GD);

      mTagessummen = BcTagessummen.SucheTagessummen(lDB, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(),
          ZFModell.Zeitraum.Start!.Value,
          ZFModell.Zeitraum.End!.Value,
          mKontext.GD,
          lPlausibilitätenAktualisieren,
          out mTSStatus);
      // Searching the day totals can change stored data, and the status reports this. Those
      // changes are saved here so the export is computed from persisted totals.
      if (mTSStatus.DatenWurdenGeändert)
        {
        lDB.Speichere(true);
        }

      var lViewModels = BLLohnexport.BerechneDaten(lDB,
        mKontext.GD,
        mTagessummen,
        ZFModell.Zeitraum.Start!.Value,
        ZFModell.Zeitraum.End!.Value);
      ViewModels.AddRange(lViewModels);
      TagessummenStatusModell.SetzeStatus(mTSStatus, lPlausibilitätenAktualisieren);
      }
    Geändert?.Invoke();
    }

  /// <summary>
  /// Shows the settlement dialog with the cached system settings object. If the dialog is not
  /// cancelled, it stores the edited settings, books the reset entries and reloads. The bookings
  /// are built from mTagessummen, so they cover the employees and period of the last
  /// DatenAktualisieren.
  /// </summary>
  public async void StundenlohnAbrechnen()
    {
    using (TSZDB lDB = mKontext.GD.NeueTSZDBZumÄndern)
      {
      TSystemeinstellungen lSystemeinstellungenDB = BcSystemeinstellungen.SystemEinstellungLesen(lDB);
      SystemEinstellungen lSystemeinstellungen = lSystemeinstellungenDB.SystemEinstellungenCache;
      StundenlohnAbrechnenDialogModell lModell = new StundenlohnAbrechnenDialogModell(mKontext, mStrings, mDialogService, lSystemeinstellungen);
      DialogResult lResult = await mDialogService.ÖffneDialog<StundenlohnAbrechnenDialog, StundenlohnAbrechnenDialogModell>(x => x.Modell, lModell);
      // On cancel nothing is saved and no bookings are made.
      if (lResult.Canceled == true) return;

      // Puts the edited settings back on the settings row before saving, so the choice made in the
      // dialog is persisted.
      lSystemeinstellungenDB.SystemEinstellungenCache = lSystemeinstellungen;
      lDB.Speichere(true);

      TSZ.BusinessLogik.Lohnexport.Einstellungen lEinstellungen = TSZ.BusinessLogik.Lohnexport.Einstellungen.Neu(lSystemeinstellungen);
      SetzeStundenlohnZurück(lEinstellungen);

      DatenAktualisieren();
      }
    }

  /// <summary>
  /// Books one reset entry for each qualifying day from the last loaded day totals. It does nothing
  /// if the configured reset booking type cannot be found.
  /// </summary>
  private void SetzeStundenlohnZurück(TSZ.BusinessLogik.Lohnexport.Einstellungen pEinstellungen)
    {
    using (var lDB = mKontext.GD.NeueTSZDBZumÄndern)
      {
      TBuchungsArt? lLohnResetBuchungsart = lDB.SucheBuchungsarten(pEinstellungen.BuchungsartStundenlohnReset.GetValueOrDefault()).FirstOrDefault();
      if (lLohnResetBuchungsart == null) return;

      List<StundenlohnDaten> lStundenlohnDaten = BLLohnexport.BerechneStundenlohnDaten(mTagessummen);
      foreach (StundenlohnDaten lDaten in lStundenlohnDaten)
        {
        // A day qualifies only if three things hold: no target time, a positive flexitime balance,
        // and a date after the employee's last closing. Days that are already closed are never
        // touched.
        if (lDaten._Sollzeit <= 0
            && (lDaten._Tagessumme).GleitzeitSaldo > 0
            && lDaten._Tagessumme.Datum > lDaten._Tagessumme.TBenutzer.LetzterAbschluss.Datum)
          {
          //Erzeuge Buchung
          TBuchung lLohnResetBuchung = BcBuchungen.ErzeugeNeueBuchung(lDB, mKontext.GD.Uhr.AktuelleZeit);
          // The user and booking type are looked up again in this context, so the new booking
          // refers to entities tracked by lDB rather than those loaded by another context.
          var lBenutzer = lDB.tBenutzer.Find(lDaten._Mitarbeiter.Id);
          lLohnResetBuchung.TBenutzer = lBenutzer!;

          var lBuchungsart = lDB.tBuchungsArt.Find(lLohnResetBuchungsart.Id);
          lLohnResetBuchung.TBuchungsArt = lBuchungsart!;
          lLohnResetBuchung.Datum = lDaten._Tagessumme.Datum;
          lLohnResetBuchung.Dauer = BerechneDauer(lLohnResetBuchungsart.GleitzeitFaktor, lDaten._Tagessumme.GleitzeitSaldo);
          lLohnResetBuchung.FehlerKommentar = "Lohnexport";

          //LohnResetBuchung zur Tagessumme hinzufügen
          lDaten._Tagessumme.Buchungen.Add(lLohnResetBuchung);
          // Saves after each booking, so bookings made before a failure stay stored.
          BcTSZDB.Speichere(lDB, mKontext.GD, true);
          }
        }
      }
    }

  /// <summary>
  /// Reloads first, so the checks below see the current status. The export is refused while
  /// bookings contain errors or provisional bookings. If closings exist in the period, the user
  /// must confirm before continuing.
  /// </summary>
  public async void Exportiere()
    {
    //Nach der Berechnung aktualisieren, ob Status sich geändert hat
    DatenAktualisieren();
    if (!mTSStatus.BuchungenSindFehlerfrei || mTSStatus.ProvisorischeBuchungVorhanden)
      {
      DialogResult? lResult = await mDialogService.ZeigeBestätigungDialog(mStrings["ExportNichtMöglich"], mStrings["Nein"], mStrings["Ok"], Color.Error);
      return;
      }
    else if (mTSStatus.AbschlüsseImZeitraumVorhanden)
      {
      DialogResult? lResult = await mDialogService.ZeigeBestätigungDialog(mStrings["ExportAbschlüsseVorhanden"], mStrings["Nein"], mStrings["Ja"], Color.Error, true);
      if (lResult.Canceled) return;
      }

    //Exporteinstellungen bestimmen
    TSZ.BusinessLogik.Lohnexport.Einstellungen lEinstellungen = TSZ.BusinessLogik.Lohnexport.Einstellungen.Neu(mKontext.GD.SystemEinstellungen);

    string lDateiendung;
    string lExportString;
    switch (lEinstellungen.ExportFormat)
      {
      case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.TimeSafe:
        {
        lExportString = Exportfunktionen.ExportiereInTimeSafe(ViewModels,
          lEinstellungen,
          ZFModell.Zeitraum.Start!.Value,
          ZFModell.Zeitraum.End!.Value,
          out lDateiendung);
        }
        break;
      case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Sage50_Winlohn:
        {
        lExportString = Exportfunktionen.ExportiereInSage50Winlohn(ViewModels,
          lEinstellungen,
          ZFModell.Zeitraum.End!.Value,
          out lDateiendung);
        }
        break;
      case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Heimsoft:
        {
        lExportString = Exportfunktionen.ExportiereInHeimsoft(ViewModels,
          lEinstellungen,
          ZFModell.Zeitraum.End!.Value,
          out lDateiendung);
        }
        break;
      case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.AbcusFlatFile:
        {
        lExportString = Exportfunktionen.ExportiereInAbcusFlatFile(ViewModels,
          lEinstellungen,
          ZFModell.Zeitraum.End!.Value,
          out lDateiendung);
        }
        break;
      case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Sage200Connect:
        {
        lExportString = Exportfunktionen.ExportiereInSage200ConnectLohndaten(ViewModels,
          lEinstellungen,
          ZFModell.Zeitraum.Start!.Value,
          ZFModell.Zeitraum.End!.Value,
          out lDateiendung);
        }
        break;
      // A format value without a branch here stops the export with NotSupportedException, before
      // any file is produced.
      default: throw new NotSupportedException();
      }


    //Datei-Download auslösen (und html code <a> in das Dokument einfügen, im JS file)
    using (MemoryStream lStream = new MemoryStream())
      {
      // StreamWriter without an explicit encoding writes UTF-8 without a byte order mark. Flush is
      // needed before ToArray, or buffered text would be missing from the bytes.
      StreamWriter lWriter = new StreamWriter(lStream);
      lWriter.Write(lExportString);
      lWriter.Flush();

      lStream.Position = 0;

      byte[] lBytes = lStream.ToArray();
      lStream.Close();

      // Passes the name or extension returned by the chosen export function, together with the
      // bytes, to the page script that starts the download.
      await mScripts.saveAsFile(lDateiendung, lBytes);
      }
    }



  public void Dispose()
    {
    // Only the long-lived mDB is disposed. Every other context in this class is closed by its own
    // using block.
    mDB?.Dispose();
    }

  /// <summary>
  /// The query results are thrown away. These calls only load the selected active employees and the
  /// lookup tables into pDB, so later work through the same context can use the loaded entities.
  /// </summary>
  private void MachEinenPreloadDerDaten(TSZDB pDB)
    {
    pDB.SucheMitarbeiter(pAktiv: true, pMitarbeiterIDs: MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList());
    pDB.tBuchungsArt.ToList();
    pDB.tOrgEinheit.ToList();
    pDB.tFehlerArt.ToList();
    pDB.tStempelFunktion.ToList();
    pDB.tGerät.ToList();
    pDB.tKostenstelle.ToList();
    pDB.tFeiertagsKalender.ToList();
    pDB.tFeiertag.ToList();
    pDB.tTagesprogramm.ToList();
    pDB.tPlantagStamm.ToList();
    pDB.SucheMitarbeiter(pAktiv: true, pMitarbeiterIDs: MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList());
    }

  /// <summary>
  /// Limits the employee filter to org units in which the logged-in employee, or those they
  /// deputise for, hold the right for other people's bookings on the web at its security level.
  /// </summary>
  private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
    {
    List<TBenutzer> lRechteRelevanteBenutzer = BcStellvertretungen
      .LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
    List<TOrgEinheit> lAlleOrgEinheiten = mDB.SucheOrgEinheiten();
    List<TOrgEinheit> lZulässigeOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeBuchungenImWeb(
      lAlleOrgEinheiten, lRechteRelevanteBenutzer
      , RechtFremdeBuchungenImWeb.SicherheitsNiveau);
    MitarbeiterOrgEinheit lErlaubteMitarbeiter = new MitarbeiterOrgEinheit(lZulässigeOrgEinheiten);
    MitarbeiterOrgEinheitenMehrfachModell lModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, mStrings
      , lErlaubteMitarbeiter, mKontext.MitarbeiterFilterDatenDetails, true);
    return lModell;
    }

  /// <summary>
  /// Turns a flexitime balance into an offsetting duration: the balance times the factor, with the
  /// sign flipped. A factor of 0 counts as -1. Examples: factor 1 and balance 120 give -120; factor
  /// 0 and balance 120 give 120; factor 2 and balance 30 give -60.
  /// </summary>
  public static int BerechneDauer(int pFaktor, int pSaldo)
    {
    if (pFaktor == 0) { pFaktor = -1; }
    return (pFaktor * -1 * pSaldo);
    }
  }
