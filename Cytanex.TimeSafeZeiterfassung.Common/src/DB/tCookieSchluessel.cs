/*
 * Entity mapped by the Table attribute to the tCookieSchluessel table, storing a Guid key, a
 * display name and an XML text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.DB
{
	[Table("tCookieSchluessel")]
	public class tCookieSchluessel
	{
		public tCookieSchluessel()
		{ }

		public Guid ID { get; set; }
		public string FriendlyName { get; set; }
		public string XML { get; set; }
	}
}
