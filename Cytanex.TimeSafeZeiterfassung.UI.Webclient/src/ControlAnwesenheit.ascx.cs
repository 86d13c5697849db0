/*
 * Draws one employee cell of the presence table. It colours its parent control and sets the name
 * and, optionally, an "absent/present since" text. The caller must call SetzeDaten before
 * pre-render, because OnPreRender reads the stored presence record, detail flag and global data.
 * The detailed view first applies the compact styling and then overrides the background with the
 * booking type's colour when one is set. The parent is cast to WebControl, so the control must sit
 * inside one such as a table cell.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class ControlAnwesenheit : UserControl
    {
        /// <summary>
        /// Null until SetzeDaten is called; OnPreRender dereferences it unconditionally.
        /// </summary>
        private TAnwesenheit mAnwesenheit;
        private bool mDetailsAnzeigen;
        private GlobaleDaten mGlobaleDaten;

        public void SetzeDaten( TAnwesenheit pAnwesenheit,
                                bool         pZeigeDetails,
                                GlobaleDaten pGlobaleDaten )
        {
            mAnwesenheit    = pAnwesenheit;
            mDetailsAnzeigen= pZeigeDetails;
            mGlobaleDaten   = pGlobaleDaten;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (mDetailsAnzeigen)
            {
                ZeigeAlleDetailsAn(mGlobaleDaten.Uhr.AktuelleZeit);
            }
            else
            {
                ZeigeKeineDetailsAn();
            }
        }

        /// <summary>
        /// Starts from the compact styling so that name, CSS classes and colours are always set,
        /// then overrides only what a booking type changes.
        /// </summary>
        private void ZeigeAlleDetailsAn(DateTime pJetzt)
        {
            ZeigeKeineDetailsAn();
            var container = (WebControl)Parent;
            string zeigeBuchung;
            if (mAnwesenheit.Buchungsart == null)
            {
                if (mAnwesenheit.Anwesend)
                {
                    zeigeBuchung = Texte.Anwesend;
                }
                else
                {
                    zeigeBuchung = Texte.Abwesend;
                }
            }
            else
            {
                // FarbCode is read as a 32-bit ARGB value, so its highest byte becomes the alpha
                // channel.
                container.BackColor = Color.FromArgb(mAnwesenheit.Buchungsart.FarbCode);
                zeigeBuchung = "'" + mAnwesenheit.Buchungsart.Name + "'";

                // Text turns black on light backgrounds and white on dark ones, so the name stays
                // readable on any booking colour.
                if (Konstanten.FarbeIstHell(container.BackColor))
                {
                    mPanelAnwesendSeit.ForeColor = mPanelBenutzername.ForeColor = Color.Black;
                }
                else
                {
                    mPanelAnwesendSeit.ForeColor = mPanelBenutzername.ForeColor = Color.White;
                }
            }
            // The booking name is quoted, e.g. 'Urlaub', before it is combined with the "since"
            // wording and the presence data.
            zeigeBuchung = BcAnwesenheit.LiefereAnwesenheitsText(zeigeBuchung, mAnwesenheit, Texte.Seit);

            container.ToolTip = zeigeBuchung.Trim();
            // A Literal renders its text unencoded, so the text is HTML-encoded here; the name in
            // ZeigeKeineDetailsAn is encoded the same way.
            mLabelAnwesendSeit.Text = Server.HtmlEncode(zeigeBuchung.Trim());
            mLabelAnwesendSeit.Visible = true;
        }
        private void ZeigeKeineDetailsAn()
        {
            mLabelBenutzername.Text = Server.HtmlEncode(mAnwesenheit.Mitarbeiter._Name);
            mPanelBenutzername.ToolTip = "";
            // Hidden in the compact view; ZeigeAlleDetailsAn makes it visible again afterwards.
            mLabelAnwesendSeit.Visible = false;

            var container = (WebControl)Parent;
            Color color;
            if (mAnwesenheit.Anwesend)
            {
                container.CssClass = "AnwZelleAnwesend";
                color = Color.FromArgb(960526);
                mPanelBenutzername.CssClass = "AnwTextAnwesend";
            }
            else
            {
                container.CssClass = "AnwZelleAbwesend";
                color = Color.FromArgb(11013646);
                mPanelBenutzername.CssClass = "AnwTextAbwesend";
            }
            // The fixed colour is set in addition to the CSS class, so the contrast check below
            // has a concrete colour to test.
            container.BackColor = color;
            if (Konstanten.FarbeIstHell(color))
            {
                mPanelAnwesendSeit.ForeColor = mPanelBenutzername.ForeColor = Color.Black;
            }
            else
            {
                mPanelAnwesendSeit.ForeColor = mPanelBenutzername.ForeColor = Color.White;
            }
        }
    }
}
