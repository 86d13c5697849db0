/*
 * Shows an identification view for the logged-in user: name, current time and date, employment
 * start and end, staff number, org unit and an optional photo. OnLoad hides the time filter on the
 * first request. OnPreRender fills every label from the session's user and the session clock.
 * Errors in either step go to FehlerAnzeigen.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient{
	public class Identifikation : BasisSeite {

		protected Panel mPanelCockpit;
		protected Panel mPanelCockpitTop;
		protected Label mLabelCockpitName;
		protected Label mLabelCockpitZeit;
		protected Label mLabelCockpitDatum;
		protected Table Table1;
		protected Panel mPanelPassbild;
		protected Image mPassbild;
		protected Panel mPanelTextZuMitarbeiter;
		protected Label mLabelAngestelltSeit;
		protected Label mLabelAngestelltSeitDatum;
		protected Label mLabelAngestelltBis;
		protected Label mLabelAngestelltBisDatum;
		protected Label mLabelPersonalnummer;
		protected Label mLabelPersonalnummerWert;
		protected Label mLabelOrgEinheit;
		protected Label mLabelOrgEinheitWert;

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			try {
				// Hiding the filter is set only on the first request, not on postbacks.
				if (! IsPostBack) {
					//Der Filter ist für die Identifikationsseite nicht vorgesehen
					mMasterPage.FilterAnzeigen = false;
				}

			} catch (Exception lEx) {
				FehlerAnzeigen(lEx);
			}
		}

		protected override void OnPreRender(EventArgs e) {
			try {

				Common.Daten.TBenutzer lAngemeldeterBenutzer = mMasterPage.MeineSession.AngemeldeterBenutzer;
				mLabelCockpitName   .Text = lAngemeldeterBenutzer._Name;
				mLabelCockpitZeit   .Text = mMasterPage.MeineSession.Uhr.AktuelleZeit.ToString(DatumsFormat.StundenMinuten);
				mLabelCockpitDatum  .Text = mMasterPage.MeineSession.Uhr.AktuelleZeit.ToString(DatumsFormat.VollesFormatMitWochenTag);

				// The employment start date is the GueltigAb date of the user's first working-time
				// model.
				mLabelAngestelltSeitDatum   .Text = lAngemeldeterBenutzer.ErstesAZModell.GueltigAb.ToString(DatumsFormat.VollesFormatMitWochenTag);

				mLabelOrgEinheitWert        .Text = lAngemeldeterBenutzer.TOrgEinheit.Name;
				
				// With no exit date, a fixed text is shown in place of the date.
				if (lAngemeldeterBenutzer.AustrittsDatum != null) {
					mLabelAngestelltBisDatum.Text = lAngemeldeterBenutzer.AustrittsDatum.Value.ToString(DatumsFormat.VollesFormatMitWochenTag);
				} else {
					mLabelAngestelltBisDatum.Text = Texte.KeinAustrittsDatumGesetzt;
				}

				if (string.IsNullOrEmpty(lAngemeldeterBenutzer.PersonalNummer)) {
					mLabelPersonalnummerWert.Text = Texte.KeinePersonalNummer;
				} else {
					mLabelPersonalnummerWert.Text = lAngemeldeterBenutzer.PersonalNummer;
				}

				// With no photo, the whole photo panel is hidden.
				if (mMasterPage.MeineSession.AngemeldeterBenutzer.Passbild == null) {
					//Es gibt kein Passbild
					mPanelPassbild.Visible = false;
				} else {
					//Es gibt ein Passbild
					mPanelPassbild.Visible = true;
					string lOrdner = Path.Combine(Request.PhysicalApplicationPath, "Bilder");
					string lDatei = mMasterPage.MeineSession.AngemeldeterBenutzer.Id.ToString() + ".jpg";
					// The photo is written under the Bilder folder as "<user id>.jpg", together
					// with the user's last database change time.
					WebHilfsfunktionen.SpeichereBinärdaten(
						System.IO.Path.Combine(lOrdner, lDatei), 
						mMasterPage.MeineSession.AngemeldeterBenutzer.TBenutzerPassbild.passbildBytes, 
						mMasterPage.MeineSession.AngemeldeterBenutzer.LetzteModifikationDB);
					// The image URL points to the same relative path as the file just written.
					mPassbild.ImageUrl = "~/Bilder/" + lDatei;
				}
				
				// This call is inside the try block. If an exception is thrown before it,
				// base.OnPreRender is not called.
				base.OnPreRender(e);

			} catch (Exception lEx) {
				FehlerAnzeigen(lEx);
			}
		}


		protected void mLabelAngestelltSeitDatum_Init(object sender, EventArgs e) {

		}
	}
}
