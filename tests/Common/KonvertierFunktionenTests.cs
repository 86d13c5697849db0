using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Xunit;

namespace TSZ.Tests.Common
{
    /// <summary>Minutes to text and back, as the settings and entities use them.</summary>
    public class KonvertierFunktionenTests
    {
        [Theory]
        [InlineData(450, false, false, "07:30")]
        [InlineData(-75, false, true, "-01:15")]
        [InlineData(75, false, true, "+01:15")]
        [InlineData(0, false, false, "")]
        [InlineData(0, true, false, "00:00")]
        public void Minuten_als_Text(int pMinuten, bool pPrintEmpty, bool pPrintPlus, string pErwartet)
        {
            Assert.Equal(pErwartet, KonvertierFunktionen.MinutenToString(pMinuten, pPrintEmpty, pPrintPlus));
        }

        [Theory]
        [InlineData("07:30", false, 450)]
        [InlineData("-1:15", false, -75)]
        [InlineData("7.5", false, 450)]
        [InlineData("7.30", true, 450)]
        [InlineData("730", true, 450)]
        [InlineData("8", false, 480)]
        [InlineData("07:30:00", true, 450)]
        public void Text_als_Minuten(string pText, bool pUhrzeit, int pErwartet)
        {
            Assert.Equal(pErwartet, KonvertierFunktionen.MinutenFromString(pText, pUhrzeit));
        }

        [Fact]
        public void Zeitbereich_mit_Sekunden_ueberlebt_Text_und_zurueck()
        {
            var lBereich = new Zeitbereich { _Von = "08:15", _Bis = "17:00" };
            Assert.Equal("08:15:00", lBereich._Von);
            Assert.Equal(525, lBereich.Dauer);
        }

        [Fact]
        public void Leerer_Text_und_Unsinn()
        {
            Assert.Null(KonvertierFunktionen.NullableMinutenFromString(" "));
            Assert.Throws<FormatException>(() => KonvertierFunktionen.MinutenFromString("7:75"));
        }

        [Fact]
        public void Urlaubsanspruch_in_Tagen()
        {
            Assert.Equal(2.5m.ToString("0.#"), KonvertierFunktionen.FormatiereUrlaubsAnspruch(1200, 480));
            Assert.Equal("", KonvertierFunktionen.FormatiereUrlaubsAnspruch(1200, 0));
        }
    }
}
