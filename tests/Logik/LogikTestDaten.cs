/*
 * Test helpers for logic code that needs no database. FesteUhr always reports the same moment with
 * a zero offset and ignores any request to work out the offset. LogikTestDaten builds GlobaleDaten
 * around that clock with report files directed to a given folder, and it makes a new empty folder
 * for each caller.
 */
using System;
using System.IO;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace TSZ.Tests.Logik
{
    /// <summary>A fixed clock and GlobaleDaten without a database, as the jobs here need none.</summary>
    internal class FesteUhr : IUhr
    {
        public DateTime AktuelleZeit => new DateTime(2025, 3, 14, 10, 30, 0);
        public TimeSpan Abweichung => TimeSpan.Zero;
        public void BestimmeAbweichung(Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB pDB) { }
    }

    internal static class LogikTestDaten
    {
        internal static GlobaleDaten ErzeugeGlobaleDaten(string pVerzeichnis)
        {
            var lEinstellungen = SystemEinstellungen.ErzeugeAusText(null);
            // Report files are redirected into the test's own folder rather than to whatever
            // location the settings give.
            lEinstellungen.SpeicherortBerichtDateien = pVerzeichnis;
            // No database object is passed, because the jobs tested with this data never touch
            // one.
            return new GlobaleDaten(new ApplikationsEinstellungen(), lEinstellungen, null, new FesteUhr(), "", pVerzeichnis);
        }

        internal static string NeuesVerzeichnis()
        {
            // A GUID in format "N" has 32 hex digits without dashes, so every call yields a folder
            // name no other run uses.
            string lPfad = Path.Combine(Path.GetTempPath(), "tsz-logik-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lPfad);
            return lPfad;
        }
    }
}
