using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.BusinessLogik.Lohnexport;
using TSZ.UI.Blazor8.Logik;
using static TSZ.BusinessLogik.Lohnexport.Einstellungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
  /// <summary>
  /// Seitenmodell für die Lohnverbuchungseinstellungen
  /// </summary>
  public class EinstellungenLohnexportSeiteModell : IDisposable
  {
    /// <summary>
    /// Ereignis, das eintritt, wenn sich die Einstellungen geändert haben.
    /// </summary>
    public event Action? Geändert;

    private readonly TSZKontext mKontext;
    private TSZStrings Strings;
    private IDialogService mDialogService;
    private TSZScripts mTSZScripts;
    private Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB mDB;

    /// <summary>
    /// Die aktuellen Lohnverbuchungseinstellungen.
    /// </summary>
    public TSZ.BusinessLogik.Lohnexport.Einstellungen Lohneinstellungen { get; private set; }

    /// <summary>
    /// Die zugehörigen Systemeinstellungen.
    /// </summary>
    public SystemEinstellungen SystemEinstellungen { get; private set; }

    /// <summary>
    /// Die verfügbaren Exportformate
    /// </summary>
    public List<ExportFormatWerte> ExportFormate { get; set; }

    /// <summary>
    /// Das ausgewählte Exportformat.
    /// </summary>
    public ExportFormatWerte AusgewählesExportFormat
    {
      get { return this.Lohneinstellungen.ExportFormat; }
      set
      {
        // Like the wage-type setters, this stores the value and saves immediately. No separate
        // save step exists on this page.
        this.Lohneinstellungen.ExportFormat = value;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Ob die Fehlermarkierungen angezeigt werden sollen.
    /// </summary>
    public bool ValidierungsfehlerAnzeigen { get; private set; }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 1.
    /// </summary>
    public string BezeichnungZK1
    {
      // The ZK label and visibility getters read the current SystemEinstellungen. After each save
      // that reference points to the reloaded object, so labels changed elsewhere show up after
      // the next change on this page.
      get { return this.SystemEinstellungen.ZK1Bezeichnung; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 2.
    /// </summary>
    public string BezeichnungZK2
    {
      get { return this.SystemEinstellungen.ZK2Bezeichnung; }
    }

    /// <summary>
    /// Ob das Feld ZK3 sichtbar geschaltet ist.
    /// </summary>
    public bool IstZK3Sichtbar
    {
      get { return this.SystemEinstellungen.ZK3Sichtbar; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 3.
    /// </summary>
    public string BezeichnungZK3
    {
      get { return this.SystemEinstellungen.ZK3Bezeichnung; }
    }

    /// <summary>
    /// Ob das Feld ZK4 sichtbar geschaltet ist.
    /// </summary>
    public bool IstZK4Sichtbar
    {
      get { return this.SystemEinstellungen.ZK4Sichtbar; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 4.
    /// </summary>
    public string BezeichnungZK4
    {
      get { return this.SystemEinstellungen.ZK4Bezeichnung; }
    }

    /// <summary>
    /// Ob das Feld ZK5 sichtbar geschaltet ist.
    /// </summary>
    public bool IstZK5Sichtbar
    {
      get { return this.SystemEinstellungen.ZK5Sichtbar; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 5.
    /// </summary>
    public string BezeichnungZK5
    {
      get { return this.SystemEinstellungen.ZK5Bezeichnung; }
    }

    /// <summary>
    /// Ob das Feld ZK6 sichtbar geschaltet ist.
    /// </summary>
    public bool IstZK6Sichtbar
    {
      get { return this.SystemEinstellungen.ZK6Sichtbar; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 6.
    /// </summary>
    public string BezeichnungZK6
    {
      get { return this.SystemEinstellungen.ZK6Bezeichnung; }
    }

    /// <summary>
    /// Ob das Feld ZK7 sichtbar geschaltet ist.
    /// </summary>
    public bool IstZK7Sichtbar
    {
      get { return this.SystemEinstellungen.ZK7Sichtbar; }
    }

    /// <summary>
    /// Die Bezeichnung der Zusatzkonten 7.
    /// </summary>
    public string BezeichnungZK7
    {
      get { return this.SystemEinstellungen.ZK7Bezeichnung; }
    }

    /// <summary>
    /// Die ausgewählte Sollkorrektur-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartSoll
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartSoll.HasValue)
        {
          return null;
        }

        // Yields null when the stored id has no match in Lohnarten, for example when that wage
        // type was removed after the list was loaded. The stored id itself stays untouched until a
        // new value is set.
        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartSoll).FirstOrDefault();
      }
      set
      {
        // Setting null clears the mapping. Every selection, even one equal to the current value,
        // triggers a full save and raises Geändert.
        this.Lohneinstellungen.LohnartSoll = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte Monatsabschluss-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartIst
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartIst.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartIst).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartIst = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte Ganztagszuschlag-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartGZ
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartGZ.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartGZ).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartGZ = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte ZK3-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartZK3
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartZK3.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartZK3).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartZK3 = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte ZK4-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartZK4
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartZK4.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartZK4).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartZK4 = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte ZK5-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartZK5
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartZK5.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartZK5).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartZK5 = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte ZK6-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartZK6
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartZK6.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartZK6).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartZK6 = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte ZK7-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartZK7
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartZK7.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartZK7).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartZK7 = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte Ferien-Saldo-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartFerienSaldo
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartFerienSaldo.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartFerienSaldo).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartFerienSaldo = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die ausgewählte Ferien-Bilanz-Lohnart.
    /// </summary>
    public Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? LohnartFerienBilanz
    {
      get
      {
        if (!this.Lohneinstellungen.LohnartFerienBilanz.HasValue)
        {
          return null;
        }

        return this.Lohnarten.Where(l => l.Id == this.Lohneinstellungen.LohnartFerienBilanz).FirstOrDefault();
      }
      set
      {
        this.Lohneinstellungen.LohnartFerienBilanz = value?.Id;
        this.SpeichereEinstellungen();
      }
    }

    /// <summary>
    /// Die vorhandenen Lohnarten.
    /// </summary>
    public List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart> Lohnarten { get; private set; } = new List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart>();

    /// <summary>
    /// Initialisiert eine neue Instanz des Einstellungen-Lohnverbuchung-Seitenmodells.
    /// </summary>
    public EinstellungenLohnexportSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TSZScripts pTSZScripts)
    {
      // This model owns this database instance and releases it in Dispose. BestimmeLohnarten reads
      // through it, so it has to exist before the wage types are loaded.
      this.mDB = TSZDBFunktionen.NeueDBZumÄndern();
      this.mKontext = pKontext;
      this.Strings = pStrings;
      this.mDialogService = pDialogService;
      this.mTSZScripts = pTSZScripts;

      // Hole die aktuellen Systemeinstellungen für Lohnverbuchungen.
      BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);

      // Hole die Systemeinstellungen.
      this.SystemEinstellungen = mKontext.GD.SystemEinstellungen;

      // Hole die Lohnarten.
      this.Lohnarten = this.BestimmeLohnarten();

      // Hole die Lohnverbuchungseinstellungen.
      this.Lohneinstellungen = TSZ.BusinessLogik.Lohnexport.Einstellungen.Neu(mKontext.GD.SystemEinstellungen);

      // Die verfügbaren Exportformate
      this.ExportFormate = Enum
        .GetValues(typeof(ExportFormatWerte))
        .Cast<ExportFormatWerte>()
        .Distinct()
        .ToList();
    }

    /// <summary>
    /// Ermittelt die vorhandenen Lohnarten.
    /// </summary>
    public List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart> BestimmeLohnarten()
    {
      List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart> lohnarten = TSZDBEx.SucheLohnarten(this.mDB);
      // The list is sorted by Nummer so that the selection lists show wage types in number order
      // rather than in query order.
      return lohnarten.OrderBy(p => p.Nummer).ToList();
    }

    /// <summary>
    /// Übersetzt einen ExportFormatWert in die entsprechende Bezeichnung.
    /// </summary>
    public string ÜbersetzeExportFormate(TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte pExportFormat)
    {
      switch (pExportFormat)
      {
        case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Standard:
          // The arguments are lookup keys for TSZStrings, and the displayed text comes from that
          // lookup. Changing a key string changes which translation is found.
          return this.Strings["Timesafe Standardformat (.csv)"];
        case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Sage50Winlohn:
          return this.Strings["Sage 50 Winlohn (.asc)"];
        case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Sage200Connect:
          return this.Strings["Sage 200 Connect Lohndaten (.csv)"];
        case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.Heimsoft:
          return this.Strings["Heimsoft"];
        case TSZ.BusinessLogik.Lohnexport.Einstellungen.ExportFormatWerte.AbacusFlatfile:
          return this.Strings["Abacus Flat File (.asc)"];
        default:
          // Any ExportFormatWerte member without a case here throws. ExportFormate lists every
          // enum value, so adding a member to the enum without a label here breaks rendering of
          // the whole format list.
          throw new NotSupportedException();
      }
    }

    /// <summary>
    /// Übersetzt eine Lohnart in die entsprechende Bezeichnung.
    /// </summary>
    public string ÜbersetzeLohnart(Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart? pLohnart)
    {
      // This returns null for a null wage type, so an empty selection shows no text.
      return pLohnart?._Beschreibung;
    }

    /// <summary>
    /// Speichert die Einstellungen in der Datenbank
    /// und löst das Geändert-Ereignis aus.
    /// </summary>
    private void SpeichereEinstellungen()
    {
      // The order matters. The settings are copied into the current SystemEinstellungen object and
      // persisted, then reloaded, and GD is reset. The reference is read again only after that, so
      // the ZK labels and visibility flags come from the reloaded state and not the object that
      // was just written.
      this.Lohneinstellungen.SpeichereInSystemeinstellungen(SystemEinstellungen);
      BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);

      BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
      mKontext.SetzeGDZurück();
      this.SystemEinstellungen = mKontext.GD.SystemEinstellungen;

      // This is raised last so that subscribers see the already persisted and reloaded settings.
      // Lohneinstellungen itself is not rebuilt here and keeps the values just set.
      this.Geändert?.Invoke();
    }

    /// <summary>
    /// Löst die belegten Ressourcen
    /// </summary>
    public void Dispose()
    {
      // The null-conditional call makes a repeated or early Dispose harmless for this field.
      mDB?.Dispose();
    }
  }
}
