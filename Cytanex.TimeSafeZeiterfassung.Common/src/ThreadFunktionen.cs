using System;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
	/// <summary>
	/// <para>Allgemeine Threading - Hilfsfunktionen</para>
	/// </summary>
	public static class ThreadFunktionen
	{
		/// <summary>
		/// <para>Wartet die angegebene Zeit in Intervallen von höchstens 100ms.</para>
		/// </summary>
		public static void Warte (int pMillisekunden)
		{
			// Zero or negative durations return at once without sleeping.
			if ( pMillisekunden <= 0 )
				return;

			int iSleepInterval = Math.Min( 100, pMillisekunden );
			// Number of whole rounds. For example, 300 ms gives 3 rounds of 100 ms, and 50 ms
			// gives 1 round of 50 ms.
			int iSleepRunden = pMillisekunden / iSleepInterval;

			for ( int i = 0; i < iSleepRunden; i++ )
			{
				System.Threading.Thread.Sleep( iSleepInterval );
			}
		}
	}
}
