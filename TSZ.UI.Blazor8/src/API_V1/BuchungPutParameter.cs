/*
 * Gathers the optional fields of a booking change request, each held in its own
 * OptionalerParameter wrapper, so that a field left unset can be told apart from one set to null.
 * Every public property passes reads and writes through to its private wrapper's Wert, and a
 * JsonIgnore companion property reports that wrapper's WertWurdeGesetzt flag. When Newtonsoft.Json
 * fills the object, it calls a setter only for properties present in the JSON, so wrappers of
 * absent properties receive no assignment. Code that handles the request can then read the flags
 * and apply only the fields the caller actually sent.
 */
using Newtonsoft.Json;
using System;

namespace TSZ.UI.Blazor8.API_V1
{
    /// <summary>
    /// The class keeps no other state than the wrappers, and all fields have the same shape: one
    /// public value property, and for all but GeaendertDurchMitarbeiterID one read-only flag
    /// property.
    /// </summary>
    public class BuchungPutParameter
    {
        /// <summary>
        /// Unlike the other values, this one has no companion flag, and its getter reads the
        /// wrapper without the null-conditional operator; it is still serialized and deserialized
        /// like the rest.
        /// </summary>
        public Guid? GeaendertDurchMitarbeiterID
        {
            get
            {
                return mGeaendertDurchMitarbeiterID.Wert;
            }
            set
            {
                mGeaendertDurchMitarbeiterID.Wert = value;
            }
        }

        /// <summary>
        /// The getter returns the wrapper's Wert, or null if the wrapper were missing. The setter
        /// always writes into the existing wrapper, so assigning null is stored like any other
        /// value instead of being skipped.
        /// </summary>
        public Guid? ID
        {
            get
            {
                return mID?.Wert;
            }
            set
            {
                mID.Wert = value;
            }
        }

        /// <summary>
        /// JsonIgnore keeps these getter-only flags out of the request and response JSON, so
        /// clients neither see them nor can send them; they exist only for server code that reads
        /// the object after binding.
        /// </summary>
        [JsonIgnore]
        public bool IDWurdeGesetzt
        {
            get
            {
                return mID.WertWurdeGesetzt;
            }
        }

        public string PersNr
        {
            get
            {
                return mPersNr?.Wert;
            }
            set
            {
                mPersNr.Wert = value;
            }
        }

        [JsonIgnore]
        public bool PersNrWurdeGesetzt
        {
            get
            {
                return mPersNr.WertWurdeGesetzt;
            }
        }

        /// <summary>
        /// Datum is reduced to its date part on both write and read, so callers always get midnight
        /// of the given day; for example, a value of that day at 14:30 is stored and returned as
        /// the same day at 00:00. DateTime.Date keeps the original Kind.
        /// </summary>
        public DateTime? Datum
        {
            get
            {
                // Both null cases must be caught before .Value is used, because reading Value of
                // an empty Nullable<DateTime> throws InvalidOperationException.
                if (mDatum == null || mDatum.Wert == null)
                {
                    return null;
                }

                return mDatum?.Wert.Value.Date;
            }
            set
            {
                // A null input is written through explicitly rather than ignored, so an explicit
                // null from the client reaches the wrapper just as a real date does.
                if (value == null)
                {
                    mDatum.Wert = null;
                    return;
                }

                mDatum.Wert = value.Value.Date;
            }
        }

        [JsonIgnore]
        public bool DatumWurdeGesetzt
        {
            get
            {
                return mDatum.WertWurdeGesetzt;
            }
        }

        public int? Start
        {
            get
            {
                return mStart?.Wert;
            }
            set
            {
                mStart.Wert = value;
            }
        }

        [JsonIgnore]
        public bool StartWurdeGesetzt
        {
            get
            {
                return mStart.WertWurdeGesetzt;
            }
        }

        public int? Stop
        {
            get
            {
                return mStop?.Wert;
            }
            set
            {
                mStop.Wert = value;
            }
        }

        [JsonIgnore]
        public bool StopWurdeGesetzt
        {
            get
            {
                return mStop.WertWurdeGesetzt;
            }
        }

        public int? DauerInMinuten
        {
            get
            {
                return mDauerInMinuten?.Wert;
            }
            set
            {
                mDauerInMinuten.Wert = value;
            }
        }

        [JsonIgnore]
        public bool DauerInMinutenWurdeGesetzt
        {
            get
            {
                return mDauerInMinuten.WertWurdeGesetzt;
            }
        }

        public string AuftragNr
        {
            get
            {
                return mAuftragNr?.Wert;
            }
            set
            {
                mAuftragNr.Wert = value;
            }
        }

        [JsonIgnore]
        public bool AuftragNrWurdeGesetzt
        {
            get
            {
                return mAuftragNr.WertWurdeGesetzt;
            }
        }

