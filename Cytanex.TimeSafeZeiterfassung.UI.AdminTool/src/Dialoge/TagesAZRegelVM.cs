/*
 * A view model that exposes a TPParameter's target time both as text and as a percentage of the
 * given daily target, turning a percentage back into whole minutes.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class TagesAZRegelVM
    {
        private TPParameter mParameter;
        private int?        mTagesSollZeit;

        public TagesAZRegelVM(TPParameter pParameter, int? pTagesSollZeit)
        {
            mParameter     = pParameter;
            mTagesSollZeit = pTagesSollZeit;
        }

        public string SollZeit
        {
            get { return mParameter.Sollzeit; }
            set { mParameter.Sollzeit = value; }
        }

        public decimal? Prozent
        {
            get
            {
                decimal lSollzeit;

                // Both a zero and a missing daily target give null, which also keeps the division
                // below from running with zero.
                if (mTagesSollZeit == 0)
                    return null;

                if (mTagesSollZeit == null)
                    return null;

                // Example: IntSollzeit 240 and a daily target of 480 give 240 * 100 / 480 = 50.
                lSollzeit = Convert.ToDecimal(mParameter.IntSollzeit) * 100.0M / Convert.ToDecimal(mTagesSollZeit);

                return lSollzeit;
            }

            set
            {
                if (value == null)
                    return;

                // Example: 33.3 percent of 480 is 159.84; the fractional 0.84 is cut off, so 159
                // minutes are stored.
                decimal lPromille    = value.Value * Convert.ToDecimal(mTagesSollZeit) / 100.0M;
                decimal lNachkommastellen = lPromille % 1;
                decimal lEchteZahl        = lPromille - lNachkommastellen;

                mParameter.IntSollzeit = Convert.ToInt32(lEchteZahl);
            }
        }
    }
}
