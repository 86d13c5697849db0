/*
 * Copies a block of selected plan cells and pastes it with the same shape at another cell of the
 * grid. Copying stores one entry per selected cell. It then rewrites each entry's row and day as
 * offsets from the smallest row index and the earliest date of the selection. Pasting uses
 * mAktiveZelle, the cell last right-clicked, as the top-left anchor. A first pass through
 * LiefereZielZellen checks every target and throws ZielZelleUngültig at the first bad one; only
 * then does a second pass write the values, after which day counts, selection and plan rows are
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    partial class GridPlanung
    {
        /// <summary>
        /// Thrown by LiefereZielZellen when a target lies outside the grid or on a cell that may
        /// not be planned. CopyPasteFügeSelektionEin catches it and shows a message, so a failure
        /// in the check pass ends the paste before any cell is written.
        /// </summary>
        class ZielZelleUngültig : Exception
        {
        }

        /// <summary>
        /// One copied cell: its plan-day master (null for an empty cell), its date and its grid row
        /// index. BereinigeZeilenIndizes turns ZeilenIndex into an offset from the topmost copied
        /// row and fills DatumOffset with the distance in days from the earliest copied date.
        /// </summary>
        [DebuggerDisplay("Z{ZeilenIndex}-S{DatumOffset}-{Plantag}")]
        class CopyPasteEintrag
        {
            public CopyPasteEintrag(TPlantagStamm pPlantag, DateTime pDatum, int pZeilenIndex)
            {
                Plantag = pPlantag;
                Datum = pDatum;
                ZeilenIndex = pZeilenIndex;
            }

            public TPlantagStamm Plantag
            {
                get;
            }
            public DateTime Datum
            {
                get;
                set;
            }
            public int ZeilenIndex
            {
                get;
                set;
            }
            public int DatumOffset
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The last copied block. Each copy replaces it, and it stays filled, so one copy can be
        /// pasted several times. The context menu shows the paste item only while it has entries.
        /// </summary>
        List<CopyPasteEintrag> mCopyPasteEinträge = new List<CopyPasteEintrag>();
        /// <summary>
        /// Anchor for pasting. SelektiereZelleAnPosition sets it when a right-click lands on a
        /// cell, and paste does nothing while it is null.
        /// </summary>
        UltraGridCell mAktiveZelle;
        System.Windows.Forms.ToolStripItem mMenuEinfügen;

        private void CopyPasteFügeSelektionEin()
        {
            if (mAktiveZelle == null)
                return;
            try
            {
                // The iterator is lazy. Materialising it validates every target and may throw
                // ZielZelleUngültig.
                var lZielzellen = LiefereZielZellen().ToList();

                // nachfragen, falls Einträge schon existieren
                if (lZielzellen.Any(lZelle => lZelle.Value is TPlantagStamm)
                    || lZielzellen.Any(lZelle => lZelle.Tag is true))
                {
                    // A target counts as occupied if it holds a plan-day master, or if SetzeData
                    // tagged it true because the empty day has active bookings or a holiday name.
                    // Any answer other than Yes leaves the grid unchanged.
                    if (Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.Meldungen.ZeigeMeldungAn(ParentForm,
                        Properties.Resources.PlanungCopyPasteExistÜberschreibenMeldung,
                        Properties.Resources.PlanungCopyPasteExistÜberschreibenTitel,
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }

                // setzen
                LiefereZielZellen(ÜbernehmeEintrag).ToList();
                // The ToList just above only drives the lazy iterator, so that ÜbernehmeEintrag
                // runs for every target after the same checks. Listeners are notified once per
                // paste, not once per cell.
                OnDatenGeändert();
                // Reuses the targets from the check pass; counts are recomputed once per distinct
                // date touched.
                AktualisierePlantagsummen(lZielzellen);
                LöscheSelektion();

                // The plan rows are redrawn from a pool thread, and InvokeFireInitializeRow
                // switches back to the UI thread before it touches the grid.
                System.Threading.ThreadPool.QueueUserWorkItem(o => { InvokeFireInitializeRow(); });
            }
            catch (ZielZelleUngültig)
            {
                // Reached when the check pass fails, so the grid is left as it was.
                Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.Meldungen.ZeigeMeldungAn(ParentForm,
                    Properties.Resources.PlanungCopyPasteZielUngültigMeldung,
                    Properties.Resources.PlanungCopyPasteZielUngültigTitel,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
        }

        private void AktualisierePlantagsummen(IEnumerable<UltraGridCell> pZellen)
        {
            // Each cell is mapped to the date of its column, and duplicate dates are dropped;
            // three cells spread over two day columns give two recounts.
            foreach (var lDatum in pZellen.Select(o => Daten.DatumDerSpalte[o.Column.Key]).Distinct())
            { 
                Daten.AktualisierePlantagSummen(lDatum);
            }
        }

        private void ÜbernehmeEintrag(UltraGridCell pZelle, CopyPasteEintrag pEintrag)
        {
            // Looks the master up again by id in mTSZDB, so the cell gets the instance from the
            // current database context. An empty copied cell passes a null id.
            pZelle.Value = mTSZDB.tPlantagStamm.Find(pEintrag.Plantag?.id);
        }

        /// <summary>
        /// Yields the target cell for each copied entry, in entry order, and runs pZellenFunktion
        /// on it before yielding. The target is the anchor's column plus DatumOffset and the
        /// anchor's row plus ZeilenIndex. For example, an anchor at column 5, row 2 and an entry
        /// with offsets 3 and 1 gives column 8, row 3. This relies on day columns being
        /// consecutive, one per day.
        /// </summary>
        IEnumerable<UltraGridCell> LiefereZielZellen(Action<UltraGridCell, CopyPasteEintrag> pZellenFunktion = null)
        {
            int lStartSpalte = mAktiveZelle.Column.Index;
            int lStartZeile = mAktiveZelle.Row.Index;

            foreach (var lEintrag in mCopyPasteEinträge)
            {
                int lSpalte = lStartSpalte + lEintrag.DatumOffset;
                if (lSpalte > mGrid.DisplayLayout.Bands[0].Columns.Count - 1)
                {
                    throw new ZielZelleUngültig();
                }
                int lZeile = lStartZeile + lEintrag.ZeilenIndex;
                if (lZeile > mGrid.Rows.Count - 1)
                {
                    throw new ZielZelleUngültig();
                }
                UltraGridCell lZelle = mGrid.Rows[lZeile].Cells[lSpalte];

                // Einträge in die Planspalten 
                if (!lZelle.Column.Key.StartsWith(mKeyPlanung))
                {
                    throw new ZielZelleUngültig(); 
                }
                // Nur Mitarbeiterzeilen
                if (!(lZelle.Row.Tag is MitarbeiterZeile lMitarbeiterZeile))
                {
                    throw new ZielZelleUngültig(); 
                }

                // Nur nach dem Planabschluss
                DateTime lDatum = Daten.DatumDerSpalte[lZelle.Column.Key];
                // A missing PlanAbschluss becomes DateTime.MinValue, so only an actual closing
                // date blocks the days up to and including it.
                if (lDatum <= lMitarbeiterZeile.Mitarbeiter.PlanAbschluss.GetValueOrDefault())
                {
                    throw new ZielZelleUngültig();
                }

                // Days before the employee's start date or after the exit date are not valid
                // targets either.
                if (lDatum < lMitarbeiterZeile.Mitarbeiter.Startdatum)
                {
                    throw new ZielZelleUngültig();
                }

                if (lDatum > lMitarbeiterZeile.Mitarbeiter.AustrittsDatum)
                {
                    throw new ZielZelleUngültig();
                }

                // The action runs only after every check for this entry has passed, so in the
                // writing pass a cell is set only if it is valid.
                pZellenFunktion?.Invoke(lZelle, lEintrag);
                yield return lZelle;
            }

        }

        private void CopyPasteKopiereSelektion()
        {
            // A new copy replaces the old one completely. Any selected value that is not a
            // plan-day master is stored as null, and it pastes as an empty day.
            mCopyPasteEinträge.Clear();
            foreach (UltraGridCell lZelle in mGrid.Selected.Cells)
            {
                var lEintrag = new CopyPasteEintrag(
                    lZelle.Value as TPlantagStamm, 
                    Daten.DatumDerSpalte[lZelle.Column.Key],
                    lZelle.Row.Index);
                mCopyPasteEinträge.Add(lEintrag);
            }
            BereinigeZeilenIndizes();
        }

        /// <summary>
        /// Normalises the entries so that the top-left of the copied block becomes offset 0/0. For
        /// example, rows 4 and 6 on days D and D+2 give ZeilenIndex 0 and 2 and DatumOffset 0 and
        /// 2. Minima are used because Selected.Cells need not list the cells in grid order. Column
        /// dates have no time part, so TotalDays is a whole number.
        /// </summary>
        void BereinigeZeilenIndizes()
        {
            // Zeilenindex und Datumsversatz relativ zur ersten Zeile bzw. zum ersten Datum normalisieren
            if (!mCopyPasteEinträge.Any())
                return;

            int lMinZeilenindex = mCopyPasteEinträge.Min(o => o.ZeilenIndex);
            mCopyPasteEinträge.ForEach(o => o.ZeilenIndex -= lMinZeilenindex);

            DateTime lMinDatum = mCopyPasteEinträge.Min(o => o.Datum);
            mCopyPasteEinträge.ForEach(o => o.DatumOffset = (int)o.Datum.Subtract(lMinDatum).TotalDays);
        }
    }
}
