/*
 * Provides a date range filter with From and To editors, a month editor that shows the range only
 * while it covers exactly one calendar month, and two buttons that shift the range backward or
 * forward. The range lives in the static fields mVon and mBis, so all instances share it and a new
 * panel starts with the last range; the first instance defaults it to the current month. Edits in
 * the From and To editors are taken over on Validated, kept in order and reported through
 * Geändert. The buttons and the month editor go through DatumZeitbereichVerschieben, which either
 * moves the range or snaps it to a month.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Cytanex;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

using DateTime = System.DateTime;
using Resx = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	/// <summary>
	/// <para>Benennung : Filter nach Datumsbereich mittels DateTimeEditor</para>
	/// <para>Diese Datei : Filter nach Datumsbereich mittels DateTimeEditor</para>
	/// </summary>
	public partial class FilterDatumsbereich : UserControl
	{

		#region Felder
		/// <summary>
		/// Static and shared by all instances; it is null only until the first constructor run.
		/// </summary>
		private static DateTime? mVon;
		private static DateTime? mBis;
		/// <summary>
		/// Blocks Geändert while DatenAktualisieren pushes the stored range into the editors.
		/// </summary>
		private bool mNoEvents = true;
		#endregion

		#region Initialisierung


		public FilterDatumsbereich()
		{
			InitializeComponent();

			// beim erstmaligen Erstellen des FilterDatum vorbelegen
			if(!mVon.HasValue)
			{
				mVon = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
				// The last day of the same month, computed as the first day plus one month minus
				// one day; in a 30-day month this gives day 30.
				mBis = mVon.Value.AddMonths(1).AddDays(-1);
			}

			this.DatenAktualisieren();
		}
		#endregion

		#region Überladungen
		#endregion


		#region Wichtige Eigenschaften
		/// <summary>
		/// Both editors are non-nullable, so the cast holds, and Date drops any time part.
		/// </summary>
		public DateTime Von { get { return ((DateTime)this.mDateTimeVon.Value).Date; } }
		public DateTime Bis { get { return ((DateTime)this.mDateTimeBis.Value).Date; } }
		#endregion


		#region Funktionen
		/// <summary>
		/// Alle in den vorhandenen Controls angezeigten Daten aktualisieren bzw. anzeigen
		/// </summary>
		public void DatenAktualisieren()
		{
			mNoEvents = true;

			this.mDateTimeVon.Value = mVon;
			this.mDateTimeBis.Value = mBis;

			// A null here makes the month editor show its NullText instead of a month.
			this.mDatumZeitbereich.Value = this._DatumFürZeitbereich;

			mNoEvents = false;
		}



		#endregion

		#region Wichtige Eigenschaften
		public DateTime? _DatumFürZeitbereich
		{
			get
			{
				if(!mVon.HasValue) return null;
				if(!mBis.HasValue) return null;
				// The range counts as a month only if From is the first day and To the last day of
				// that month. From on day 2, or To one day short of the month's end, yields null.
				if(mVon.Value.Day != 1) return null;
				if(mBis.Value != mVon.Value.AddMonths(1).AddDays(-1)) return null;

				return mVon;
			}
		}
		#endregion


		#region Events
		public event GeändertEventHandler<GeändertEventArgs> Geändert;

		#region Parameterklasse
		public class GeändertEventArgs : EventArgs
		{
			public static readonly GeändertEventArgs Empty = new GeändertEventArgs();

		}

		/// <summary>
		/// Ereignisbehandler
		/// </summary>
		/// <typeparam name="GenerischerParameterTyp">Typ des Ereignisparameters</typeparam>
		/// <param name="pQuelle">Auslösendes Objekt dieses Ereignisses</param>
		/// <param name="pParameter">Ereignisparameter (Datenaustausch)</param>
		public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterDatumsbereich pQuelle, GenerischerParameterTyp pParameter);
		#endregion



		protected virtual void OnGeändert(GeändertEventArgs pParameter)
		{
			if(mNoEvents)
				return;

			if(Geändert != null)
			{
				Geändert(this, pParameter);
			}
		}
		#endregion

		#region Ereignisbehandler
		private void mDateTime_Enter(object sender, EventArgs e)
		{
			((UltraDateTimeEditor)sender).SelectAll();
		}
		private void mDateTime_ValueChanged(object sender, EventArgs e)
		{
			// Compared before the fields are overwritten, so a Validated without an actual change
			// raises no Geändert.
			bool bIsEqual = mVon.Equals((DateTime?)this.mDateTimeVon.Value) && mBis.Equals((DateTime?)this.mDateTimeBis.Value);

			mVon = (DateTime?)this.mDateTimeVon.Value;
			mBis = (DateTime?)this.mDateTimeBis.Value;

			if(bIsEqual)
			{
				// 2. und 3. Enter werden übergangen, wenn keine Änderung erfolgt ist.
				mDatumZeitbereich.Value = this._DatumFürZeitbereich;
				return;
			}
			// The edited editor wins: a From later than To pulls To up to it, and a To earlier
			// than From pulls From down to it.
			if(sender == mDateTimeVon)
			{
				if(mVon > mBis)
				{
					mBis = mVon;
					this.mDateTimeBis.Value = mBis;
				}
			}
			else
			{
				if(mVon > mBis)
				{
					mVon = mBis;
					this.mDateTimeVon.Value = mVon;
				}
			}

			mDatumZeitbereich.Value = this._DatumFürZeitbereich;
			this.OnGeändert(GeändertEventArgs.Empty);		// Ereignis für die Applikation auslösen
		}

		private void mButtonDatumRechts_Click(object sender, EventArgs e)
		{
			this.DatumZeitbereichVerschieben(+1);
		}

		private void mButtonDatumLinks_Click(object sender, EventArgs e)
		{
			this.DatumZeitbereichVerschieben(-1);
		}

		private void DatumZeitbereichVerschieben(int pAnzahl)
		{
			DateTime neuesVon;
			DateTime neuesBis;

			if(this.mDatumZeitbereich.Value == null)
			{
				// Without a whole month, the range moves by its own inclusive length. From on day
				// 1 and To on day 7 give a difference of 6, so the shift is 7 days for +1 and -7
				// for -1. With 0 the shift is 0 and nothing changes.
				int DifferenzInTagen = (int)(this.mDateTimeBis.DateTime - this.mDateTimeVon.DateTime).TotalDays;
				int VerschiebungInTagen = DifferenzInTagen * pAnzahl + pAnzahl;

				neuesVon = this.mDateTimeVon.DateTime.AddDays(VerschiebungInTagen);
				neuesBis = this.mDateTimeBis.DateTime.AddDays(VerschiebungInTagen);
			}
			else
			{
				// With a month shown, the range becomes the whole month that lies pAnzahl months
				// away from it; with 0 it snaps to the shown month itself.
				neuesVon = new DateTime(this.mDatumZeitbereich.DateTime.Year, this.mDatumZeitbereich.DateTime.Month, 1).AddMonths(pAnzahl);
				neuesBis = neuesVon.AddMonths(1).AddDays(-1);
			}
			// Editors, fields and Geändert are touched only when the new range differs from the
			// current one.
			if(neuesVon != (DateTime)this.mDateTimeVon.Value || neuesBis != (DateTime)this.mDateTimeBis.Value)
			{
				if(this.mDatumZeitbereich.Value != null)
				{
					this.mDatumZeitbereich.DateTime = neuesVon;
				}

				this.mDateTimeVon.DateTime = neuesVon;
				this.mDateTimeBis.DateTime = neuesBis;

				// Read back from the editors, so the static fields hold exactly what the editors
				// show.
				mVon = (DateTime?)this.mDateTimeVon.Value;
				mBis = (DateTime?)this.mDateTimeBis.Value;

				this.OnGeändert(GeändertEventArgs.Empty);		// Ereignis für die Applikation auslösen
			}
		}

		/// <summary>
		/// Moves focus on after a calendar pick, so the editor is left and its Validated handler
		/// takes over the picked date.
		/// </summary>
		private void mDateTime_AfterCloseUp(object sender, EventArgs e)
		{
			// Nach der Auswahl im Kalender zum nächsten Control springen
			this.SelectNextControl((UltraDateTimeEditor)sender, true, true, false, true);
		}

		private void mDatumZeitbereich_Validated(object sender, EventArgs e)
		{
			// A zero shift makes a month chosen in this editor the full range of that month. An
			// empty month editor leaves the range as it is.
			this.DatumZeitbereichVerschieben(0);
		}

		private void mDatumZeitbereich_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// Typing into the month editor is blocked; its value is set by Click and by
			// DatumZeitbereichVerschieben.
			e.Cancel = true;
		}

		private void mDatumZeitbereich_Click(object sender, EventArgs e)
		{
			// Giving the month editor the From date makes it non-null, so the zero shift that
			// follows widens the range to the whole month containing From. For example, day 10 to
			// day 20 becomes day 1 to that month's last day.
			this.mDatumZeitbereich.Value = this.mDateTimeVon.DateTime;
			this.DatumZeitbereichVerschieben(0);
		}
		#endregion

	}
}
