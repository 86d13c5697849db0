/*
 * Shows a modal dialog whose grid edits the view model's function rows, with a from and a to
 * column for each weekday; Zeige binds the rows and attaches the function value list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.ViewModels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class ZeitschemaHinterlegen : Form
    {
        static List<Zeitschema> lFunktionen = new List<Zeitschema>();

        public ZeitschemaHinterlegen()
        {
            InitializeComponent();
        }

        public static DialogResult Zeige(Form pBesitzer, VMZeitschema pViewModel, TSZDB pDB)
        {
                using (ZeitschemaHinterlegen lDialog = new ZeitschemaHinterlegen())
                {
                    // Grid edits go through the binding source into the objects of this list.
                    lDialog.mBindingSourceZeitschema.DataSource = pViewModel.Funktionen;

                    // The column key must match the designer layout; the value list comes from the
                    // database.
                    lDialog.mGridZeitschema.DisplayLayout.Bands[0].Columns["StempelfunktionNummer"].ValueList = pViewModel.ValueListeFürStempelfunkionen(pDB);

                    // The result comes from the OK or Abbrechen button, and the using block then
                    // disposes the dialog.
                    return lDialog.ShowDialog(pBesitzer);
                }
        }
    }
}
