/*
 * Carries a list of Guid IDs, which starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace TSZ.UI.Blazor8.API_V1
{
	public class BuchungDeleteParameter
	{
		public List<Guid> IDs { get; set; } = new List<Guid>();
	}
}
