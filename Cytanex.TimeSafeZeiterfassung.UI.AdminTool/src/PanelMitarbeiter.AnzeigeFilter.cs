/*
 * Holds the display filter choices for the employee panel (active, all, deactivated) and a small
 * type that pairs each choice with its display text, plus a logger shared by the whole class.
 */
using System;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Cytanex4.Common.Logging;



using System.Windows;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Panel zur Bearbeitung von Mitarbeitern
    /// </summary>
    public partial class PanelMitarbeiter : PanelBasis
    {
        #region Logger

        /// <summary>
        /// Created once for the class; reflection gives the declaring type, so log entries are
        /// tagged with this panel's type.
        /// </summary>
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Logger

        #region private classes

        #region ENUM AnzeigeFilterWert
        /// <summary>
        /// The member order fixes the underlying values: Aktive 0, Alle 1, Deaktivierte 2.
        /// </summary>
        private enum AnzeigeFilterWert
        {
            Aktive,
            Alle,
            Deaktivierte,
        }

        private class TAnzeigeFilter
        {
            AnzeigeFilterWert mWert;
            string mText;

            public TAnzeigeFilter(AnzeigeFilterWert pWert)
            {
                mWert = pWert;
                // The text is fetched once here and never updated, so an instance keeps this text
                // even if Resx.String would later return another.
                mText = Resx.String(mWert);
            }

            #region Properties
            internal AnzeigeFilterWert Wert
            {
                get
                {
                    return mWert;
                }
            }

            internal string Text
            {
                get
                {
                    return mText;
                }
            }
            #endregion Properties
        }
        #endregion ENUM AnzeigeFilterWert
        #endregion private classes
    }
}
