/*
 * Backs the main layout. It sets the terminal name, compares the database version stored in the
 * system settings with the program version, and resolves the logged-in user from the
 * authentication state into the shared TSZKontext. Change events from the header navigation are
 * passed on through Geändert, so the layout can re-render.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;
using MudBlazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.HeaderNavigation;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;
  public class MainLayoutModell :IDisposable
  {
  public Action? Geändert { get; set; }

  public string DBVersionsfehler { get; }
  public bool DBVersionOK { get; }
  /// <summary>
  /// Answers from the context when a user is already set. Otherwise it looks the user up from the
  /// authentication state and stores it in the context, so later reads return early.
  /// </summary>
  public bool IstBenutzerEingeloggt
    {
    get
      {
      if (mKontext?.GD?.AngemeldeterMitarbeiter is not null) return true;
      else
        {
        using (TSZDB lDB = TSZDBFunktionen.NeueDB())
          {
          TBenutzer? lBenutzer = TSZAuthentifizierung.LiefereEingeloggtenBenutzer(lDB, mKontext.GD, mAuthStat);
          if (lBenutzer == null) return false;
          mKontext.SetzeBenutzer(lBenutzer, lDB);
          }
        return true;
        }
      }
    }

  public HeaderNavModell HNModell { get; private set; }
  public NavMenu.NavMenu NavMenuRef { get; set; } = null!;
  public Allgemein.FehlerAnzeige FehlerAnzeige { get; set; } = null!;

  private TSZKontext mKontext = null!;
  private TSZStrings Strings = null!;
  private NavigationManager mNavigationManager;
  private AuthenticationStateProvider mAuthStat;

  public MainLayoutModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, NavigationManager pNavigationManager, AuthenticationStateProvider pAuthStat)
    {
    mKontext = pKontext;
    mKontext.BestimmeTerminalName(pNavigationManager);
    Strings = pStrings;
    mNavigationManager = pNavigationManager;
    mAuthStat = pAuthStat;
    HNModell = new HeaderNavModell(pKontext, pStrings, pDialogService, mNavigationManager, false);
    HNModell.Geändert += Aktualisieren;

    string lDBVersion = BcSystemeinstellungen.ProgrammVersion;
    string lProgrammVersion = mKontext.GD.SystemEinstellungen.DBVersion;

    // The message is formatted in every case. It is only meant for display when DBVersionOK is
    // false.
    DBVersionOK = lProgrammVersion == lDBVersion;
    DBVersionsfehler = string.Format(Strings["Versionskonflikt"], lProgrammVersion, Program.WebclientVersion);
    }

  public void Logge(Exception pEx)
    {
    Program.LoggeFehler(pEx);
    }

  public void Dispose()
    {
    HNModell?.Dispose();
    }

  /// <summary>
  /// Resets the error display first, then forces a full page reload of the current address rather
  /// than client-side navigation.
  /// </summary>
  public void RefreshPageAfterError()
    {
    FehlerAnzeige?.Recover();
    mNavigationManager.NavigateTo(".", true);
    }

  /// <summary>
  /// Unlike IstBenutzerEingeloggt, this clears the context's user when no one is logged in, so an
  /// earlier user does not stay set.
  /// </summary>
  public bool SetzeAngemeldetenBenutzer(AuthenticationStateProvider pAuthStat)
    {
    using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
      {
      TBenutzer? lBenutzer = TSZAuthentifizierung.LiefereEingeloggtenBenutzer(lDB, mKontext.GD, pAuthStat);
      if (lBenutzer == null)
        {
        mKontext.SetzeKeinenBenutzer();
        return false;
        }
      mKontext.SetzeBenutzer(lBenutzer, lDB);
      return true;
      }
    }

  private void Aktualisieren()
    {
    Geändert?.Invoke();
    }
  }
