/*
 * Holds the state of the hourly-wage settlement dialog. It lists the active booking types by name
 * and keeps the chosen reset booking type in step with a payroll settings object built from the
 * system settings passed in. Speichere writes the choice back into that same settings object, and
 * the caller then persists it.
 */
using MudBlazor;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.BusinessLogik;
using TSZ.BusinessLogik.Lohnexport;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class StundenlohnAbrechnenDialogModell
  {
  public Action Geändert { get; set; } = null!;

  private readonly TSZKontext mKontext;
  private TSZStrings Strings;
  private TSZDB mDB;
  public readonly IDialogService mDialogService;
  private SystemEinstellungen mSystemEinstellungen;

  public List<TBuchungsArt> Buchungsarten { get; private set; }
  public TSZ.BusinessLogik.Lohnexport.Einstellungen Lohneinstellungen { get; private set; }
  public TBuchungsArt? mBuchungsartStundenlohnReset;
  /// <summary>
  /// Setting this also updates the stored ID in Lohneinstellungen. Null clears the ID.
  /// </summary>
  public TBuchungsArt? BuchungsartStundenlohnReset
    {
    get
      {
      return mBuchungsartStundenlohnReset;
      }
    set
      {
      mBuchungsartStundenlohnReset = value;
      Lohneinstellungen.BuchungsartStundenlohnReset = mBuchungsartStundenlohnReset?.Id;
      }
    }

  public StundenlohnAbrechnenDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, SystemEinstellungen pSystemEinstellungen)
    {
    mKontext = pKontext;
    Strings = pStrings;
    mDialogService = pDialogService;
    mDB = mKontext.GD.NeueTSZDBZumÄndern;
    mSystemEinstellungen = pSystemEinstellungen;

    Buchungsarten = LadeBuchungsarten();

    Lohneinstellungen = TSZ.BusinessLogik.Lohnexport.Einstellungen.Neu(pSystemEinstellungen);
    // The saved ID is matched only against active booking types. A saved type that is not active
    // starts with no selection.
    mBuchungsartStundenlohnReset = Lohneinstellungen.BuchungsartStundenlohnReset.HasValue ? Buchungsarten.FirstOrDefault(b => b.Id == Lohneinstellungen.BuchungsartStundenlohnReset.Value) : null;
    }


  public bool ValidierungIstOk()
    {
    // Always accepts. Any selection, including none, can be saved.
    return true;
    }

  public bool Speichere()
    {
    // Only changes the SystemEinstellungen object held in memory. Nothing is written to the
    // database here.
    Lohneinstellungen.SpeichereInSystemeinstellungen(mSystemEinstellungen);
    return true;
    }



  private List<TBuchungsArt> LadeBuchungsarten()
    {
    return mDB.SucheBuchungsarten(pAktiv: true).OrderBy(b => b._Name).ToList();
    }
  }
