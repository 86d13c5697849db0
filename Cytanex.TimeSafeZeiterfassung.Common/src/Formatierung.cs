/*
 * Static settings containers: field tokens for employee data and process-wide rounding values for
 * vacation entitlement.
 */
using System.Diagnostics.CodeAnalysis;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
		public static class Formatierung
		{
			#region Mitarbeiter

			public static class Mitarbeiter
			{
        #region Felder

        public enum Feld
        { _Nachname_, _Vorname_, _PersNr_, _OrgEinheit_, _EMail_, _Benutzername_, _TelefonDirekt_, _TelefonIntern_, _BadgeIdentifikationsNr_ }

        /// <summary>
        /// Concatenates the enum member names, giving "_Nachname_ _Vorname_"; being a public
        /// non-readonly static field, any caller can replace it.
        /// </summary>
        public static string _Name = Formatierung.Mitarbeiter.Feld._Nachname_.ToString() + " " + Formatierung.Mitarbeiter.Feld._Vorname_.ToString();

        #endregion
      }

      #endregion

      public static class Urlaubsanspruch
      {
        public static int RundenAufBruchteilVon { get { return mRundenAufBruchteilVon; } set { mRundenAufBruchteilVon = value; } }

        /// <summary>
        /// Null until some caller assigns it; no default is given.
        /// </summary>
        public static int? DauerEines100ProzFerientags { get; set; }

        /// <summary>
        /// The backing field starts at 10; the setter has no range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        private static int mRundenAufBruchteilVon = 10;
      }
  }
}