        public string ArbeitsschrittNr
        {
            get
            {
                return mArbeitsschrittNr?.Wert;
            }
            set
            {
                mArbeitsschrittNr.Wert = value;
            }
        }

        [JsonIgnore]
        public bool ArbeitsschrittNrWurdeGesetzt
        {
            get
            {
                return mArbeitsschrittNr.WertWurdeGesetzt;
            }
        }

        public string Buchungsart
        {
            get
            {
                return mBuchungsart?.Wert;
            }
            set
            {
                mBuchungsart.Wert = value;
            }
        }

        [JsonIgnore]
        public bool BuchungsartWurdeGesetzt
        {
            get
            {
                return mBuchungsart.WertWurdeGesetzt;
            }
        }

        public string Fehler
        {
            get
            {
                return mFehler?.Wert;
            }
            set
            {
                mFehler.Wert = value;
            }
        }

        [JsonIgnore]
        public bool FehlerWurdeGesetzt
        {
            get
            {
                return mFehler.WertWurdeGesetzt;
            }
        }

        public DateTime? ErstelltAm
        {
            get
            {
                return mErstelltAm?.Wert;
            }
            set
            {
                mErstelltAm.Wert = value;
            }
        }

        [JsonIgnore]
        public bool ErstelltAmWurdeGesetzt
        {
            get
            {
                return mErstelltAm.WertWurdeGesetzt;
            }
        }

        public string KostenstellNr
        {
            get
            {
                return mKostenstellNr?.Wert;
            }
            set
            {
                mKostenstellNr.Wert = value;
            }
        }

        [JsonIgnore]
        public bool KostenstellNrWurdeGesetzt
        {
            get
            {
                return mKostenstellNr.WertWurdeGesetzt;
            }
        }

        public bool? Deaktivieren
        {
            get
            {
                return mDeaktivieren?.Wert;
            }
            set
            {
                mDeaktivieren.Wert = value;
            }
        }

        [JsonIgnore]
        public bool DeaktivierenWurdeGesetzt
        {
            get
            {
                return mDeaktivieren.WertWurdeGesetzt;
            }
        }

        public string Kommentar
        {
            get
            {
                return mKommentar?.Wert;
            }
            set
            {
                mKommentar.Wert = value;
            }
        }

        [JsonIgnore]
        public bool KommentarWurdeGesetzt
        {
            get
            {
                return mKommentar.WertWurdeGesetzt;
            }
        }

        public string VisiertDurchPersNr
        {
            get
            {
                return mVisiertDurchPersNr?.Wert;
            }
            set
            {
                mVisiertDurchPersNr.Wert = value;
            }
        }

        [JsonIgnore]
        public bool VisiertDurchPersNrWurdeGesetzt
        {
            get
            {
                return mVisiertDurchPersNr.WertWurdeGesetzt;
            }
        }

        /// <summary>
        /// Each wrapper is created when the object is built and never replaced in this class, so
        /// every setter can write into it directly, even while the deserializer fills the object.
        /// </summary>
        private OptionalerParameter<Guid?> mGeaendertDurchMitarbeiterID = new OptionalerParameter<Guid?>();

        /// <summary>
        /// The remaining wrappers match the public properties above one to one, and their type
        /// arguments match the property types.
        /// </summary>
        private OptionalerParameter<Guid?> mID = new OptionalerParameter<Guid?>();
        private OptionalerParameter<string> mPersNr = new OptionalerParameter<string>();
        private OptionalerParameter<DateTime?> mDatum = new OptionalerParameter<DateTime?>();
        private OptionalerParameter<int?> mStart = new OptionalerParameter<int?>();
        private OptionalerParameter<int?> mStop = new OptionalerParameter<int?>();
        private OptionalerParameter<int?> mDauerInMinuten = new OptionalerParameter<int?>();
        private OptionalerParameter<string> mAuftragNr = new OptionalerParameter<string>();
        private OptionalerParameter<string> mArbeitsschrittNr = new OptionalerParameter<string>();
        private OptionalerParameter<string> mBuchungsart = new OptionalerParameter<string>();
        private OptionalerParameter<string> mFehler = new OptionalerParameter<string>();
        private OptionalerParameter<DateTime?> mErstelltAm = new OptionalerParameter<DateTime?>();
        private OptionalerParameter<string> mKostenstellNr = new OptionalerParameter<string>();
        private OptionalerParameter<bool?> mDeaktivieren = new OptionalerParameter<bool?>();
        private OptionalerParameter<string> mKommentar = new OptionalerParameter<string>();
        private OptionalerParameter<string> mVisiertDurchPersNr = new OptionalerParameter<string>();
    }
}
