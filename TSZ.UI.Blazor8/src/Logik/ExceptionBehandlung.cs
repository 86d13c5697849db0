namespace TSZ.UI.Blazor8.Logik
{
    public static class ExceptionBehandlung
    {
        /// <summary>
        /// Text eines Fehlers für den Benutzer: die Meldungen des Fehlers und seiner inneren Fehler,
        /// je auf einer Zeile. Der Fehler wird ins Protokoll geschrieben.
        /// </summary>
        public static string Auswerten(Exception pException)
        {
            Program.LoggeFehler(pException);
            var lMeldungen = new List<string>();
            for (Exception lEx = pException; lEx != null; lEx = lEx.InnerException)
            {
                if (!string.IsNullOrWhiteSpace(lEx.Message) && !lMeldungen.Contains(lEx.Message))
                {
                    lMeldungen.Add(lEx.Message);
                }
            }
            return string.Join(Environment.NewLine, lMeldungen);
        }
    }
}
