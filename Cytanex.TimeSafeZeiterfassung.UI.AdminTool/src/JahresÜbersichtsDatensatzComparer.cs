/*
 * Orders year-overview grid cells for sorting by the record bound to each cell's row: active
 * employees before inactive ones, then by name, then by employee ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	internal class JahresÜbersichtsDatensatzComparer : System.Collections.IComparer
	{
		/// <summary>
		/// A cell whose row is not bound to a JahresÜbersichtsDatensatz compares as equal to any
		/// other cell.
		/// </summary>
		public int Compare(object x, object y)
		{
			Infragistics.Win.UltraWinGrid.UltraGridCell ZelleX = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
			JahresÜbersichtsDatensatz AktuelleX = ZelleX.Row.ListObject as JahresÜbersichtsDatensatz;
			if (AktuelleX == null)
				return 0;

			Infragistics.Win.UltraWinGrid.UltraGridCell ZelleY = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;
			JahresÜbersichtsDatensatz AktuelleY = ZelleY.Row.ListObject as JahresÜbersichtsDatensatz;
			if (AktuelleY == null)
				return 0;

			// Active rows come first because y is compared with x: with x active and y not,
			// false.CompareTo(true) gives -1, so the weighted sum goes negative and x sorts before
			// y.
			return AktuelleY.MitarbeiterIstAktiv.CompareTo(AktuelleX.MitarbeiterIstAktiv) * 10000 +
				   AktuelleX.Name.CompareTo(AktuelleY.Name) * 1000 +
				   AktuelleX.MitarbeiterID.CompareTo(AktuelleY.MitarbeiterID) * 100;
		}
	}
}
