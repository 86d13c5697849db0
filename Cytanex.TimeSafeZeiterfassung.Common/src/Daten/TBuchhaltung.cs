/*
 * Holds the rows of a yearly overview, per-booking-type sums, and two settings records: one for
 * mandatory breaks and one for time-of-day surcharges. A JahresÜbersichtsDatensatz has thirteen
 * slots, with index 0 for the year and 1 to 12 for the months. Callers fill the Monate or _Monate
 * arrays in place, and the Jahr to Dez properties read them back through LiefereWert.
 * SummeProBuchungsart formats its duration once, in the constructor. PflichtPause switches between
 * a time range and a working-time threshold, and ZuschlagProTageszeit pairs a time range with a
 * percentage.
 */
using System;
using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Summe und Liste über eine Buchungsart mit einem Mitarbeiter
    /// </summary>
    [DebuggerDisplay("{Name}-{Art}-{BuchungsArt}")]
    public class JahresÜbersichtsDatensatz
    {

        /// <summary>
        /// Was stellt der Datensatz für ein Datensatz ist.
        /// </summary>
        private JahresÜbersichtsDatensatzArtWert mArt;

        /// <summary>
        /// Art der JhrÜbersichtsDS
        /// </summary>
        public enum JahresÜbersichtsDatensatzArtWert
        {
            /// <summary>
            /// Angezeigt wird die Summe einer Buchungsart
            /// </summary>
            BuchungsartSumme,
            /// <summary>
            /// These members have no explicit values, so they count on from BuchungsartSumme = 0:
            /// Sollzeit is 1 and so on up to Trenner at 7. Buchungsart = 8 follows without a gap,
            /// while 9 and 10 are left unassigned.
            /// </summary>
            Sollzeit,
            IstZeit,
            Differenz,
            SaldoGZ,
            SaldoZK,
            SaldoUrlaub,
            Trenner,
            // Values other parts use that have no same-meaning value above.
            Buchungsart = 8,
            BuchungsartMitSaldoUndSummen = 11,
            BuchungsartMitSollUndSummen = 12,
            BuchungsartMitSummen = 13,
            EinMitarbeiterSummenDatensatz = 14,
            JahresSumme = 15,
            MitarbeiterIstAktiv = 16,
            MonatsSumme = 17,
            ZK1 = 18,
            ZK2 = 19,
            // Names other parts use for a value above (aliases, the same stored value).
            ArbeitsZeit = IstZeit,
            BuchungsartMitIst = IstZeit,
            BuchungsartMitSaldo = Differenz,
            BuchungsartMitSoll = Sollzeit,
            Ferienzeitsaldo = SaldoUrlaub,
            Gleitzeitsaldo = SaldoGZ,
            Istzeit = IstZeit,
            Istzeitsaldo = Differenz,
            Saldo = SaldoGZ,
            ZK3 = SaldoZK,
        }

        /// <summary>
        /// Name des Mitarbeiters
        /// </summary>
        public string Name { get; private set; } = "";

        /// <summary>
        /// Was wird für eine Summe dargestellt?
        /// </summary>
        private string mBuchungsArt;

        /// <summary>
        /// Monatliche Summenzeiten
        /// </summary>
        private int[] mMonate = new int[13];

        /// <summary>
        /// Text override per slot, with the same indexing as mMonate. When a slot here is
        /// non-empty, LiefereWert returns this text and ignores the minute count.
        /// </summary>
        private string[] m_Monate = new string[13];

        public JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatzArtWert pArt)
        {
            mArt = pArt;
        }

        /// <summary>
        /// The second argument becomes BuchungsArt. With the one-argument constructor, BuchungsArt
        /// stays null.
        /// </summary>
        public JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatzArtWert pArt, string pBezeichnungSumme)
            : this(pArt)
        {
            mBuchungsArt = pBezeichnungSumme;
        }

        /// <summary>
        /// Art can be reassigned after construction, so a row can change kind without its slot
        /// values being touched.
        /// </summary>
        public JahresÜbersichtsDatensatzArtWert Art
        {
            get { return mArt; }
            set { mArt = value; }
        }

        /// <summary>
        /// Hands out the array itself and has no setter, so values are written by index into this
        /// instance's storage, e.g. Monate[0] for the year and Monate[12] for December.
        /// </summary>
        public int[] Monate
        {
            get { return mMonate; }
        }

        public string[] _Monate
        {
            get { return m_Monate; }
        }

        public string BuchungsArt
        {
            get { return mBuchungsArt; }
            set { mBuchungsArt = value; }
        }

        /// <summary>
        /// Slot 0 holds the year value, and Jan to Dez read slots 1 to 12.
        /// </summary>
        public string Jahr
        {
            get
            {
                return LiefereWert(0);
            }
        }

        public string Jan
        {
            get
            {
                return LiefereWert(1);
            }
        }

        public string Feb
        {
            get
            {
                return LiefereWert(2);
            }
        }

        public string Mar
        {
            get
            {
                return LiefereWert(3);
            }
        }

        public string Apr
        {
            get
            {
                return LiefereWert(4);
            }
        }

        public string Mai
        {
            get
            {
                return LiefereWert(5);
            }
        }

        public string Jun
        {
            get
            {
                return LiefereWert(6);
            }
        }

        public string Jul
        {
            get
            {
                return LiefereWert(7);
            }
        }

        public string Aug
        {
            get
            {
                return LiefereWert(8);
            }
        }

        public string Sep
        {
            get
            {
                return LiefereWert(9);
            }
        }

        public string Okt
        {
            get
            {
                return LiefereWert(10);
            }
        }

        public string Nov
        {
            get
            {
                return LiefereWert(11);
            }
        }

        public string Dez
        {
            get
            {
                return LiefereWert(12);
            }
        }

        /// <summary>
        /// Text in m_Monate takes precedence over the minute count. Otherwise zero minutes gives ""
        /// rather than a formatted zero. Example: with m_Monate[5] null and mMonate[5] = 0, Mai
        /// returns "". An index outside 0..12 throws IndexOutOfRangeException.
        /// </summary>
        private string LiefereWert(int pMonat)
        {
            if (string.IsNullOrEmpty(m_Monate[pMonat]))
            {
                int lDauer = mMonate[pMonat];
                if (lDauer == 0)
                {
                    return "";
                }
                return KonvertierFunktionen.MinutenToString(lDauer);
            }
            else
            {
                return m_Monate[pMonat];
            }
        }

        /// <summary>
        /// Copies name, ID and active flag at the time of the call, so later changes to the
        /// TBenutzer do not show here. A null argument throws NullReferenceException.
        /// </summary>
        public void SetzeMitarbeiter(TBenutzer pMitarbeiter)
        {
            Name = pMitarbeiter._Name;
            MitarbeiterID = pMitarbeiter.Id;
            MitarbeiterIstAktiv = pMitarbeiter.Aktiv;
        }

        public Guid MitarbeiterID { get; private set; }

        public bool MitarbeiterIstAktiv { get; private set; }
    }

    /// <summary>
    /// Summe und Liste über eine Buchungsart mit einem Mitarbeiter
    /// </summary>
    public class SummeProBuchungsart
    {
        /// <summary>
        /// Um welche Buchungsart geht es?
        /// </summary>
        private TBuchungsArt mBuchungsart;

        /// <summary>
        /// Wieviele Minuten
        /// </summary>
        private Nullable<int> mDauer;

        /// <summary>
        /// Um welchen Mitarbeiter geht es?
        /// </summary>
        private TBenutzer mMitarbeiter;

        /// <summary>
        /// Dauer is formatted here from pDauer and stored. Neither the minutes nor the text has a
        /// public setter, so DauerMinuten and Dauer keep describing the same value.
        /// </summary>
        public SummeProBuchungsart(TBenutzer pMitarbeiter, TBuchungsArt pBuchungsart, Nullable<int> pDauer)
        {
            mDauer = pDauer;
            Dauer = KonvertierFunktionen.MinutenToString(pDauer);
            mMitarbeiter = pMitarbeiter;
            mBuchungsart = pBuchungsart;
        }

        /// <summary>
        /// Reads _Name from the stored TBuchungsArt on each call. A null booking type passed to the
        /// constructor therefore throws only when this property is read.
        /// </summary>
        public string Buchungsart
        {
            get
            {
                return mBuchungsart._Name;
            }
        }

        public string Dauer { get; private set; }

        public Nullable<int> DauerMinuten
        {
            get
            {
                return mDauer;
            }
        }

        public TBenutzer Mitarbeiter
        {
            get
            {
                return mMitarbeiter;
            }
        }

        public TBuchungsArt _Buchungsart
        {
            get
            {
                return mBuchungsart;
            }
        }
    }
}

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// A mandatory break of IntDauer minutes that applies either inside a Zeitbereich or after
    /// IntAbArbeitsdauer minutes of work. The string setters keep these two modes apart. The
    /// XmlIgnore string properties are editing views, while Zeitbereich, IntAbArbeitsdauer and
    /// IntDauer are what the XML serializer writes.
    /// </summary>
    [DebuggerDisplay("Bereich:{Von}-{Bis} Dauer:{Dauer}")]
    public class PflichtPause
    {
        private Zeitbereich mZeitbereich;

        private int mIntAbArbeitsdauer;

        int mDauer;

        public Zeitbereich Zeitbereich
        {
            get
            {
                return mZeitbereich;
            }
            set
            {
                this.mZeitbereich = value;
            }
        }

        /// <summary>
        /// Returns "" when no range exists, for example after a threshold was entered through
        /// _Arbeitsdauer.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string _Von
        {
            get
            {
                if (mZeitbereich == null)
                    return "";
                else
                    return mZeitbereich._Von;
            }
            // Setting a range boundary resets the threshold to 0 and creates the range if needed,
            // so the break switches to range mode.
            set
            {
                mIntAbArbeitsdauer = 0;
                if (mZeitbereich == null)
                    mZeitbereich = new Zeitbereich();
                mZeitbereich._Von = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string _Bis
        {
            get
            {
                if (mZeitbereich == null)
                    return "";
                else
                    return mZeitbereich._Bis;
            }
            set
            {
                mIntAbArbeitsdauer = 0;
                if (mZeitbereich == null)
                    mZeitbereich = new Zeitbereich();
                mZeitbereich._Bis = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string _Arbeitsdauer
        {
            // A threshold of zero or below reads as "".
            get
            {
                if (mIntAbArbeitsdauer > 0)
                    return KonvertierFunktionen.MinutenToString(mIntAbArbeitsdauer);
                else
                    return "";
            }
            // Empty or null text clears the threshold and installs a fresh empty Zeitbereich. Any
            // other text is parsed as the threshold and removes the range, after which _Von and
            // _Bis read "".
            set
            {
                if (value == "" || value == null)
                {
                    mIntAbArbeitsdauer = 0;
                    mZeitbereich = new Zeitbereich();
                    return;
                }

                mIntAbArbeitsdauer = KonvertierFunktionen.MinutenFromString(value);
                mZeitbereich = null;
            }
        }

        /// <summary>
        /// Unlike the _Arbeitsdauer setter, this setter leaves Zeitbereich as it is.
        /// </summary>
        public int IntAbArbeitsdauer
        {
            get
            {
                return mIntAbArbeitsdauer;
            }
            set
            {
                mIntAbArbeitsdauer = value;
            }
        }

        public int IntDauer
        {
            get
            {
                return mDauer;
            }
            set
            {
                mDauer = value;
            }
        }


        /// <summary>
        /// String view of IntDauer. The getter formats zero as well, with no empty-string case like
        /// _Arbeitsdauer has.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string _Dauer
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(mDauer);
            }
            set
            {
                mDauer = KonvertierFunktionen.MinutenFromString(value);
            }
        }
    }

    /// <summary>
    /// Zuschlagskonfiguration
    /// </summary>
    public class ZuschlagProTageszeit
    {
        /// <summary>
        /// Created up front because _Von and _Bis below dereference it without a null check. They
        /// need Zeitbereich to stay non-null.
        /// </summary>
        private Zeitbereich mZeitbereich = new Zeitbereich();

        private int mProzZuschlag;

        public Zeitbereich Zeitbereich
        {
            get
            {
                return mZeitbereich;
            }
            set
            {
                this.mZeitbereich = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string _Von
        {
            get
            {
                return mZeitbereich._Von;
            }
            set
            {
                mZeitbereich._Von = value;
            }
        }

		[System.Xml.Serialization.XmlIgnore]
		public string _Bis
        {
            get
            {
                return mZeitbereich._Bis;
            }
            set
            {

                mZeitbereich._Bis = value;
            }
        }

		/// <summary>
		/// Read-only view of the stored percentage. It is never null, because ProzZuschlag maps
		/// null to 0.
		/// </summary>
		public int IntProzZuschlag
		{
			get
			{
				return this.mProzZuschlag;
			}
		}

		/// <summary>
		/// A null input is stored as 0, so the getter never returns null: setting null and reading
		/// back yields 0.
		/// </summary>
		public int? ProzZuschlag
		{
			get
			{
				return mProzZuschlag;
			}
			set
			{
				if (value == null)
				{
					mProzZuschlag = 0;
				}
				else
				{
					mProzZuschlag = (int)value;
				}
			}
		}
	}
}
