namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// How the PC terminal starts with Windows. Auto and OnlyStart are the terminal's names for
    /// the same values.
    /// </summary>
    public enum Startmethode
    {
        Manuell = 0,
        AutomatischBeiWindowsAnmeldung = 1,
        RunOnlyBeiWindowsAnmeldung = 2,
        Auto = AutomatischBeiWindowsAnmeldung,
        OnlyStart = RunOnlyBeiWindowsAnmeldung,
    }
}
