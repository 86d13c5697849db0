/*
 * Holds the three optional text values a dialog shows: employee, booking type and comment.
 */
namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein
{
    public class DialogDatenKlasse
    {
        public string? Mitarbeiter { get; set; }
        public string? Buchungsart { get; set; }
        public string? Kommentar { get; set; }
    }
}
