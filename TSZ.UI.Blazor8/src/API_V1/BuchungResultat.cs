/*
 * Wraps one list of rows, which starts empty; callers can add rows but cannot replace the list.
 */
using System.Collections.Generic;

namespace TSZ.UI.Blazor8.API_V1
{
	public class BuchungResultat
	{
		public List<BuchungResultatEintrag> Datensätze { get; private set; } = new List<BuchungResultatEintrag>();
	}
}
