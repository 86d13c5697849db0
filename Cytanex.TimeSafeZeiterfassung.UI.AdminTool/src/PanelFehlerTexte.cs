/*
 * Shows the error types (TFehlerArt) in a grid and lets the user edit their descriptions. The
 * constructor binds an empty list, and DatenAktualisieren later replaces it with the error types
 * loaded from TSZDB. When a row is activated, its object is refreshed from the database. When the
 * grid commits a row edit, Speichern is called. Aktivieren restores the grid layout and
 * DeAktivieren saves it. The toolbar can clear the cache and reload the list, or put the active
 * row's Beschreibung cell into edit mode.
 */
#pragma warning disable CheckNamespace

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Cytanex4.Common.Logging;

// ReSharper disable AccessToModifiedClosure

// ReSharper disable PossiblyMistakenUseOfParamsMethod

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Beschreibt ein Panel zur Pflege der Fehlertexte
    /// </summary>
    public partial class PanelFehlerTexte : PanelBasis
    {

        /// <summary>
        /// Initialisiert ein neues Objekt vom Typ PanelFehlerTexte. 
        /// </summary>
        public PanelFehlerTexte()
        {
            InitializeComponent();

            // An empty list of the bound type gives the grid a data source before any data is
            // loaded, so it starts with no rows.
            mBindFehlerTexte.DataSource = new List<TFehlerArt>();
            
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGrid);
            
            mGrid._AktiviereZeilenfilter();

            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }


        #region Überschriebene Methoden
        /// <summary>
        /// Erzeugt alles Benötigte bei der Aktivierung
        /// </summary>
        public override void Aktivieren()
        {
            // Restores the layout that DeAktivieren saved before the base class activation runs.
            mGrid._LayoutLaden();

            base.Aktivieren();
        }
        /// <summary>
        /// Gibt beim Aufruf von DeAktivieren alle von der Instanz reservierten Ressourcen wieder frei.
        /// </summary>
        public override void DeAktivieren()
        {
            // The layout is saved before the base class deactivation runs, so the next Aktivieren
            // can restore it.
            mGrid._LayoutSpeichern();

            base.DeAktivieren();
        }
        #endregion
        
        #region Geschützte Funktionen
        /// <summary>
        /// Aktualisiert alle Daten im Panel.
        /// </summary>
        protected override void DatenAktualisieren()
        {
#pragma warning disable 168
            // Setting a new DataSource on the binding source rebinds the grid to the freshly
            // loaded error types.
            mBindFehlerTexte.DataSource = TSZDBEx.SucheFehlerarten(TSZDB);
#pragma warning restore 168
        }
        #endregion

        #region ereignisbehandlungsmethoden


        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Every row edit the grid commits is saved immediately, so there is no separate save
            // button.
            Speichern();
        }
        
        void mGrid_Error(object sender, ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        void mGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Aktualisieren der Zeile, damit die aktuellen Daten in der Detailansicht gezeigt werden

            TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
        }

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // The cache is cleared before the reload so that DatenAktualisieren queries
                    // the database again.
                    LöscheCache();
                    DatenAktualisieren();
                    break;

                case "Bearbeiten":
                    // Editing starts only when the active row yields a TFehlerArt object; if the
                    // helper returns null, the click does nothing.
                    if (FormHilfsfunktionen.DatenObjektAusZeile<TFehlerArt>(mGrid.ActiveRow) != null)
                    {
                        FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
                        // Beschreibung is the only column the designer leaves both visible and
                        // editable, so the cell cursor is placed there before edit mode starts.
                        mGrid.ActiveCell = mGrid.ActiveRow.Cells["Beschreibung"];
                        mGrid.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    break;
            }
        }



        #endregion


        #region private Felder

        /// <summary>
        /// One static logger is shared by all panel instances and is created for the declaring type
        /// found through reflection.
        /// </summary>
        static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
#endregion
	}
}
#pragma warning restore CheckNamespace
