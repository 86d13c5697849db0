/*
 * Synchronizes booking target states with Exchange calendar appointments through the EWS managed
 * API. Suche binds an existing appointment by its stored ID, Erzeuge creates and saves a new one
 * in the mailbox calendar named in the target state, Aktualisiere overwrites an existing one, and
 * Lösche hard-deletes the appointments recorded in sync rows. Create and update both go through
 * FülleEigenschaftenAb, which derives start and end from the target state's date plus minute
 * offsets. Both then write the resulting Exchange ID back into the target state so later runs can
 * find the item. Successful saves, updates and delete calls increment a shared counter, and errors
 * from create and update are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Microsoft.Exchange.WebServices.Data;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    public class BcAppointment
    {
        #region Enumerationen
        /// <summary>
        /// Each member's name wrapped in braces is the literal text that BestimmeInhaltAusTemplate
        /// replaces, so renaming a member changes the template syntax users write.
        /// </summary>
        public enum Platzhalter
        {
            MitarbeiterLogin,
            MitarbeiterEMail,
            MitarbeiterName,
            MitarbeiterPersNr,
            Buchungsart,
            BuchungsartKürzel,
        }
        #endregion

        #region Attribute
        /// <summary>
        /// Properties loaded when Suche binds an appointment. AktualisiereIntern and
        /// FülleEigenschaftenAb read Subject, Body, IsAllDayEvent, Start, End and Sensitivity from
        /// bound items, so these must stay in this set.
        /// </summary>
        private static PropertySet mEXCHEigenschaften = new PropertySet(new PropertyDefinitionBase[] { ItemSchema.Id, AppointmentSchema.Start, AppointmentSchema.End, ItemSchema.Subject, ItemSchema.Body, AppointmentSchema.IsAllDayEvent, AppointmentSchema.LegacyFreeBusyStatus, ItemSchema.IsReminderSet, ItemSchema.Sensitivity });
        private BcExchange mExchangeService;
        private IAbgleichLog mAbgleichLog;
        private IUhr mUhr;
        private TSZDB mTSZDB;
        /// <summary>
        /// Counts appointments saved, updated or deleted by this instance; nothing here resets it,
        /// but the public setter lets callers set it between runs.
        /// </summary>
        private int mAnzahlAbgeglicheneTermine;
        private SystemEinstellungen mEinstellungen;
        #endregion

        #region Eigenschaften
        public int AnzahlAbgeglicheneTermine
        {
            get { return mAnzahlAbgeglicheneTermine; }
            set { mAnzahlAbgeglicheneTermine = value; }
        }
        #endregion

        #region Konstruktor
        private BcAppointment()
        {
        }

        public BcAppointment(BcExchange pExchangeService, SystemEinstellungen pEinstellungen, IAbgleichLog pAbgleichLog, IUhr pUhr, TSZDB pTSZDB)
        {
            this.mExchangeService = pExchangeService;
            this.mAbgleichLog = pAbgleichLog;
            this.mUhr = pUhr;
            this.mTSZDB = pTSZDB;
            mAnzahlAbgeglicheneTermine = 0;
            mEinstellungen = pEinstellungen;
        }
        #endregion

        #region Public

        /// <summary>
        /// Returns null for an empty ID or when Exchange reports that the item does not exist;
        /// other service errors propagate to the caller.
        /// </summary>
        public Appointment Suche(string pOutlookID)
        {
            if (string.IsNullOrEmpty(pOutlookID))
            {
                return null;
            }

            try
            {
                return Appointment.Bind(mExchangeService.ExchangeService, new ItemId(pOutlookID), mEXCHEigenschaften);
            }
            catch (ServiceResponseException lEx)
            {
                // ErrorItemNotFound means the stored ID points to an appointment that is gone, so
                // null lets the caller treat it as absent rather than as a failure.
                if (lEx.ErrorCode == ServiceError.ErrorItemNotFound)
                {
                    return null;
                }
                else
                {
                    throw;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Any failure, including a target state without a calendar address, is logged with the
        /// calendar and booking date and yields null. Unlike Aktualisiere, this leaves the
        /// employee's sync flag unchanged.
        /// </summary>
        public Appointment Erzeuge(Sollzustand pSollzustand)
        {
            try
            {
                return ErzeugeIntern(pSollzustand);
            }
            catch (Exception)
            {
                Exception lEx = new Exception(string.Format("Der Kalender '{0}' konnte nicht geöffnet werden (Buchung vom {1}), Exchange-Abgleich für diesen Benutzer wird deaktiviert bis der Dienst neu gestartet wird.", pSollzustand.Kalender, pSollzustand.Datum), null);
                mAbgleichLog.AllgemeinerFehler(mTSZDB, string.Empty, lEx, mUhr.AktuelleZeit, false);
                return null;
            }
        }

        /// <summary>
        /// Binds the default calendar folder of the mailbox with the given address, loading only
        /// the folder ID, which is all ErzeugeIntern needs to save into it.
        /// </summary>
        public CalendarFolder VerbindeKalender(string pKalender)
        {
            return CalendarFolder.Bind(mExchangeService.ExchangeService, new FolderId(WellKnownFolderName.Calendar, new Mailbox(pKalender)), PropertySet.IdOnly);
        }

        private Appointment ErzeugeIntern(Sollzustand pSollzustand)
        {
            //Plausibilitätskontrolle
            if (string.IsNullOrEmpty(pSollzustand.Kalender))
            {
                throw new NotSupportedException("Mitarbeiter ohne E-Mail werden nicht unterstützt.");
            }

            // The folder is bound before the item is built, so an unreachable mailbox fails before
            // any appointment exists; only after Save does the item have an Id to write back.
            CalendarFolder lKalender = VerbindeKalender(pSollzustand.Kalender);

            Appointment lAppointment = ErzeugeNeuesAppointment(pSollzustand);
            // The today-midnight Start and End set by ErzeugeNeuesAppointment are replaced here by
            // the times computed from the target state.
            FülleEigenschaftenAb(pSollzustand, ref lAppointment);

            //Termin speichern
            lAppointment.Save(lKalender.Id, SendInvitationsMode.SendToNone);

            //OutlookID in Soll-Datensatz zurückschreiben, so dass das selbe Appointment später wiedergefunden werden kann
            pSollzustand.OutlookID = lAppointment.Id.UniqueId;
            mAnzahlAbgeglicheneTermine++;
            return lAppointment;
        }

        /// <summary>
        /// Builds an unsaved appointment with title, plain-text body, free/busy status and no
        /// reminder; Start and End are only initial values.
        /// </summary>
        private Appointment ErzeugeNeuesAppointment(Sollzustand pSollzustand)
        {
            Appointment lResult = new Appointment(mExchangeService.ExchangeService);
            lResult.Subject = pSollzustand.TerminTitel;
            lResult.Body = pSollzustand.Kommentar;
            lResult.Body.BodyType = BodyType.Text;
            lResult.Start = System.DateTime.Today;
            lResult.End = System.DateTime.Today;
            lResult.IsAllDayEvent = false;
            lResult.LegacyFreeBusyStatus = pSollzustand.FreeBusy;
            lResult.IsReminderSet = false;
            return lResult;
        }

        /// <summary>
        /// Aktualisiert alle Eigenschaften anhand der übergebenen Einstellungen.
        /// </summary>
        public void Aktualisiere(Appointment pAppointment, Sollzustand pSollzustand)
        {
            try
            {
                AktualisiereIntern(pAppointment, pSollzustand);
            }
            catch (Exception lEx)
            {
                // On any failure the employee's Exchange sync flag is cleared on the tracked
                // entity, so later runs can skip this user.
                mTSZDB.tBenutzer.Find(pSollzustand.MitarbeiterID).ExchangeKalenderAbgleichen = false;
                Exception lExAppo = new Exception(string.Format("Der Kalender '{0}' konnte nicht geöffnet werden (Buchung vom {1}), Exchange-Abgleich für diesen Benutzer wird deaktiviert.", pSollzustand.Kalender, pSollzustand.Datum), lEx);
                mAbgleichLog.AllgemeinerFehler(mTSZDB, string.Empty, lExAppo, mUhr.AktuelleZeit, false);
            }
        }

        private void AktualisiereIntern(Appointment pAppointment, Sollzustand pSollzustand)
        {
            //Termin wird NICHT synchronisiert sollte der Exchange-Termin Privat / Persönlich / Nicht geteilt sein
            if (pAppointment.Sensitivity != Sensitivity.Normal)
            {
                // Appointments whose sensitivity is anything but Normal are left untouched and not
                // counted.
                return;
            }

            //Zeiten auf Gültigkeit überprüfen
            if (FülleEigenschaftenAb(pSollzustand, ref pAppointment))
            {
                // Reached only when a property changed. AlwaysOverwrite replaces the server's
                // values even if the item was edited after binding, and no meeting updates are
                // sent.
                pAppointment.Update(ConflictResolutionMode.AlwaysOverwrite, SendInvitationsOrCancellationsMode.SendToNone);
                pSollzustand.OutlookID = pAppointment.Id.UniqueId;
                mAnzahlAbgeglicheneTermine++;
            }
        }

        /// <summary>
        /// Deletes the appointment of each sync row in a separate call, so the routing header can
        /// switch to that row's mailbox; rows without an OutlookID are ignored. Only
        /// ServiceRemoteException is caught and logged, so the loop continues after it, while other
        /// exceptions abort the remaining rows. The sync rows themselves are not removed here.
        /// </summary>
        public void Lösche(TSZDB pDB, List<TBuchungSync> pSyncBuchungen, string pAllgKalender)
        {
            foreach (var lBuchung in pSyncBuchungen)
            {
                if (!string.IsNullOrEmpty(lBuchung.OutlookID))
                {
                    string lKalender = BestimmeKalender(pDB, lBuchung, pAllgKalender);
                    if (string.IsNullOrEmpty(lKalender))
                    {
                        // Only this booking is skipped; the remaining bookings in the list are
                        // still deleted.
                        continue;
                    }
                    // Must run before DeleteItems so the request is routed to the mailbox that
                    // holds the item, and with impersonation is also executed as that mailbox.
                    mExchangeService.SetzeHeader(lKalender);
                    try
                    {
                        List<ItemId> lzuLöschendeTermine = new List<ItemId>() { lBuchung.OutlookID };
                        mExchangeService.ExchangeService.DeleteItems(lzuLöschendeTermine, DeleteMode.HardDelete, SendCancellationsMode.SendToNone, AffectedTaskOccurrence.AllOccurrences);
                        // The list always holds one ID, so each delete call that returns without
                        // throwing adds one.
                        mAnzahlAbgeglicheneTermine += lzuLöschendeTermine.Count();
                    }
                    catch (ServiceRemoteException lEx)
                    {
                        Exception lExAppo = new Exception("Termine konnten nicht gelöscht werden", lEx);
                        mAbgleichLog.AllgemeinerFehler(mTSZDB, mExchangeService.ExchangeService.Url.ToString(), lExAppo, mUhr.AktuelleZeit, false);
                    }
                }
            }
        }

        /// <summary>
        /// Fallback order: the calendar recorded on the sync row, then the employee's current
        /// e-mail, then the general calendar. Example: a row with an empty Kalender whose employee
        /// no longer exists returns pAllgKalender. An employee who is found but has an empty e-mail
        /// returns empty, and Lösche then skips the row instead of using the general calendar.
        /// </summary>
        private string BestimmeKalender(TSZDB pDB, TBuchungSync pSyncBuchung, string pAllgKalender)
        {
            //Prüfen, ob Termin bereits einen Kalender aufgezeichnet hat
            if (!string.IsNullOrEmpty(pSyncBuchung.Kalender))
            {
                return pSyncBuchung.Kalender;
            }
            //ansonsten aktuelle E-Mail-Adresse des Mitarbeiters auslesen
            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(pSyncBuchung.MitarbeiterID);
            if (lMitarbeiter != null)
            {
                return lMitarbeiter.emailadresseDB;
            }
            //ansonsten den allgemeinen Kalender setzen
            return pAllgKalender;
        }

        /// <summary>
        /// Gibt true zurück falls Eigenschaften verändert wurden
        /// </summary>
        private bool FülleEigenschaftenAb(Sollzustand pSollzustand, ref Appointment pAppointment)
        {
            // Start and Stop are minute offsets from Datum, and null counts as 0. Example: Datum
            // at 00:00, Start 480 and Stop 1020 give 08:00 to 17:00.
            DateTime lStart = pSollzustand.Datum.AddMinutes(pSollzustand.Start.GetValueOrDefault());
            DateTime lStop = pSollzustand.Datum.AddMinutes(pSollzustand.Stop.GetValueOrDefault());
            // A stop before the start collapses to a zero-length appointment rather than a
            // negative range.
            if (lStop < lStart)
            {
                lStop = lStart;
            }
            // An all-day appointment runs from midnight of the start day to the next midnight.
            // Example: a start of 08:00 becomes 00:00 to 00:00 on the following day.
            if (pSollzustand.Ganztägig)
            {
                lStart = lStart.Date;
                lStop = lStart.AddDays(1).Date;
            }
            // Properties are assigned only when they differ, and the IsDirty result decides
            // whether AktualisiereIntern sends an update at all.
            if (pAppointment.Subject != pSollzustand.TerminTitel)
            {
                pAppointment.Subject = pSollzustand.TerminTitel;
            }
            // A null or empty body and a null or empty comment both become an empty string, so
            // they compare equal. The comment is trimmed first: a body "" against a comment "  "
            // counts as unchanged.
            string lVorher = pAppointment.Body?.Text;
            if (string.IsNullOrEmpty(lVorher))
            {
                lVorher = string.Empty;
            }
            string lKommentar = pSollzustand.Kommentar?.Trim();
            if (string.IsNullOrEmpty(lKommentar))
            {
                lKommentar = string.Empty;
            }
            if (lVorher != lKommentar)
            {
                pAppointment.Body = lKommentar;
                pAppointment.Body.BodyType = BodyType.Text;
            }

            if (pAppointment.IsAllDayEvent != pSollzustand.Ganztägig)
            {
                pAppointment.IsAllDayEvent = pSollzustand.Ganztägig;
            }
            if (pAppointment.Start != lStart)
            {
                pAppointment.Start = lStart;
            }
            if (pAppointment.End != lStop)
            {
                pAppointment.End = lStop;
            }

            // ErzeugeIntern ignores this value and saves the new item regardless.
            return pAppointment.IsDirty;
        }
        #endregion

        #region Statische Methoden
        /// <summary>
        /// Replaces every {Placeholder} in the template with booking data. Missing employee data
        /// inserts an empty string, while a missing booking type throws. A template never set
        /// counts as empty.
        /// </summary>
        internal static string BestimmeInhaltAusTemplate(string pTemplate, TBuchung pBuchung)
        {
            // A null template becomes empty, and once all replacements are done an empty result
            // becomes "?".
            string lResult = pTemplate ?? string.Empty;
            foreach (Platzhalter lPlacehold in Enum.GetValues(typeof(Platzhalter)))
            {
                string lPlatzhalterStr = "{" + lPlacehold.ToString() + "}";
                switch (lPlacehold)
                {
                    case Platzhalter.MitarbeiterLogin:
                        // String.Replace with a null replacement removes the placeholder, which is
                        // how missing employee data turns into empty text.
                        lResult = lResult.Replace(lPlatzhalterStr, pBuchung?.TBenutzerDB?._WebBenutzerName);
                        break;
                    case Platzhalter.MitarbeiterEMail:
                        lResult = lResult.Replace(lPlatzhalterStr, pBuchung?.TBenutzerDB?.emailadresseDB);
                        break;
                    case Platzhalter.MitarbeiterName:
                        lResult = lResult.Replace(lPlatzhalterStr, pBuchung?.TBenutzerDB?._Name);
                        break;
                    case Platzhalter.MitarbeiterPersNr:
                        lResult = lResult.Replace(lPlatzhalterStr, pBuchung?.TBenutzerDB?.PersonalNummerDB);
                        break;
                    case Platzhalter.Buchungsart:
                        lResult = lResult.Replace(lPlatzhalterStr, pBuchung.TBuchungsArt.Name);
                        break;
                    case Platzhalter.BuchungsartKürzel:
                        // The abbreviation falls back to the full type name when it is empty.
                        // Example: a type named "Urlaub" with no Kürzel renders
                        // {BuchungsartKürzel} as "Urlaub".
                        if (string.IsNullOrEmpty(pBuchung.TBuchungsArt.Kürzel))
                        {
                            lResult = lResult.Replace(lPlatzhalterStr, pBuchung.TBuchungsArt.Name);
                        }
                        else
                        {
                            lResult = lResult.Replace(lPlatzhalterStr, pBuchung.TBuchungsArt.Kürzel);
                        }
                        break;
                    default:
                        // Reached only by an enum member that has no case, and marks that
                        // placeholder visibly in the output.
                        lResult = lResult.Replace(lPlatzhalterStr, "??? " + lPlatzhalterStr + " ???");
                        break;
                }
            }

            //alte (historische) Platzhalter Ersetzen
            lResult = lResult.Replace("{Name}", pBuchung?.TBenutzerDB?._Name);
            // Older placeholder names still work. The Stellvertretung ones map to the same fields
            // of the booking's own employee as their current counterparts.
            lResult = lResult.Replace("{StellvertretungFürLogin}", pBuchung?.TBenutzerDB?._WebBenutzerName);
            lResult = lResult.Replace("{StellvertretungFürEMail}", pBuchung?.TBenutzerDB?.emailadresseDB);
            lResult = lResult.Replace("{StellvertretungFürName}", pBuchung?.TBenutzerDB?._Name);

            // Example: the template "{MitarbeiterName}" with no employee becomes "", so "?" is
            // returned and the result is never empty.
            if (string.IsNullOrEmpty(lResult))
            {
                lResult = "?";
            }

            return lResult;
        }
        #endregion
    }
}
