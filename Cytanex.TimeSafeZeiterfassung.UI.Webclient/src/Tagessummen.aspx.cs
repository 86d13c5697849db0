/*
 * Shows the daily totals of one employee chosen from a dropdown, for the master page's date
 * filter. OnPreRender works out the user's highest right for this function, fills the dropdown
 * from it, loads the selected employee's totals, and then either binds them to the repeater or
 * exports them as a PDF. The export button only sets a flag. Its click event runs before
 * OnPreRender in the same request, so the choice between table and PDF is made there.
 * ItemDataBound fills the header captions and each row's labels, with visibility set from the
 * system settings.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
	public partial class Tagessummen : BasisSeite
	{
		/// <summary>
		/// Set only by mButtonAuswertung_Click. It is read later in the same request's OnPreRender.
		/// </summary>
		bool mBerichtausgeben = false;

		protected override void OnLoad(EventArgs e)
		{
            // Exceptions from the base page load are shown through FehlerAnzeigen instead of
            // propagating.
            try
            {
                base.OnLoad(e);
            }
			catch (System.Exception ex)
			{
				FehlerAnzeigen(ex);
			}
		}

        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                var lAngemeldeterBenutzer = mMasterPage.MeineSession.AngemeldeterBenutzer;
                var lAngemeldeterBenutzerOE = lAngemeldeterBenutzer.TOrgEinheit;

                var lBerechtigung = lAngemeldeterBenutzer.TBerechtigung._Berechtigung;

                var lMitarbeiter = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
                // The right is the largest WebTagessummen value across all employees relevant to
                // the user's rights (from BcStellvertretungen), not just the user's own record.
                var lBerechtigungen = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lMitarbeiter);
                RechtTagessummenImWeb lRecht = (RechtTagessummenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lBerechtigungen, lBE => (int)lBE.WebTagessummen);

				switch (lRecht)
				{
					// Without the right, the user is sent to the first visible page. The return
					// skips data loading and base.OnPreRender.
					case RechtTagessummenImWeb.Keine:
						GeheZurErstenSichtbarenSeite();
						return;

					// With this right, only the signed-in user is offered in the dropdown.
					case RechtTagessummenImWeb.KorrekturDesGarantOderETMOEwennVorhanden:
						mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lAngemeldeterBenutzer);
						break;

					// Both rights share one path. The org units are filtered by BcOrgEinheiten for
					// this right, then the user's own entry is added as well.
					case RechtTagessummenImWeb.AlleMitarbeiterAllerOrgEinheiten:
					case RechtTagessummenImWeb.AlleMitarbeiterDerZugewiesenenOrgEinheitenUndUnterEinheiten:
                        var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mTSZDB);
                        mMitarbeiterOEDropDown.SetzeDaten(BcOrgEinheiten.SucheOrgEinheitenRechtTagessummenImWeb(lOrgEinheiten, lBerechtigungen), true, false, false);
                        mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lAngemeldeterBenutzer);
                        break;
					
                    default:
						// An unexpected right value throws. The catch below shows it through
						// FehlerAnzeigen.
						throw new InvalidOperationException();
				}



				// If no employee matches the selected entry's ID, an empty list is used and the
				// table shows no rows.
				var lSelektierter = mMitarbeiterOEDropDown.SelektierterEintrag();
				var lSelektiertesMitarbeiter = TSZDBEx.SucheMitarbeiter(mTSZDB,
						pID: lSelektierter.ID,
						pAktiv: null)
					.FirstOrDefault();


				List<TTagessumme> lTagessummen;
				if (lSelektiertesMitarbeiter == null)
					lTagessummen = new List<TTagessumme>();
				else
				{
					// The devices-overdue flag is computed once and passed into the daily-total
					// query.
					var lWarnungArbeitszeitGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(mTSZDB, mMasterPage.MeineSession.GlobaleDaten);
					BcTagessummen.TSStatus lStatus;
					lTagessummen = BcTagessummen.SucheTagessummen(mTSZDB,
						pMitarbeiterIDs: new List<Guid> { lSelektiertesMitarbeiter.Id },
						pVon: mMasterPage.FilterVon,
						pBis: mMasterPage.FilterBis,
						pGlobaleDaten: mMasterPage.MeineSession.GlobaleDaten,
						pGeräteSindÜberfällig: lWarnungArbeitszeitGeräteÜberfällig,
						lStatus: out lStatus);
				}

				if (mBerichtausgeben)
				{
					// The PDF lists rows by name, then by date ascending. This branch does not
					// call base.OnPreRender.
					lTagessummen = lTagessummen.OrderBy(lTS => lTS.TBenutzer._Name).ThenBy(lTS => lTS.Datum).ToList();
					IBericht lBericht = FacBerichte.LiefereTagessummenBericht(lTagessummen, mMasterPage.FilterVon, mMasterPage.FilterBis, false, mMasterPage.MeineSession.GlobaleDaten);
					IBerichtExport lExporter = FacBerichte.PDFExporter();
					// The exporter writes into memory. The bytes are then handed to
					// BinärdatenAusgeben under the name "Tagessummen.pdf".
					System.IO.MemoryStream lStream = new System.IO.MemoryStream();
					lExporter.Export(lBericht, lStream);
					BasisSeite.BinärdatenAusgeben(this, lStream.ToArray(), "Tagessummen.pdf", true);
				}
				else
				{
					// On screen, rows are sorted by name and then by newest date first.
					// base.OnPreRender runs only after binding.
					lTagessummen = lTagessummen.OrderBy(lTS => lTS.TBenutzer._Name).ThenByDescending(lTS => lTS.Datum).ToList();
					mTabelle.DataSource = lTagessummen;
					mTabelle.DataBind();
					base.OnPreRender(e);
				}
			}
			catch (System.Exception ex)
			{
				FehlerAnzeigen(ex);
			}
		}

		#region Repeater

		/// <summary>
		/// Every non-header item type goes to RepeaterItem. It ignores items whose DataItem is not
		/// a TTagessumme, such as footers and separators.
		/// </summary>
		protected void mTabelle_ItemDataBound(object sender, RepeaterItemEventArgs e)
		{
			switch (e.Item.ItemType)
			{
				case ListItemType.Header:
					RepeaterHeader(e);
					break;
				case ListItemType.AlternatingItem:
				case ListItemType.Item:
					RepeaterItem(e);
					break;
				default:
					RepeaterItem(e);
					break;
			}
		}

		void RepeaterHeader(RepeaterItemEventArgs e)
		{
			// The first two balance columns are always shown. Columns ZK3 to ZK7 follow their
			// Sichtbar settings, which must match the row cells in RepeaterItem.
			SetzeControl(e.Item, "mKopfGZSaldo", true, mMasterPage.MeineSession.SystemEinstellungen.ZK1Bezeichnung);
			SetzeControl(e.Item, "mKopfUrlSaldo", true, mMasterPage.MeineSession.SystemEinstellungen.ZK2Bezeichnung);
			SetzeControl(e.Item, "mKopfZK3", mMasterPage.MeineSession.SystemEinstellungen.ZK3Sichtbar, mMasterPage.MeineSession.SystemEinstellungen.ZK3Bezeichnung);
			SetzeControl(e.Item, "mKopfZK4", mMasterPage.MeineSession.SystemEinstellungen.ZK4Sichtbar, mMasterPage.MeineSession.SystemEinstellungen.ZK4Bezeichnung);
			SetzeControl(e.Item, "mKopfZK5", mMasterPage.MeineSession.SystemEinstellungen.ZK5Sichtbar, mMasterPage.MeineSession.SystemEinstellungen.ZK5Bezeichnung);
			SetzeControl(e.Item, "mKopfZK6", mMasterPage.MeineSession.SystemEinstellungen.ZK6Sichtbar, mMasterPage.MeineSession.SystemEinstellungen.ZK6Bezeichnung);
			SetzeControl(e.Item, "mKopfZK7", mMasterPage.MeineSession.SystemEinstellungen.ZK7Sichtbar, mMasterPage.MeineSession.SystemEinstellungen.ZK7Bezeichnung);
		}

		void RepeaterItem(RepeaterItemEventArgs e)
		{
			var lTagessumme = e.Item.DataItem as TTagessumme;
			if (lTagessumme == null)
				return;

			// A row template without mImageStatus throws. Status OK sets no tooltip, and any
			// unlisted status hides the image.
			var lImageStatus = e.Item.FindControl("mImageStatus") as Image;
			if (lImageStatus != null)
			{
				switch (lTagessumme._BuchungsStatus)
				{
					case (BuchungsStatus.OK):
						lImageStatus.ImageUrl = "./images/check_48.png";
						break;
					case (BuchungsStatus.Modifiziert):
						lImageStatus.ImageUrl = "./images/check_edit_48.png";
						lImageStatus.ToolTip = Hilfsklassen.Texte.BuchungModifiziert;
						break;
					case (BuchungsStatus.FehlerHängig):
						lImageStatus.ImageUrl = "./images/remove_48.png";
						lImageStatus.ToolTip = Hilfsklassen.Texte.FehlerHängig;
						break;
					case (BuchungsStatus.AntragHängig):
						lImageStatus.ImageUrl = "./images/caution_48.png";
						lImageStatus.ToolTip = Hilfsklassen.Texte.AntragHängig;
						break;
					case (BuchungsStatus.Provisorisch):
						lImageStatus.ImageUrl = "./images/executive_write_48.png";
						lImageStatus.ToolTip = Hilfsklassen.Texte.Provisorisch;
						break;
					default:
						lImageStatus.Visible = false;
						break;
				}
			}
			else
				throw new InvalidOperationException();

			// Rows dated after today's date from the session clock are drawn in gray. For example,
			// a row dated tomorrow is gray, and today's row is not.
			var lMitarbeiterInaktiv = (lTagessumme.Datum > mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date);

			SetzeControl(e.Item, "mDatum", true, lTagessumme.Datum.ToString(DatumsFormat.VollesFormatMitWochenTag), lMitarbeiterInaktiv);
			// Name, remark and work model are HTML-encoded because Label text is rendered without
			// encoding.
			SetzeControl(e.Item, "mMitarbeiter", true, Server.HtmlEncode(lTagessumme.TBenutzer._Name), lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mSollzeit", true, lTagessumme._SollZeit, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mIstzeit", true, lTagessumme._IstZeit, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mDifferenz", true, lTagessumme._Differenz, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mBemerkungen", true, Server.HtmlEncode(lTagessumme.Bemerkung), lMitarbeiterInaktiv);

			SetzeControl(e.Item, "mGzSaldo", true, lTagessumme._GleitzeitSaldo, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mUrlaubSaldo", true, lTagessumme._UrlaubsSaldo, lMitarbeiterInaktiv);

			SetzeControl(e.Item, "mSaldoZK3", mMasterPage.MeineSession.SystemEinstellungen.ZK3Sichtbar, lTagessumme._ZK3Saldo, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mSaldoZK4", mMasterPage.MeineSession.SystemEinstellungen.ZK4Sichtbar, lTagessumme._ZK4Saldo, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mSaldoZK5", mMasterPage.MeineSession.SystemEinstellungen.ZK5Sichtbar, lTagessumme._ZK5Saldo, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mSaldoZK6", mMasterPage.MeineSession.SystemEinstellungen.ZK6Sichtbar, lTagessumme._ZK6Saldo, lMitarbeiterInaktiv);
			SetzeControl(e.Item, "mSaldoZK7", mMasterPage.MeineSession.SystemEinstellungen.ZK7Sichtbar, lTagessumme._ZK7Saldo, lMitarbeiterInaktiv);

			SetzeControl(e.Item, "mArbZeitmodell", true, Server.HtmlEncode(lTagessumme.TTagesprogramm.Name), lMitarbeiterInaktiv);
		}

		/// <summary>
		/// Missing controls are skipped. Visibility is set on both the control and its parent
		/// container, so a hidden column leaves no empty cell. Text and gray colour are applied
		/// only to visible Labels.
		/// </summary>
		void SetzeControl(RepeaterItem pItem, string pKey, bool pSichtbar, string pText, bool pInaktiv = false)
		{
			var lControl = pItem.FindControl(pKey);
			if (lControl == null)
				return;

			lControl.Visible = pSichtbar;
			lControl.Parent.Visible = pSichtbar;

			if (!pSichtbar)
				return;

			var lLabel = lControl as Label;
			if (lLabel == null)
				return;

			lLabel.Text = pText;

			if (pInaktiv)
				lLabel.ForeColor = System.Drawing.Color.Gray;
		}


		#endregion

		/// <summary>
		/// No work happens here. OnPreRender sees the flag and produces the PDF instead of the
		/// table.
		/// </summary>
		protected void mButtonAuswertung_Click(object sender, EventArgs e)
		{
			mBerichtausgeben = true;
		}
	}
}
