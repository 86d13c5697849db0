namespace Cytanex.TimeSafeZeiterfassung.Common
{
  /// <summary>
  /// Selects which kind of mail is sent. MailVersandTEST is the test dispatch.
  /// </summary>
  public enum MailVersandTyp
  {
    MailVersandTEST,
    MailVersandTagessumme,
    MailVersandPlanung
  }
}
