/*
 * Wraps one day's summary for an employee report, passing through its times, bookings and display
 * strings. The constructor compares the day with the user's last closing date once. It combines
 * that result with the access level to fix the edit and approval flags, which never change
 * afterwards. View-model bookings are attached later through RapportTagBuchungen.
 */
using System;
using System.Collections.Generic;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport;

public class RapportTag
{
    #region Membervariable

    private TTagessumme             mTagessumme;
    private TSZStrings        mStrings;
    private DateTime          mAbschlusdatum;
    private ZugriffsRechtwert mZugriffsrecht;

    #endregion
    #region Konstruktoren

    public RapportTag(TSZDB pDB, TTagessumme pTagessumme, TSZStrings pStrings, Guid pStandardBuchungsartID, ZugriffsRechtwert pZugriffsrecht)
    {
        mStrings              = pStrings;
        mTagessumme           = pTagessumme;
        // Assigns the summary's list reference, so changes to either list show in both.
        Buchungen             = pTagessumme.Buchungen;
        StandardBuchungsartID = pStandardBuchungsartID;
        StandardKostenStelleID = pTagessumme.TBenutzer.KostenstellenID;
        mAbschlusdatum        = mTagessumme.TBenutzer.LetzterAbschluss.Datum;
        mZugriffsrecht        = pZugriffsrecht;

        // The closing day itself counts as closed: a day equal to the closing date gives true, and
        // every permission flag below becomes false.
        AbschlussVorhanden    = mTagessumme.Datum <= mAbschlusdatum;
        // Access checks compare the enum's numeric values, so the numbers declared in
        // ZugriffsRechtwert set the ranking.
        VisierungSichtbar     = mZugriffsrecht >= ZugriffsRechtwert.Vollzugriff && !AbschlussVorhanden;
        DeaktivierenMöglich   = mZugriffsrecht >= ZugriffsRechtwert.Vollzugriff && !AbschlussVorhanden;
        ÄndernMöglich         = mZugriffsrecht >= ZugriffsRechtwert.Provisorisch && !AbschlussVorhanden;
        }

    #endregion
    #region Properties

    public Guid  MitarbeiterId   { get { return mTagessumme.BenutzerID; } }
    public DateTime Datum        { get {return mTagessumme.Datum; } }
    public string _Datum         { get { return Datum.ToString(DatumsFormat.VollesFormatMitWochenTag); } }
    /// <summary>
    /// Non-holidays show the work-programme name in braces; a day with a holiday record shows the
    /// holiday name in parentheses.
    /// </summary>
    public string _AZModell      { get { return (mTagessumme.TFeiertag == null) ? "{" + mTagessumme.TTagesprogramm.Name + "}" : "(" + mTagessumme.TFeiertag.Name + ")"; } }
    public List<TBuchung> Buchungen { get; }
    public Guid StandardBuchungsartID { get; }
    public Guid? StandardKostenStelleID { get; }
    public string _Soll          { get { return mTagessumme._SollZeit; } }
    public int   SollZeit        { get { return mTagessumme.SollZeit; } }
    public string _Ist           { get { return mTagessumme._IstZeit; } }
    public int IstZeit           { get { return mTagessumme.IstZeit; } }
    public string _Diff          { get { return mTagessumme._Differenz; } }
    public bool BuchungenAbgefüllt { get; set; }
    public bool   VisierungSichtbar      { get; }
    public bool   DeaktivierenMöglich    { get; }
    public bool   ÄndernMöglich          { get; }
    public bool   AbschlussVorhanden     { get; }
    /// <summary>
    /// Starts empty and can only be replaced from within the same assembly.
    /// </summary>
    public List<BuchungVM> RapportTagBuchungen { get; internal set; } = new List<BuchungVM>();
    /// <summary>
    /// Uses the same boundary as AbschlussVorhanden: empty for days after the closing date,
    /// otherwise the localized message with the compact closing date inserted.
    /// </summary>
    public string ÄndernVorLetzterAbschlussToolTip { get { return (mTagessumme.Datum > mAbschlusdatum) ? string.Empty : string.Format(mStrings["Bearbeiten vor letztem Abschluss"],mAbschlusdatum.ToString(DatumsFormat.DatumKompakt)); } }

    #endregion

    public enum ZugriffsRechtwert
    {
        NurLesen = 0,
        Provisorisch = 1,
        Vollzugriff = 2,
        KeinZugriff = 3,
    }
}
