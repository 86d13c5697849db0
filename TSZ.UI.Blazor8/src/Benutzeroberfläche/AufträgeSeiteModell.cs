/*
 * Page model for the order list. It keeps a context from NeueDB that is disposed and replaced on
 * every reload, loads orders filtered by the active, inactive or all status, sorts them by number
 * and fills each order's Orgeinheiten display text from the org units loaded in the constructor.
 * Activating and deleting each open their own editable context, the detail dialog saves through
 * its own model, and each of these then reloads the list. A reload raises Geändert for the view,
 * and Dispose releases the current context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System.Runtime.CompilerServices;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Aufträge;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
  public class AufträgeSeiteModell: IDisposable
  {
    readonly TSZKontext mKontext;
    TSZStrings Strings;
    IDialogService mDialogService;
    FortschrittService mFortschrittService;
    /// <summary>
    /// Loaded once in the constructor and reused for name lookup on every reload;
    /// AktualisiereAufträge does not refresh it.
    /// </summary>
    List<TOrgEinheit> mOrgEinheiten;
    TSZDB mDB;
    public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; set; }

    public event Action Geändert;

    /// <summary>
    /// Null orders never match, an empty or whitespace search matches every order, otherwise the
    /// text is a case-insensitive substring of ListenBezeichnung.
    /// </summary>
    internal bool SucheFilter(TAuftrag pAuftrag) {
      if (pAuftrag == null) return false;
      if (string.IsNullOrWhiteSpace(SucheText)) return true;
      if (pAuftrag.ListenBezeichnung.Contains(SucheText, StringComparison.OrdinalIgnoreCase)) return true;
      return false;
    }


    public List<TAuftrag> Aufträge { get; private set; } = new List<TAuftrag>();
    public string SucheText { get; set; } = "";

    public AufträgeSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService) {
      mKontext = pKontext;
      Strings = pStrings;
      mDialogService = pDialogService;
      mFortschrittService = pFortschrittService;
      mDB = TSZDBFunktionen.NeueDB();

      StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
      // Changing the status filter reloads the list through this subscription.
      StatusFilterModell.Aktualisiere += AktualisiereAufträge;

      mOrgEinheiten = BestimmeOrganisationseinheiten();
      AktualisiereAufträge();
    }

    public void ButtonAktualisieren() {
      AktualisiereAufträge();
      mKontext.AktualisiereBerechtigungen(mDB);
    }

    public void AktualisiereAufträge() {
      // The progress display is started without awaiting, so loading continues at once.
      mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
      // The previous context is disposed before creating a new one, so each reload reads fresh
      // data and only one page context stays open.
      mDB?.Dispose();
      mDB = TSZDBFunktionen.NeueDB();

      var lAktivität = LiefereAktivitätsStatusAusEnum(StatusFilterModell.SelektierterStatus);
      Aufträge = TSZDBEx.SucheAufträge(mDB, lAktivität)
        .OrderBy(o => o.Auftragsnummer)
        .ToList();
      // Example with units A, B, C: no ids gives "<Keine>", ids containing the "all" marker give
      // "<Alle>", and ids of C and A give "A, C", following the name order of mOrgEinheiten.
      foreach (var lAuftrag in Aufträge) {
        var lOrgeinheitenIDs = lAuftrag.OrgeinheitenIDs;
        if (lOrgeinheitenIDs.Count == 0) {
          lAuftrag.Orgeinheiten = Strings["<Keine>"];
        } else if (lOrgeinheitenIDs.Contains(Konstanten.GUID_Alle)) {
          lAuftrag.Orgeinheiten = Strings["<Alle>"];
        } else {
          var lOrgNamen = mOrgEinheiten
            .Where(oe => lOrgeinheitenIDs.Cast<Guid>().Contains(oe.Id))
            .Select(oe => oe.Name);
          lAuftrag.Orgeinheiten = string.Join(", ", lOrgNamen);
        }
      }
      Geändert?.Invoke();
    }

    public async void AuftragAktiveren(TAuftrag pAuftrag) {
      if (pAuftrag.Aktiv) {
        return;
      }
      var lResult = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["AuftragAktivierenFrage"], Strings["Abbrechen"], Strings["Aktivieren"], MudBlazor.Color.Success);
      if (lResult.Canceled) {
        return;
      }
      AktivereAuftrag(pAuftrag.Id);
      AktualisiereAufträge();
    }
    public async void AuftragLöschen(TAuftrag pAuftrag) {
      // Only active orders ask for confirmation and are deleted; for an inactive order the list is
      // just reloaded.
      if (pAuftrag.Aktiv) {
        var lResult = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["AuftragLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"], MudBlazor.Color.Error);
        if (lResult.Canceled) {
          return;
        }
        LöscheAuftrag(pAuftrag.Id);
      }
      AktualisiereAufträge();
    }
    public async void AuftragDetailDialogAnzeigen(TAuftrag pAuftrag) {
      // A null order passes no id, so the detail model creates a new order.
      var lParameter = new AuftragDetailDialogModell(mKontext, Strings, pAuftrag?.Id);

      var result = await Dialoge.ÖffneDialog<AuftragDetailDialog, AuftragDetailDialogModell>(mDialogService, x => x.DetailModell, lParameter);
      // A cancelled dialog skips the reload, leaving the list as it was.
      if (result.Canceled) {
        return;
      }
      AktualisiereAufträge();
    }
    public bool IstAuftragAktiv(TAuftrag pAuftrag) {
      return pAuftrag.Aktiv;
    }
    public List<TOrgEinheit> BestimmeOrganisationseinheiten() {
      List<TOrgEinheit> lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
      lOrgEinheiten = lOrgEinheiten
        .OrderBy(p => p.Name)
        .ToList();
      return lOrgEinheiten;
    }
    public async void ErstelleBerichtAuftagsblätter(TAuftrag pAuftrag) {
      var lAuftragsListe = new List<TAuftrag>() { pAuftrag };
      var lBericht = FacBerichte.LiefereAuftragsblätterBericht(lAuftragsListe, mKontext.GD);
      await BerichtAnzeige.ZeigeBerichtAlsDialog(lBericht, mDialogService);
    }
    public void Dispose() {
      mDB?.Dispose();
    }
    /// <summary>
    /// Maps the filter state to the pAktiv argument of SucheAufträge: null for all, true for
    /// active, false for inactive; any other value throws.
    /// </summary>
    private bool? LiefereAktivitätsStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus) {
      switch (pSelektierterStatus) {
        case AktivInaktivAlleStatus.Alle:
          return null;
        case AktivInaktivAlleStatus.Aktive:
          return true;
        case AktivInaktivAlleStatus.Inaktive:
          return false;
        default:
          throw new NotImplementedException();
      }
    }
    void LöscheAuftrag(Guid pAuftragId) {
      // Each action uses its own editable context, disposed when the method returns and separate
      // from the page's mDB.
      using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
      var lAuftrag = lDB.tAuftrag.Find(pAuftragId);
      BcAuftrag.Lösche(lDB, lAuftrag);
      BcTSZDB.Speichere(lDB, mKontext.GD, true);
    }

    void AktivereAuftrag(Guid pAuftragId) {
      using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
      var lAuftrag = lDB.tAuftrag.Find(pAuftragId);
      // An order that can no longer be found is ignored and nothing is saved.
      if (lAuftrag == null) {
        return;
      }
      lAuftrag.Aktiv = true;
      BcTSZDB.Speichere(lDB, mKontext.GD, true);
    }
  }
}
