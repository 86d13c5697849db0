/*
 * Checks FacBerichte's holiday calendar report. A calendar with holidays in 2025 and 2026 is
 * turned into a report for one year. That report is exported to PDF and RTF in memory, and the
 * bytes are checked for format signatures and for the texts the report inserted. A second test
 * asks for a year the calendar does not cover and expects NixVorhanden instead of an empty report.
 * Each test builds its global data in a new directory from LogikTestDaten.
 */
using System;
using System.IO;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>The holiday report built by FacBerichte and written to PDF and RTF.</summary>
    public class BerichteTests
    {
        /// <summary>
        /// The 2026 Neujahr has the same name as the 2025 one, so only filtering by year can leave
        /// it out. Heiligabend's 50 gives a paid share that differs from the usual 100.
        /// </summary>
        private static TFeiertagsKalender ErzeugeKalender()
        {
            var lKalender = new TFeiertagsKalender { Name = "Zürich" };
            lKalender.Feiertage.Add(new TFeiertag { Name = "Neujahr", Datum = new DateTime(2025, 1, 1), ProzBezahlt = 100 });
            lKalender.Feiertage.Add(new TFeiertag { Name = "Heiligabend", Datum = new DateTime(2025, 12, 24), ProzBezahlt = 50 });
            lKalender.Feiertage.Add(new TFeiertag { Name = "Neujahr", Datum = new DateTime(2026, 1, 1), ProzBezahlt = 100 });
            return lKalender;
        }

        [Fact]
        public void Feiertagsbericht_wird_als_PDF_und_RTF_geschrieben()
        {
            var lGlobaleDaten = LogikTestDaten.ErzeugeGlobaleDaten(LogikTestDaten.NeuesVerzeichnis());

            var lBericht = FacBerichte.LiefereFeiertagsKalenderBericht(ErzeugeKalender(), 2025, lGlobaleDaten);
            var lPdf = new MemoryStream();
            FacBerichte.PDFExporter().Export(lBericht, lPdf);
            var lRtf = new MemoryStream();
            FacBerichte.RTFExporter().Export(lBericht, lRtf);

            // Only the two holidays of 2025 are listed, in date order.
            Assert.Equal(new[] { "Neujahr", "Heiligabend" }, lBericht.DatenQuelle.Cast<TFeiertag>().Select(f => f.Name));
            // A PDF file always starts with the ASCII bytes %PDF.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(lPdf.ToArray(), 0, 4));
            // Reading the RTF as ASCII works because RTF is 7-bit text that writes other
            // characters as escapes.
            string lText = System.Text.Encoding.ASCII.GetString(lRtf.ToArray());
            Assert.StartsWith("{\\rtf1", lText);
            // The report's own code put the year into the title and the paid share after the name.
            Assert.Contains("Feiertage Z\\u252?rich 2025", lText);
            Assert.Contains("Heiligabend (50%)", lText);
            Assert.Contains("DEMOVERSION", lText);
        }

        [Fact]
        public void Feiertagsbericht_ohne_Feiertage_im_Jahr_meldet_NixVorhanden()
        {
            var lGlobaleDaten = LogikTestDaten.ErzeugeGlobaleDaten(LogikTestDaten.NeuesVerzeichnis());

            // None of the three holidays falls in 2030, so building the report throws before any
            // export is attempted.
            var lEx = Assert.Throws<FacException>(() => FacBerichte.LiefereFeiertagsKalenderBericht(ErzeugeKalender(), 2030, lGlobaleDaten));

            Assert.Equal(FacException.ExDetail.NixVorhanden, lEx.Detail);
        }
    }
}
