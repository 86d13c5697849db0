/*
 * Edits a day program's Vorholzeit settings: besides the designer's bound fields, it fills the
 * combo from a supplied value list and shows a checkbox grid whose ticks mirror the parameter's
 * list of relevant booking-type IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public partial class AZRegelTagDetailVorholzeit : AZRegelTagDetailBasis
	{
		public AZRegelTagDetailVorholzeit()
		{
			InitializeComponent();
		}

		public override void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
		{
			base.SetzeTagesprogramm(pTagesprogramm);
		}

		internal void SetzeBuchungsarten(ValueList pValueListe)
		{
			mComboVorholzeitBuchungsart.ValueList = pValueListe;
		}

		internal void SetzeRelevanteBuchungsarten(List<TBuchungsArt> pRelevanteBuchungsarten)
		{
			mBindeRelevanteBuchungsarten.DataSource = pRelevanteBuchungsarten;
		}

		const string mSpalteSelektiert = "ColSelektiert";

		/// <summary>
		/// Runs for each row as the grid binds it and ticks the checkbox when that row's Id is
		/// already in the list.
		/// </summary>
		private void mGridVorholzeitRelevanteBuchungsarten_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			var kategorie = (TBuchungsArt)e.Row.ListObject;
			e.Row.Cells[mSpalteSelektiert].Value = mParameter.VorholzeitRelevanteBuchungsartIDs.Contains(kategorie.Id);
		}

		private void mGridVorholzeitRelevanteBuchungsarten_AfterCellUpdate(object sender, CellEventArgs e)
		{
			var buchungsart = (TBuchungsArt) e.Cell.Row.ListObject;
			// Removing first and adding back only when ticked avoids a second entry for the same
			// Id on repeated toggles.
			mParameter.VorholzeitRelevanteBuchungsartIDs.Remove(buchungsart.Id);
			if ((bool)e.Cell.Row.Cells[mSpalteSelektiert].Value)
			{
				mParameter.VorholzeitRelevanteBuchungsartIDs.Add(buchungsart.Id);
			}
			MeldeÄnderung();
		}
	}
}
