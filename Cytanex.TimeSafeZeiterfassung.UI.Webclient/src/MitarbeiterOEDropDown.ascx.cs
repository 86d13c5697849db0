using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient {

	/// <summary>
	/// Drop-down listing an optional empty entry, an optional "All" entry, org units and their
	/// active employees. Each item value is an Eintrag serialized and Base64-encoded, so values
	/// carry type, ID and position.
	/// </summary>
	public class MitarbeiterOEDropDown : System.Web.UI.UserControl {


		private bool mNurMitarbeiterWählbar;

		protected DropDownList mDropDownMitarbeiter;


		/// <summary>
		/// Runs only on the first request; on postback the user's current selection must win. Only
		/// the first matching item is selected, because a DropDownList allows a single selected
		/// item.
		/// </summary>
		public void SetzeSelektiertenEintrag(Guid pID) {
			//Parameter
			//pID       Guid der Benutzer ID

			if (IsPostBack) {
				//Bei Postback den alten Wert belassen
				return;
			}
			foreach (var item in mDropDownMitarbeiter.Items) {
				var lItem = (ListItem) item;
				lItem.Selected = false;
			}
			//Alle durchlaufen, der erste der passt, wird selektiert
			foreach (ListItem lListItem in mDropDownMitarbeiter.Items) {
				Eintrag lEintrag = Eintrag.Erzeuge(lListItem.Value);
				lListItem.Selected = (lEintrag.ID == pID);
				if (lListItem.Selected) {
					break;
				}
			}
		}

		/// <summary>
		/// Returns Guid.Empty when the list holds no employee entry.
		/// </summary>
		public Guid SucheErstenMitarbeiter() {
			//Findet die Benutzer ID des ersten Eintrags in der Liste, der nicht Alle oder OE ist
			//Rückgabewerte
			//pGuidBenutzer     GUID der Benutzer ID
			foreach (ListItem lListItem in mDropDownMitarbeiter.Items) {
				Eintrag lEintrag = Eintrag.Erzeuge(lListItem.Value);
				if (lEintrag.Typ == Eintrag.EintragTypWert.MA) {
					return lEintrag.ID;
				}
			}
			return Guid.Empty;
		}


		/// <summary>
		/// Returns null when the list holds no employee entry; callers must check.
		/// </summary>
		public Eintrag SucheErstenMitarbeiterEintrag() {
			//Findet den Benutzer des ersten Eintrags in der Liste, der nicht Alle oder OE ist
			//Rückgabewerte
			//Eintrag           Eintrag des Benutzers oder null
			foreach (ListItem lListItem in mDropDownMitarbeiter.Items) {
				Eintrag lEintrag = Eintrag.Erzeuge(lListItem.Value);
				if (lEintrag.Typ == Eintrag.EintragTypWert.MA) {
					return lEintrag;
				}
			}
			return null;
		}


		public void LöscheListe() {
			mDropDownMitarbeiter.Items.Clear();
		}


		/// <summary>
		/// Runs only on the first request; items survive postbacks through ViewState, and
		/// rebuilding them would undo employees added or removed after this call.
		/// </summary>
		public void SetzeDaten(List<TOrgEinheit> pOrgEinheiten, bool pMitarbeiterAnzeigen, bool pAlleAnzeigen, bool pLeerenEintragHinzufügen = false) {
			//Parameter
			//pOrgEinheiten                     Org-Einheiten die angezeigt werden sollen
			//pMitarbeiterAnzeigen              Mitarbeiter anzeigen?
			//pAlleAnzeigen                     "Alle"-Eintrag anzeigen?
			//pLeerenEintragHinzufügen          Leeren Eintrag am Anfang hinzufügen?

			if (IsPostBack) {
				//Wenn noch einen Postback gemacht wird sollen die Daten nicht neu geladen werden
				//ansonsten gibt es Probleme beim hinzufügen von Benutzern bzw. Entfernen von Benutzern
				return;
			}

			if (pLeerenEintragHinzufügen) {
				// The empty entry is typed MA with Guid.Empty, so SucheErstenMitarbeiter can
				// return it and give Guid.Empty.
				FügeEintragHinzu("--", Eintrag.EintragTypWert.MA, Guid.Empty);
			}

			if (pAlleAnzeigen) {
				FügeEintragHinzu(Resources.Alle, Eintrag.EintragTypWert.Alle, Guid.Empty);
			}

			// Sorting by Pfad keeps each sub-unit under its parent, which matches the indented
			// names.
			foreach (TOrgEinheit lOrgEinheit in pOrgEinheiten.OrderBy(lOrgEinheit => lOrgEinheit.Pfad).Distinct().ToList()) {
				FügeEintragHinzu("-- " + lOrgEinheit.NameEingerückt + " --", Eintrag.EintragTypWert.OE, lOrgEinheit.Id);

				if (pMitarbeiterAnzeigen) {
					foreach (TBenutzer lMitarbeiter in lOrgEinheit.Mitarbeiter.Where(lMitarbeiter => lMitarbeiter.Aktiv).OrderBy(lMitarbeiter => lMitarbeiter._Sortierung)) {
						FügeEintragHinzu("  " + lMitarbeiter._Name, Eintrag.EintragTypWert.MA, lMitarbeiter.Id);
					}
				}
			}

			//Den letzten Wert der auswahl haben wir in Eintrag gespeichert
			Eintrag lEintrag = LiefereSelektiertenEintragAusSession();
			// Restores the last selection from the session. Setting SelectedValue to a value not
			// in the list makes ASP.NET throw, for example if an employee left the org units
			// shown.
			mDropDownMitarbeiter.SelectedValue = lEintrag.AlsString;
		}



		/// <summary>
		/// The position is part of the serialized value, so the same employee at two positions
		/// gives two distinct values. The duplicate check only catches an identical type, ID and
		/// position.
		/// </summary>
		private void FügeEintragHinzu(string pAnzeige, Eintrag.EintragTypWert pTyp, Guid pID, int? pPosition = null) {
			//Parameter
			//pAnzeige      Der anzuzeigende Wert
			//pTyp          Der Typ des Eintrags (Alle, OE, MA)
			//pID           Guid des Typs

			if (pPosition == null) {
				pPosition = mDropDownMitarbeiter.Items.Count;
			}

			Eintrag lEintrag = new Eintrag(pTyp, pID, pPosition.Value);
			string lWert = lEintrag.AlsString;
			//Der DropDownWert muss eindeutig sein, daher schauen ob wert schon vorhanden
			foreach (ListItem item in mDropDownMitarbeiter.Items) {
				if (item.Value == lWert) {
					return;
				}
			}
			ListItem lListItem = new ListItem(pAnzeige, lWert);
			// Insert needs 0 <= Position <= Items.Count; a larger explicit position throws.
			mDropDownMitarbeiter.Items.Insert(lEintrag.Position, lListItem);
		}


		/// <summary>
		/// Inserts at the top, so the user's own entry comes first. Its value differs from an item
		/// for the same employee further down because the position differs.
		/// </summary>
		internal void FügeMitarbeiterHinzu(TBenutzer pMitarbeiter) {
			FügeEintragHinzu(pMitarbeiter._Name, Eintrag.EintragTypWert.MA, pMitarbeiter.Id, 0);
		}

		internal void EntferneMitarbeiter(TBenutzer pMitarbeiter) {
			// The list is copied first because items are removed while iterating. Every item with
			// a matching ID is removed, whatever its type or position.
			foreach (ListItem lListItem in mDropDownMitarbeiter.Items.OfType<ListItem>().ToList()) {
				if (Eintrag.Erzeuge(lListItem.Value).ID == pMitarbeiter.Id) {
					mDropDownMitarbeiter.Items.Remove(lListItem);
				}
			}
		}


		protected void mDropDownMitarbeiter_SelectedIndexChanged(object sender, EventArgs e) {
			On_SelektionHatGeändert();
		}

		public event _SelektionHatGeändertEventHandler _SelektionHatGeändert;
		public delegate void _SelektionHatGeändertEventHandler(MitarbeiterOEDropDown pQuelle, _SelektionHatGeändertEventArgs pArgumente);
		public class _SelektionHatGeändertEventArgs : EventArgs {

			public _SelektionHatGeändertEventArgs(Eintrag pEintrag) {
				Eintrag = pEintrag;
			}
			public Eintrag Eintrag { get; private set; }
		}


		/// <summary>
		/// With NurMitarbeiterWählbar set, choosing "All" or an org unit jumps to the first
		/// employee. If there is none, nothing is saved and no event fires.
		/// </summary>
		protected virtual void On_SelektionHatGeändert() {

			Eintrag lEintrag = SelektierterEintrag();
			if (mNurMitarbeiterWählbar && lEintrag.Typ != Eintrag.EintragTypWert.MA) {
				//Wenn nur Mitarbeiter auswählbar sind, müssen wir den ersten Mitarbeiter selektieren
				Eintrag lErsterMitarbeiter = SucheErstenMitarbeiterEintrag();
				if (lErsterMitarbeiter == null) {
					return;
				}
				mDropDownMitarbeiter.SelectedValue = lErsterMitarbeiter.AlsString;
				lEintrag = lErsterMitarbeiter;
			}

			SpeichereSelektiertenEintragInSession(lEintrag);

			//Event auslösen
			if (_SelektionHatGeändert != null) {
				_SelektionHatGeändert(this, new _SelektionHatGeändertEventArgs(lEintrag));
			}
		}


		internal Eintrag SelektierterEintrag() {
			return Eintrag.Erzeuge(mDropDownMitarbeiter.SelectedValue);
		}

		private void SpeichereSelektiertenEintragInSession(Eintrag pEintrag) {
			SessionDaten.Neu(Page).MitarbeiterOEDropDownValue = pEintrag.AlsString;
		}


		private Eintrag LiefereSelektiertenEintragAusSession() {
			return Eintrag.Erzeuge(SessionDaten.Neu(Page).MitarbeiterOEDropDownValue);
		}

		public string Class { get { return mDropDownMitarbeiter.CssClass; } set { mDropDownMitarbeiter.CssClass = value; } }
		public bool   NurMitarbeiterWählbar {
			get { return mNurMitarbeiterWählbar; }
			set { mNurMitarbeiterWählbar = value; }
		}



		public class Eintrag {
			public enum EintragTypWert : int {
				Alle	= 0,
				OE		= 1,
				MA		= 2
			}

			public Eintrag() {}
			public Eintrag(EintragTypWert pTyp, Guid pID, int pPosition) {
				Typ = pTyp;
				ID = pID;
				Position = pPosition;
			}
			public EintragTypWert Typ  { get; set; }
			public Guid           ID   { get; set; }
			public int            Position { get; set; }

			public string AlsString {
				get {
					string lText = SerialisierFunktionen.Serialisiere(this);
					//base64
					return Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(lText));
				}
			}

			/// <summary>
			/// An empty or null value gives an Eintrag of type Alle with Guid.Empty. A value that
			/// is not Base64 makes FromBase64String throw.
			/// </summary>
			public static Eintrag Erzeuge(string pWert) {
				if (string.IsNullOrEmpty(pWert)) {
					return new Eintrag();
				}

				//base64
				var bytes = Convert.FromBase64String(pWert);
				return SerialisierFunktionen.ErzeugeAusText<Eintrag>(System.Text.Encoding.ASCII.GetString(bytes));
			}
		}
	}
}
