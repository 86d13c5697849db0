/*
 * Describes one result row: ID, Datum, ErstelltAm and Aktiv are value types and always hold a
 * value, while every other field is nullable.
 */
using System;

namespace TSZ.UI.Blazor8.API_V1
{
	public class BuchungResultatEintrag
	{
		public Guid ID { get; set; }

		public string? PersNr { get; set; }

		public DateTime Datum { get; set; }

		/// <summary>
		/// Start, Stop and DauerInMinuten are independent nullable ints, and nothing here derives
		/// one from the others.
		/// </summary>
		public int? Start { get; set; }

		public int? Stop { get; set; }

		public int? DauerInMinuten { get; set; }

		public string? AuftragNr { get; set; }

		public string? ArbeitsschrittNr { get; set; }

		public string? Buchungsart { get; set; }

		public string? Fehler { get; set; }

		public DateTime ErstelltAm { get; set; }

		public string? KostenstellNr { get; set; }

		public string? Status { get; set; }

		public string? Kommentar { get; set; }

		public Guid? AntragsID { get; set; }

		public bool Aktiv { get; set; }

		public string? VisiertDurch { get; set; }

		public string? LetzteÄnderung { get; set; }
	}
}
