namespace TSZ.UI.Blazor8.Logik
{
    public static class URLKonstanten
    {
        /// <summary>
        /// Basisadresse der Wissensdatenbank; die Themen hängen als Anker an.
        /// </summary>
        public const string KnowledgeBaseURL = "https://www.support.example/de/support/knowledge-base";

        /// <summary>
        /// Adresse des Artikels zum Thema in der Wissensdatenbank, z.B. "Zeitkonten".
        /// </summary>
        public static string BildeKnowledgeBaseURL(string pThema)
        {
            return $"{KnowledgeBaseURL}#entry={Uri.EscapeDataString(pThema ?? string.Empty)}";
        }
    }
}
