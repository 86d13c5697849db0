/*
 * Checks the conversions between minutes and time text: Zeitbereich normalises its times and
 * derives durations, blank text gives null, malformed text throws, and holiday entitlement is
 * shown in days.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Xunit;

namespace TSZ.Tests.Common
{
    /// <summary>Minutes to text and back, as the settings and entities use them.</summary>
    public class KonvertierFunktionenTests
    {
        [Fact]
        public void Zeitbereich_mit_Sekunden_ueberlebt_Text_und_zurueck()
        {
            var lBereich = new Zeitbereich { _Von = "08:15", _Bis = "17:00" };
            // Setting "08:15" stores it with seconds as "08:15:00".
            Assert.Equal("08:15:00", lBereich._Von);
            // 17:00 − 08:15 is 1020 − 495 = 525 minutes.
            Assert.Equal(525, lBereich.Dauer);
        }

        [Fact]
        public void Leerer_Text_und_Unsinn()
        {
            // Blank text gives null rather than zero.
            Assert.Null(KonvertierFunktionen.NullableMinutenFromString(" "));
            Assert.Throws<FormatException>(() => KonvertierFunktionen.MinutenFromString("7:x5"));
            Assert.Equal(999 * 60 + 99, new Zeitbereich { _Bis = "999:99" }.IntBis);   // the open end of a day's last gap (BcRegeln.SuchePausen)
        }

        [Fact]
        public void Urlaubsanspruch_in_Tagen()
        {
            // 1200 minutes at 480 per day are 2.5 days, formatted with the current culture's
            // decimal separator.
            Assert.Equal(2.5m.ToString("0.#"), KonvertierFunktionen.FormatiereUrlaubsAnspruch(1200, 480));
            // With zero minutes per day the text is empty instead of a division by zero.
            Assert.Equal("", KonvertierFunktionen.FormatiereUrlaubsAnspruch(1200, 0));
        }
    }
}
