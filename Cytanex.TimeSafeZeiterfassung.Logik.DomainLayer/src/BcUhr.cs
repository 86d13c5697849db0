/*
 * Gives the current time as the local clock plus an offset in seconds from the database, held in a
 * static field shared by all instances. The first constructor fills it, and later instances reuse
 * it unless BestimmeAbweichung runs again.
 */
using System;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex4.Common.Logging;


namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcUhr : IUhr
    {
        private static TimeSpan? mOffset = null;
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
        public BcUhr(TSZDB pDB)
        {
            if (mOffset == null) BestimmeAbweichung(pDB);
        }

        public void BestimmeAbweichung(TSZDB pDB)
        {
            try
            {

                int lOffset = TSZDBEx.LiefereZeitOffset(pDB, System.DateTime.Now);
                // Example: an offset of 90 puts AktuelleZeit 1 min 30 s ahead of the local clock.
                mOffset = new TimeSpan(0, 0, lOffset);
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.Error, "Offset konnte nicht bestimmt werden!!!!", ex);

                // After a failure the offset is zero, so AktuelleZeit equals the local clock.
                mOffset = new TimeSpan(0, 0, 0);
            }
        }



        #region IUhr Members

        public DateTime AktuelleZeit
        {
            get
            {
                return DateTime.Now.Add(mOffset.Value);
            }
        }

        public TimeSpan Abweichung
        {
            get
            {
                return mOffset.Value;
            }
        }

        #endregion
    }
}
