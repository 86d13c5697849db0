using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
  /// <summary>Beschreibt die Regelparameter eines Tagesprogrammes</summary>
  public class TPParameter : SerialisierbareKlasse
  {
    #region Private Felder
    private int mSollzeit;
    private bool mZeitüberschneidungenPrüfen;
    private bool mAbsenzIgnorieren;
    private int mAutoAbsenzIstZeit;
    private Guid? mAutoAbsenzBuchungsArtID = null;
    private bool mAutoAbsenzAktiv;
    private bool mMinimaleRuhezeitAktiv;
    private bool mFehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst;
    private bool mSperrzeitBuchungAufSperrzeitKorrigieren;
    private Guid? mSperrzeitBuchungsArtID = null;
    private bool mSperrzeitVerletzungAutoKorrektur;
    private int mProzZuschlag;
    private Guid? mZuschlagBuchungsArtID = null;
    private bool mFixerZuschlagAktiv;
    private Guid? mMaxKorrekturBuchungsArtID = null;
    private bool mGZSaldoMaximumPrüfen;
    private bool mGZSaldoKorrigieren;
    private bool mGZSaldoMinimumPrüfen;
    private int mMaximaleArbeitszeit;
    private bool mTagesAZPrüfen;
    private bool mTagesAZKorrigieren;
    private Guid? mSaldoLimiteBuchungsArtID = null;
    private Guid? mBezPausenBuchungsartID = null;
    private Guid? mBezPausenAbzugBuchungsartID = null;
    private Guid? mPausenKorrekturBuchungsartID = null;
    private int mPausenMindestDauer;
    private int mVorholzeitUntergrenze;
    private Guid? mVorholzeitBuchungsArtID = null;

    /// <summary>
    /// Flags in this group default to the values shown, so settings missing from older XML keep
    /// these defaults after deserialization.
    /// </summary>
    private bool mAutoAbsenzAlsFehlerhaft = true;
    private bool mAutoAbsenzNurWennKeineBuchungen = true;
    /// <summary>
    /// Default minimum rest of 11 * 60 = 660 minutes (11:00).
    /// </summary>
    private int mIntMinimaleRuhezeit = (11 * 60);
    private List<Zeitbereich> mBlockzeiten = new List<Zeitbereich>();
    private bool mBlockzeitVerletzungAlsFehlerhaft = true;
    private List<Zeitbereich> mSperrzeiten = new List<Zeitbereich>();
    private bool mSperrzeitVerletzungAlsFehlerhaft = true;
    private bool mSperrzeitAutoKorrekturAlsFehlerhaft = true;
    private List<ZuschlagProTageszeit> mZuschlägeProTageszeit = new List<ZuschlagProTageszeit>();
    private bool mZuschlagAlsFehlerMarkieren = true;
    private bool mGZSaldoMaxAlsFehler = true;
    private bool mGZSaldoMinAlsFehler = true;
    private bool mTagesAZAlsFehler = true;
    /// <summary>
    /// Default upper balance limit of 10 * 60 = 600 minutes (10:00). The minimum below mirrors it
    /// at -600 minutes.
    /// </summary>
    private int mSaldoLimite = (10 * 60);
    private int mSaldoLimiteMinimum = (-10 * 60);
    private List<PflichtPause> mBezPausen = new List<PflichtPause>();
    private bool mBezPausenabzugAlsFehler = false;
    private bool mPausenKorrekturAlsFehler = true;
    private bool mPausenVerletzungKorrigieren;
    private List<PflichtPause> mPflichtPausen = new List<PflichtPause>();
    /// <summary>
    /// Default tolerance for early arrival: 15 minutes.
    /// </summary>
    private int mVorholzeitMaximalwert = 15;
    private List<Guid> mVorholzeitRelevanteBuchungsartIDs = new List<Guid>();

    /// <summary>
    /// Source text of the customer rule. It is serialized, while the compiled instance in
    /// mKundenSpezRegel is not.
    /// </summary>
    private string mKundenspezRegelCode;
    private IRegel mKundenSpezRegel;
    #endregion

    /// <summary>Parameterkonstruktor</summary>
    public TPParameter()
    {
    }

    /// <summary>
    /// Nutzt die allgemeine Logik und übersetzt den Text in das TPParameter Objekt.
    /// </summary>
    public static TPParameter ErzeugeAusText(string pParameter, string pTPName)
    {
      // Deserializes with the shared logic of the base class. TPName is XmlIgnore and not in the
      // text, so it has to be set afterwards from the caller's value.
      var lThis = (TPParameter)TPParameter.ErzeugeAusText(pParameter, typeof(TPParameter));
      lThis.TPName = pTPName;
      return lThis;
    }

    #region Eigenschaften

    /// <summary>
    /// Zeit, um Sollzeit festzulegen
    /// </summary>
    public int IntSollzeit
    {
      get { return mSollzeit; }
      set { mSollzeit = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>Wird für die Darstellung in der GUI verwendet.
    /// Legt fest, ob duie Sollzeit definiert ist.</summary>
    [XmlIgnore]
    public bool SollzeitDefiniert => mSollzeit > 0;

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string Sollzeit
    {
      get { return KonvertierFunktionen.MinutenToString(mSollzeit); }
      // The string is converted to minutes before it is stored, so IntSollzeit and Sollzeit always
      // share one field.
      set { mSollzeit = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    [XmlIgnore]
    public string Entspricht
    {
      // Integer percentage of 480 minutes (8:00), truncated toward zero. For example, 504 minutes
      // gives 504 * 100 / 480 = 105 and shows "Entspricht: 105%", while 479 minutes shows 99%.
      get { return "Entspricht: " + (mSollzeit * 100 / 480).ToString() + "%"; }
    }

    /// <summary>
    /// Definiert, ob Buchungen miteinander verglichen werden sollen.
    /// </summary>
    public bool ZeitüberschneidungenPrüfen
    {
      get { return mZeitüberschneidungenPrüfen; }
      set { mZeitüberschneidungenPrüfen = value; }
    }

    /// <summary>
    /// Erzeugt einen Absenzeintrag.
    /// </summary>
    public bool AbsenzIgnorieren
    {
      get { return mAbsenzIgnorieren; }
      set { mAbsenzIgnorieren = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Erzeugt einen Absenzeintrag.
    /// SWTP-88 Neues Feld Fehlenden Absenzeintrag erzeugen
    /// Hier ist factorisch eine Umkehrung
    /// </summary>
    [XmlIgnore]
    public bool FehlenderAbsenzeintragErzeugen
    {
      // Inverse view of AbsenzIgnorieren. It is XmlIgnore, so only AbsenzIgnorieren is persisted;
      // true here means AbsenzIgnorieren is false.
      get { return !mAbsenzIgnorieren; }
      set { mAbsenzIgnorieren = !value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit, auf welche auf 'AutoAbsenz' gesetzt wird
    /// </summary>
    public int IntAutoAbsenzIstZeit
    {
      // With AutoAbsenz active and no own time stored (0), the target time is used instead. Only
      // this int getter applies that fallback; the string property AutoAbsenzIstZeit shows the raw
      // field, so it reads 0 in that case.
      get
      {
        if (mAutoAbsenzAktiv && mAutoAbsenzIstZeit == 0)
          return mSollzeit;

        return mAutoAbsenzIstZeit;
      }
      set { mAutoAbsenzIstZeit = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit im Format xx:yy für AutoAbsenz
    /// </summary>
    [XmlIgnore]
    public string AutoAbsenzIstZeit
    {
      get { return KonvertierFunktionen.MinutenToString(mAutoAbsenzIstZeit); }
      set { mAutoAbsenzIstZeit = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Buchungsart, die erzeugt werden soll
    /// </summary>
    public Guid? AutoAbsenzBuchungsArtID
    {
      get { return mAutoAbsenzBuchungsArtID; }
      set { mAutoAbsenzBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    ///  Falls gesetzt, wird der erzeugte Eintrag als fehlerhaft markiert
    /// </summary>
    public bool AutoAbsenzAlsFehlerhaft
    {
      get { return mAutoAbsenzAlsFehlerhaft; }
      set { mAutoAbsenzAlsFehlerhaft = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    ///  Falls gesetzt, wird der Eintrag nur erzeugt, wenn keine Buchungen vorhanden sind
    /// </summary>
    public bool AutoAbsenzNurWennKeineBuchungen
    {
      get { return mAutoAbsenzNurWennKeineBuchungen; }
      set { mAutoAbsenzNurWennKeineBuchungen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Definiert, ob die Regel aktiv ist
    /// </summary>
    public bool AutoAbsenzAktiv
    {
      get { return mAutoAbsenzAktiv; }
      set { mAutoAbsenzAktiv = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Defminiert die Farbe der Sollzeit
    /// </summary>
    public int? FarbCode
    {
      get;
      set;
    }

    /// <summary>
    /// Defminiert die Farbe des grafischen Elements für Wahre Sollzeit
    /// </summary>
    public int? FarbCode2
    {
      get;
      set;
    }

    #region MinimaleRuhezeit

    /// <summary>
    /// Definiert, ob die Regel aktiv ist
    /// </summary>
    public bool MinimaleRuhezeitAktiv
    {
      get { return mMinimaleRuhezeitAktiv; }
      set { mMinimaleRuhezeitAktiv = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit, welche minimal verlangt wird
    /// </summary>
    public int IntMinimaleRuhezeit
    {
      get { return mIntMinimaleRuhezeit; }
      set { mIntMinimaleRuhezeit = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string MinimaleRuhezeit
    {
      get { return KonvertierFunktionen.MinutenToString(mIntMinimaleRuhezeit); }
      set { mIntMinimaleRuhezeit = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }
    #endregion

    #region Block- und Sperrzeit

    /// <summary>
    /// Blockzeit
    /// </summary>
    public List<Zeitbereich> Blockzeiten
    {
      get { return mBlockzeiten; }
      set { mBlockzeiten = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ob Blockzeiten vorhanden sind.
    /// </summary>
    public bool BlockzeitenVorhanden => mBlockzeiten.Any();

    /// <summary>
    /// Falls gesetzt, dann wird die Buchung als fehlerhaft markiert
    /// </summary>
    public bool BlockzeitVerletzungAlsFehlerhaft
    {
      get { return mBlockzeitVerletzungAlsFehlerhaft; }
      set { mBlockzeitVerletzungAlsFehlerhaft = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, und falls keine Buchung in den Blockierungszeiten vorhanden ist,
    /// wird ein Fehler erzeugt
    /// </summary>
    public bool FehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst
    {
      get { return mFehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst; }
      set { mFehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Sperrzeit
    /// </summary>
    public List<Zeitbereich> Sperrzeiten
    {
      get { return mSperrzeiten; }
      set { mSperrzeiten = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ob Sperrzeiten vorhanden sind.
    /// </summary>
    public bool SperrzeitenVorhanden => mSperrzeiten.Any();

    /// <summary>
    /// Falls gesetzt, dann wir die Buchung als fehlerhaft markiert
    /// </summary>
    public bool SperrzeitVerletzungAlsFehlerhaft
    {
      get { return mSperrzeitVerletzungAlsFehlerhaft; }
      set { mSperrzeitVerletzungAlsFehlerhaft = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt wird Buchung in Sperrzeit zu einer Buchung ausserhalb der Sperrzeit korrigiert
    /// </summary>
    public bool SperrzeitBuchungAufSperrzeitKorrigieren
    {
      get { return mSperrzeitBuchungAufSperrzeitKorrigieren; }
      set
      {
        // Correcting onto the blocked time and automatic correction exclude each other. Switching
        // this on clears SperrzeitVerletzungAutoKorrektur, so at most one of the two is ever true
        // after a set. Switching it off leaves the other flag as it is.
        if (value)
        {
          mSperrzeitVerletzungAutoKorrektur = false;
        }
        mSperrzeitBuchungAufSperrzeitKorrigieren = value; OnGeändert(GeändertEventArgs.Empty);
      }
    }

    /// <summary>
    /// (FK) BuchungsartID der beim Kommen in der Sperrzeit erzeugt wird.
    /// </summary>
    public Guid? SperrzeitBuchungsArtID
    {
      get { return mSperrzeitBuchungsArtID; }
      set { mSperrzeitBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, wird Regeverletzung automatisch korrigiert. 
    /// </summary>
    public bool SperrzeitVerletzungAutoKorrektur
    {
      get { return mSperrzeitVerletzungAutoKorrektur; }
      set
      {
        // Counterpart to SperrzeitBuchungAufSperrzeitKorrigieren: setting this to true clears that
        // flag, keeping the two correction modes mutually exclusive.
        if (value)
        {
          mSperrzeitBuchungAufSperrzeitKorrigieren = false;
        }
        mSperrzeitVerletzungAutoKorrektur = value; OnGeändert(GeändertEventArgs.Empty);
      }
    }

    /// <summary>
    /// Falls gesetzt und automatische Sperrzeitkorrektur aktiv dann wird die Zeit der Korrektur als fehlerhaft markiert.
    /// </summary>
    public bool SperrzeitAutoKorrekturAlsFehlerhaft
    {
      get { return mSperrzeitAutoKorrekturAlsFehlerhaft; }
      set { mSperrzeitAutoKorrekturAlsFehlerhaft = value; OnGeändert(GeändertEventArgs.Empty); }
    }
    #endregion

    #region Zuschlag
    /// <summary>Wird für die Darstellung in der GUI verwendet.
    /// Legt fest, ob ein Zuschlag im TP festgelegt ist.</summary>
    [XmlIgnore]
    public bool IstZuschlagDefiniert => mZuschlägeProTageszeit.Any() || mFixerZuschlagAktiv;

    /// <summary>
    /// Zeitbasierten Zuschlag
    /// </summary>
    public List<ZuschlagProTageszeit> ZuschlägeProTageszeit
    {
      get { return mZuschlägeProTageszeit; }
      set { mZuschlägeProTageszeit = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zuschlag in Prozent
    /// </summary>
    public int ProzZuschlag
    {
      get { return mProzZuschlag; }
      set { mProzZuschlag = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Buchungsart, die erzeugt werden soll
    /// </summary>
    public Guid? ZuschlagBuchungsArtID
    {
      get { return mZuschlagBuchungsArtID; }
      set { mZuschlagBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, dann wird ein fixer Zuschlag für die gesamte Arbeitszeit Vergügt
    /// </summary>
    public bool FixerZuschlagAktiv
    {
      get { return mFixerZuschlagAktiv; }
      set { mFixerZuschlagAktiv = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, wird der erzeugte Zuschlag als fehlerhaft markiert. 
    /// </summary>
    public bool ZuschlagAlsFehlerMarkieren
    {
      get { return mZuschlagAlsFehlerMarkieren; }
      set { mZuschlagAlsFehlerMarkieren = value; OnGeändert(GeändertEventArgs.Empty); }
    }
    #endregion

    #region Gleitzeitsaldo
    /// <summary>
    /// (FK) BuchungsartID, bei deren Erzeugung beim Verstoss einer Regel
    /// </summary>
    public Guid? MaxKorrekturBuchungsArtID
    {
      get { return mMaxKorrekturBuchungsArtID; }
      set { mMaxKorrekturBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Legt fest, ob das GZ-Saldo-Maximum geprüft werden soll
    /// </summary>
    public bool GZSaldoMaximumPrüfen
    {
      get { return mGZSaldoMaximumPrüfen; }
      set { mGZSaldoMaximumPrüfen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Soll eine Buchung, die gemäss Saldolimite zu viel GZ liefert, automatisch korrigiert werden?
    /// </summary>
    public bool GZSaldoKorrigieren
    {
      get { return mGZSaldoKorrigieren; }
      set { mGZSaldoKorrigieren = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Legt fest, ob das GZ-Saldo-Maximum geprüft und korrigiert werden soll
    /// </summary>
    [XmlIgnore]
    public bool IstGZSaldoMaximumKorrekturMöglich => mGZSaldoMaximumPrüfen && mGZSaldoKorrigieren;

    /// <summary>
    /// Ist der Fehler ein Fehler?
    /// </summary>
    public bool GZSaldoMaxAlsFehler
    {
      get { return mGZSaldoMaxAlsFehler; }
      set { mGZSaldoMaxAlsFehler = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Soll das GZ-Saldo-Minimum geprüft werden
    /// </summary>
    public bool GZSaldoMinimumPrüfen
    {
      get { return mGZSaldoMinimumPrüfen; }
      set { mGZSaldoMinimumPrüfen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ist der Fehler ein Fehler?
    /// </summary>
    public bool GZSaldoMinAlsFehler
    {
      get { return mGZSaldoMinAlsFehler; }
      set { mGZSaldoMinAlsFehler = value; OnGeändert(GeändertEventArgs.Empty); }
    }
    #endregion

    #region Tagesarbeitszeit
    /// <summary>
    /// Zeit, welche die Arbeitszeit pro Tag nicht überschreiten darf
    /// </summary>
    public int IntMaximaleArbeitszeit
    {
      get { return mMaximaleArbeitszeit; }
      set { mMaximaleArbeitszeit = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string MaximaleArbeitszeit
    {
      get { return KonvertierFunktionen.MinutenToString(mMaximaleArbeitszeit); }
      set { mMaximaleArbeitszeit = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, wird die Tagesarbeitszeit geprüft und gekürzt                          
    /// </summary>
    public bool TagesAZPrüfen
    {
      get { return mTagesAZPrüfen; }
      set { mTagesAZPrüfen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ist der Fehler ein Fehler?
    /// </summary>
    public bool TagesAZAlsFehler
    {
      get { return mTagesAZAlsFehler; }
      set { mTagesAZAlsFehler = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, wird die Tagesarbeitszeit korrigiert                          
    /// </summary>
    public bool TagesAZKorrigieren
    {
      get { return mTagesAZKorrigieren; }
      set { mTagesAZKorrigieren = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ob die Tagesarbeitszeit korrigiert werden kann.
    /// </summary>
    [XmlIgnore]
    public bool IstTagesAZKorrekturMöglich => mTagesAZPrüfen && mTagesAZKorrigieren;
    #endregion

    #region Saldolimiten
    /// <summary>
    /// Arbeitszeit, bis zu dem ein neues Gleitzeitsaldo angelegt wird. Die nachfolgenden Buchungen
    /// werden angepasst.
    /// </summary>
    public int IntSaldoLimite
    {
      get { return mSaldoLimite; }
      set { mSaldoLimite = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Minimum für das Tagessaldo (in Minuten) ab welchem ein neuer Wert verwendet wird.
    /// </summary>
    public int IntSaldoLimiteMinmum
    {
      get { return mSaldoLimiteMinimum; }
      set { mSaldoLimiteMinimum = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Buchungsart, die erzeugt werden soll.
    /// </summary>
    public Guid? SaldoLimiteBuchungsArtID
    {
      get { return mSaldoLimiteBuchungsArtID; }
      set { mSaldoLimiteBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string SaldoLimite
    {
      get { return KonvertierFunktionen.MinutenToString(mSaldoLimite); }
      set { mSaldoLimite = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string SaldoLimiteMinimum
    {
      get { return KonvertierFunktionen.MinutenToString(mSaldoLimiteMinimum); }
      set { mSaldoLimiteMinimum = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    #endregion

    #region Bezahlte Pause
    /// <summary>
    /// Pausen, die einen Zuschlag zur Arbeitszeit erzeugen
    /// </summary>
    public List<PflichtPause> BezPausen
    {
      get { return mBezPausen; }
      set { mBezPausen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>Wird für die Darstellung in der GUI verwendet.
    /// Legt fest, ob eine bezahlte Pause im TP festgelegt ist.</summary>
    [XmlIgnore]
    public bool IstBezPauseDefiniert => mBezPausen.Any();

    /// <summary>
    /// (FK) BuchungsartID, die erzeugt werden soll 
    /// </summary>
    public Guid? BezPausenBuchungsartID
    {
      get { return mBezPausenBuchungsartID; }
      set { mBezPausenBuchungsartID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// (FK) BuchungsartID, die erzeugt wird, wenn das BK zuwenig an Pause hat
    /// </summary>
    public Guid? BezPausenAbzugBuchungsartID
    {
      get { return mBezPausenAbzugBuchungsartID; }
      set { mBezPausenAbzugBuchungsartID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls @true, wird eine als fehlerhaft markierte Buchung erzeugt, ansonsten
    /// wird sie einfach abgezogen
    /// </summary>
    public bool BezPausenabzugAlsFehler
    {
      get { return mBezPausenabzugAlsFehler; }
      set { mBezPausenabzugAlsFehler = value; }
    }


    #endregion

    #region Pflichtpause
    /// <summary>
    /// (FK) BuchungsartID, bei deren Erzeugung beim Verstoss gegen die Pflichtpause
    /// </summary>
    public Guid? PausenKorrekturBuchungsartID
    {
      get { return mPausenKorrekturBuchungsartID; }
      set { mPausenKorrekturBuchungsartID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Ist der Fehler ein Fehler?
    /// </summary>
    public bool PausenKorrekturAlsFehler
    {
      get { return mPausenKorrekturAlsFehler; }
      set { mPausenKorrekturAlsFehler = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Falls gesetzt, wird bei Pausenverletzung eine Buchung erzeugt
    /// </summary>
    public bool PausenVerletzungKorrigieren
    {
      get { return mPausenVerletzungKorrigieren; }
      set { mPausenVerletzungKorrigieren = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Informationen, welche Pause im Falle einer Regelverletzung zu erzeugen ist
    /// </summary>
    public List<PflichtPause> PflichtPausen
    {
      get { return mPflichtPausen; }
      set { mPflichtPausen = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>Wird für die Darstellung in der GUI verwendet.
    /// Legt fest, ob eine Pflichtpause im TP festgelegt ist.</summary>
    [XmlIgnore]
    public bool IstPflichtPauseDefiniert => mPflichtPausen.Any();

    /// <summary>
    /// Wird für die Darstellung in der GUI verwendet.Kommt aus GUISprachkonstanten.PausenKorrekturMöglich
    /// Legt fest, ob alle Vorausetzungen zur Korrektur der Pausen gegeben sind.
    /// </summary>
    [XmlIgnore]
    public bool IstPausenKorrekturMöglich => mPflichtPausen.Any() && mPausenVerletzungKorrigieren;

    /// <summary>
    /// Zeit, welche als gültige Pausen gezählt werden, für die Regel PausenMindestdauer
    /// </summary>
    public int IntPausenMindestDauer
    {
      get { return mPausenMindestDauer; }
      set { mPausenMindestDauer = value; }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string PausenMindestDauer
    {
      get { return KonvertierFunktionen.MinutenToString(mPausenMindestDauer); }
      set { mPausenMindestDauer = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }
    #endregion

    # region Vorholzeit
    /// <summary>
    /// Falls gesetzt, wird Regel aktiv
    /// </summary>
    public bool Vorholzeit
    {
      get;
      set;
    }

    /// <summary>
    /// Falls die Vorholzeit größer als dieser Wert ist, wird kein Fehler, sondern eine Warnung gemeldet.
    /// Falls die Vorholzeit über diesem Wert liegt wird ein Fehler erzeugt.
    /// </summary>
    public int IntVorholzeitUntergrenze
    {
      get { return mVorholzeitUntergrenze; }
      set { mVorholzeitUntergrenze = value; }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string VorholzeitUntergrenze
    {
      get { return KonvertierFunktionen.MinutenToString(mVorholzeitUntergrenze); }
      set { mVorholzeitUntergrenze = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Maximale Zeit, um die das Kommen toleriert wird
    /// </summary>
    public int IntVorholzeitMaximalwert
    {
      get { return mVorholzeitMaximalwert; }
      set { mVorholzeitMaximalwert = value; }
    }

    /// <summary>
    /// Zeit im Format xx:yy
    /// </summary>
    [XmlIgnore]
    public string VorholzeitMaximalwert
    {
      get { return KonvertierFunktionen.MinutenToString(mVorholzeitMaximalwert); }
      set { mVorholzeitMaximalwert = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// BuchungsartID, bei deren Erzeugung beim Verstoss der Regel
    /// </summary>
    public Guid? VorholzeitBuchungsArtID
    {
      get { return mVorholzeitBuchungsArtID; }
      set { mVorholzeitBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
    }

    /// <summary>
    /// Liste von Buchungsarten, die relevant sind für Vorholzeit.
    /// </summary>
    public List<Guid> VorholzeitRelevanteBuchungsartIDs
    {
      get { return mVorholzeitRelevanteBuchungsartIDs; }
      set { mVorholzeitRelevanteBuchungsartIDs = value; }
    }
    #endregion

    #region Kundenspezifische Regeln
    /// <summary>
    /// Value used by the UI to clear the customer rule; assigning it sets the code to null, which
    /// yields KeineRegel.
    /// </summary>
    [XmlIgnore]
    public string KundenspezRegelCodeLeer => null;

    /// <summary>
    /// Template for new customer rules. As a verbatim interpolated string, doubled braces become
    /// single braces and doubled quotes become one quote in the generated code. The class must stay
    /// named Regel and implement IRegel.
    /// </summary>
    [XmlIgnore]
    public string KundenspezRegelCodeStandard => ($@"
using System;
using System.Linq;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

// Regel und IRegel sind zwingend notwendig!!
public class Regel : IRegel
{{
     private const string DauerDesEintrags = ""04:56"";

        /// <summary>
        /// Vorlage -> Konstante in TPParameter
        /// </summary>
        public bool Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer,
            List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten)
        {{
            // Das Tagesprogramm
            TPParameter lTPParameter = pTagessumme.TTagesprogramm._TPParameter;


            // Prüfen, ob die Regel überhaupt zum Einsatz kommt
            var lFehlerArt = Konstanten.FehlerArt.AutoKorrektur;

            // FehlerArt schon vorhanden ??
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
            {{
                // Nichts unternehmen, da schon geprüft
                return false;
            }}
            else
            {{
                // Prüfen, ob eine Korrektur notwendig ist.
                bool lGeändert = false;
                bool lFehlerIstVorhanden = true;   // Hier kommt die Logik, ob eine Regelverletzung vorhanden ist.

                // Falls Fehler vorhanden
                if (lFehlerIstVorhanden)
                {{
                    // Fehler in Buchungen eintragen
                    TBuchung lNeueBuchung = pRegelPrüfer.NeueBuchung(pTagessumme,
                        pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);

                    // Eigenheiten der Buchung
                    lNeueBuchung.Dauer = KonvertierFunktionen.MinutenFromString(DauerDesEintrags);
                    pRegelPrüfer.KommentarHinzufügen(ref lNeueBuchung, ""Erzeugt in Muster-Regel"");

                    // Dies hat Änderungen zur Folge
                    lGeändert = true;
                }}
                else
                {{
                    // Fehler ist nicht vorhanden, nichts unternehmen
                }}

                return lGeändert;
            }}
        }}
}}
");

    public string KundenspezRegelCode
    {
      get { return mKundenspezRegelCode; }
      // Changing the code drops the cached compiled rule, so the next read of KundenspezRegel
      // compiles the new code. Without the reset, the old rule would keep running after an edit.
      set { mKundenspezRegelCode = value; mKundenSpezRegel = null; OnGeändert(GeändertEventArgs.Empty); }
    }


    [XmlIgnore]
    public IRegel KundenspezRegel
    {
      // Compiles lazily on first access and caches the instance. Only a change of
      // KundenspezRegelCode clears the cache.
      get
      {
        // Handelt es sich um eine vorkompilierte Regel?
        if (mKundenSpezRegel != null) return mKundenSpezRegel;

        // Regel kompilieren
        mKundenSpezRegel = LiefereRegel();
        return mKundenSpezRegel;
      }
    }

    /// <summary>
    /// Returns the cached rule if present, otherwise compiles the current code without storing the
    /// result; KundenspezRegel does the caching.
    /// </summary>
    IRegel LiefereRegel()
    {
      if (mKundenSpezRegel != null) return mKundenSpezRegel;
      return ErzeugeRegelAusCode(mKundenspezRegelCode);
    }

    IRegel ErzeugeRegelAusCode(string pRegelCode)
    {
      // Null or empty code yields a rule that never reports a change, so callers can always call
      // Prüfe without a null check.
      if (string.IsNullOrEmpty(pRegelCode)) return new KeineRegel();

      // IRegel erzeugen
      IRegel lRegel = DynamischerCode.ErzeugeInstanz<IRegel>(pRegelCode, "Regel");
      return lRegel;
    }

    /// <summary>
    /// Placeholder rule used when no customer code is stored; Prüfe always returns false, meaning
    /// nothing was changed.
    /// </summary>
    private class KeineRegel : IRegel
    {
      public bool Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer, List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten)
      {
        return false;
      }
    }
    #endregion

    #region Name des Tagesprogrammes
    [XmlIgnore]
    public string TPName { get; private set; }
    #endregion

    #endregion
  }
}
