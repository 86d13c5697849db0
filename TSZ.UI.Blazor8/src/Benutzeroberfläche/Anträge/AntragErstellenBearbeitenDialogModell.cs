/*
 * Model behind the dialog that creates an absence request. The constructor opens one
 * change-enabled database context, loads the substitute list and the request types, and builds the
 * employee and org-unit selection from the logged-in user's permission to file requests in the
 * web. The form binds to the properties for type, period, duration option, times and percentage,
 * and the string time properties parse their input into nullable minute values. ErstelleAntrag
 * then checks these inputs, maps the chosen duration option to a stored duration kind, looks the
 * referenced entities up in the same context, creates the request and saves it.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntrag;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge
{
  public class AntragErstellenBearbeitenDialogModell
  {
    /// <summary>
    /// Kept from construction on and used both to load the choice lists and to create and save the
    /// request in ErstelleAntrag.
    /// </summary>
    TSZKontext mKontext;
    TSZDB mDB;
    public MudForm MudForm { get; set; } = new MudForm();
    public string Beschreibung { get; set; } = string.Empty;
    /// <summary>
    /// Values are parsed by NullableMinutenFromString; a null value means the field was left empty.
    /// </summary>
    int? mUhrzeitVon;
    int? mUhrzeitBis;
    int? mDauer;
    public List<TAntragsArt> AntragsArten { get; set; } = new List<TAntragsArt>();
    public List<TBenutzer> StellvertreterListe { get; set; } = new List<TBenutzer>();
    /// <summary>
    /// Backing field of AntragsArt, whose setter also resets the duration option.
    /// </summary>
    TAntragsArt mAntragsArt;

    public AntragErstellenBearbeitenDialogModell(TSZKontext pKontext, Guid? pSelektiereMitarbeiterID, Guid? pSelektiereOrgeinheitID)
    {
      mKontext = pKontext;
      mDB = TSZDBFunktionen.NeueDBZumÄndern();
      this.StellvertreterListe = mDB.SucheMitarbeiter(pAktiv: true).OrderBy(o => o._Name).ToList();
      this.AntragsArten = mDB.SucheAntragsarten(true, null).OrderBy(o => o.Name).ToList();
      // The permission decides which employees and org units the selection model offers.
      MitarbeiterOrgEinheit lMOEH = LiefereMitarbeiterAntragStellen(mKontext, mDB, mKontext.Berechtigungen.WebAnträgeStellen);
      this.MOFFModell = new MitarbeiterOrgEinheitenEinfachModell(mKontext, lMOEH, pSelektiereMitarbeiterID, pSelektiereOrgeinheitID);
    }

    public bool ValidierungsfehlerAnzeigen { get; set; }
    public AntragDauerOptionen AntragDauerOption { get; set; }
    public bool AntragDauerOptionGültig
    {
      get
      {
        // With no type chosen, the check reports valid, so no error shows before a type is picked.
        if (AntragsArtIstGesetzt == false) return true;

        switch (AntragDauerOption)
        {
          case AntragDauerOptionen.IndividuellZeit:
          case AntragDauerOptionen.IndividuellProzent:
          case AntragDauerOptionen.GanzerTag:
          case AntragDauerOptionen.HalberTag:
            return true;
          default:
            // This includes NichtAusgewählt, which the AntragsArt setter assigns, so the user must
            // pick an option after every type change.
            return false;
        }
      }
    }
    public string AntragUhrzeitVon
    {
      // While a duration is set, the start field displays empty, but the stored start value stays
      // and is still passed on when the request is created.
      get => mDauer.HasValue? string.Empty : mUhrzeitVon.MinutenToString(true, false);
      set => mUhrzeitVon = value.NullableMinutenFromString(true);
    }
    public string AntragUhrzeitBis
    {
      get => mDauer.HasValue ? string.Empty : mUhrzeitBis.MinutenToString(true, false);
      set => mUhrzeitBis = value.NullableMinutenFromString(true);
    }
    public string AntragDauer
    {
      // With both times set, the duration is derived rather than read: a start of 480 and an end
      // of 990 show 510 minutes, and any duration typed in is hidden.
      get => IstStartUndStopGesetzt ? (mUhrzeitBis - mUhrzeitVon).MinutenToString(false, false) : mDauer.MinutenToString(false, false);
      set => mDauer = value.NullableMinutenFromString(false);
    }

    /// <summary>
    /// Gibt an, ob die StartUhrzeit und die StopUhrzeit gesetzt ist.
    /// </summary>
    public bool IstStartUndStopGesetzt => mUhrzeitVon.HasValue && mUhrzeitBis.HasValue;

    /// <summary>
    /// Gibt an, ob die Dauer gesetzt ist.
    /// </summary>
    public bool IstDauerGesetzt => mDauer.HasValue;

    /// <summary>
    /// Gibt an, ob die individuelle Zeiteingabe gültig ist.
    /// </summary>
    public bool IstIndividuelleZeiteingabeGültig
    {
      get
      {
        // Only the individual time option needs time input, and either both times or a duration is
        // enough.
        if (this.AntragDauerOption != AntragDauerOptionen.IndividuellZeit) return true;
        return IstStartUndStopGesetzt || IstDauerGesetzt;
      }
    }

    /// <summary>
    /// Returns an empty selection, only the logged-in employee, the org units allowed through the
    /// relevant employees' rights, or all employees found with pAktiv set plus all org units; any
    /// other permission value throws.
    /// </summary>
    MitarbeiterOrgEinheit LiefereMitarbeiterAntragStellen(TSZKontext pKontext, TSZDB pDB, Berechtigung.RechtAnträgeStellenImWeb pZugriffsRecht)
    {
      switch (pZugriffsRecht)
      {
        case Berechtigung.RechtAnträgeStellenImWeb.NichtBerechtigt:
          return new MitarbeiterOrgEinheit();

        case Berechtigung.RechtAnträgeStellenImWeb.NurEigeneAntraegeStellen:
          {
            TBenutzer lAngemeldeterMitarbeiter = pDB.tBenutzer.Find(pKontext.GD.AngemeldeterMitarbeiter.Id);
            return new MitarbeiterOrgEinheit(lAngemeldeterMitarbeiter);
          }
        case Berechtigung.RechtAnträgeStellenImWeb.BerechtigteMitarbeiterVonAuswaehlbarenOrgEinheitenAntraegeStellen:
          {
            TBenutzer lAngemeldeterMitarbeiter = pDB.tBenutzer.Find(pKontext.GD.AngemeldeterMitarbeiter.Id);
            List<TBenutzer> lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pKontext.GD, lAngemeldeterMitarbeiter);
            List<TOrgEinheit> lOrgEinheiten = pDB.SucheOrgEinheiten();
            List<TOrgEinheit> lAuswählbareOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenAnträgeStellenImWeb(lOrgEinheiten, lFürRechteRelevanteMitarbeiter);
            MitarbeiterOrgEinheit lMOEH = new MitarbeiterOrgEinheit(lAuswählbareOrgEinheiten);
            // Adds the logged-in employee to the org-unit based selection.
            lMOEH.ErgänzeMitarbeiter(lAngemeldeterMitarbeiter);
            return lMOEH;
          }
        case Berechtigung.RechtAnträgeStellenImWeb.AlleAntraegeStellen:
          {
            List<TOrgEinheit> lOrgEinheiten = pDB.SucheOrgEinheiten();
            List<TBenutzer> lBenutzer = pDB.SucheMitarbeiter(pAktiv: true);
            MitarbeiterOrgEinheit lMOEH = new MitarbeiterOrgEinheit(lBenutzer, lOrgEinheiten);
            return lMOEH;
          }
      }

      throw new NotImplementedException();
    }

    public TAntragsArt AntragsArt
    {
      get => mAntragsArt;
      set
      {
        mAntragsArt = value;
        // A new type always forces the duration option back to NichtAusgewählt.
        AntragDauerOption = AntragDauerOptionen.NichtAusgewählt;
      }
    }

    public bool AntragsArtIstGesetzt => this.mAntragsArt != null;
    public TBenutzer? Stellvertreter { get; set; }
    /// <summary>
    /// Null while no employee is selected, which makes ErstelleAntrag return false.
    /// </summary>
    public Guid? AntragstellerID => this.MOFFModell.SelektierterMitarbeiter?.Id;
    public int? ProzAnteil { get; set; }
    /// <summary>
    /// Null, zero and negative values are invalid; no upper bound is checked here.
    /// </summary>
    public bool ProzAnteilIstGültig => (this.ProzAnteil ?? 0) > 0;
    public DateRange? Zeitraum { get; set; }

    public bool ZeitraumIstGültig
    {
      get
      {
        if (this.Zeitraum == null) return false;
        // A range whose start equals its end, such as a single day, counts as valid.
        if (this.Zeitraum.End < this.Zeitraum.Start) return false;

        return true;
      }
    }

    public MitarbeiterOrgEinheitenEinfachModell MOFFModell { get; private set; }


    /// <summary>
    /// Erstellt den Abwesenheitsantrag.
    /// </summary>
    public bool ErstelleAntrag()
    {
      // Set before any check, so the form shows its validation messages even when the method
      // returns false.
      ValidierungsfehlerAnzeigen = true;

      if (this.AntragsArtIstGesetzt == false) return false;
      if (this.AntragstellerID == null) return false;
      if (this.Zeitraum == null) return false;
      if (this.Zeitraum.Start == null || this.Zeitraum.End == null) return false;
      if (this.Zeitraum.Start > this.Zeitraum.End) return false;

      // Whole and half days are stored as percentage requests with 100 and 50, overwriting any
      // percentage entered before.
      Konstanten.DauerOptionenWert lDauerOption;
      switch (this.AntragDauerOption)
      {
        case AntragDauerOptionen.IndividuellZeit:
          if (IstIndividuelleZeiteingabeGültig == false) return false;
          lDauerOption = Konstanten.DauerOptionenWert.Zeit;
          break;
        case AntragDauerOptionen.IndividuellProzent:
          if (ProzAnteilIstGültig == false) return false;
          lDauerOption = Konstanten.DauerOptionenWert.Prozent;
          break;
        case AntragDauerOptionen.GanzerTag:
          lDauerOption = Konstanten.DauerOptionenWert.Prozent;
          this.ProzAnteil = 100;
          break;
        case AntragDauerOptionen.HalberTag:
          lDauerOption = Konstanten.DauerOptionenWert.Prozent;
          this.ProzAnteil = 50;
          break;
        default:
          return false;
      }

      // The employee, type and substitute are looked up by ID in mDB before being handed to
      // BcAntrag.AntragErzeugen.
      TBenutzer lMitarbeiter = mDB.tBenutzer.Find(this.AntragstellerID.Value);
      TAntragsArt lAntragsArt = mDB.tAntragsArt.Find(this.mAntragsArt.ID);
      TBenutzer? lStellvertreter = mDB.tBenutzer.Find(this.Stellvertreter?.Id);
      // For time-based requests the percentage argument is ProzAnteil or 0.
      var lAntrag = BcAntrag.AntragErzeugen(mDB, Zeitraum.Start.Value, Zeitraum.End.Value, lMitarbeiter, lAntragsArt,
                                            lDauerOption, mUhrzeitVon, mUhrzeitBis, mDauer, this.ProzAnteil ?? 0, this.Beschreibung, this.mKontext.GD, lStellvertreter, out var lStellvertretung);
      // True is returned only after the new request has been saved.
      TSZDBFunktionen.SpeichereTSZDB(mDB, mKontext.GD);

      return true;
    }
  }
}
