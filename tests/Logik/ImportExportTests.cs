/*
 * Exports one holiday, linked to its calendar, to a CSV file through BcImportExport.Exportiere and
 * reads the file back line by line. It expects a header line that names the holiday column,
 * followed by one data line that holds both the holiday's name and the name of its calendar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>A list exported to CSV through the DataTable BcImportExport builds.</summary>
    public class ImportExportTests
    {
        [Fact]
        public void Feiertage_werden_als_CSV_mit_Titelzeile_exportiert()
        {
            var lKalender = new TFeiertagsKalender { Name = "Bern" };
            var lFeiertage = new List<TFeiertag>
            {
                new TFeiertag { Name = "Bundesfeier", Datum = new DateTime(2025, 8, 1), ProzBezahlt = 100, TFeiertagsKalender = lKalender },
            };
            // The file goes into a folder made fresh for this run, so no file left by an earlier
            // run can be read back by mistake.
            string lDatei = Path.Combine(LogikTestDaten.NeuesVerzeichnis(), "feiertage.csv");

            BcImportExport.Exportiere(lFeiertage, lDatei);

            string[] lZeilen = File.ReadAllLines(lDatei);
            // Two lines means one header line plus exactly one line per exported holiday.
            Assert.Equal(2, lZeilen.Length);
            Assert.Contains("Feiertag_Bezeichnung", lZeilen[0]);
            Assert.Contains("Bundesfeier", lZeilen[1]);
            // The calendar's name appears in the holiday's own row, so the related object is
            // written out next to its fields.
            Assert.Contains("Bern", lZeilen[1]);
        }
    }
}
