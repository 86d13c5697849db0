/*
 * Holds the settings of a weekly program, plus an optional customer-specific rule given as source
 * code. Instances are built by ErzeugeAusText, which deserializes text through the
 * SerialisierbareKlasse base and then sets Name. Durations are kept as integer minutes in the Int
 * properties, which are serialized, while the matching string properties convert them to and from
 * text. Most setters raise OnGeändert. KundenspezRegelCode becomes an IRegel only when
 * KundenspezRegel is first read, and assigning new source discards the cached instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public class WPParameter : SerialisierbareKlasse
    {

        private int mMaxGleitzeitSaldo;
        private int mMinGleitzeitSaldo;
        private int mMaximaleArbeitszeit;
        private bool mMaximaleArbeitszeitPrüfen;
        private bool mMaximaleArbeitszeitÜberschreitungKorrigieren;
        private bool mMaxArbeitszeitKorrekturenAlsFehlerMarkieren = true;
        private Guid? mMaxKorrekturBuchungsArtID;
        private string mKundenspezRegelCode;
        private IRegel mKundenSpezRegel;

        /// <summary>
        /// Rule used when no source code is configured. Prüfe returns false, which reports that
        /// nothing was changed.
        /// </summary>
        class KeineRegel : IRegel
        {
            public bool Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer, List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten)
            {
                return false;
            }
        }

        public WPParameter()
        {

        }

        /// <summary>
        /// Casts the object the base ErzeugeAusText builds for typeof(WPParameter). Name is
        /// XmlIgnore with a private setter, so it is not read from the text and is assigned here
        /// instead.
        /// </summary>
        public static WPParameter ErzeugeAusText(string pParameter, string pWPName)
        {
            var lWPParameter = (WPParameter)WPParameter.ErzeugeAusText(pParameter, typeof(WPParameter));
            lWPParameter.Name = pWPName;
            return lWPParameter;
        }

        /// <summary>
        /// Browsable(false) hides the integer form from property grids, which show the string
        /// MaxGleitzeitSaldo instead. The integer minutes are the serialized value.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int IntMaxGleitzeitSaldo
        {
            get { return mMaxGleitzeitSaldo; }
            set { mMaxGleitzeitSaldo = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        [XmlIgnore]
        public string MaxGleitzeitSaldo
        {
            get { return KonvertierFunktionen.MinutenToString(mMaxGleitzeitSaldo); }
            set { mMaxGleitzeitSaldo = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
        }

        [System.ComponentModel.Browsable(false)]
        public int IntMinGleitzeitSaldo
        {
            get { return mMinGleitzeitSaldo; }
            set { mMinGleitzeitSaldo = value; OnGeändert(GeändertEventArgs.Empty); }
        }


        [XmlIgnore] 
        public string MinGleitzeitSaldo
        {
            get { return KonvertierFunktionen.MinutenToString(mMinGleitzeitSaldo); }
            set { mMinGleitzeitSaldo = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
        }

        [System.ComponentModel.Browsable(false)]
        public int IntMaximaleArbeitszeit
        {
            get { return mMaximaleArbeitszeit; }
            set { mMaximaleArbeitszeit = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        [XmlIgnore] 
        public string MaximaleArbeitszeit
        {
            get { return KonvertierFunktionen.MinutenToString(mMaximaleArbeitszeit); }
            set { mMaximaleArbeitszeit = KonvertierFunktionen.MinutenFromString(value); OnGeändert(GeändertEventArgs.Empty); }
        }

        public bool MaximaleArbeitszeitPrüfen
        {
            get
            {
                return mMaximaleArbeitszeitPrüfen;
            }
            set
            {
                mMaximaleArbeitszeitPrüfen = value;
                OnGeändert(GeändertEventArgs.Empty);
            }
        }

        /// <summary>
        /// The getter is true only while MaximaleArbeitszeitPrüfen is also true. A stored true with
        /// checking switched off reads as false.
        /// </summary>
        public bool MaximaleArbeitszeitÜberschreitungKorrigieren
        {
            get
            {
                return mMaximaleArbeitszeitÜberschreitungKorrigieren && mMaximaleArbeitszeitPrüfen;
            }
            set
            {
                mMaximaleArbeitszeitÜberschreitungKorrigieren = value;
            }
        }

        /// <summary>
        /// The field starts as true, so once checking is enabled, corrections count as errors
        /// unless this is turned off. As with the property above, the getter is gated by
        /// MaximaleArbeitszeitPrüfen.
        /// </summary>
        public bool MaxArbeitszeitKorrekturenAlsFehlerMarkieren
        {
            get
            {
                return mMaxArbeitszeitKorrekturenAlsFehlerMarkieren && mMaximaleArbeitszeitPrüfen;
            }
            set
            {
                mMaxArbeitszeitKorrekturenAlsFehlerMarkieren = value;
            }
        }

        public Guid? MaxKorrekturBuchungsArtID
        {
            get { return mMaxKorrekturBuchungsArtID; }
            set { mMaxKorrekturBuchungsArtID = value; OnGeändert(GeändertEventArgs.Empty); }
        }

        /// <summary>
        /// Returns null. Assigning that to KundenspezRegelCode makes KundenspezRegel fall back to
        /// KeineRegel.
        /// </summary>
        [XmlIgnore]
        public string KundenspezRegelCodeLeer
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Template source for a custom rule. It declares a class named Regel that implements
        /// IRegel, because KundenspezRegel instantiates that type name. In the template, Prüfe
        /// returns false when the AutoKorrektur error kind is already listed. Otherwise it adds a
        /// booking with a fixed duration and a comment through pRegelPrüfer and returns true.
        /// </summary>
        [XmlIgnore]
        public string KundenspezRegelCodeStandard
        {
            get
            {
                return
    @"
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
        /// Resetting mKundenSpezRegel to null makes the next read of KundenspezRegel build a new
        /// instance from this source.
        /// </summary>
        public string KundenspezRegelCode
        {
            get
            {
                return mKundenspezRegelCode;
            }
            set
            {
                mKundenspezRegelCode = value;
                mKundenSpezRegel = null;
                OnGeändert(GeändertEventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the rule lazily and caches it. Null or empty source gives KeineRegel; any other
        /// source goes to DynamischerCode.ErzeugeInstanz with the type name "Regel". The result is
        /// reused on every later read until KundenspezRegelCode is assigned again.
        /// </summary>
        [XmlIgnore]
        public IRegel KundenspezRegel
        {
            get
            {
                if (mKundenSpezRegel == null)
                {
                    if (string.IsNullOrEmpty(mKundenspezRegelCode))
                    {
                        mKundenSpezRegel = new KeineRegel();
                    }
                    else
                    {
                        mKundenSpezRegel = Common.DynamischerCode.ErzeugeInstanz<IRegel>(mKundenspezRegelCode, "Regel");
                    }
                }
                return mKundenSpezRegel;
            }
        }

        [XmlIgnore]
        public string Name { get; private set; }
    }
}
