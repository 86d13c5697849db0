/*
 * A filter panel with two drop-downs, one for request status and one for request type, whose
 * selections are exposed as nullable properties where null means no filter. DatenAktualisieren
 * loads the types from the database and restores the last selection kept in static fields, with
 * change events muted. After that, each user change writes the new selection back into those
 * statics and raises Geändert. Because the statics are shared, every instance reopens with the
 * last choice made in any of them.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	public partial class FilterAnträge : UserControl
	{
		private static Guid LetzteAntragID = Guid.Empty;
		private static TAntrag.AntragsStatus? LetzterZustandID = TAntrag.AntragsStatus.InBearbeitung;

		/// <summary>
		/// Value of the extra status entry for all statuses; the getter turns it into null.
		/// </summary>
		private static readonly int FilterWertAlle = -999999;

		/// <summary>
		/// Starts true so that no handler runs before the first DatenAktualisieren call has
		/// finished.
		/// </summary>
		private bool mNoEvents = true;

		public FilterAnträge()
		{
			InitializeComponent();
			Infragistics.Win.ValueList lValueList = new Infragistics.Win.ValueList();
			lValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem((int)TAntrag.AntragsStatus.InBearbeitung, Resx.String(TAntrag.AntragsStatus.InBearbeitung)));
			lValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem((int)TAntrag.AntragsStatus.ZurBearbeitungFreigegeben, Resx.String(TAntrag.AntragsStatus.ZurBearbeitungFreigegeben)));
			lValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem((int)TAntrag.AntragsStatus.BearbeitungAbgeschlossen, Resx.String(TAntrag.AntragsStatus.BearbeitungAbgeschlossen)));
			lValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(FilterWertAlle, Resources.Alle));
			mDropDownZustand.ValueList = lValueList;
		}

		internal void DatenAktualisieren(TSZDB pDB)
		{
			mNoEvents = true;

			var lAntragsarten = pDB.SucheAntragsarten();
			lAntragsarten = lAntragsarten.OrderBy(o => o.Name).ToList();
			// Inserted after sorting so the entry for all types stays at the top.
			lAntragsarten.Insert(0, new TAntragsArt(Resources.Alle));

			mBindAntragsarten.DataSource = lAntragsarten;
			// Done while mNoEvents is true, so restoring neither rewrites the statics nor raises
			// Geändert.
			SelektierterAnzeigeFilter = LetzterZustandID;
			SelektierteAntragsArtID = LetzteAntragID;

			mNoEvents = false;
		}

		[System.ComponentModel.Browsable(false)]
		public TAntrag.AntragsStatus? SelektierterAnzeigeFilter
		{
			get
			{
				// A value that does not parse as int, or the sentinel, gives null; for example
				// -999999 gives null, while (int)InBearbeitung gives InBearbeitung.
				if (!int.TryParse(mDropDownZustand.Value.ToString(), out int lWert)
					|| lWert == FilterWertAlle)
					return null;
				return (TAntrag.AntragsStatus)lWert;
			}
			private set
			{
				if (value.HasValue)
					mDropDownZustand.Value = (int)value.Value;
				else
					mDropDownZustand.Value = FilterWertAlle;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public Guid? SelektierteAntragsArtID
		{
			get
			{
				if (mDropDownAntragsart.Value == null)
					return null;
				Guid lID = Guid.Empty;
				// Guid.Empty counts as no type filter, matching the setter, which stores null as
				// Guid.Empty.
				if (!Guid.TryParse(mDropDownAntragsart.Value.ToString(), out lID) || lID == Guid.Empty)
					return null;
				return lID;
			}
			private set
			{
				mDropDownAntragsart.Value = value.GetValueOrDefault();
			}
		}

		private void mDropDownZustand__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			if (!mNoEvents)
			{
				// Both drop-downs share this handler, so both statics are saved on either change.
				LetzterZustandID = SelektierterAnzeigeFilter;
				LetzteAntragID = SelektierteAntragsArtID.GetValueOrDefault();
			}
			OnGeändert(GeändertEventArgs.Empty);
		}

		#region _Geändert

		public class GeändertEventArgs : System.EventArgs
		{
			public static readonly GeändertEventArgs Empty = new GeändertEventArgs();
		}

		public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterAnträge pQuelle, GenerischerParameterTyp pParameter);
		public event GeändertEventHandler<GeändertEventArgs> Geändert;
		protected virtual void OnGeändert(GeändertEventArgs pParameter)
		{
			if (!mNoEvents && Geändert != null)
				Geändert(this, pParameter);
		}

		#endregion

	}
}
