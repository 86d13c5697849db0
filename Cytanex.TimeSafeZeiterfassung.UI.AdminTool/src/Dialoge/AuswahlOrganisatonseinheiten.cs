/*
 * Shows a modal dialog with a grid of organisational units, filled from the given database and ID
 * list. The constructor is private, so the dialog can only be opened through Zeige, which returns
 * the result of the button pressed.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class AuswahlOrganisatonseinheiten : Form
    {

        /*==========================================================================
		 * Konstruktor usw.
		 *==========================================================================*/

        private AuswahlOrganisatonseinheiten()
        {
            InitializeComponent();
        }

        internal static DialogResult Zeige(Form pBesitzer, TSZDB pDB, List<Guid> pOrgEinheitenIDs)
        {
            using (var _Form = new AuswahlOrganisatonseinheiten())
            {
                // The grid is filled before ShowDialog, so the data is already in place when the
                // dialog first appears.
                _Form.mGridOrgEinheiten.SetzeOrgeinheiten(pDB, pOrgEinheitenIDs, false);
                return _Form.ShowDialog(pBesitzer);
            }
        }
    }
}
