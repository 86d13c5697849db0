/*
 * Holds the settings used to correct a month against working-time rules: an optional upper and
 * lower bound for the GZ saldo in minutes, flags for checking, correcting and reporting, and an
 * optional customer-specific rule. The rule is supplied as C# source and compiled into an IRegel
 * when first read. Most setters raise OnGeändert so listeners see edits. The Korrigieren and
 * AlsFehlerAnzeigen flags only count while the matching Prüfen flag is on. ErzeugeAusText is the
 * entry point for stored text and attaches the Name, which is not part of the serialized data.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Diese Klasse enthält alle Parameter die verwendet werden um einen Monat nach AZ-Regeln zu korrigieren
    /// </summary>
    public class AZRegelMonatParameter : SerialisierbareKlasse
    {
        /// <summary>
        /// The XmlIgnore attributes in this class are for XmlSerializer, which needs a public
        /// parameterless constructor to rebuild the object.
        /// </summary>
        public AZRegelMonatParameter() : base() { }

        #region Statische Methoden

        /// <summary>
        /// Erzeugt ein AZRegelMonatParameter Objekt aus einem als Text serialisierten Objekt
        /// </summary>
        /// <param name="pParameter">Die serialisierten Daten</param>
        /// <param name="pMPName">Der Name des Parameters. z.B. Finanzamt</param>
        /// <returns>Das Objekt</returns>
        public static AZRegelMonatParameter ErzeugeAusText(string pParameter, string pMPName)
        {
            // The base method creates an object of the given type, and the cast assumes that is
            // what comes back. Name is XmlIgnore, so it cannot come from the text and is set
            // afterwards.
            AZRegelMonatParameter lParameter = (AZRegelMonatParameter)ErzeugeAusText(pParameter, typeof(AZRegelMonatParameter));
            lParameter.Name = pMPName;

            return lParameter;
        }

        #endregion

        /// <summary>
        /// Master switch for the maximum check. The getters of GZSaldoMaximumKorrigieren and
        /// GZSaldoMaximumAlsFehlerAnzeigen AND their own value with it.
        /// </summary>
        private bool mGZSaldoMaximumPrüfen = false;

        public bool GZSaldoMaximumPrüfen
        {
            get { return mGZSaldoMaximumPrüfen; }
            set { mGZSaldoMaximumPrüfen = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        /// <summary>
        /// Stored in minutes: 60 * 40 = 2400 minutes, which is 40 hours.
        /// </summary>
        private int mGZSaldoMaximum = 60 * 40;

        /// <summary>
        /// The raw minute value. The string view is XmlIgnore, so this int is the form that gets
        /// serialized, and Browsable(false) keeps it out of property grids.
        /// </summary>
        [Browsable(false)]
        public int IntGZSaldoMaximum
        {
            get { return mGZSaldoMaximum; }
            set { mGZSaldoMaximum = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        /// <summary>
        /// Text view of the same field. Reading formats the minutes and writing parses them back,
        /// both through KonvertierFunktionen.
        /// </summary>
        [XmlIgnore]
        public string GZSaldoMaximum
        {
            get { return KonvertierFunktionen.MinutenToString(mGZSaldoMaximum); }
            set { mGZSaldoMaximum = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
        }

        private bool mGZSaldoMaximumKorrigieren = false;

        public bool GZSaldoMaximumKorrigieren
        {
            // Gives the effective value. Korrigieren set to true while Prüfen is false still reads
            // false. The setter keeps the raw value, so turning Prüfen on later brings it back.
            get { return mGZSaldoMaximumKorrigieren && mGZSaldoMaximumPrüfen; }
            set { mGZSaldoMaximumKorrigieren = value; }
        }

        /// <summary>
        /// Nullable, so null means no booking type has been chosen for the correction.
        /// </summary>
        private Guid? mGZSaldoMaximumKorrekturBuchungsArtID;

        public Guid? GZSaldoMaximumKorrekturBuchungsArtID
        {
            get { return mGZSaldoMaximumKorrekturBuchungsArtID; }
            set { mGZSaldoMaximumKorrekturBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        private bool mGZSaldoMaximumAlsFehlerAnzeigen = true;

        public bool GZSaldoMaximumAlsFehlerAnzeigen
        {
            // Defaults to true but still reads false until GZSaldoMaximumPrüfen is turned on.
            get { return mGZSaldoMaximumAlsFehlerAnzeigen && mGZSaldoMaximumPrüfen; }
            set { mGZSaldoMaximumAlsFehlerAnzeigen = value; }
        }

        private bool mGZSaldoMinimumPrüfen = false;

        public bool GZSaldoMinimumPrüfen
        {
            get { return mGZSaldoMinimumPrüfen; }
            set { mGZSaldoMinimumPrüfen = value; }
        }

        /// <summary>
        /// -10 * 60 = -600 minutes, a negative saldo of 10 hours.
        /// </summary>
        private int mGZSaldoMinimum = -10 * 60;

        [Browsable(false)]
        public int IntGZSaldoMinimum
        {
            get { return mGZSaldoMinimum; }
            set { mGZSaldoMinimum = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        [XmlIgnore]
        public string GZSaldoMinimum
        {
            get { return KonvertierFunktionen.MinutenToString(mGZSaldoMinimum); }
            set { mGZSaldoMinimum = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
        }

        private bool mGZSaldoMinimumAlsFehlerAnzeigen = false;

        public bool GZSaldoMinimumAlsFehlerAnzeigen
        {
            // Same rule as for the maximum: only true while GZSaldoMinimumPrüfen is on.
            get { return mGZSaldoMinimumAlsFehlerAnzeigen && mGZSaldoMinimumPrüfen; }
            set { mGZSaldoMinimumAlsFehlerAnzeigen = value; }
        }

        #region Kundenspezifische Regel

        [XmlIgnore]
        public string KundenspezRegelCodeLeer { get { return null; } }

        [XmlIgnore]
        public string KundenspezRegelCodeStandard
        {
            get
            {
                // Template source for a customer rule. It declares a class Regel implementing
                // IRegel, the class name that DynamischerCode.ErzeugeInstanz looks up by default.
                // It only takes effect once it is assigned to KundenspezRegelCode.
                return @"
using System;
using System.Linq;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

// Regel und IRegel sind zwingend notwendig!!
public class Regel : IRegel
{
    private const string DauerDesEintrags = ""04:56"";

        /// <summary>
        /// Vorlage -> Konstante in WPParameter
        /// </summary>
        public bool Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer,
            List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten)
        {
            // Das Wochenprogramm
            WPParameter lWPParameter = pTagessumme.TBenutzerAZModell.TWochenprogramm._WPParameter;

            var lFehlerArt = Konstanten.FehlerArt.AutoKorrektur;

            // FehlerArt schon vorhanden ??
            if (pListeDerFehlerInAllenBuchungen.Contains(lFehlerArt))
            {
                // Nichts unternehmen
                return false;
            }
            else
            {
                // Wurde geändert?
                bool lGeändert = false;

                // Prüfen, ob eine Korrektur notwendig ist.
                bool lFehlerIstVorhanden = true;   // Hier kommt die Logik, ob eine Regelverletzung vorhanden ist.

                // Falls fehler vorhanden
                if (lFehlerIstVorhanden)
                {
                    // Fehler in Buchungen eintragen
                    TBuchung lNeueBuchung = pRegelPrüfer.NeueBuchung(pTagessumme,
                        pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler, lFehlerArt, pGlobaleDaten.Uhr.AktuelleZeit);

                    // Eigenheiten der Buchung
                    lNeueBuchung.Dauer = KonvertierFunktionen.MinutenFromString(DauerDesEintrags);
                    pRegelPrüfer.KommentarHinzufügen(ref lNeueBuchung, ""Erzeugt in Muster-Regel"");

                    // Dies hat Änderungen zur Folge
                    lGeändert = true;
                }

                 return lGeändert;
            }
        }
}
";
            }
        }

        /// <summary>
        /// The rule's source text and its persisted form. Null or empty means no customer rule.
        /// </summary>
        private string mKundenspezRegelCode;

        public string KundenspezRegelCode
        {
            get { return mKundenspezRegelCode; }
            // Clearing the cached instance makes the next read of KundenspezRegel compile the new
            // code. Without this, the old rule would stay active.
            set { mKundenspezRegelCode = value; mKundenSpezRegel = null; OnGeändert(GeändertEventArgs.Empty); }
        }

        /// <summary>
        /// Lazily built rule instance, filled from mKundenspezRegelCode.
        /// </summary>
        private IRegel mKundenSpezRegel;

        [XmlIgnore]
        public IRegel KundenspezRegel
        {
            get
            {
                if (mKundenSpezRegel == null)
                {
                    // Empty code yields the no-op KeineRegel. Other code is compiled on this first
                    // access. A compile error throws out of ErzeugeInstanz and leaves the cache
                    // null, so the next access compiles again.
                    if (string.IsNullOrEmpty(mKundenspezRegelCode))
                        mKundenSpezRegel = new KeineRegel();
                    else
                        mKundenSpezRegel = DynamischerCode.ErzeugeInstanz<IRegel>(mKundenspezRegelCode);
                }

                return mKundenSpezRegel;
            }
        }

        /// <summary>
        /// Fallback rule that reports no change, so callers can always call Prüfe without a null
        /// check.
        /// </summary>
        private class KeineRegel : IRegel
        {
            public bool Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer,
                List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten)
            {
                return false;
            }
        }
        #endregion

        #region Parameter-Name --> wichtig für das ConfigDefinitionsFile im Setup

        /// <summary>
        /// Set only through ErzeugeAusText, because of the private setter and XmlIgnore.
        /// </summary>
        [XmlIgnore]
        public string Name { get; private set; }

        #endregion
    }
}
