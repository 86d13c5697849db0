/*
 * Checks how a FacException's detail and values become the title, message and details the UI
 * shows, and the fallback title for a detail without text.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Xunit;

namespace TSZ.Tests.Common
{
    public class UIExceptionAuswertenTests
    {
        [Fact]
        public void FacException_gibt_Titel_und_Text()
        {
            var lEx = new FacException(FacException.ExDetail.EMailVersenden, "hans@example.org", new InvalidOperationException("SMTP weg"));

            // Auswerten returns its three texts through out parameters.
            UIExceptionAuswerten.Auswerten(lEx, out string lTitel, out string lMeldung, out string lDetails);

            Assert.False(string.IsNullOrEmpty(lTitel));
            // The value passed to the exception appears in the message.
            Assert.Contains("hans@example.org", lMeldung);
            // The inner exception's message goes into the details.
            Assert.Contains("SMTP weg", lDetails);
        }

        [Fact]
        public void Message_ist_der_Text_des_Details_mit_seinen_Werten()
        {
            var lEx = new FacException(FacException.ExDetail.ProgrammAufrufFehlgeschlagen, "tsz.exe", null);

            // Message is the detail's text with the given value filled in.
            Assert.Equal("Die Datei oder das Programm kann nicht gestartet werden: tsz.exe", lEx.Message);
        }

        [Fact]
        public void Detail_ohne_Text_gibt_Ersatztext()
        {
            UIExceptionAuswerten.Auswerten(new FacException(FacException.ExDetail.ObjektNichtGefunden, "x"), out string lTitel, out _, out _);
            // This detail has no title text, so the fallback is returned.
            Assert.Equal("Meldung-Übersetzung fehlt", lTitel);
        }
    }
}
