/*
 * Shows presence entries in a read-only grid. SetzeAnwesenheiten sorts the list by each employee's
 * _Sortierung value, binds it and clears the selection. For each row the grid raises
 * _ZeileFormatieren, whose handler writes a name and a composed status text into the unbound
 * columns ColMitarbeiter and ColInformationen and colours the row. Every bound column is hidden in
 * the designer layout, so only those two columns are visible. Row appearances are cached per
 * background colour in mDarstellungen, and that cache is emptied whenever a new list is set.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public partial class GridAnwesenheit2 : UserControl
    {
        /// <summary>
        /// Null until SetzeAnwesenheiten first runs, so Anwesenheiten returns null before then;
        /// afterwards it is the same sorted list the binding source uses.
        /// </summary>
        List<TAnwesenheit> mAnwesenheiten = null;
        #region private Fields...
        /// <summary>
        /// Keyed by Color.ToString(), so all rows with the same background colour share one
        /// Appearance instance.
        /// </summary>
        private Dictionary<string, Infragistics.Win.Appearance> mDarstellungen = new Dictionary<string, Infragistics.Win.Appearance>();
        #endregion

        public GridAnwesenheit2()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the grid instance created there.
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridAnwesenheit);
        }

        #region Public Properties...

        /// <summary>
        /// Liefert die aktuell dargestellten Anwesenheiten aus dem Grid.
        /// </summary>
        [Browsable(false)]
        public List<TAnwesenheit> Anwesenheiten
        {
            get { return this.mAnwesenheiten; }
        }
        #endregion

        /// <summary>
        /// Holt sich die Anwesenheiten und aktualisiert die Datenbindung.
        /// </summary>
        public void SetzeAnwesenheiten(List<TAnwesenheit> value)
        {
            this.mDarstellungen.Clear();
            // Binds an empty list first, so the grid drops the old rows before the new list
            // arrives.
            this.mBindAnwesenheit.DataSource = new List<TAnwesenheit>();
            // A null argument becomes an empty list, so the sort and binding below always get a
            // list.
            if(value == null)
            {
                this.mAnwesenheiten = new List<TAnwesenheit>();
            }
            else
            {
                this.mAnwesenheiten = value;
            }
            // ToList builds a new list, so the grid is bound to a sorted copy and not to the
            // caller's list; OrderBy keeps equal keys in their input order, e.g. keys "B", "A",
            // "A" give the two "A" entries first, in their original order.
            this.mAnwesenheiten = this.mAnwesenheiten.OrderBy<TAnwesenheit, string>(lAnwesenheit => lAnwesenheit.Mitarbeiter._Sortierung).ToList<TAnwesenheit>();
            this.mBindAnwesenheit.DataSource = this.mAnwesenheiten;
            this.mGridAnwesenheit.Selected.Rows.Clear();
            this.mGridAnwesenheit.ActiveRow = null;
            this.mGridAnwesenheit._DatenBinden();
            // Clears the active row and selection again after _DatenBinden, so the grid ends up
            // with no row selected.
            this.SelektiereKeinenEintrag();
        }

        /// <summary>
        /// Does nothing on an empty grid; otherwise the first visible row becomes active and
        /// Rows[0] is selected.
        /// </summary>
        public void SelektiereErstenEintrag()
        {
            if (this.mGridAnwesenheit.Rows.Count > 0)
            {
                this.mGridAnwesenheit.ActiveRow = this.mGridAnwesenheit.Rows.GetRowAtVisibleIndex(0);
                this.mGridAnwesenheit.Rows[0].Selected = true;
            }
        }

        public void DarstellungAktualisieren()
        {
            // ReloadData re-reads cell values from the bound objects; the shared helper then
            // selects the active row again.
            this.mGridAnwesenheit.Rows.Refresh(RefreshRow.ReloadData);
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(this.mGridAnwesenheit);
        }

        /// <summary>
        /// Setzt einen Titel oben in das Grid.
        /// </summary>
        internal void SetzeTitel(string pTitel)
        {
            // Band 0 is the grid's only band, because the view is SingleBand with MaxBandDepth 1.
            this.mGridAnwesenheit.DisplayLayout.Bands[0].Header.Caption = pTitel;
            this.DarstellungAktualisieren();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGrid_MouseDown(object sender, MouseEventArgs e)
        {
            PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
        }

        /// <summary>
        /// Example: Color.Red gives the key "Color [Red]"; the first red row creates and caches an
        /// appearance with black or white text, chosen by Konstanten.FarbeIstHell, and later red
        /// rows reuse it.
        /// </summary>
        private void SetzeZeilenDarstellung(UltraGridRow pZeile, Color pHintergrundfarbe)
        {
            string lKey = pHintergrundfarbe.ToString();

            if (!this.mDarstellungen.ContainsKey(lKey))
            {
                // A fresh appearance before Clone, so the new appearance starts from defaults and
                // not from a cached appearance this row may already hold.
                pZeile.Appearance = new Infragistics.Win.Appearance();
                Infragistics.Win.Appearance lNeueDarstellung = (Infragistics.Win.Appearance)pZeile.Appearance.Clone();
                lNeueDarstellung.BackColor = pHintergrundfarbe;
                if (Konstanten.FarbeIstHell(pHintergrundfarbe))
                {
                    lNeueDarstellung.ForeColor = Color.Black;
                }
                else
                {
                    lNeueDarstellung.ForeColor = Color.White;
                }
                this.mDarstellungen.Add(lKey, lNeueDarstellung);
            }
            // Rows of the same colour share this instance, so editing it changes every one of
            // those rows.
            pZeile.Appearance = this.mDarstellungen[lKey];
        }

        /// <summary>
        /// Without a Buchungsart the text is Anwesend or Abwesend with a fixed colour; with one it
        /// is the quoted type name in that type's colour. A known time adds "Seit" and the time,
        /// shown only as hours and minutes when it falls on the program clock's current day.
        /// </summary>
        private void mGridAnwesenheit__ZeileFormatieren(UltraGridEx pQuelle, UltraGridEx.ZeileFormatierenEventArgs pParameter)
        {
            TAnwesenheit lAnwesenheit = (TAnwesenheit)pParameter.Zeile.ListObject;
            string lText = "";
            Color lFarbe;
            if (lAnwesenheit.Buchungsart == null)
            {
                if (lAnwesenheit.Anwesend)
                {
                    lText = Properties.Resources.Anwesend;
                    // Color.FromArgb(int) takes alpha from the top byte, which is zero for any
                    // value below 16777216; the outer call sets alpha to 255 so the row is not
                    // transparent.
                    lFarbe = Color.FromArgb(255, Color.FromArgb(960526));
                }
                else
                {
                    lText = Properties.Resources.Abwesend;
                    lFarbe = Color.FromArgb(255, Color.FromArgb(11013646));
                }
            }
            else
            {
                // FarbCode is used as a full ARGB value, alpha included.
                lFarbe = Color.FromArgb(lAnwesenheit.Buchungsart.FarbCode); ;
                lText = string.Format("'{0}'", lAnwesenheit.Buchungsart.Name);
            }
            this.SetzeZeilenDarstellung(pParameter.Zeile, lFarbe);

            if (lAnwesenheit.Zeitpunkt.HasValue)
            {
                DateTime lZeitpunkt = lAnwesenheit.Zeitpunkt.Value;

                string lLangesDatumsFormat;
                if (lZeitpunkt.Date.Equals(Programm.GlobaleDaten.Uhr.AktuelleZeit.Date))
                {
                    lLangesDatumsFormat = Konstanten.DatumsFormat.StundenMinuten;
                }
                else
                {
                    lLangesDatumsFormat = Konstanten.DatumsFormat.VollesFormatMitWochenTagMitStundenMinuten;
                }
                lText = lText + " " + Properties.Resources.Seit + " " + lAnwesenheit.Zeitpunkt.Value.ToString(lLangesDatumsFormat);
            }
            if (lAnwesenheit.AntragVon.HasValue)
            {
                // Replaces the whole text, including any "Seit" part, e.g. "'Name' from - to"
                // using the compact date format.
                lText = string.Format("'{0}' {1} - {2}",
                    lAnwesenheit.Buchungsart.Name,
                    lAnwesenheit?.AntragVon.Value.ToString(Konstanten.DatumsFormat.DatumKompakt), 
                    lAnwesenheit?.AntragBis.Value.ToString(Konstanten.DatumsFormat.DatumKompakt));
            }
            
            pParameter.Zeile.Cells["ColMitarbeiter"].Value = lAnwesenheit.Mitarbeiter._Name;
            // Trim removes the leading space left when the status text is empty.
            pParameter.Zeile.Cells["ColInformationen"].Value = lText.Trim();
        }

        private void mGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid((UltraGrid)sender);
        }

        internal void SelektiereKeinenEintrag()
        {
            this.mGridAnwesenheit.ActiveRow = null;
            this.mGridAnwesenheit.Selected.Rows.Clear();
        }

        /// <summary>
        /// Returns the live grid control, not a copy.
        /// </summary>
        internal UltraGrid LiefereGridZumDrucken()
        {
            return this.mGridAnwesenheit;
        }

        protected override void Dispose(bool disposing)
        {
            this.mBindAnwesenheit.Sort = "";
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
