using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// UserControl für die Pflege von Mindestpausen einer Arbeitszeitregel für einen Tag
    /// </summary>
    public partial class AZRegelTagDetailMindestpausen : AZRegelTagDetailBasis
    {
        public AZRegelTagDetailMindestpausen()
        {
            InitializeComponent();

            //Kontextmenü der Toolbars unterdrücken
            mToolbarPausen.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;

            // Shows grid data errors through the common handler instead of the grid's own dialog.
            mGridPflichtPausen.Error += new ErrorEventHandler(delegate(Object o, ErrorEventArgs e) { ExceptionBehandlung.Anzeigen(e); });
        }


        /// <summary>
        /// Setzt das Tagesprogramm
        /// </summary>
        public override void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            base.SetzeTagesprogramm(pTagesprogramm);

            // Binding happens only after the base call has filled mParameter for this day program.
            mGridPflichtPausen.DataSource = mParameter.PflichtPausen;

            // The time columns hold strings, so the time comparers are needed for a chronological
            // sort instead of a text sort.
            UltraGridEx.SetzeSortierer(mGridPflichtPausen, "_Von", UltraGridEx.NeuerZeitSortierer);
            UltraGridEx.SetzeSortierer(mGridPflichtPausen, "_Bis", UltraGridEx.NeuerZeitSortierer);
            UltraGridEx.SetzeSortierer(mGridPflichtPausen, "_Arbeitsdauer", UltraGridEx.NeuerZeitSortierer);
            UltraGridEx.SetzeSortierer(mGridPflichtPausen, "_Dauer", UltraGridEx.NeuerZeitSortierer);
        }
        

        /// <summary>
        /// Setzt die Buchungsarten in der Dropdown
        /// </summary>
        internal void SetzeBuchungsarten(ValueList pValueListe)
        {
            mComboBuchungsartKorrekturPausen.ValueList = pValueListe;
        }


        #region Ereignisbehandlung

        private void mToolbarPausen_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Neu":
                    ErstelleNeuePause();
                    break;
                case "Löschen":
                    LöschePause();
                    break;
            }

            // Runs after every tool click, including an unrecognised key, so the parent is
            // notified even when nothing changed.
            MeldeÄnderung();
        }

        #endregion


        #region Mindestpausen-Tab

        /// <summary>
        /// Verarbeitung der Toolbar-Funktion "Neu": Erstellt eine neue Mindestpause und fügt sie am Ende der Liste ein
        /// </summary>
        private void ErstelleNeuePause()
        {
            PflichtPause vPflichtPause = new Common.PflichtPause();
            // Default tier: 30 minutes of break from 7 hours of work, as an "HH:mm" string the
            // user edits afterwards.
            vPflichtPause._Arbeitsdauer = "07:00";
            vPflichtPause._Dauer = "00:30";

            // The grid is bound to this same list, so DataBind is needed for the new row to
            // appear; the grid's default sorting decides where it is shown.
            mParameter.PflichtPausen.Add(vPflichtPause);
            mGridPflichtPausen.DataBind();
        }


        /// <summary>
        /// Verarbeitung der Toolbar-Funktion "Löschen": Der Benutzer möchte eine Mindestpause löschen
        /// </summary>
        private void LöschePause()
        {
            // The grid itself does not allow deletion, so the entry is removed from the list
            // directly; with no active row the delete button does nothing.
            PflichtPause vPflichtPause = mGridPflichtPausen.ActiveRow?.ListObject as PflichtPause;
            if (vPflichtPause != null)
            {
                mParameter.PflichtPausen.Remove(vPflichtPause);
                mGridPflichtPausen.DataBind();
            }
        }

        #endregion
    }
}
