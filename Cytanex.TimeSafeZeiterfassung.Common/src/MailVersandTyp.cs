namespace Cytanex.TimeSafeZeiterfassung.Common
{
  /// <summary>
  /// Selects which kind of mail is sent. MailVersandTEST is the test dispatch.
  /// </summary>
  public enum MailVersandTyp
  {
    MailVersandTEST,
    MailVersandTagessumme,
    MailVersandPlanung,
    // Names other parts use for a value above (aliases, the same stored value).
    Planung = MailVersandPlanung,
    TEST = MailVersandTEST,
    Tagessummen = MailVersandTagessumme,
    Test = MailVersandTEST,
  }
}
