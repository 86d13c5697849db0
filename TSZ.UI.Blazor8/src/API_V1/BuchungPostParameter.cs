/*
 * Holds optional filter values, each of them nullable, so a caller sets only the fields it needs
 * and the rest stay null.
 */
using System;
using System.Collections.Generic;

namespace TSZ.UI.Blazor8.API_V1
{
	public class BuchungPostParameter
	{
		public string? PersonalNr { get; set; }

		public Guid? MitarbeiterID { get; set; }

		public List<Guid>? OrganisationseinheitenIDListe { get; set; }

		public string? Organisationseinheit { get; set; }

		public List<string>? OrganisationseinheitenListe { get; set; }

		public string? AuftragsNr { get; set; }

		public Guid? AuftragID { get; set; }

		/// <summary>
		/// Von and Bis are separate nullable values, and nothing here checks their order.
		/// </summary>
		public DateTime? Von { get; set; }

		public DateTime? Bis { get; set; }

		public bool? InklusiveDeaktivierteBuchungen { get; set; }

		public Guid? AntragsID { get; set; }
	}
}
