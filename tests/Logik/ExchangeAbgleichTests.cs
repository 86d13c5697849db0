/*
 * Runs BcAppointment against the in-memory server behind BcExchange. A holiday on 1 Aug 2025
 * becomes a Sollzustand with calendar, title and free/busy status. It is created as an appointment
 * and looked up by the Sollzustand's OutlookID. The test then changes its title and passes it to
 * Aktualisiere together with the found appointment. A second lookup checks the stored result, and
 * an unknown id must yield null.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;
using Microsoft.Exchange.WebServices.Data;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>Calendar entries created, found and changed by BcAppointment (the server side is the in-memory one).</summary>
    public class ExchangeAbgleichTests
    {
        [Fact]
        public void Feiertag_wird_als_ganztägiger_Termin_angelegt_und_aktualisiert()
        {
            var lExchange = new BcExchange(ExchangeVersion.Exchange2016, "https://mail.example.org/EWS/Exchange.asmx", new WebCredentials("dienst", "geheim"), false);
            var lTermine = new BcAppointment(lExchange, SystemEinstellungen.ErzeugeAusText(null), null, new FesteUhr(), null);
            var lSoll = new Sollzustand(new TFeiertag { Datum = new DateTime(2025, 8, 1) })
            {
                Kalender = "anna.muster@example.org",
                TerminTitel = "Bundesfeier",
                FreeBusy = LegacyFreeBusyStatus.OOF
            };

            lTermine.Erzeuge(lSoll);
            Appointment lGefunden = lTermine.Suche(lSoll.OutlookID);
            lSoll.TerminTitel = "Nationalfeiertag";
            // Aktualisiere takes the appointment from the server and the changed target state, not
            // the target state alone.
            lTermine.Aktualisiere(lGefunden, lSoll);

            // Searching again makes the assertions read what the server stored rather than the
            // local object.
            Appointment lNeu = lTermine.Suche(lSoll.OutlookID);
            Assert.True(lNeu.IsAllDayEvent);
            Assert.Equal(new DateTime(2025, 8, 1), lNeu.Start);
            // An all-day event's End is exclusive: a one-day holiday on 1 Aug ends at midnight
            // starting 2 Aug.
            Assert.Equal(new DateTime(2025, 8, 2), lNeu.End);
            Assert.Equal("Nationalfeiertag", lNeu.Subject);
            Assert.Equal(LegacyFreeBusyStatus.OOF, lNeu.LegacyFreeBusyStatus);
            // An id the server does not know counts as a deleted appointment.
            Assert.Null(lTermine.Suche("unbekannt"));
        }
    }
}
