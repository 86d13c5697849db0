/*
 * Builds and saves the view model behind a monthly time report for one employee, a list of days,
 * each with its bookings. ErzeugeDaten must run first: it rebuilds the bookings and daily sums in
 * the database, decides from the signed-in user's rights what may be edited or approved, and fills
 * mVMRapportTage with real rows and empty input rows. ErzeugeDatenAusModell later writes edited
 * rows back into TBuchung records, and AktualisiereDaten copies database values back into the
 * rows. BestimmeTotal and VMRapportTag.BestimmeFehler compute totals and per-day error texts from
 * the minute values that the rows hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    /// <summary>
    /// VM-Daten für Monatsrapport
    /// </summary>
    [Serializable]
    public class VMRapportierung
    {
        /// <summary>
        /// Default booking type, set by ErzeugeDaten through BestimmeStandardBuchungsart, which
        /// either returns a value or throws, so the later .Value reads always find one. It is used
        /// for empty input rows and for bookings created in ErzeugeDatenAusModell.
        /// </summary>
        private Guid? mGuidBuchungsart;
        /// <summary>
        /// Days in the order they were loaded. Only ErzeugeDaten assigns it, so it is null until
        /// that method has run.
        /// </summary>
        private List<VMRapportTag> mVMRapportTage;

        /// <summary>
        /// Returns a new list sorted by date on every call. Adding to or removing from that list
        /// leaves the stored days unchanged, but the VMRapportTag objects are shared, so changes to
        /// a day's rows do reach the model. Enumerable.OrderBy throws if ErzeugeDaten has not run
        /// yet.
        /// </summary>
        public List<VMRapportTag> VMRapportTage
        {
            get {
                return mVMRapportTage.OrderBy(lVMRapportTag => lVMRapportTag.Datum).ToList();
            }
        }

        /// <summary>
        /// Bookings saved by a user who may approve start as Ok, all others as InBearbeitung.
        /// ErzeugeDatenAusModell switches on this value to decide whether a changed booking is
        /// acknowledged or marked rejected.
        /// </summary>
        public BuchungsStatus StatusFürNeueBuchungen {
            get {
                if(VisierungSichtbar)
                {
                    return BuchungsStatus.Ok;
                }
                return BuchungsStatus.InBearbeitung;
            }
        }
        /// <summary>
        /// Die ID des angemeldeten Benutzers.
        /// </summary>
        public Guid AngemeldeterBenutzerId { get; set; }
        /// <summary>
        /// Flag für Visierung sichtbar
        /// </summary>
        public bool VisierungSichtbar { get; set; }
        /// <summary>
        /// Die ID des angezeigten Benutzers.
        /// </summary>
        public Guid BenutzerId { get; set; }
        /// <summary>
        /// Der total Soll
        /// </summary>
        public string _Soll { get; set; }
        /// <summary>
        /// Der total Ist
        /// </summary>
        public string _Ist { get; set; }
        /// <summary>
        /// Das total der Differenz
        /// </summary>
        public string _Diff { get; set; }

        /// <summary>
        /// Ableitung der ViewModel Daten des Rapports.
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pAngemeldetAls"></param>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        public void ErzeugeDaten(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pAngemeldetAls, DateTime pVon, DateTime pBis)
        {
            //Defaultbuchungsart
            mGuidBuchungsart = BestimmeStandardBuchungsart(pDB);

            // The list is replaced before the employee lookup, so a second call never keeps days
            // from an earlier period, and a missing employee leaves an empty report.
            mVMRapportTage = new List<VMRapportTag>();

            //Mitarbeiter suchen
            TBenutzer lMitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, this.BenutzerId).FirstOrDefault();
            // An early return leaves AngemeldeterBenutzerId, VisierungSichtbar and the rights
            // untouched, and no daily sums are loaded.
            if (lMitarbeiter == null)
                return;

            //Tagessummen aktualisieren
            bool lGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);
            // Bookings for the shown user are built before the daily sums are read, so the sums
            // for pVon to pBis rest on the current bookings.
            BcBuchungen.BildeBuchungen(pDB,
                                       pGlobaleDaten,
                                       lGeräteÜberfällig,
                                       BenutzerId);
            // The overdue check runs a second time, so SucheTagessummen gets the device state as
            // it is after BildeBuchungen has run, not the state read before it.
            bool lGeräteÜberfälligNachBildung = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);
            // The status that comes back through out is not used here. Only the returned daily
            // sums feed the days built below.
            var lTagessummen = BcTagessummen.SucheTagessummen(pDB,
                                                           new List<Guid> { lMitarbeiter.Id },
                                                           pVon,
                                                           pBis,
                                                           pGlobaleDaten,
                                                           lGeräteÜberfälligNachBildung,
                                                           out var lStatus);
            //Autom. Übernahme
            BcTSZDB.Speichere(pDB, pGlobaleDaten, true);



            // This must be set before the comparison below, because that comparison tells the
            // user's own report apart from someone else's.
            AngemeldeterBenutzerId = pAngemeldetAls.Id;
            //Benutzerrechte
            var lBerechtigung = pAngemeldetAls.TBerechtigung._Berechtigung;
            bool lRecordHinzufügenMöglich;
            bool lRecordÄndernMöglich;

            // Own reports take their rights from WebEigeneRapportieren. For another employee's
            // report, the rights come from the substitution rules, applied to the org units of the
            // employee being viewed.
            if (this.BenutzerId == AngemeldeterBenutzerId)
            {
                //eigene datensätze bearbeiten
                switch (lBerechtigung.WebEigeneRapportieren)
                {
                    // Nein and Lesen give the same result: a read-only report with no approval
                    // column.
                    case Berechtigung.RechtEigeneRapportierenImWeb.Nein:

                        VisierungSichtbar = false;
                        lRecordHinzufügenMöglich = false;
                        lRecordÄndernMöglich = false;
                        break;

                    case Berechtigung.RechtEigeneRapportierenImWeb.Lesen:

                        VisierungSichtbar = false;
                        lRecordHinzufügenMöglich = false;
                        lRecordÄndernMöglich = false;
                        break;

                    // EigeneMonatssaldenRapportieren, SaldenundWochenrapportieren and Ja are all
                    // handled the same way here: full editing and the approval column. Any enum
                    // value not listed makes the method throw NotImplementedException.
                    case Berechtigung.RechtEigeneRapportierenImWeb.EigeneMonatssaldenRapportieren:

                        VisierungSichtbar = true;
                        lRecordHinzufügenMöglich = true;
                        lRecordÄndernMöglich = true;
                        break;

                    case Berechtigung.RechtEigeneRapportierenImWeb.SaldenundWochenrapportieren:
                    case Berechtigung.RechtEigeneRapportierenImWeb.Ja:

                        VisierungSichtbar = true;
                        lRecordHinzufügenMöglich = true;
                        lRecordÄndernMöglich = true;
                        break;

                    default:
                        throw new NotImplementedException();
                }
            }
            else
            {
                //andere datensätze bearbeiten
                switch (BcStellvertretungen.BestimmeRechtAufFremdeRapportierenImWeb(BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, pGlobaleDaten, pAngemeldetAls),
                                                                                       lMitarbeiter.OrgEinheiten))
                {
                    // When reporting for others, Nein and Lesen give a read-only view and no
                    // approval column.
                    case Berechtigung.RechtFremdeRapportierenImWeb.Nein:
                    case Berechtigung.RechtFremdeRapportierenImWeb.Lesen:

                        VisierungSichtbar = false;
                        lRecordHinzufügenMöglich = false;
                        lRecordÄndernMöglich = false;
                        break;

                    // Only these two rights show the approval column, so only they make
                    // StatusFürNeueBuchungen return Ok for this report.
                    case Berechtigung.RechtFremdeRapportierenImWeb.RapportierenundVisieren:
                    case Berechtigung.RechtFremdeRapportierenImWeb.Ja:

                        lRecordHinzufügenMöglich = true;
                        lRecordÄndernMöglich = true;
                        VisierungSichtbar = true;
                        break;

                    // Both values allow new entries but leave existing ones unchangeable and hide
                    // approval, so new bookings start InBearbeitung.
                    case Berechtigung.RechtFremdeRapportierenImWeb.Rapportieren:
                    case Berechtigung.RechtFremdeRapportierenImWeb.RapportierenOhneBearbeitenalterEinträge:

                        lRecordHinzufügenMöglich = true;
                        lRecordÄndernMöglich = false;
                        VisierungSichtbar = false;
                        break;

                    default:
                        throw new NotImplementedException();
                }
            }

            //letztes element
            var lLetzteBerechnung = lMitarbeiter.AbschlüsseSortiertNachDatum[lMitarbeiter.Abschlüsse.Count - 1].Datum;

            // Each daily sum becomes one VMRapportTag. The day inherits the report-wide status and
            // approval flag and the default booking type.
            foreach (TTagessumme lTagessumme in lTagessummen)
            {
                var lTag = new VMRapportTag(lTagessumme);
                mVMRapportTage.Add(lTag);

                //status
                lTag.StatusFürNeueBuchungen = StatusFürNeueBuchungen;
                lTag.VisierungSichtbar = VisierungSichtbar;
                lTag.GuidBuchungsart = mGuidBuchungsart.Value;
                // Editing and deleting are allowed only for days strictly after the latest
                // closing. With a closing dated 31.01, that day stays locked and 01.02 is
                // editable. LöschenMöglich comes from the change right and ÄndernMöglich from the
                // add right.
                lTag.LöschenMöglich = lRecordÄndernMöglich && lTagessumme.Datum > lLetzteBerechnung;
                lTag.ÄndernMöglich = lRecordHinzufügenMöglich && lTagessumme.Datum > lLetzteBerechnung;

                // i counts every booking of the day, including deleted ones that get no row, and
                // the loop that adds empty rows uses this count.
                var i = 0;
                foreach (TBuchung lTBuchung in lTagessumme.Buchungen)
                {
                    i++;

                    // Deleted bookings are skipped, so they show no row and count for neither
                    // editing nor totals.
                    if (!lTBuchung.Geloescht)
                    {
                        var lVMRapportBuchung = new VMRapportBuchung();

                        lTag.VMRapportBuchungen.Add(lVMRapportBuchung);

                        lVMRapportBuchung.Bemerkung = lTBuchung.FehlerKommentar;
                        lVMRapportBuchung.BuchungsArtID = lTBuchung.BuchungsArtID;
                        lVMRapportBuchung.BuchungsArtIstIstzeit = lTBuchung.TBuchungsArt.IstZeit;
                        lVMRapportBuchung.BuchungsID = lTBuchung.Id;
                        lVMRapportBuchung.Start = lTBuchung._Kommt;
                        lVMRapportBuchung.Stop = lTBuchung._Geht;
                        lVMRapportBuchung.Dauer = lTBuchung._Dauer;
                        lVMRapportBuchung.Buchungsstatus = lTBuchung._BuchungsStatus;
                        if (lTBuchung.TFehlerArt != null)
                        {
                            lVMRapportBuchung.Fehlertext = lTBuchung.TFehlerArt.Beschreibung;
                        }
                        lVMRapportBuchung.AbschlussVorhanden = lTBuchung.TAbschluss != null;
                        // Bookings that already belong to a closing never show the approval
                        // control, even when the day does.
                        lVMRapportBuchung.VisierungSichtbar = lTag.VisierungSichtbar && lTBuchung.TAbschluss == null;
                        lVMRapportBuchung.ModifiziertDurch = lTBuchung.LetzteAenderung;
                        // Existing rows start with approval ticked. In ErzeugeDatenAusModell, that
                        // leaves quittiert bookings as they are unless the user clears the tick.
                        lVMRapportBuchung.VisierungOK = true;
                        lVMRapportBuchung.ÄndernMöglich = lTag.ÄndernMöglich;
                        lVMRapportBuchung.LöschenMöglich = lTag.LöschenMöglich;
                    }
                }

                //leere Datensätze hinzufügen
                int lMaxRecordAnzahl = 2;
                // Empty input rows are added only on days with planned time (SollZeit above 0),
                // with fewer than two bookings counted, and where the day is editable.
                if (lTagessumme.SollZeit > 0 && i < lMaxRecordAnzahl && lTag.ÄndernMöglich)
                {
                    // j is incremented both in the body and in the loop header, so with i = 0 the
                    // body runs for j = 0 and 2 and adds two empty rows. With i = 1 it runs once,
                    // for j = 1, and adds one row.
                    for (int j = i; j <= lMaxRecordAnzahl; j++)
                    {
                        j++;

                        var lVMRapportBuchung = new VMRapportBuchung();

                        lTag.VMRapportBuchungen.Add(lVMRapportBuchung);

                        lVMRapportBuchung.Bemerkung = string.Empty;
                        lVMRapportBuchung.BuchungsArtID = mGuidBuchungsart.Value;
                        lVMRapportBuchung.BuchungsArtIstIstzeit = true;
                        lVMRapportBuchung.BuchungsID = Guid.Empty;
                        lVMRapportBuchung.Start = "";
                        lVMRapportBuchung.Stop = "";
                        lVMRapportBuchung.Buchungsstatus = 0;
                        lVMRapportBuchung.AbschlussVorhanden = false;
                        // The status assigned here is the one kept for the empty row, so new rows
                        // show the status they would be saved with.
                        lVMRapportBuchung.Buchungsstatus = this.StatusFürNeueBuchungen;
                        lVMRapportBuchung.VisierungSichtbar = lTag.VisierungSichtbar;
                        lVMRapportBuchung.ModifiziertDurch = string.Empty;
                        // Empty rows start approved only when the approval column is visible, so
                        // saving them from a user without approval rights does not trigger the
                        // acknowledge step.
                        lVMRapportBuchung.VisierungOK = lVMRapportBuchung.VisierungSichtbar;
                        lVMRapportBuchung.ÄndernMöglich = lTag.ÄndernMöglich;
                        lVMRapportBuchung.LöschenMöglich = lTag.LöschenMöglich;
                    }
                }
            }
        }

        /// <summary>
        /// Bestimmt die Standardbuchungsart (Datenquelle für die VMListe)
        /// </summary>
        /// <param name="pDB"></param>
        /// <returns></returns>
        private Guid BestimmeStandardBuchungsart(TSZDB pDB)
        {
            //Versuche Buchungsart bei Stempelfunktionen zu finden
            TStempelFunktion lStempelfunktion = TSZDBEx.SucheStempelFunktionen(pDB, null, null, true)
                .Where(o => o.buchungsartID.HasValue)
                .OrderBy(o => o.FunktionsNummer)
                .FirstOrDefault();
            // The first choice is the booking type of the stamp function with the lowest
            // FunktionsNummer among those that have one.
            if (lStempelfunktion?.buchungsartID != null)
                return lStempelfunktion.buchungsartID.Value;

            //Suche irgendeine aktive BA
            TBuchungsArt lBuchungsart = TSZDBEx.SucheBuchungsarten(pDB, null, true)
                .OrderBy(o => o.Name)
                .FirstOrDefault();
            // If no stamp function carries a booking type, the type that comes first by name is
            // used. If there is none, the NotSupportedException below stops report creation.
            if (lBuchungsart != null)
                return lBuchungsart.Id;

            //Keine Buchunsart gefunden
            throw new NotSupportedException("Mindestens eeine aktive Buchungsart muss vorhadnen sein.");
        }

        /// <summary>
        /// Aktualisiert Datensätze seitens GUI
        /// </summary>
        /// <param name="pDB"></param>
        internal void AktualisiereDaten(TSZDB pDB)
        {
            // Refreshes each row from its stored booking. Rows whose BuchungsID finds no booking,
            // such as untouched empty rows, keep their current values.
            foreach (VMRapportTag lTag in VMRapportTage)
            {
                // The loop runs over a copy of the row list, so the day's own list is never
                // enumerated while it is being worked on.
                foreach (VMRapportBuchung lVMRapportBuchung in new List<VMRapportBuchung>(lTag.VMRapportBuchungen))
                {
                    TBuchung lBuchung = TSZDBEx.SucheBuchungen(pDB, pBuchungsId: lVMRapportBuchung.BuchungsID).FirstOrDefault();
                    if (lBuchung != null)
                    {
                        ÜbernehmeDatenAusBuchung(lVMRapportBuchung, lBuchung);
                    }
                }
            }
        }

        /// <summary>
        /// Erzeugt und speichert Daten seitens DB
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pGlobaleDaten"></param>
        internal void ErzeugeDatenAusModell(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            // Saves the model. A missing employee returns without writing anything, because new
            // bookings need an owner.
            TBenutzer lMitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, this.BenutzerId).FirstOrDefault();
            if (lMitarbeiter == null)
                return;

            foreach (VMRapportTag lTag in VMRapportTage)
            {
                // The loop runs over a copy because rows marked for deletion are removed from the
                // day's list inside the loop. Since the days are shared objects, that removal
                // affects the stored report.
                foreach (VMRapportBuchung lRapportBuchung in new List<VMRapportBuchung>(lTag.VMRapportBuchungen))
                {
                    TBuchung lBuchung = TSZDBEx.SucheBuchungen(pDB, pBuchungsId: lRapportBuchung.BuchungsID).FirstOrDefault();
                    //löschen?
                    if (lRapportBuchung.Eintraglöschen)
                    {
                        // The booking is deleted with false as the last argument, while a new row
                        // that was never changed is deleted with true further down.
                        BcBuchungen.Lösche(pDB, lBuchung, pGlobaleDaten, false);
                        lTag.VMRapportBuchungen.Remove(lRapportBuchung);
                    }
                    else
                    {
                        // lÄnderung records whether anything must be saved.
                        // lLetzeÄndertUnterdrücken stays true only if no data field differs, and
                        // becomes false on the first field change. A change to approval alone does
                        // not clear it.
                        var lÄnderung = false;
                        bool lLetzeÄndertUnterdrücken = true;
                        var lNeu = false;
                        var lAbgelehnt = false;
                        // A row without a stored booking gets a new one, created with the current
                        // clock time, owned by the shown employee, of the default type and on the
                        // day's date. The new id is written back to the row at once.
                        if (lBuchung == null)
                        {
                            //neu
                            lBuchung = BcBuchungen.ErzeugeNeueBuchung(pDB, pGlobaleDaten.Uhr.AktuelleZeit);

                            lRapportBuchung.BuchungsID = lBuchung.Id;

                            //Mitarbeiter abspeichern
                            lBuchung.TBenutzer = lMitarbeiter;
                            //Buchungsart
                            lBuchung.TBuchungsArt = TSZDBEx.SucheBuchungsarten(pDB, mGuidBuchungsart).FirstOrDefault();

                            lBuchung.Datum = lTag.Datum;
                            lNeu = true;
                            lBuchung.LetzteÄderungUnterdrücken = true;
                        }

                        //buchungsart
                        TBuchungsArt lBuchungsart = TSZDBEx.SucheBuchungsarten(pDB, lRapportBuchung.BuchungsArtID).FirstOrDefault();
                        // Compares the stored booking with the row field by field, and each
                        // difference is copied into the booking. For a new booking created from an
                        // empty row, type and date already match, so they alone never count as a
                        // change.
                        if (lBuchung.TBuchungsArt != lBuchungsart)
                        {
                            lBuchung.TBuchungsArt = lBuchungsart;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        if (lBuchung.Datum != lTag.Datum)
                        {
                            lBuchung.Datum = lTag.Datum;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        // StringGleich treats null and the empty string as equal, so a booking
                        // with a null comment and a row whose Bemerkung is null (the setter turns
                        // whitespace into null) are not counted as a change.
                        if (!StringGleich(lBuchung.FehlerKommentar, lRapportBuchung.Bemerkung))
                        {
                            lBuchung.FehlerKommentar = lRapportBuchung.Bemerkung;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        if (!StringGleich(lBuchung._Kommt, lRapportBuchung.Start))
                        {
                            lBuchung._Kommt = lRapportBuchung.Start;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        if (!StringGleich(lBuchung._Geht, lRapportBuchung.Stop))
                        {
                            lBuchung._Geht = lRapportBuchung.Stop;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        if (!StringGleich(lBuchung._Dauer, lRapportBuchung.Dauer))
                        {
                            lBuchung._Dauer = lRapportBuchung.Dauer;
                            lÄnderung = true;
                            lLetzeÄndertUnterdrücken = false;
                        }
                        // Approval is only looked at for rows whose approval control was shown.
                        if (lRapportBuchung.VisierungSichtbar)
                        {
                            // A ticked row acknowledges a booking that was rejected or is still
                            // InBearbeitung. Bookings that are already acknowledged are left
                            // alone.
                            if (lRapportBuchung.VisierungOK &&
                                (lBuchung.VisierungsStatus == TBuchung.VisierungsStatusWert.Abgelehnt || lBuchung._BuchungsStatus == BuchungsStatus.InBearbeitung))
                            {
                                lÄnderung = true;
                                BcBuchungen.QuittiereBuchung(lBuchung, pGlobaleDaten);
                            }
                            else if (!lRapportBuchung.VisierungOK && lBuchung.VisierungsStatus == TBuchung.VisierungsStatusWert.Quittiert)
                            {
                                // Clearing the tick on an acknowledged booking rejects it.
                                // lAbgelehnt then forces the InBearbeitung branch below, even for
                                // a user whose new bookings would be Ok.
                                lÄnderung = true;
                                lAbgelehnt = true;
                                lBuchung.VisierungsStatus = TBuchung.VisierungsStatusWert.Abgelehnt;
                            }
                        }

                        if (lÄnderung)
                        {
                            //Status
                            switch (lAbgelehnt ? BuchungsStatus.InBearbeitung : StatusFürNeueBuchungen)
                            {
                                // Ok: the approval state is reset to None and the booking is
                                // acknowledged again, so a changed booking saved by an approving
                                // user ends up acknowledged.
                                case BuchungsStatus.Ok:

                                    lBuchung.VisierungsStatus = TBuchung.VisierungsStatusWert.None;
                                    BcBuchungen.QuittiereBuchung(lBuchung, pGlobaleDaten);
                                    break;

                                // InBearbeitung: the booking is marked as rejected, which leaves
                                // it waiting for approval.
                                case BuchungsStatus.InBearbeitung:

                                    lBuchung.VisierungsStatus = TBuchung.VisierungsStatusWert.Abgelehnt;
                                    break;

                                // StatusFürNeueBuchungen only returns Ok or InBearbeitung, so this
                                // branch is reached only if the status value takes some other
                                // value.
                                default:
                                    throw new FacException(FacException.ExDetail.Fehlercode, "Zugriff verweigert");
                            }

                            ÜbernehmeDatenAusBuchung(lRapportBuchung, lBuchung);
                            // A new booking always keeps its last-change marker suppressed. An
                            // existing one keeps it suppressed only if the save changed nothing
                            // but approval.
                            lBuchung.LetzteÄderungUnterdrücken = lLetzeÄndertUnterdrücken || lNeu;
                        }
                        else
                        {
                            // A booking that was just created for an empty row but matches it in
                            // every field is removed again, and the row's id is reset to
                            // Guid.Empty, so untouched empty rows never leave bookings behind.
                            if (lNeu)
                            {
                                //nur neu angelegt, alle felder identisch
                                //löschen mit LetzteÄnderung unterdrücken
                                BcBuchungen.Lösche(pDB, lBuchung, pGlobaleDaten, true);
                                lRapportBuchung.BuchungsID = Guid.Empty;
                            }
                            else
                            {
                                //nichts geändert, Werte übernehmen
                                ÜbernehmeDatenAusBuchung(lRapportBuchung, lBuchung);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the values stored in the booking back into the row after saving. Fehlertext is
        /// only overwritten when the booking has an error type, so an earlier text stays otherwise.
        /// </summary>
        private static void ÜbernehmeDatenAusBuchung(VMRapportBuchung lRapportBuchung, TBuchung lBuchung)
        {
            lRapportBuchung.Buchungsstatus = lBuchung._BuchungsStatus;
            lRapportBuchung.Bemerkung = lBuchung.FehlerKommentar;
            if (lBuchung.TFehlerArt != null)
            {
                lRapportBuchung.Fehlertext = lBuchung.TFehlerArt.Beschreibung;
            }
            lRapportBuchung.Start = lBuchung._Kommt;
            lRapportBuchung.Stop = lBuchung._Geht;
            lRapportBuchung.Dauer = lBuchung._Dauer;
            lRapportBuchung.ModifiziertDurch = lBuchung.LetzteÄnderung;
        }

        /// <summary>
        /// null and the empty string count as equal, while any other pair is compared exactly and
        /// with case. Example: (null, "") gives true, ("a", "A") gives false.
        /// </summary>
        public static bool StringGleich(string a, string b)
        {
            if (string.IsNullOrEmpty(a))
                return string.IsNullOrEmpty(b);
            return string.Equals(a, b);
        }

        /// <summary>
        /// Berechnet die Totals
        /// </summary>
        public void BestimmeTotal()
        {
            // Totals are summed as integer minutes and formatted only at the end, so rounding in
            // the formatted text cannot add up.
            int lTotalSoll = 0;
            int lTotalIst = 0;
            foreach (VMRapportTag lTag in mVMRapportTage)
            {
                // BerechneSollIst is called first, because mIst is only set there. Example: Soll
                // 480 and 480, Ist 500 and 450, gives totals of 960 and 950 and a difference of
                // −10 minutes.
                lTag.BerechneSollIst();
                lTotalSoll += lTag.mSoll;
                lTotalIst += lTag.mIst;
            }
            _Soll = KonvertierFunktionen.MinutenToString(lTotalSoll, false);
            _Ist = KonvertierFunktionen.MinutenToString(lTotalIst, false);
            // The difference is Ist minus Soll, so a negative value means less time was worked
            // than planned.
            _Diff = KonvertierFunktionen.MinutenToString(lTotalIst - lTotalSoll, false);
        }

        #region VMRapportTag

        /// <summary>
        /// Rapporttag
        /// </summary>
        [Serializable]
        public class VMRapportTag
        {
            /// <summary>
            /// Label for the day's work model, built once in the constructor.
            /// </summary>
            private string mAZModell;
            /// <summary>
            /// Planned minutes, taken from the daily sum. Only the constructor sets it.
            /// </summary>
            internal int mSoll;
            /// <summary>
            /// Actual minutes. BerechneSollIst sets it, and it is 0 until that runs.
            /// </summary>
            internal int mIst;
            /// <summary>
            /// Formatted difference between actual and planned time. BerechneSollIst sets it, so
            /// _Diff returns null before that.
            /// </summary>
            private string m_Diff;
            private List<VMRapportBuchung> mVMRapportBuchungen;

            /// <summary>
            /// Days without a holiday show the day program's name in braces, holidays show the
            /// holiday name in parentheses. A program N appears as {N}, a holiday H as (H).
            /// </summary>
            public VMRapportTag(TTagessumme pTagessumme)
            {
                mVMRapportBuchungen = new List<VMRapportBuchung>();

                //Einträge
                if (pTagessumme.TFeiertag == null)
                {
                    // In this interpolated verbatim string, {{ and }} write literal braces around
                    // the interpolated name.
                    mAZModell = $@"{{{pTagessumme.TTagesprogramm.Name}}}";
                }
                else
                {
                    mAZModell = $@"({pTagessumme.TFeiertag.Name})";
                }

                Datum = pTagessumme.Datum;
                BenutzerID = pTagessumme.BenutzerID;
                mSoll = pTagessumme.SollZeit;
            }

            /// <summary>
            /// Ändern möglich
            /// </summary>
            public bool ÄndernMöglich { get; set; }
            /// <summary>
            /// Löschen möglich
            /// </summary>
            public bool LöschenMöglich { get; set; }
            /// <summary>
            /// Der Status für neue Buchungen
            /// </summary>
            public BuchungsStatus StatusFürNeueBuchungen { get; set; }
            /// <summary>
            /// Flag für Sichtbarkeit
            /// </summary>
            public bool VisierungSichtbar { get; set; }

            public DateTime Datum { get; set; }
            public string _Datum
            {
                // ddd prints the weekday abbreviation of the current culture, so this label
                // depends on the culture of the thread.
                get { return Datum.ToString("ddd, dd.MM.yyyy"); }
            }

            public string _AZModell
            {
                get { return mAZModell; }
            }

            public string _Soll
            {
                get { return KonvertierFunktionen.MinutenToString(mSoll, false); }
            }

            public string _Ist
            {
                get { return KonvertierFunktionen.MinutenToString(mIst, false); }
            }

            public string _Diff
            {
                get { return m_Diff; }
            }

            public List<VMRapportBuchung> VMRapportBuchungen
            {
                get { return mVMRapportBuchungen; }
            }

            /// <summary>
            /// Adds an empty row to this day's list and returns it, so the caller fills in a row
            /// that already belongs to the day.
            /// </summary>
            internal VMRapportBuchung ErzeugeNeuesVMRapportBuchung()
            {
                VMRapportBuchung lVMRapportBuchung = new VMRapportBuchung();
                VMRapportBuchungen.Add(lVMRapportBuchung);
                return lVMRapportBuchung;
            }

            /// <summary>
            /// Only rows whose booking type counts as actual time are summed, and the value is
            /// reset to 0 first, so repeated calls do not add up.
            /// </summary>
            internal void BerechneSollIst()
            {
                mIst = 0;
                foreach (VMRapportBuchung lVMRapportBuchung in mVMRapportBuchungen)
                {
                    if (lVMRapportBuchung.BuchungsArtIstIstzeit)
                    {
                        mIst += lVMRapportBuchung.IstZeit;
                    }
                }

                // The difference uses the planned minutes from the constructor. Example: Soll 480
                // and Ist 450 gives −30 minutes.
                m_Diff = KonvertierFunktionen.MinutenToString(mIst - mSoll, false);
            }

            /// <summary>
            /// Flag für Fehler vorhanden.
            /// </summary>
            public bool IstFehlerVorhanden
            {
                get { return !string.IsNullOrWhiteSpace(Fehler); }
            }

            /// <summary>
            /// Fehlerbeschreibung eines aggregierten Fehlertextes
            /// </summary>
            public string Fehler { get; set; }

            public Guid BenutzerID { get; internal set; }
            public Guid GuidBuchungsart { get; internal set; }

            /// <summary>
            /// Overlapping times have priority: when they are found, the pending-status check is
            /// skipped and only the overlap text is set.
            /// </summary>
            public void BestimmeFehler()
            {
                //Überschneidungen vorhanden? -> Abort
                if (BestimmeÜberschneidungen())
                {
                    Fehler = Texte.RapportFehlerÜberschneidungenVorhanden;
                    return;
                }

                //Pendente Fehler vorhanden?
                var lFehlerVorhanden = false;
                foreach (VMRapportBuchung lVMRapportBuchung in mVMRapportBuchungen)
                {
                    // One row still InBearbeitung is enough to set the pending-errors text.
                    lFehlerVorhanden = lFehlerVorhanden || lVMRapportBuchung.Buchungsstatus == BuchungsStatus.InBearbeitung;
                }
                if (lFehlerVorhanden)
                {
                    Fehler = Texte.RapportFehlerPendenteFehlerVorhanden;
                    return;
                }

                // With neither condition met, the error is cleared, so IstFehlerVorhanden becomes
                // false after a day is corrected.
                this.Fehler = null;
            }

            /// <summary>
            /// Berechnet ob Zeiten von Buchungen sich überschneiden.
            /// </summary>
            /// <returns>true falls Überschneidungen</returns>
            private bool BestimmeÜberschneidungen()
            {
                //Überschneidungen?
                foreach (VMRapportBuchung lBuchung in mVMRapportBuchungen)
                {
                    // Only rows with both start and end take part. Rows that give only a duration
                    // are never checked for overlap.
                    if (lBuchung.mStart != null && lBuchung.mStop != null)
                    {
                        // Two rows overlap when the other row's start falls in [start, stop) or
                        // its end falls in (start, stop], using reference equality to skip the row
                        // itself. 08:00–10:00 against 09:30–11:00 overlaps, but 10:00–11:00 only
                        // touches and does not. Because every row is checked against every other,
                        // an interval that contains another is found from the contained one's
                        // side.
                        if (mVMRapportBuchungen.Where(X => !X.Equals(lBuchung) && X.mStart != null && X.mStop != null &&
                                                           (X.mStart >= lBuchung.mStart && X.mStart < lBuchung.mStop ||
                                                            X.mStop > lBuchung.mStart && X.mStop <= lBuchung.mStop)).FirstOrDefault() != null)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            internal void AktualisiereDaten(TSZDB pTSZDB)
            {

            }
        }

        #endregion VMRapportTag

        #region VMRapportBuchung

        /// <summary>
        /// VMRapportBuchung
        /// </summary>
        [Serializable]
        public class VMRapportBuchung
        {
            /// <summary>
            /// Comment text. The setter stores it trimmed, or as null when it is blank.
            /// </summary>
            private string mBemerkung;
            /// <summary>
            /// Start, end and duration are held as nullable minute counts. The string properties
            /// below convert to and from them, and null stands for an empty field.
            /// </summary>
            internal int? mStart;
            internal int? mStop;
            internal int? mDauer;

            public string Bemerkung
            {
                get { return mBemerkung; }
                set
                {
                    // Whitespace-only input is stored as null, so StringGleich sees it as equal to
                    // an empty or null booking comment.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        mBemerkung = null;
                    }
                    else
                    {
                        mBemerkung = value.Trim();
                    }
                }
            }

            public Guid BuchungsArtID { get; set; }

            /// <summary>
            /// Set from the booking type when the row is loaded, and true for empty rows.
            /// BerechneSollIst uses it to choose which rows count as actual time.
            /// </summary>
            public bool BuchungsArtIstIstzeit { get; internal set; }

            public Guid BuchungsID { get; set; }


            public BuchungsStatus Buchungsstatus { get; set; }
            /// <summary>
            /// Flag ob Abschluss vorhanden ist
            /// </summary>
            public bool AbschlussVorhanden { get; set; }
            /// <summary>
            /// Ändern möglich
            /// </summary>
            public bool ÄndernMöglich { get; set; }
            /// <summary>
            /// Löschen möglich
            /// </summary>
            public bool LöschenMöglich { get; set; }
            /// <summary>
            /// Eintraglöschen
            /// </summary>
            public bool Eintraglöschen { get; set; }
            /// <summary>
            /// Flag für Visierung sichtbar
            /// </summary>
            public bool VisierungSichtbar { get; set; }
            /// <summary>
            /// Visierung OK
            /// </summary>
            public bool VisierungOK { get; set; }

            /// <summary>
            /// Flag für Buchung modifiziert
            /// </summary>
            public bool IstModifiziert {
                get {
                    return !string.IsNullOrWhiteSpace(this.ModifiziertDurch);
                }
            }

            /// <summary>
            /// Modiziert durch wenn nicht null.
            /// </summary>
            public string ModifiziertDurch {
                get;
                set;
            }


            /// <summary>
            /// Actual minutes for the totals. Example: start 480 and end 600 give 120. Without both
            /// times, the duration is used instead, and 0 when that is also empty.
            /// </summary>
            public int IstZeit
            {
                get
                {
                    // A row marked for deletion never uses its start and end, only its duration,
                    // or 0 if it has none.
                    if (mStart != null && mStop != null && !Eintraglöschen)
                    {
                        return mStop.Value - mStart.Value;
                    }
                    else
                    {
                        return mDauer ?? 0;
                    }
                }
            }

            /// <summary>
            /// Start and Stop go through the MinutenToString overload without the extra flag, while
            /// Dauer passes false to both conversions.
            /// </summary>
            public string Start
            {
                get { return KonvertierFunktionen.MinutenToString(mStart); }
                set { mStart = KonvertierFunktionen.NullableMinutenFromString(value); }
            }

            public string Stop
            {
                get { return KonvertierFunktionen.MinutenToString(mStop); }
                set { mStop = KonvertierFunktionen.NullableMinutenFromString(value); }
            }

            public string Dauer
            {
                get { return KonvertierFunktionen.MinutenToString(mDauer, false); }
                set { mDauer = KonvertierFunktionen.NullableMinutenFromString(value, false); }
            }

            public string Fehlertext { get; set; }
        }

        #endregion VMRapportBuchung
    }
}
