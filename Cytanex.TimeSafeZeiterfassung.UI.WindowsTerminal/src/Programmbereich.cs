/*
 * Three named program areas, with Normal as the default value 0.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
    
    public enum Programmbereich
    {
        Normal,
        Anmeldung,
        Auftragszeiterfassung
    }
}
