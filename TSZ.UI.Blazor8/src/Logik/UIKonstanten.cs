using MudBlazor;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Gemeinsame Einstellungen der Oberfläche.
    /// </summary>
    public static class UIKonstanten
    {
        /// <summary>
        /// Wie der Zeitfilter seinen Zeitraum anzeigt und weiterschaltet.
        /// </summary>
        public enum KalenderAnzeigeModus
        {
            Kalenderwoche,
            Kalendermonat,
            IndividuellerZeitraum
        }

        public static class InputDefintion
        {
            /// <summary>
            /// Darstellung der Eingabefelder in Formularen und Dialogen.
            /// </summary>
            public const Variant VarianteFormular = Variant.Outlined;
        }

        public static class LängenKonstanten
        {
            /// <summary>
            /// Breite der Zeitspalten in den Tabellen der Arbeitszeitregeln.
            /// </summary>
            public const string StyleMaxLängeAZTagZeitPixel = "max-width:110px;min-width:90px;";
        }
    }
}
