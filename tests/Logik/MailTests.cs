/*
 * Fills the placeholders of the day-total mail template that SystemEinstellungen yields when built
 * from null text. It uses one employee with an organisational unit and one day-total send covering
 * March 2025, then checks the subject and the text after BcMailVersand.ErsetzePlatzhalterImMail
 * has processed them.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>The day-total mail text with its placeholders filled.</summary>
    public class MailTests
    {
        [Fact]
        public void Platzhalter_der_Standardvorlage_werden_ersetzt()
        {
            var lVorlage = SystemEinstellungen.ErzeugeAusText(null).MailVorlageTagessummen;
            var lMitarbeiter = new TBenutzer { Vorname = "Anna", Nachname = "Muster", tOrgEinheitDB = new TOrgEinheit { Name = "Verkauf" } };
            // The second constructor argument is the value the test later expects at the very end
            // of the mail text.
            var lVersand = new MailVersand(MailVersandTyp.Tagessummen, "Personalabteilung")
            {
                Von = new DateTime(2025, 3, 1),
                Bis = new DateTime(2025, 3, 31)
            };

            string lBetreff = BcMailVersand.ErsetzePlatzhalterImMail(lVorlage.Betreff, lMitarbeiter, lVersand);
            string lText = BcMailVersand.ErsetzePlatzhalterImMail(lVorlage.Text, lMitarbeiter, lVersand);

            // No '{' left in the subject means every placeholder in it was replaced, because the
            // test reads the braces as placeholder markers.
            Assert.DoesNotContain("{", lBetreff);
            Assert.Contains(lMitarbeiter._Name, lBetreff);
            // The end date is formatted with the current culture in the same way, for example
            // 31.03.2025 under a German culture.
            Assert.Contains(new DateTime(2025, 3, 31).ToString("d"), lBetreff);
            Assert.EndsWith("Personalabteilung", lText);
        }
    }
}
