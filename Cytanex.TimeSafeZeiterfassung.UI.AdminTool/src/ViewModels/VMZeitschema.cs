/*
 * Reads the time schema once, in the constructor, through BcZeitschema.LeseZeitschema, and serves
 * its function list from the schema's cache. SpeichereZeitschema passes the cached data back to
 * the schema through ÜbenehmeDatenAusCache. The value list of stamp functions is separate and is
 * built anew from the given database on every call.
 */
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Zeitschema;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.ViewModels
{
	/// <summary>
	/// Ein Cache für Zeitschemafunktionen.
	/// </summary>
	public class VMZeitschema
	{
		private TZeitschema mZeitschema;

		public VMZeitschema(TSZDB pDB)
		{
			mZeitschema = BcZeitschema.LeseZeitschema(pDB);
		}

		/// <summary>
		/// Liste der Funktionen im Zeitschema
		/// </summary>
		public List<Funktion> Funktionen
		{
			get
			{
				return mZeitschema.ZeitschemaCache.Funktionen;
			}
		}


		#region Für Filter
		/// <summary>
		/// Wird zur Anzeige eines Mitarbeiterdatensatzes gebraucht.
		/// </summary>
		public ValueList ValueListeFürStempelfunkionen(TSZDB pDB)
		{

			Dictionary<int, TStempelFunktion> tStempelFunktionen;
			tStempelFunktionen = BcStempelFunktion.ListeDerStempelFunktionen(pDB);


			ValueList tValueList = new ValueList();
			// Only stamp functions numbered 15 or lower are listed; each item uses its number as
			// the data value and its Bezeichnung as the display text.
			foreach (TStempelFunktion tStempelfunktion in tStempelFunktionen.Values.Where(x => x.FunktionsNummer <= 15))
			{
				tValueList.ValueListItems.Add(tStempelfunktion.FunktionsNummer, tStempelfunktion.Bezeichnung);
			}
			// SortStyle None keeps the items in the order they were added.
			tValueList.SortStyle = ValueListSortStyle.None;

			return tValueList;
		}

		#endregion

		internal void SpeichereZeitschema()
		{
			mZeitschema.ÜbenehmeDatenAusCache();
		}
	}
}
