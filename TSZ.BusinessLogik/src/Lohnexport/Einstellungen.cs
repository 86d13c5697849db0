/*
 * Loads and saves the payroll-export settings as one serialized text entry in the system settings'
 * plugin list, stored under a fixed key. Neu looks the entry up through SuchePluginEinstellung and
 * deserializes it. If no entry exists, the lookup first adds one holding serialized defaults. If
 * the stored text cannot be read, Neu overwrites it with defaults and rethrows the exception.
 * SpeichereInSystemeinstellungen serializes the current instance into that same entry. Each
 * property carries a Setting attribute with its display label.
 */
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace TSZ.BusinessLogik.Lohnexport;

public class Einstellungen : SerialisierbareKlasse
{
    public const string KeyPluginEinstellung = "TimeSafeLohnPlugin";

    public static Einstellungen Neu(SystemEinstellungen pSystemEinstellungen)
    {
        // This lookup can add a new entry to pSystemEinstellungen.PluginEinstellungen, so even a
        // read may change the settings collection.
        var vSetting = SuchePluginEinstellung(pSystemEinstellungen);

        try
        {
            // The `as` cast returns null instead of throwing if the deserialized object is not an
            // Einstellungen.
            return ErzeugeAusText(vSetting.Wert, typeof(Einstellungen)) as Einstellungen;
        }
        catch
        {
            // Writing defaults over the unreadable text means the next call to Neu finds a valid
            // entry, while this caller still sees the failure.
            new Einstellungen().SpeichereInSystemeinstellungen(pSystemEinstellungen);
            // A bare throw rethrows the original exception with its stack trace intact.
            throw;
        }
    }

    private static SystemEinstellungen.PluginEinstellung SuchePluginEinstellung(SystemEinstellungen pSystemEinstellungen)
    {
        // The key comparison is exact and case-sensitive. When several entries share the key,
        // reading and saving both use only the first one.
        var vResult = pSystemEinstellungen.PluginEinstellungen.Where(x => x.Key == KeyPluginEinstellung).FirstOrDefault();       

        if (vResult == null)
        {
            vResult = new SystemEinstellungen.PluginEinstellung();
            vResult.Key = KeyPluginEinstellung;
            pSystemEinstellungen.PluginEinstellungen.Add(vResult);

            var vDefault = new Einstellungen();

            // The new entry starts with a serialized default instance, so the deserialization in
            // Neu has text to read on first use.
            vResult.Wert = vDefault.Serialisieren();
        }

        return vResult;
    }

    /// <summary>
    /// Returns the display text for a format. Aliases share their target's value and so get the
    /// same text. Any value outside the five defined ones, for example a stored 5, throws
    /// NotSupportedException.
    /// </summary>
    internal static string ExportFormatText(ExportFormatWerte pFormat)
    {
        switch (pFormat)
        {
            case ExportFormatWerte.TimeSafeStandard:
                return "Timesafe Standardformat (.csv)";

            case ExportFormatWerte.Sage50WinLohn:
                return "Sage 50 Winlohn (.asc)";

            case ExportFormatWerte.Sage200_Connect_Lohndaten:
                return "Sage 200 Connect Lohndaten (.csv)";

            case ExportFormatWerte.HeimSoft:
                return "Heimsoft";

            case ExportFormatWerte.Abacus_Flat_File:
                return "Abacus Flat File (.asc)";

            default: throw new System.NotSupportedException();
        }
    }

    public enum ExportFormatWerte
    {
        TimeSafeStandard = 0,        
        Abacus_Flat_File = 1,
        Sage50WinLohn = 2,
        HeimSoft = 3,
        Sage200_Connect_Lohndaten = 4,
        // Names other parts use for a value above (aliases, the same stored value).
        Standard = TimeSafeStandard,
        TimeSafe = TimeSafeStandard,
        Sage50Winlohn = Sage50WinLohn,
        Sage50_Winlohn = Sage50WinLohn,
        Sage200Connect = Sage200_Connect_Lohndaten,
        Heimsoft = HeimSoft,
        AbacusFlatfile = Abacus_Flat_File,
        AbcusFlatFile = Abacus_Flat_File,
    }

    public void SpeichereInSystemeinstellungen(SystemEinstellungen pSystemEinstellungen)
    {
        SuchePluginEinstellung(pSystemEinstellungen).Wert = Serialisieren();
    }

    /// <summary>
    /// This is also true when the value was set through the alias Heimsoft, because it has the same
    /// numeric value.
    /// </summary>
    public bool ExportIstHeimSoft => ExportFormat == ExportFormatWerte.HeimSoft;


    [Setting("Export-Format")]
    public ExportFormatWerte ExportFormat { get;  set; }
    
    [Setting("Lohnart Sollstunden")]
    public System.Guid? LohnartSoll { get; set; }

    [Setting("Lohnart Iststunden")]
    public System.Guid? LohnartIst { get; set; }

    [Setting("Lohnart Gutzeit")]
    public System.Guid? LohnartGZ { get; set; }

    /// <summary>
    /// This property has no storage of its own; it reads and writes LohnartZK3. The "Überzeit" and
    /// "Zuschlag 3" settings therefore always hold the same Guid, and changing one changes the
    /// other.
    /// </summary>
    [Setting("Lohnart Überzeit")]
    public System.Guid? LohnartÜZ { get => LohnartZK3; set => LohnartZK3 = value; }

    [Setting("Lohnart Zuschlag 3")]
    public System.Guid? LohnartZK3 { get; set; }

    [Setting("Lohnart Zuschlag 4")]
    public System.Guid? LohnartZK4 { get; set; }

    [Setting("Lohnart Zuschlag 5")]
    public System.Guid? LohnartZK5 { get; set; }

    [Setting("Lohnart Zuschlag 6")]
    public System.Guid? LohnartZK6 { get; set; }

    [Setting("Lohnart Zuschlag 7")]
    public System.Guid? LohnartZK7 { get; set; }

    [Setting("Lohnart Ferien Saldo")]
    public System.Guid? LohnartFerienSaldo { get; set; }

    [Setting("Lohnart Ferien Bilanz")]
    public System.Guid? LohnartFerienBilanz { get; set; }

    [Setting("Export-Pfad")]
    public string ExportPfad { get; set; }

    [Setting("Buchungsart Subtrahierstunden")]
    public System.Guid? BuchungsartStundenlohnReset { get; set; }


    /// <summary>
    /// Wird für Heimsoft-Export verwendet
    /// </summary>
    [Setting("Mandant ID (Heimsoft)")]
    public int HeimsoftMandantID { get; set; }
}
