/*
 * Runs the AZ model and Stellvertretung grids of the employee panel: creating, duplicating,
 * editing, deleting and assigning AZ models to other employees, plus toolbar toggling and derived
 * display columns. Most editing follows one sequence: Speichern() first commits pending changes,
 * the active grid row is resolved to its data object, and a modal dialog edits it against TSZDB.
 * On OK the change is saved and the grid refreshed or the new object appended; any other result
 * discards all unsaved changes in TSZDB. Changing or deleting an AZ model resets the owning user's
 * Pruefpunkt to Konstanten.DatumInitialisierung before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelMitarbeiter : PanelBasis
    {
        /// <summary>
        /// Creates a copy of the selected employee's most recent AZ model by date and opens it for
        /// editing. Last() throws if the employee has no models, so at least one must exist.
        /// </summary>
        private void ErstelleNeuesAZModell()
        {
            // Saving first means a later cancel, which discards every pending change in TSZDB,
            // only throws away the new copy and not earlier edits.
            Speichern();

            TBenutzer lSelektierterMitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);

            if (lSelektierterMitarbeiter == null)
                return;

            // Passes the full current time, unlike DupliziereAZModell, which passes only the date
            // part.
            TBenutzerArbeitszeitModell lNeuesAZModell = BcMitarbeiter.DupliziereMitarbeiterAZModell(TSZDB, lSelektierterMitarbeiter.AZModelleSortiertNachDatum.Last(), Programm.GlobaleDaten.Uhr.AktuelleZeit);

            BearbeiteNeuesAZModell(lNeuesAZModell);
        }

        /// <summary>
        /// Shared by create and duplicate: on OK the new model is saved and added to the grid as
        /// the active row; otherwise the unsaved copy is discarded.
        /// </summary>
        private void BearbeiteNeuesAZModell(TBenutzerArbeitszeitModell lNeuesAZModell)
        {
            if (MitarbeiterAZModell.Zeige(ParentForm, TSZDB, lNeuesAZModell) == DialogResult.OK)
            {
                lNeuesAZModell.TBenutzer.Pruefpunkt = Konstanten.DatumInitialisierung;

                Speichern();

                // Rebinding before adding lets the list index returned by Add address the new row
                // through GetRowWithListIndex.
                mGridMitarbeiterAZModell.DataBind();

                int lNeuerIndex = mBindBenutzerAZModell.Add(lNeuesAZModell);

                mGridMitarbeiterAZModell.ActiveRow = mGridMitarbeiterAZModell.Rows.GetRowWithListIndex(lNeuerIndex);

                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiterAZModell);
            }
            else
            {
                // Discards all uncommitted changes, including the copy created by the caller,
                // which is why callers save beforehand.
                TSZDB.VerwerfeÄnderungen();
            }
        }

        /// <summary>
        /// Copies the selected AZ model, passing today's date with no time part, then runs the same
        /// edit flow as a new model.
        /// </summary>
        private void DupliziereAZModell()
        {
            Speichern();

            TBenutzerArbeitszeitModell lSelektiertesAZModell = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzerArbeitszeitModell>(mGridMitarbeiterAZModell.ActiveRow);

            if (lSelektiertesAZModell == null)
                return;

            TBenutzerArbeitszeitModell lNeuesAZModell = BcMitarbeiter.DupliziereMitarbeiterAZModell(TSZDB, lSelektiertesAZModell, Programm.GlobaleDaten.Uhr.AktuelleZeit.Date);

            // Appends " 2" to the name, so a model named "A" is copied as "A 2"; repeated copies
            // of "A 2" become "A 2 2".
            lNeuesAZModell.Name = lSelektiertesAZModell.Name + " 2";

            BearbeiteNeuesAZModell(lNeuesAZModell);
        }

        private void BearbeiteAZModell()
        {
            Speichern();

            // Syncs the grid selection to the active row before reading the object to edit.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiterAZModell);

            TBenutzerArbeitszeitModell lAzModell = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzerArbeitszeitModell>(mGridMitarbeiterAZModell.ActiveRow);

            if (lAzModell == null)
                return;

            if (MitarbeiterAZModell.Zeige(ParentForm, TSZDB, lAzModell) == DialogResult.OK)
            {
                lAzModell.TBenutzer.Pruefpunkt = Konstanten.DatumInitialisierung;

                Speichern();

                GridAktualisieren(mGridMitarbeiterAZModell);

                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiterAZModell);
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }
        }

        /// <summary>
        /// Deletes the active AZ model after confirmation; unlike the edit paths, nothing is saved
        /// before the prompt.
        /// </summary>
        private void LöscheAZModell()
        {
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiterAZModell);

            TBenutzerArbeitszeitModell lAzModell = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzerArbeitszeitModell>(mGridMitarbeiterAZModell.ActiveRow);

            if (lAzModell != null)
            {
                if (Meldungen.WirklichLöschen(lAzModell.Name))
                {
                    lAzModell.TBenutzer.Pruefpunkt = Konstanten.DatumInitialisierung;

                    BcMitarbeiter.Lösche(TSZDB, lAzModell);

                    Speichern();

                    // Reloads the employee's detail grids rather than removing the row, so the
                    // grids reflect the saved state.
                    SetzeDetailsZuMitarbeiter();
                }
            }
        }

        private void VerteileAZModell()
        {
            // Marking the active row as selected lets a single active row count even when the user
            // selected nothing explicitly.
            if (mGridMitarbeiterAZModell.ActiveRow != null)
                mGridMitarbeiterAZModell.ActiveRow.Selected = true;

            List<TBenutzerArbeitszeitModell> lModelle = new List<TBenutzerArbeitszeitModell>();
            foreach (UltraGridRow lRow in mGridMitarbeiterAZModell.Selected.Rows)
            {
                // The cast requires every selected row to be bound to a
                // TBenutzerArbeitszeitModell.
                lModelle.Add((TBenutzerArbeitszeitModell)lRow.ListObject);
            }

            if (lModelle.Count <= 0)
                return;

            var lListe = new List<TBenutzer>();
            // The owner of the first selected model is passed as the reference user; the dialog
            // fills lListe through the ref parameter.
            var lDialogResult = AuswahlMitarbeiter.Zeige(ParentForm, TSZDB, AuswahlMitarbeiter.AnwendungWert.Personal, lModelle[0].TBenutzer.Id, false, ref lListe);

            // Nothing is assigned when the dialog is not confirmed or no employee was chosen.
            if (lListe.Count <= 0 || lDialogResult != DialogResult.OK)
                return;

            BcMitarbeiter.WeiseAZModellZu(TSZDB, lModelle, lListe);

            Speichern();

            // Reloads all data, since the assignment can change models of several employees at
            // once.
            DatenAktualisieren();
        }

        /// <summary>
        /// With a user, the Aktivieren tool is shown for an inactive user and Löschen for an active
        /// one; with no user, Aktivieren is shown unless the filter for active users is set.
        /// </summary>
        private void SetzeAktivierenDeaktivierenButtons(TBenutzer pBenutzer)
        {
            if (pBenutzer == null)
                SetzeAktivierenDeaktivierenButtons(BestimmeFilterAktive() == false);
            else
                SetzeAktivierenDeaktivierenButtons(!pBenutzer.Aktiv);
        }

        /// <summary>
        /// The two tools are mutually exclusive: exactly one of Aktivieren and Löschen is visible.
        /// </summary>
        private void SetzeAktivierenDeaktivierenButtons(bool pAktivieren)
        {
            FormHilfsfunktionen.SetzeToolVisible(mToolbarManagerMitarbeiter, "Aktivieren", pAktivieren);
            FormHilfsfunktionen.SetzeToolVisible(mToolbarManagerMitarbeiter, "Löschen", !pAktivieren);
        }

        /// <summary>
        /// Fills display fields on each user from the AZ model valid at the current time; users
        /// without such a model keep their existing values.
        /// </summary>
        private void ErgänzeAZModellInformationen(List<TBenutzer> pBenutzerListe)
        {
            foreach (TBenutzer lBenutzer in pBenutzerListe)
            {
                TBenutzerArbeitszeitModell lModell = BcMitarbeiter.BestimmeAZModell(lBenutzer, Programm.GlobaleDaten.Uhr.AktuelleZeit);

                if (lModell != null)
                {
                    lBenutzer.GültigesArbeitszeitModell = lModell?.Name;

                    // The weekly Sollzeit is formatted as text, and its percentage of the
                    // system-wide WochenSollZeit is computed from the same value.
                    int lSollzeit = BcAZModell.BerechneWochensollzeitVonAZModell(lModell);

                    lBenutzer.SollzeitProWoche = KonvertierFunktionen.MinutenToString(lSollzeit, false, false);
                    decimal? lSollzeitProzente = BcAZModell.RechneProzenteAus(lSollzeit, Programm.GlobaleDaten.SystemEinstellungen.WochenSollZeit);

                    // The percentage text is set only when RechneProzenteAus returns a value;
                    // otherwise the field keeps its previous content.
                    if (lSollzeitProzente != null)
                        lBenutzer.SollzeitProWocheInProzent = string.Format("{0}%", lSollzeitProzente);
                }
            }
        }

        private void mToolbarManagerStellvertretungen_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches on the tool key; keys not listed here are ignored.
            switch (e.Tool.Key)
            {
                case "Neu":
                    ErstelleNeueStellvertretung();
                    break;
                case "Duplizieren":
                    DupliziereStellvertretung();
                    break;
                case "Bearbeiten":
                    BearbeiteStellvertretung();
                    break;
                case "Löschen":
                    LöscheStellvertretung();
                    break;
            }
        }

        private void LöscheStellvertretung()
        {
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridStellvertretungen);

            TStellvertretung lStellvertretung = FormHilfsfunktionen.DatenObjektAusZeile<TStellvertretung>(mGridStellvertretungen.ActiveRow);

            if (lStellvertretung == null)
                return;

            // The confirmation text combines the description with the Von-Bis range in short date
            // format of the current culture.
            if (Meldungen.WirklichLöschen("'" + lStellvertretung.Beschreibung + "' " + lStellvertretung.Von.ToString("d") + "-" + lStellvertretung.Bis.ToString("d")))
            {
                BcStellvertretungen.Lösche(TSZDB, lStellvertretung);

                Speichern();

                SetzeDetailsZuMitarbeiter();
            }
        }

        private void BearbeiteStellvertretung()
        {
            Speichern();

            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridStellvertretungen);

            TStellvertretung lStellvertretung = FormHilfsfunktionen.DatenObjektAusZeile<TStellvertretung>(mGridStellvertretungen.ActiveRow);

            if (lStellvertretung == null)
                return;

            if (StellvertretungDetail.ZeigeStellvertretung(ParentForm, TSZDB, lStellvertretung) == DialogResult.OK)
            {
                Speichern();

                GridAktualisieren(mGridStellvertretungen);

                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridStellvertretungen);
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }
        } 

        /// <summary>
        /// Duplicates the selected Stellvertretung with today's date and opens the copy in the
        /// new-object flow.
        /// </summary>
        private void DupliziereStellvertretung()
        {
            Speichern();
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridStellvertretungen);

            TStellvertretung lStellvertretung = FormHilfsfunktionen.DatenObjektAusZeile<TStellvertretung>(mGridStellvertretungen.ActiveRow);

            if (lStellvertretung == null)
                return;

            TStellvertretung lNeueStellvertretung = BcStellvertretungen.DupliziereStellvertretung(TSZDB, lStellvertretung, Programm.GlobaleDaten.Uhr.AktuelleZeit.Date);

            BearbeiteNeueStellvertretung(lNeueStellvertretung);
        }

        /// <summary>
        /// An employee must be selected, but ErzeugeNeueStellvertretung receives only TSZDB.
        /// </summary>
        private void ErstelleNeueStellvertretung()
        {
            Speichern();

            TBenutzer lMitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);

            if (lMitarbeiter == null)
                return;

            TStellvertretung lNeueStellvertretung = BcStellvertretungen.ErzeugeNeueStellvertretung(TSZDB);

            BearbeiteNeueStellvertretung(lNeueStellvertretung);
        }

        /// <summary>
        /// Mirrors BearbeiteNeuesAZModell: save and append as active row on OK, discard all pending
        /// changes otherwise.
        /// </summary>
        private void BearbeiteNeueStellvertretung(TStellvertretung pNeueStellvertretung)
        {
            if (StellvertretungDetail.ZeigeStellvertretung(ParentForm, TSZDB, pNeueStellvertretung) == DialogResult.OK)
            {
                Speichern();

                mGridStellvertretungen.DataBind();

                int lNeuerIndex = mBindeStellvertretungen.Add(pNeueStellvertretung);

                mGridStellvertretungen.ActiveRow = mGridStellvertretungen.Rows.GetRowWithListIndex(lNeuerIndex);

                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridStellvertretungen);
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }
        }

        private void mGridStellvertretungen_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            BearbeiteStellvertretung();
        }

        /// <summary>
        /// Disposes each component of the container separately and ignores exceptions, so one
        /// failing component does not stop the others or the container itself from being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                foreach (System.ComponentModel.Component lComponent in components.Components)
                {
                    try
                    {
                        lComponent.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
