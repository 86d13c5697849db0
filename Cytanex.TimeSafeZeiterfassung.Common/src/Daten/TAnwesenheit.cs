using System;


namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Buchhaltung über die Anwesenheit mit den nötigen Informationen
    /// Was ist zu letzt für diesen Mitarbeiter vorgefallen?
    /// </summary>
    public class TAnwesenheit
    {
        /// <summary>
        /// Um welchen Mitarbeiter geht es in der Anwesenheitsliste?
        /// </summary>
        private TBenutzer mMitarbeiter;

        /// <summary>
        /// Ist der Mitarbeiter im System anwesend?
        /// </summary>
        private bool mAnwesend;

        /// <summary>
        /// Anwesend ab wann? Abwesend bis wann?
        /// </summary>
        private Nullable<DateTime> mZeitpunkt;

        /// <summary>
        /// Only the employee is set here; presence defaults to false and the time to null until
        /// filled in.
        /// </summary>
        public TAnwesenheit(TBenutzer pMitarbeiter)
        {
            mMitarbeiter = pMitarbeiter;
        }

        public TBenutzer Mitarbeiter
        {
            get
            {
                return mMitarbeiter;
            }
            set
            {
                mMitarbeiter = value;
            }
        }

        public bool Anwesend
        {
            get
            {
                return mAnwesend;
            }
            set
            {
                mAnwesend = value;
            }
        }

        /// <summary>
        /// Null means no known time of the last presence change.
        /// </summary>
        public Nullable<DateTime> Zeitpunkt
        {
            get
            {
                return mZeitpunkt;
            }
            set
            {
                mZeitpunkt = value;
            }
        }

        public TStempelFunktion Funktion { get; set; }
        public TBuchungsArt Buchungsart { get; set; }

        /// <summary>
        /// Optional request period; both ends may be null.
        /// </summary>
        public Nullable<DateTime> AntragVon { get; set; }
        public Nullable<DateTime> AntragBis { get; set; }
    }
}
