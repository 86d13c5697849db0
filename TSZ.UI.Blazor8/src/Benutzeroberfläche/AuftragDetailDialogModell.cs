/*
 * Backs a dialog that edits one order, either loading an existing one by id or creating a new one,
 * inside one editable database context that lives as long as the model. The constructor loads the
 * order and the org units sorted by name, then seeds the selection from the order's stored unit
 * ids, where the "all" marker selects every unit. Setting the selection or calling Update raises
 * Geändert so the view can refresh. Speichere first copies the selection into the order, then
 * checks number, description and uniqueness, and writes the context only when all pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System.Runtime.CompilerServices;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
  public class AuftragDetailDialogModell
  {
    readonly TSZKontext mKontext;
    /// <summary>
    /// Holds the loaded or created order and the org units; Speichere writes this context, so every
    /// edit made in the dialog must go through it.
    /// </summary>
    TSZDB mDBZumÄndern;
    bool mAuftragBestehend;
    TSZStrings mStrings;
    string mZeitvorgabe = string.Empty;
    public Action Geändert { get; set; }
    public TAuftrag Auftrag { get; private set; }
    public bool ValidierungsfehlerAnzeigen { get; set; }
    public string Zeitvorgabe { 
      get => mZeitvorgabe; 
      set => mZeitvorgabe = value; 
    }

    /// <summary>
    /// Round-trips the text through the order's formatting property so the field shows the value as
    /// the order stores it after parsing; a text that is no time leaves the stored value.
    /// </summary>
    public void SetzeZeitvorgabe() {
      try {
        Auftrag.ZeitvorgabeFormatiert = mZeitvorgabe;
      } catch (FormatException) {
      }
      mZeitvorgabe = Auftrag.ZeitvorgabeFormatiert;
    }
    public bool IstAuftragBestehend => mAuftragBestehend;
    public bool IstAuftragsnummerGültig => AuftragsnummerIstGültig(Auftrag.Auftragsnummer);
    public bool IstBezeichnungDesAuftragsGültig => IstDerWertGültig(Auftrag.Bezeichnung);
    public List<TOrgEinheit> Organisationseinheiten { get; private set; } = new List<TOrgEinheit>();
    public MudForm Form { get; set; } = new MudForm();

    IEnumerable<TOrgEinheit> mSelektierteOrgEinheiten;
    public IEnumerable<TOrgEinheit> SelektierteOrgEinheiten {
      get => mSelektierteOrgEinheiten;
      set {
        mSelektierteOrgEinheiten = value;
        // Raising Geändert here lets the view re-render the selection summary after the user picks
        // units.
        Update();
      }
    }

    public AuftragDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pAuftragId = null) {
      mKontext = pKontext;
      mStrings = pStrings;
      mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
      Auftrag = BestimmeAuftrag(pAuftragId , out var lAuftragBestehend);
      mAuftragBestehend = lAuftragBestehend;
      Organisationseinheiten = BestimmeOrganisationseinheiten();

      // An order stored with the "all" marker shows every unit as selected, instead of matching
      // individual ids.
      if (Auftrag.OrgeinheitenIDs.Contains(Konstanten.GUID_Alle)) {
        mSelektierteOrgEinheiten = Organisationseinheiten;
      } else {
        // Deferred query: it re-reads Auftrag.OrgeinheitenIDs each time it is enumerated until the
        // setter or a save attempt replaces it.
        mSelektierteOrgEinheiten = Organisationseinheiten
          .Where(oe => Auftrag.OrgeinheitenIDs.Contains(oe.Id));
      }
      mZeitvorgabe = Auftrag.ZeitvorgabeFormatiert;
    }
    public void Update() {
      Geändert?.Invoke();
    }

    TAuftrag BestimmeAuftrag(Guid? pAuftragId, out bool pAuftragBestehend) {
      // A supplied id means an existing order that is looked up in the editable context; no id
      // creates a new one.
      pAuftragBestehend = pAuftragId != null;
      if (pAuftragBestehend) {
        return mDBZumÄndern.tAuftrag.Find(pAuftragId.Value);
      }
      TAuftrag lAuftrag = BcAuftrag.ErzeugeNeuenAuftrag(mDBZumÄndern);
      // New orders start with empty number and description, so both validity checks fail until the
      // user fills them, and the Length check on the number never meets null here.
      lAuftrag.Auftragsnummer = string.Empty;
      lAuftrag.Bezeichnung = string.Empty;
      return lAuftrag;
    }

    List<TOrgEinheit> BestimmeOrganisationseinheiten() {
      List<TOrgEinheit> lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDBZumÄndern);
      lOrgEinheiten = lOrgEinheiten
        .OrderBy(p => p.Name)
        .ToList();
      return lOrgEinheiten;
    }

    public List<TAuftrag> BestimmeAufträge() {
      List<TAuftrag> lAufträge = TSZDBEx.SucheAufträge(mDBZumÄndern, pAktiv: true);
      return lAufträge
        .OrderBy(p => p.Bezeichnung)
        .ToList();
    }

    public bool ExistiertAuftrag => AuftragExistiert(Auftrag.Auftragsnummer);

    /// <summary>
    /// With 5 units: 0 selected gives "&lt;Keine&gt;", 1 gives that unit's name, 5 gives
    /// "&lt;Alle&gt;", and 3 gives "3", the localized "von_", "5" and the localized unit label.
    /// </summary>
    public string SelektierteOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte) {
      int lAnzahlOrgeinheiten = Organisationseinheiten.Count();
      int lAnzahlSelektierte = pSelektierte.Count();
      if (lAnzahlSelektierte == 0) {
        return mStrings["<Keine>"];
      }
      if (lAnzahlSelektierte == 1) {
        return pSelektierte.FirstOrDefault()?.Name;
      }
      if (lAnzahlOrgeinheiten == lAnzahlSelektierte) {
        return mStrings["<Alle>"];
      }
      return $"{lAnzahlSelektierte} {mStrings["von_"]} {lAnzahlOrgeinheiten} {mStrings["Org. Einheiten"]}";
    }

    bool IstDerWertGültig(string pWert) {
      return !string.IsNullOrEmpty(pWert);
    }

    public bool Speichere() {
      ÜbernehmeDaten();
      if (!ValidierungIstOk()) {
        return false;
      }
      BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
      return true;
    }

    private void ÜbernehmeDaten() {
      // Materialising freezes the selection so it no longer depends on Auftrag.OrgeinheitenIDs,
      // which is rewritten just below.
      mSelektierteOrgEinheiten = mSelektierteOrgEinheiten.ToList();
      // Selecting every unit stores the "all" marker rather than each id; with 4 units, 4 selected
      // stores the marker and 3 selected stores three ids.
      if (mSelektierteOrgEinheiten.Count() == Organisationseinheiten.Count) {
        Auftrag.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString();
      }  else {
        Auftrag.OrgeinheitenIDs = mSelektierteOrgEinheiten
          .Select(oe => oe.Id)
          .Cast<object>()
          .ToList();
      }
    }

    bool AuftragsnummerIstGültig(string pAuftragsnummer) {
      return pAuftragsnummer.Length > 0;
    }
    bool AuftragExistiert(string pAuftragsnummer) {
      List<TAuftrag> lFunktionen;
      lFunktionen = TSZDBEx.SucheAufträge(mDBZumÄndern, null, pAuftragsnummer);
      // For a new order any order with that number is a duplicate; for an existing one only orders
      // with a different Id count, so the order does not clash with itself.
      if (!mAuftragBestehend) {
        return lFunktionen.Count() > 0;
      }
      return lFunktionen
        .Where(sf => sf.Id != Auftrag.Id)
        .Any();
    }

    /// <summary>
    /// Form field callback: it returns null, meaning no error shown, until a save attempt turns
    /// ValidierungsfehlerAnzeigen on, so a freshly opened dialog shows no messages.
    /// </summary>
    public string ValidiereAuftragsnummer(string pAuftragsnummer) {
      if (!ValidierungsfehlerAnzeigen) {
        return null;
      }
      if (!AuftragsnummerIstGültig(pAuftragsnummer)) {
        return mStrings["Bitte Auftragsnummer eingeben"];
      }

      if (AuftragExistiert(pAuftragsnummer)) {
        return mStrings["AuftragExistiertBereits"];
      }
      return null;
    }
    public bool ValidierungIstOk() {
      // The flag is set before Form.Validate so the field callbacks report their messages; the
      // result still comes from the checks below, not from the form.
      ValidierungsfehlerAnzeigen = true;
      Form.Validate();
      if (!IstAuftragsnummerGültig) {
        return false;
      }
      if (!IstBezeichnungDesAuftragsGültig) {
        return false;
      }

      if (ExistiertAuftrag) {
        return false;
      }

      return true;
    }
  }
}
