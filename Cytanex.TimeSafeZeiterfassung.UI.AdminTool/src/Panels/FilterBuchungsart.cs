/*
 * Provides a filter panel with two drop-downs, one for a booking type (Buchungsart) led by an
 * "Alle" entry and one for a display state (TAnzeigeFilter), and reports user changes through the
 * Geändert event. The state list is filled once in the constructor, while the booking type list is
 * rebuilt from the database on each DatenAktualisieren call. The last selection is kept in static
 * fields, so all instances share it and a refresh restores it. Geändert stays silent until the
 * first DatenAktualisieren has finished, and again during each later refresh.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cytanex;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	/// <summary>
	/// <para>Benennung : Filter nach Buchungsart und Anzeigefilter</para>
	/// <para>Diese Datei : Filter-Container nach Buchungsart und Anzeigefilter</para>
	/// </summary>
	public partial class FilterBuchungsart : UserControl
	{

		#region Felder
		/// <summary>
		/// Static, so it is false only until the first DatenAktualisieren of any instance; after
		/// that, refreshes restore the saved selection instead of applying the defaults.
		/// </summary>
		private static bool mInitDone = false;
		/// <summary>
		/// Null stands for the "Alle" entry, because the Id getter returns null when no
		/// TBuchungsArt is selected.
		/// </summary>
		private static Guid? LetzteBuchungsartID;
		private static TAnzeigeFilter LetzterAnzeigeFilter;
		/// <summary>
		/// Datenbankkontext
		/// </summary>
		private TSZDB mDB;
		/// <summary>
		/// Starts true so that values set during construction and before the first refresh raise no
		/// Geändert.
		/// </summary>
		private bool mNoEvents = true;
		#endregion

		#region Initialisierung

		public FilterBuchungsart()
		{
			InitializeComponent();

			// Zustandsauswahl initalisieren:
			// dieselben Texte wie im Filterassistenten für Buchungen, nur ohne "unbestätigt"
			var filter = new ValueList();
			filter.ValueListItems.Add(TAnzeigeFilter.qAlle, Resx.String(TAnzeigeFilter.qAlle));
			filter.ValueListItems.Add(TAnzeigeFilter.qGültige, Resx.String(TAnzeigeFilter.qGültige));
			filter.ValueListItems.Add(TAnzeigeFilter.qFehlerhafte, Resx.String(TAnzeigeFilter.qFehlerhafte));
			filter.ValueListItems.Add(TAnzeigeFilter.qNichtBerücksichtigte, Resx.String(TAnzeigeFilter.qNichtBerücksichtigte));
			filter.ValueListItems.Add(TAnzeigeFilter.qLöschVorgemerkte, Resx.String(TAnzeigeFilter.qLöschVorgemerkte));
			mDropDownZustand.ValueList = filter;


		}

		#endregion

		#region Funktionen
		/// <summary>
		/// Alle in den vorhandenen Controls angezeigten Daten aktualisieren bzw. anzeigen
		/// </summary>
		public void DatenAktualisieren()
		{
			// letzte Eingabe sichern
			LetzteBuchungsartID = this.SelektierteBuchungsArtId;
			// Both values are read before the list is rebuilt below, so the selection shown so far
			// is the one that gets restored.
			LetzterAnzeigeFilter = this.SelektierterAnzeigeFilter;
			mNoEvents = true;

			mDB = Programm.GlobaleDaten.NeueTSZDB;
			// Sorted by _Name so the drop-down lists the booking types alphabetically after the
			// leading null entry.
			var buchungsarten = mDB.SucheBuchungsarten(null, true)
				.OrderBy(o => o._Name)
				.ToList();
			ValueList valueListBuchungsarten = new ValueList
			{
				ValueListItems =
				{
					new ValueListItem(null, Resx.Alle)
				}
			};

			foreach (var buchungsart in buchungsarten)
			{
				// The item's data value is the TBuchungsArt object itself, which both the getter
				// and the setter of SelektierteBuchungsArtId rely on.
				valueListBuchungsarten.ValueListItems.Add(new ValueListItem(buchungsart, buchungsart._Name));
			}

			mDropDownBuchungsart.ValueList = valueListBuchungsarten;
			// Index 0 is the "Alle" entry. It stays selected whenever the Id restore below finds
			// no matching item.
			mDropDownBuchungsart.SelectedIndex = 0;

			// Wenn schon jemals die Maske bearbeitet wurde, letzten Eingabe in den Controls anzeigen
			if(mInitDone)
			{
				// If no item carries the saved Id, for example because that booking type is no
				// longer returned by the search, the "Alle" entry selected above remains.
				this.SelektierteBuchungsArtId = LetzteBuchungsartID;
				this.SelektierterAnzeigeFilter = LetzterAnzeigeFilter;
			}
			else
			{
				this.SelektierteBuchungsArtId = Guid.Empty;
				this.SelektierterAnzeigeFilter = TAnzeigeFilter.qAlle;
				mInitDone = true;
			}

			// Only from here on do drop-down selection changes reach Geändert.
			mNoEvents = false;
		}
		#endregion

		#region Wichtige Eigenschaften
		[Browsable(false)]
		public TAnzeigeFilter SelektierterAnzeigeFilter
		{
			get
			{
				// If the drop-down holds no TAnzeigeFilter, the last saved filter is returned
				// instead of a default.
				if(mDropDownZustand.Value is TAnzeigeFilter)
				{
					return (TAnzeigeFilter)mDropDownZustand.Value;
				}

				return LetzterAnzeigeFilter;
			}
			private set
			{
				mDropDownZustand.Value = value;
			}
		}

		[Browsable(false)]
		public Guid? SelektierteBuchungsArtId
		{
			get
			{
				var tBuchungsArt = mDropDownBuchungsart.Value as TBuchungsArt;
				if(tBuchungsArt == null)
				{
					return null;
				}
				return tBuchungsArt.Id;

			}
			private set
			{
				// Matches by Id rather than by object, so an Id saved from an earlier list still
				// finds its entry in the rebuilt one. The null "Alle" item is skipped before the
				// cast.
				var tBuchungsArt = mDropDownBuchungsart.ValueList.ValueListItems.All.Cast<ValueListItem>().Where(x => x.DataValue != null && ((TBuchungsArt)x.DataValue).Id == value)
					.FirstOrDefault();
				// When nothing matches, the current selection is left unchanged.
				if(tBuchungsArt != null)
				{
					mDropDownBuchungsart.Value = tBuchungsArt.DataValue;
				}
			}
		}
		#endregion

		#region Events

		public event GeändertEventHandler<GeändertEventArgs> Geändert;

		#region Parameterklasse
		public class GeändertEventArgs : EventArgs
		{
			public static readonly GeändertEventArgs Empty = new GeändertEventArgs();

			public GeändertEventArgs(): base()
			{
			}
		}

		/// <summary>
		/// Ereignisbehandler
		/// </summary>
		/// <typeparam name="GenerischerParameterTyp">Typ des Ereignisparameters</typeparam>
		/// <param name="pQuelle">Auslösendes Objekt dieses Ereignisses</param>
		/// <param name="pParameter">Ereignisparameter (Datenaustausch)</param>
		public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterBuchungsart pQuelle, GenerischerParameterTyp pParameter);

		#endregion

		protected virtual void OnGeändert(GeändertEventArgs pParameter)
		{
			// Suppressed while the constructor or DatenAktualisieren assigns values.
			if(mNoEvents) return;

			if(Geändert != null)
			{
				Geändert(this, pParameter);
			}
		}
		#endregion

		#region Ereignisbehandler
		private void mDropDownZustand__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			this.OnGeändert(GeändertEventArgs.Empty);
		}

		private void mDropDownBuchungsart__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			this.OnGeändert(GeändertEventArgs.Empty);
		}
		#endregion
	}
}
