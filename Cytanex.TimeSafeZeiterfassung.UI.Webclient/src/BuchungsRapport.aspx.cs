/*
 * Shows one employee's time bookings as one editable block per day, for the period set by the
 * master page's time filter. OnLoad checks the user's rights for own and for others' reporting. On
 * the first request it fills the employee dropdown and loads the model from the database; on a
 * postback it takes the model back from ViewState. It then builds one RapportTag control per day
 * from the model. OnPreRender computes the totals and writes the model to ViewState for the next
 * postback. Saving, a new dropdown selection and a changed time filter all re-run the page for the
 * same path.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient{
	public class BuchungsRapport : BasisSeite {

		/// <summary>
		/// Holds the day and booking data that the RapportTag controls show and edit. It comes from
		/// the database on the first request and from ViewState on later postbacks.
		/// </summary>
		public VMRapportierung Model;

		protected Panel                  mPanelKnöpfe;
		protected LinkButton             mAntrag;
		protected LinkButton             mAbmelden;
		protected LinkButton             mButtonSpeichernOben;
		protected MitarbeiterOEDropDown  mMitarbeiterOEDropDown;
		protected Panel                  mRapportBereich;
		protected Label                  mLabelWochentotal;
		protected Label                  mLabelSoll;
		protected Label                  mLabelIst;
		protected Label                  mLabelDiff;

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// These handlers are not kept between requests, so they are attached again on every
			// load.
			mMitarbeiterOEDropDown._SelektionHatGeändert += mMitarbeiterOEDropDown__SelektionHatGeändert;
			mMasterPage.ZeitfilterGeändert += mMasterPage_ZeitfilterGeändert;

			TBenutzer       lAngemeldeter                     = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
			Berechtigung    lAngemeldeterBerechtigungen       = lAngemeldeter.TBerechtigung._Berechtigung;
			List<TBenutzer> lRelevanteMitarbeiter             = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeter);
			// The others-reporting right is the highest WebFremdeRapportieren value among the
			// users returned for this login, cast back to the enum.
			Berechtigung.RechtFremdeRapportierenImWeb lRecht  = (Berechtigung.RechtFremdeRapportierenImWeb) BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lRelevanteMitarbeiter, lBE => (int) lBE.WebFremdeRapportieren);

			// The page is left only when the user has neither right. If either right is above
			// Kein, the page is usable.
			if (lAngemeldeterBerechtigungen.WebEigeneRapportieren <= Berechtigung.RechtEigeneRapportierenImWeb.Kein && lRecht <= Berechtigung.RechtFremdeRapportierenImWeb.Kein) {
				//Falsche Einstellung - User darf hier erst gar nicht hin
				GeheZurErstenSichtbarenSeite();
				return;
			}

			// The cast gives null if ViewState holds no entry under this key.
			if (IsPostBack) {
				//Bei einem Postback brauche keine DB-Daten zu holen, das Model wurde in der OnPreRender-Methode im ViewState abgespeichert
				Model = ViewState["BuchungsRapport"] as VMRapportierung;
			} else {
				// The session flag limits this to the first visit. The filter is set once to the
				// week of today, and later visits keep the period the user chose.
				if (!mMasterPage.MeineSession.RapportierungWurdeSchonMalAufgerufen) {
					//Wir setzen den Filter jedes Mal zurück, wenn der Benutzer diese Seite das erste Mal im Browser-Fenster aufruft
					mMasterPage.FilterVon = DateTime.Today;
					mMasterPage.SetzeWochenfilter(0);
					mMasterPage.MeineSession.RapportierungWurdeSchonMalAufgerufen = true;
				}

				//DropDownList mit Mitarbeitern
				List<TOrgEinheit> lFremdeRapportierbareOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeRappoertierenImWeb(TSZDBEx.SucheOrgEinheiten(mTSZDB), lRelevanteMitarbeiter);
				if (lFremdeRapportierbareOrgEinheiten.Count > 0) {
					// The arguments show employees and add no "Alle" entry. SetzeDaten does
					// nothing on a postback and selects the value stored in the session.
					mMitarbeiterOEDropDown.SetzeDaten(lFremdeRapportierbareOrgEinheiten, true, false);
				}
				if (lAngemeldeterBerechtigungen.WebEigeneRapportieren > Berechtigung.RechtEigeneRapportierenImWeb.Kein) {
					// The user's own entry is inserted at position 0, so they can report for
					// themselves.
					mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter);
				} else {
					// Without the own right, any entry with the user's ID is removed, even if it
					// came from an org unit.
					mMitarbeiterOEDropDown.EntferneMitarbeiter(mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter);
				}

				mAntrag.Visible = AntragKannGestelltwerden();

				//Die Daten die im Rapport angezeigt werden kommen aus der DB (Vollständige Destruktion aller Eingaben bei einem Postback bzw. Wiederauffrischen der Seite)
				Model = ErzeugeModellAusDatenbank();
            }

			// Runs on both branches, because the day controls must exist on every request for
			// their inputs and events to be handled.
			FülleDynamischeControlsAb(Model);
			 
		}

		void mMasterPage_ZeitfilterGeändert(IntranetMaster pQuelle, IntranetMaster.ZeitfilterGeändertEventArgs pArgumente) {
			// Re-runs the page with preserveForm false, so the posted form values are not passed
			// on to the new run.
			Server.Transfer(Request.Path, false);
		}

		protected void mButtonSpeichern_Click(object sender, EventArgs e) {
			SpeichereDatenInDB();
			// After saving, the page is built again so it shows the data as stored.
			Server.Transfer(Request.Path, false);
		}


		/// <summary>
		/// The order matters. The inputs go into the model first, then the model goes to the
		/// database, then Speichern finishes the save.
		/// </summary>
		private void SpeichereDatenInDB() {
			//Die Eingaben des Benutzers in die UI-Daten übernehmen
			ÜbernehmeModelldatenAusUIDaten(); 

			//Die UI-Daten übernehmen
			Model.ErzeugeDatenAusModell(mTSZDB, mMasterPage.MeineSession.GlobaleDaten);

			//Der Rest von Session .... Z.B. übergeben der Antwortinformation an den Master
			Speichern();
		}

		private void mMitarbeiterOEDropDown__SelektionHatGeändert(MitarbeiterOEDropDown pQuelle, MitarbeiterOEDropDown._SelektionHatGeändertEventArgs pArgumente) {
			Server.Transfer(Request.Path, false);
		}

		protected override void OnPreRender(EventArgs e) {			
			// Totals are computed only here, once all inputs have been read into the model.
			Model.BestimmeTotal();	//Macht nur Sinn, wenn ausl Wert gelesen worden sind
			// The model is stored after the totals, so the next postback gets both back from
			// ViewState.
			ViewState["BuchungsRapport"] = Model;
			base.OnPreRender(e);
		}


		private void FülleDynamischeControlsAb(VMRapportierung pVMRapportierung) {
			// Clearing first stops the day controls from appearing twice if this method runs more
			// than once on a request.
			mRapportBereich.Controls.Clear();
			string lRapportTagName = typeof(RapportTag).Name + ".ascx";
			foreach (VMRapportierung.VMRapportTag lVMTag in pVMRapportierung.VMRapportTage) {
				RapportTag lRapportTag = (RapportTag)LoadControl(lRapportTagName);
				lRapportTag.SetzeVM(mTSZDB, lVMTag);
				// Day controls keep no ViewState of their own. Their state is rebuilt from the
				// model on each request.
				lRapportTag.EnableViewState = false;
				mRapportBereich.Controls.Add(lRapportTag);
				// This list is what ÜbernehmeModelldatenAusUIDaten walks through later to read the
				// inputs back.
				mRapportTagControls.Add(lRapportTag);
				lRapportTag.NeueBuchung += NeueBuchung;
				lRapportTag._Postback += RapportTag__Postback;
			}
		}

		private void RapportTag__Postback(RapportTag pQuelle) {
			// The inputs are pulled into the model so OnPreRender stores the current edits in
			// ViewState.
			ÜbernehmeModelldatenAusUIDaten();
		}

		private void NeueBuchung(RapportTag pQuelle, VMRapportierung.VMRapportTag pModel, out VMRapportierung.VMRapportBuchung lNeuesVM) {
			// Inputs already typed are read in before the new booking is added, so they are not
			// lost when the controls are rebuilt.
			ÜbernehmeModelldatenAusUIDaten();

			// The new booking is added to the day's list and also handed back to the caller
			// through the out parameter.
			lNeuesVM = new VMRapportierung.VMRapportBuchung();
			pModel.VMRapportBuchungen.Add(lNeuesVM);

			//Neue Buchung hat nur diese Eigenschaften
			lNeuesVM.Bemerkung = string.Empty;
			lNeuesVM.BuchungsArtID = pModel.GuidBuchungsart;
			lNeuesVM.BuchungsArtIstIstzeit = true;
			lNeuesVM.Start = "";
			lNeuesVM.Stop = "";
			lNeuesVM.Buchungsstatus = BuchungsStatus.Ok;
			lNeuesVM.AbschlussVorhanden = false;
			lNeuesVM.Buchungsstatus = pModel.StatusFürNeueBuchungen;
			lNeuesVM.VisierungSichtbar = pModel.VisierungSichtbar;
			lNeuesVM.ModifiziertDurch = "";
			// A new booking counts as approved whenever the approval column is visible.
			lNeuesVM.VisierungOK = lNeuesVM.VisierungSichtbar;

			lNeuesVM.ÄndernMöglich = pModel.ÄndernMöglich;
			lNeuesVM.LöschenMöglich = pModel.LöschenMöglich;
		}



		private VMRapportierung ErzeugeModellAusDatenbank() {
			VMRapportierung l_VMRapportierungNeu = new VMRapportierung();

			//Benutzer holen
			var lMitarbeiterID = mMitarbeiterOEDropDown.SelektierterEintrag();
			l_VMRapportierungNeu.BenutzerId = lMitarbeiterID.ID;

			//Daten laden
			l_VMRapportierungNeu.ErzeugeDaten(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, mMasterPage.MeineSession.AngemeldeterBenutzer, mMasterPage.FilterVon, mMasterPage.FilterBis);
			return l_VMRapportierungNeu;
		}

		private void ÜbernehmeModelldatenAusUIDaten() {
			foreach (RapportTag lRapportTag in mRapportTagControls) {
				lRapportTag.ÜbernehmeModelldatenAusUIDaten();
			}
		}

		/// <summary>
		/// A new, empty list is made for each page instance, and FülleDynamischeControlsAb fills
		/// it.
		/// </summary>
		private List<RapportTag> mRapportTagControls = new List<RapportTag>();
	}
}
