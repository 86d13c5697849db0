/*
 * Builds the text of a payroll export file from a list of LohnexportVM rows, with one method per
 * target format. Each method also returns a suggested file name, built from the date of pBis,
 * through its out parameter. Each method writes one line per row with a StringBuilder. Only the
 * TimeSafe format writes a header and the Anteil column, and only Sage 50 skips rows. Every row
 * needs a non-null _Mitarbeiter. A missing Lohnart or Kostenstelle becomes an empty field.
 */
using System.Collections.Generic;
using System.Text;

namespace TSZ.BusinessLogik.Lohnexport;

public static class Exportfunktionen
{
    public static string ExportiereInTimeSafe(List<LohnexportVM> pVMs, Einstellungen pEinstellungen, System.DateTime pVon, System.DateTime pBis, out string pDateiname)
    {
        // The name uses only the end of the period, so two exports with the same pBis get the same
        // file name.
        pDateiname = $"TimeSafe-{pBis.ToString("yyyy-MM-dd")}.csv";

        var vResult = new StringBuilder();

        // The header's eight columns match the eight fields written for each row below.
        vResult.AppendLine("Personalnummer;Name;Lohnart;Kostenstelle;Stunden;AnteilProz;Von;Bis");

        foreach (var vItem in pVMs)
        {
            // Stunden and Anteil are formatted in the current culture, so 7.5 may appear as "7.50"
            // or "7,50". A null Anteil leaves an empty field.
            var vZeile = $"{vItem._Mitarbeiter.PersonalNummer};{vItem._Mitarbeiter._Name};{vItem._Lohnart?.Nummer};{vItem._Kostenstelle?.Nummer};{vItem.Stunden.ToString("0.00")};{vItem.Anteil?.ToString("0.00")};{pVon.ToString("yyyyMMdd")};{pBis.ToString("yyyyMMdd")}";

            vResult.AppendLine(vZeile);
        }

        return vResult.ToString();
    }

    public static string ExportiereInSage50Winlohn(List<LohnexportVM> pVMs, Einstellungen pEinstellungen, System.DateTime pBis, out string pDateiname)
    {
        pDateiname = $"TimeSafe-Sage50-{pBis.Date.ToString("yyyy-MM-dd")}.asc";

        var vResult = new StringBuilder();

        foreach (var vItem in pVMs)
        {
            // Einträge ohne Stunden ignorieren
            if (vItem.Stunden == 0.0m) { continue; }
            
            // Hours are rounded to one decimal place: 470 minutes gives 7.8333 hours, written as
            // "7.8". The fourth field is always 0.
            vResult.AppendLine($"{vItem._Mitarbeiter.PersonalNummer};{vItem._Lohnart?.Nummer};{vItem.Stunden.ToString("0.0")};0;;;{vItem._Kostenstelle?.Nummer};;");
        }

        return vResult.ToString();
    }

    public static string ExportiereInHeimsoft(List<LohnexportVM> pVMs, Einstellungen pEinstellungen, System.DateTime pBis, out string pDateiname)
    {
        pDateiname = $"TimeSafe-Heimsoft-{pBis.Date.ToString("yyyy-MM-dd")}.txt";

        var vResult = new StringBuilder();

        var vMandantenID = pEinstellungen.HeimsoftMandantID;

        foreach (var vItem in pVMs)
        {
            // Fields are separated by tabs and followed by a trailing tab. Month and year come
            // from pBis without zero padding, and no cost center is written.
            vResult.AppendLine($"{vMandantenID}\t{pBis.Month}\t{pBis.Year}\t{vItem._Mitarbeiter.PersonalNummer}\t{vItem._Lohnart?.Nummer}\t{vItem.Stunden.ToString("0.00")}\t");
        }

        return vResult.ToString();
    }

    public static string ExportiereInAbcusFlatFile(List<LohnexportVM> pVMs, Einstellungen pEinstellungen, System.DateTime pBis, out string pDateiname)
    {
        pDateiname = $"TimeSafe-Abacus-{pBis.Date.ToString("yyyy-MM-dd")}.asc";

        var vResult = new StringBuilder();
                
        foreach(var vItem in pVMs)
        {
            // In a .NET format string, "/" becomes the culture's date separator, so a culture that
            // uses "." would produce dots; Replace turns them back into slashes. Each record
            // begins and ends with L001.
            vResult.AppendLine($"L001,{vItem._Mitarbeiter.PersonalNummer},{pBis.ToString("dd/MM/yyyy").Replace(".", "/")},1,{vItem._Lohnart?.Nummer},,,,{vItem.Stunden.ToString("0.00")},,,,{vItem._Kostenstelle?.Nummer},,,,,,,,L001");
        }

        return vResult.ToString();
    }

    public static string ExportiereInSage200ConnectLohndaten(List<LohnexportVM> pVMs, Einstellungen pEinstellungen, System.DateTime pVon, System.DateTime pBis, out string pDateiname)
    {
        pDateiname = $"TimeSafe-Sage200-Connect-Lohndaten {pBis.Date.ToString("yyyy-MM-dd")}.csv";

        var vResult = new StringBuilder();

        foreach (var vItem in pVMs)
        {
            // Each line starts with the constant 1, followed by both period bounds as dd.MM.yyyy.
            // The empty fields keep the fixed column positions.
            vResult.AppendLine($"1;{pVon.ToString("dd.MM.yyyy")};{pBis.ToString("dd.MM.yyyy")};{vItem._Mitarbeiter.PersonalNummer};{vItem._Lohnart?.Nummer};;{vItem.Stunden.ToString("0.00")};;{vItem._Kostenstelle?.Nummer};;;;");
        }

        return vResult.ToString() ;
    }
}
