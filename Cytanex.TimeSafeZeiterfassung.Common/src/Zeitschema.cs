/*
 * Keeps, for each stamp function number, a from and a to time for every weekday, held as nullable
 * minute counts in int? fields. A Zeitschema is built from text by ErzeugeAusText through the
 * SerialisierbareKlasse base, and its Funktionen list holds the Funktion entries. Each weekday
 * string property reads and writes its own int? field through KonvertierFunktionen, passing true
 * in both directions.
 */
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public class Zeitschema : SerialisierbareKlasse
    {
        /// <summary>
        /// The list is created here, so a new instance can be filled through Funktionen.Add without
        /// a null check.
        /// </summary>
        public Zeitschema()
        {
            Funktionen = new List<Funktion>();
        }

        /// <summary>
        /// Casts the object the base ErzeugeAusText builds for typeof(Zeitschema) and returns it
        /// unchanged.
        /// </summary>
        public static Zeitschema ErzeugeAusText(string pParameter)
        {
            var lWPParameter = (Zeitschema)Zeitschema.ErzeugeAusText(pParameter, typeof(Zeitschema));
            return lWPParameter;
        }

        public List<Funktion> Funktionen { get; set; }

        public class Funktion
        {
            public Funktion()
            {

            }

            /// <summary>
            /// Number that links this entry to a stamp function. Funktionen is a plain List, so
            /// nothing here prevents two entries from having the same number.
            /// </summary>
            public int StempelfunktionNummer { get; set; }

            // Zeiten für den Montag
            [System.Xml.Serialization.XmlIgnore]
            public int? mMontagVon;
            /// <summary>
            /// Pairs with mMontagVon. Nothing in this class checks that the Bis value lies after
            /// the Von value, so any pair that parses is stored as given.
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]
            public int? mMontagBis;
            // Zeiten für den Dienstag
            [System.Xml.Serialization.XmlIgnore]
            public int? mDienstagVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mDienstagBis;
            // Zeiten für den Mittwoch
            [System.Xml.Serialization.XmlIgnore]
            public int? mMittwochVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mMittwochBis;
            // Zeiten für den Donnerstag
            [System.Xml.Serialization.XmlIgnore]
            public int? mDonnerstagVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mDonnerstagBis;
            // Zeiten für den Freitag
            [System.Xml.Serialization.XmlIgnore]
            public int? mFreitagVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mFreitagBis;
            // Zeiten für den Samstag
            public int? mSamstagVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mSamstagBis;
            // Zeiten für den Sonntag
            [System.Xml.Serialization.XmlIgnore]
            public int? mSonntagVon;
            [System.Xml.Serialization.XmlIgnore]
            public int? mSonntagBis;

            /// <summary>
            /// The getter formats mMontagVon with MinutenToString(value, true), and the setter
            /// parses with NullableMinutenFromString(value, true). Every weekday property below
            /// follows this pattern and touches only its own field, so a typo in a field name would
            /// silently mix up two days.
            /// </summary>
            public string MontagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mMontagVon, true); }
                set { mMontagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }

            public string MontagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mMontagBis, true); }
                set { mMontagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string DienstagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mDienstagVon, true); }
                set { mDienstagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string DienstagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mDienstagBis, true); }
                set { mDienstagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string MittwochVon
            {
                get { return KonvertierFunktionen.MinutenToString(mMittwochVon, true); }
                set { mMittwochVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string MittwochBis
            {
                get { return KonvertierFunktionen.MinutenToString(mMittwochBis, true); }
                set { mMittwochBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string DonnerstagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mDonnerstagVon, true); }
                set { mDonnerstagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string DonnerstagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mDonnerstagBis, true); }
                set { mDonnerstagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string FreitagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mFreitagVon, true); }
                set { mFreitagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string FreitagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mFreitagBis, true); }
                set { mFreitagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            /// <summary>
            /// Same conversion as the other days, applied to mSamstagVon.
            /// </summary>
            public string SamstagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mSamstagVon, true); }
                set { mSamstagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string SamstagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mSamstagBis, true); }
                set { mSamstagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            public string SonntagVon
            {
                get { return KonvertierFunktionen.MinutenToString(mSonntagVon, true); }
                set { mSonntagVon = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
            /// <summary>
            /// Last of the fourteen weekday properties. It writes only mSonntagBis and leaves
            /// mSonntagVon unchanged.
            /// </summary>
            public string SonntagBis
            {
                get { return KonvertierFunktionen.MinutenToString(mSonntagBis, true); }
                set { mSonntagBis = KonvertierFunktionen.NullableMinutenFromString(value, true); }
            }
        }
    }
}
