/*
 * Shows the time entries of one employee, chosen in an employee/org-unit dropdown and limited to
 * the master page's date filter. OnLoad runs the base page's login handling first and, on the
 * first request only, puts the logged-in employee into the dropdown. OnPreRender picks which
 * employees the dropdown offers from the highest web time-entry right among the employees relevant
 * through deputyships. It then loads the selected employee's entries and binds them to the
 * repeater. For each row, mTabelle_ItemDataBound writes the function icon into the Bilder folder
 * and fills the row's labels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public class Zeiteintraege : BasisSeite
    {
        // Controls
        protected Panel mPanelKnoepfe;
        protected LinkButton mAbmelden;
        protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;
        protected Panel Panel1;
        protected Repeater mTabelle;

        /// <summary>
        /// Recomputed on every render in OnPreRender from the session license, so it is null before
        /// OnPreRender has run.
        /// </summary>
        public BcAuftragstamm.VorhandeneStammdaten VorhandeneAuftragsStammdaten
        {
            get;
            private set;
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad must run first, because it sets mMasterPage and mTSZDB and resolves the
            // logged-in user that the code below relies on.
            base.OnLoad(e);
            try
            {
                // Wird nur beim ersten Mal ausgelöst
                if (!IsPostBack)
                {
                    //dDropDown der mitarbeiter.
                    mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter);
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                // Darstellung Einträge
                var lLogin = mMasterPage.MeineSession.AngemeldeterBenutzer;
                var BerObj = lLogin.TOrgEinheit;
                var Ber = lLogin.TBerechtigung._Berechtigung;
                var lAdmin = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
                // Vertreter des angemeldeten ermitteln
                var lMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAdmin);
                // Rights of the logged-in employee and of the employees they stand in for are
                // combined, and the highest numeric value wins before it is cast back to the enum.
                var lRecht = (Common.Berechtigung.RechtWebZeiteinträge)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebZeiteinträge);

                switch (lRecht)
                {
                    case Common.Berechtigung.RechtWebZeiteinträge.Keines:
                        // With no right, the user is redirected to the first page they may see;
                        // the return also skips base.OnPreRender below.
                        GeheZurErstenSichtbarenSeite();
                        return;

                    case Common.Berechtigung.RechtWebZeiteinträge.Lesen:
                        // Nur sich darstellen.
                        mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lLogin);
                        break;

                    // Both project-lead variants fill the dropdown with the org units for which
                    // the relevant employees hold the web time-entry right, then add the login
                    // itself.
                    case Common.Berechtigung.RechtWebZeiteinträge.LesenProjektleiterMitarbeiterUnbeschränkt:
                    case Common.Berechtigung.RechtWebZeiteinträge.LesenProjektleiterMitarbeiterBeschränkt:

                        var lOErelevant = BcOrgEinheiten.SucheOrgEinheitenRechtZeiteinträgeImWeb(TSZDBEx.SucheOrgEinheiten(mTSZDB), lMitarbeiter);
                        mMitarbeiterOEDropDown.SetzeDaten(lOErelevant, true, false, false);
                        mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lLogin);

                        break;

                    // Any other enum value throws here, and the catch below sends it to the error
                    // page.
                    default:
                        throw new NotImplementedException();
                }

                //den wert ins zeiteintrags fenster einsetzen.
                var mitarbeiterDropDown = mMitarbeiterOEDropDown.SelektierterEintrag();
                //dropdown value einsetzen
                //anders weil nicht angemeldeter benutzer fehlerhaft sein kann... wird so abgefangen.
                var lBenutzer = TSZDBEx.SucheMitarbeiter(mTSZDB, mitarbeiterDropDown.ID).FirstOrDefault();

                VorhandeneAuftragsStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mTSZDB, mMasterPage.MeineSession.GlobaleDaten.Lizenz);


                List<TZeiteintrag> lZeiteintraege;
                // If the selected ID matches no employee, an empty list is bound, so the table
                // renders empty instead of failing.
                if (lBenutzer == null)
                {
                    lZeiteintraege = new List<TZeiteintrag>();
                }
                else
                {
                    // The second OrderBy replaces the first as the primary key; because LINQ
                    // ordering is stable, rows are sorted by employee name and, for the same name,
                    // newest first (17:00 before 08:00).
                    lZeiteintraege = TSZDBEx.SucheZeiteinträge(mTSZDB, pMitarbeiterID: lBenutzer.Id, pNachDiesemZeitpunkt: mMasterPage.FilterVon, pVorDiesemZeitpunkt: mMasterPage.FilterBis).
                        OrderByDescending(o => o.Zeitpunkt).
                        OrderBy(o => o.TBenutzer._Name).ToList();
                }

                // Binding in PreRender lets the table reflect dropdown and filter changes made by
                // postback events earlier in the request.
                mTabelle.DataSource = lZeiteintraege;
                mTabelle.DataBind();
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }

            // The base step stores the session cookie for this page.
            base.OnPreRender(e);
        }

        /// <summary>
        /// Header and footer items carry no DataItem, so the cast gives null and they are skipped.
        /// </summary>
        protected void mTabelle_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            var lZeile = e.Item.DataItem as TZeiteintrag;
            if (lZeile == null)
                return;

            // FunktionDB 3 gives "SF3.png" inside the Bilder folder under the application path;
            // the icon's modification date, or today if it has none, is passed along with the
            // bytes.
            var lDateiname = $"SF{lZeile.FunktionDB}.png";
            WebHilfsfunktionen.SpeichereBinärdaten(Path.Combine(Path.Combine(Request.PhysicalApplicationPath, "Bilder"), lDateiname),
                lZeile.Funktion.iconbytes, lZeile.Funktion.IconModifiziertAm ?? DateTime.Today);

            // Every control is looked up and checked for null, so a template without a given
            // control still binds.
            var lControlImageFunktion = e.Item.FindControl("mImageFunktion") as Image;
            if (lControlImageFunktion != null)

                lControlImageFunktion.ImageUrl = "Bilder/" + lDateiname;

            var lControlZeitpunkt = e.Item.FindControl("mZeitpunkt") as Label;
            if (lControlZeitpunkt != null)
                lControlZeitpunkt.Text = lZeile.Zeitpunkt.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTagMitStundenMinutenSekunden);

            var lControlMitarbeiter = e.Item.FindControl("mMitarbeiter") as Label;
            // Label renders Text as raw markup, so each text value is HTML-encoded before it is
            // assigned.
            if (lControlMitarbeiter != null)
                lControlMitarbeiter.Text = Server.HtmlEncode(lZeile.TBenutzer._Name);

            var lControlFunktion = e.Item.FindControl("mFunktion") as Label;
            if (lControlFunktion != null)
                lControlFunktion.Text = Server.HtmlEncode(lZeile.Funktion.Bezeichnung);

            var lControlTerminal = e.Item.FindControl("mTerminal") as Label;
            if (lControlTerminal != null)
                lControlTerminal.Text = Server.HtmlEncode(lZeile._Terminal);

            var lControlAuftrag = e.Item.FindControl("mAuftrag") as Label;
            if (lControlAuftrag != null)
                lControlAuftrag.Text = Server.HtmlEncode(lZeile.Auftrag);

            var lControlArbeitsschritt = e.Item.FindControl("mArbeitsschritt") as Label;
            if (lControlArbeitsschritt != null)
                lControlArbeitsschritt.Text = Server.HtmlEncode(lZeile.Arbeitsschritt);

            var lControlKostenstelle = e.Item.FindControl("mKostenstelle") as Label;
            if (lControlKostenstelle != null)
                lControlKostenstelle.Text = Server.HtmlEncode(lZeile.Kostenstelle);
        }
    }
}
