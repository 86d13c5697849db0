/*
 * A user control showing a target time given in minutes as formatted text, plus its share of a
 * system target in percent. SetzeWerte fills both labels and clears the percent label when
 * RechneProzenteAus returns null.
 */
using System;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls
{
    public partial class SollZeitHHMMProz : UserControl
    {
        public SollZeitHHMMProz()
        {
            InitializeComponent();
        }

        public void SetzeWerte(int pSollZeit, int? pSystemSollZeit)
        {
            mLabelSollZeit.Text = KonvertierFunktionen.MinutenToString(pSollZeit, false, false);
            
            decimal? lProzent = BcAZModell.RechneProzenteAus(pSollZeit, pSystemSollZeit);

            if (lProzent == null)
            {
                mLabelProz.Text = String.Empty;
            }
            else
            {
                // Spaces pad the percent on both sides for the label layout.
                mLabelProz.Text = string.Format("  {0}% ", lProzent);
            }
        }
    }
}
