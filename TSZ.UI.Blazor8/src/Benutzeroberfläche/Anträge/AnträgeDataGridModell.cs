/*
 * Model behind the grid of requests. It holds the loaded list and decides per request, from the
 * user's web approval permission, the request status and its bookings, whether editing or deletion
 * is offered. Approving or rejecting and deleting each open a fresh change-enabled context, reload
 * the request by ID, ask the user through a dialog, save, and only then raise Geändert so the
 * owner can reload. Dispose replaces the list with an empty one.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntrag;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge
{
  public class AnträgeDataGridModell
  {
    public TSZKontext mKontext;
    private TSZStrings mTSZStrings;
    public List<TAntrag> Anträge { get; set; } = new List<TAntrag>();

    public AnträgeDataGridModell(TSZKontext pKontext, TSZStrings pStrings)
    {
      this.mKontext = pKontext;
      this.mTSZStrings = pStrings;
    }

    /// <summary>
    /// Wird aufgerufen, nachdem der Antrag bearbeitet oder gelöscht wurde.
    /// </summary>
    public Action? Geändert { get; set; }



    /// <summary>
    /// Gibt an, ob der Antragsstatus noch änderbar ist.
    /// </summary>
    public bool IstDerStatusNochÄnderbar(AntragsStatus? pAntragStatus)
    {
      // Only NichtEntschieden and Stellvertretung count as still open; null and every other status
      // are treated as final.
      if (pAntragStatus == null) return false;
      if (pAntragStatus == TAntrag.AntragsStatus.NichtEntschieden) return true;
      if (pAntragStatus == TAntrag.AntragsStatus.Stellvertretung) return true;
      return false;
    }

    /// <summary>
    /// Gibt an, ob der Antrag bearbeitbar ist.
    /// </summary>
    public bool AntragIstÄnderbar(TAntrag pAntrag)
    {
      // Editing needs both the permission for this request and a status that is still open.
      bool lIstDasRechtVorhanden = this.IstDasRechtVorhanden(pAntrag);
      if (lIstDasRechtVorhanden == false) return false;

      bool lStatusNochÄnderbar = this.IstDerStatusNochÄnderbar(pAntrag.Status);
      if (lStatusNochÄnderbar == false) return false;

      return true;
    }


    /// <summary>
    /// Gibt an, ob der Antrag löschbar ist.
    /// </summary>
    public bool AntragIstLöschbar(TAntrag pAntrag)
    {
      bool lLöschenRechtVorhanden = this.IstDasRechtZumLöschenVorhanden(pAntrag);
      if (lLöschenRechtVorhanden == false) return false;

      // A request with any booking that carries an AbschlussID cannot be deleted; the request
      // status is not checked for deletion.
      bool lKeineBuchungAbgeschlossen = pAntrag.Buchungen.Where(o => o.AbschlussID != null).Any() == false;
      if (lKeineBuchungAbgeschlossen == false) return false;

      return true;
    }


    /// <summary>
    /// Gibt an, ob die Anträge-Bearbeitungsrechte vorhanden sind.
    /// </summary>
    public bool IstDasRechtVorhanden(TAntrag pAntrag)
    {
      // View-only rights never allow editing, and the substitution right excludes the logged-in
      // employee's own requests.
      switch (this.mKontext.Berechtigungen.WebAnträge)
      {
        case RechtAnträgeBewilligenImWeb.NichtBearbeiten:
          return false;

        case RechtAnträgeBewilligenImWeb.Ansehen:
          return false;

        case RechtAnträgeBewilligenImWeb.InstellvertretungAntraegeBewilligen:
          if (pAntrag.MitarbeiterID == this.mKontext.GD.AngemeldeterMitarbeiter.Id) return false;
          return true;

        case RechtAnträgeBewilligenImWeb.BerechtigteMitarbeiterVonAuswaehlbarenOrgEinheitenAntraegeBewilligen:
        case RechtAnträgeBewilligenImWeb.AlleAntraegeBewilligen:
          return true;

        default:
          throw new NotImplementedException("Berechtigung nicht implementiert.");
      }
    }

    /// <summary>
    /// Gibt an, ob die Anträge-Bearbeitungsrechte vorhanden sind.
    /// </summary>
    public bool IstDasRechtZumLöschenVorhanden(TAntrag pAntrag)
    {
      // Only AlleAntraegeBewilligen allows deletion; any unknown permission value throws.
      switch (this.mKontext.Berechtigungen.WebAnträge)
      {
        case RechtAnträgeBewilligenImWeb.NichtBearbeiten:
          return false;

        case RechtAnträgeBewilligenImWeb.Ansehen:
          return false;

        case RechtAnträgeBewilligenImWeb.InstellvertretungAntraegeBewilligen:
        case RechtAnträgeBewilligenImWeb.BerechtigteMitarbeiterVonAuswaehlbarenOrgEinheitenAntraegeBewilligen:
          return false;

        case RechtAnträgeBewilligenImWeb.AlleAntraegeBewilligen:
          return true;

        default:
          throw new NotImplementedException("Berechtigung nicht implementiert.");
      }
    }



    public async Task EntscheideAntrag(IDialogService pDialogService, TAntrag? pAntrag, bool pBewilligen)
    {
      var lAntragID = pAntrag?.ID;
      using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
      // The request is reloaded in this context so that the changes made here are saved by
      // SpeichereTSZDB; if it is not found, nothing happens.
      var lAntrag = lDB.tAntrag.Find(lAntragID);
      if (lAntrag == null) return;

      var lAntwort = await AntragEntscheidDialog.ÖffneDialog(pDialogService, pBewilligen);
      // A cancelled dialog returns before anything is changed or saved.
      if (lAntwort.Antwort.Canceled) return;

      var lAnmelder = this.mKontext.GD.AngemeldeterMitarbeiter.Id; // Der Entscheider des Antrags
      // The reason from the dialog is stored for both approval and rejection.
      lAntrag.Begründung = lAntwort.Begründung;

      if (pBewilligen)
      {
        // Approval receives the database context, rejection does not.
        BcAntrag.AntragBewilligen(lDB, lAntrag, lAnmelder);
      }
      else
      {
        BcAntrag.AntragAblehnen(lAntrag, lAnmelder);
      }

      TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
      // Raised only after saving, so listeners reload the saved state.
      Geändert?.Invoke();
    }

    public bool PagerAnzeigen
    {
      get
      {
        Int32 lAnzahl = this.Anträge.Count;
        // The pager appears only above 100 requests; exactly 100 are shown without it.
        return lAnzahl > 100;
      }
    }


    public async Task LöscheAntrag(IDialogService pDialogService, TAntrag? pAntrag)
    {
      var lAntragID = pAntrag?.ID;
      using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
      var lAntrag = lDB.tAntrag.Find(lAntragID);
      if (lAntrag == null) return;

      var lZeigeBestätigungDialog = await Dialoge.ZeigeBestätigungDialog(pDialogService, this.mTSZStrings["AntragLöschenFrage"],
                                                                         this.mTSZStrings["Abbrechen"],
                                                                         this.mTSZStrings["Löschen"], Color.Error);
      // Cancelling the confirmation leaves the request untouched.
      if (lZeigeBestätigungDialog.Canceled) return;

      // A linked substitution is deleted before the request itself.
      var lStellvertretung = lDB.tStellvertretung.Find(lAntrag.Stellvertretung?.Id);
      if (lStellvertretung != null)
      {
        BcStellvertretungen.Lösche(lDB, lStellvertretung);
      }

      BcAntrag.LöscheAntrag(lDB, lAntrag);
      TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
      Geändert?.Invoke();
    }

    internal void Dispose()
    {
      // Drops the references to the loaded requests.
      Anträge = new List<TAntrag>();
    }
  }
}
