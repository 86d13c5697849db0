/*
 * Shared values for the Blazor UI, grouped in nested static classes: image folder names, e-mail
 * validation, autocomplete values, grid row styling, number formats, query parameter keys, an
 * hours-and-minutes input mask and language codes. Constants are fixed at compile time, while the
 * properties build a new value on every access.
 */
using System;
using System.Text.RegularExpressions;
using TSZ.UI.Blazor8.Benutzeroberfläche;

namespace TSZ.UI.Blazor8.Logik
{
    public static class WebKonstanten
    {
		public const string BilderOrdner = "Images";
        public const string BuchungsübersichtBilderOrdner = "BuchungsübersichtGenerierteBilder";

        public static class Validierung
		{
            public static Regex RegexEmailValidierung => new Regex("^[^\\s@]+@[^\\s@]+\\.[^\\s@]{2,}$");
        }

        public static class Autocomplete
        {
            /// <summary>
            /// A new Guid is used on every access, so two reads never return the same string.
            /// </summary>
            public static string AutocompleteOff => $"mud-disabled-{Guid.NewGuid().ToString()}";
        }

        public static class DatenGridZeilenStile
        {
            public const string ZeilenStilInaktiv = "font-weight: bold;font-style: italic;";

            /// <summary>
            /// Only true yields null; false and null both return the CSS class.
            /// </summary>
            public static string? Inaktiv(bool? pAktiv)
            {
                // Nicht aktive Daten hervorgehoben darstellen
                if (true == pAktiv)
                    return null;

                return "tsz-inaktiver-datensatz";
            }
        }

        public static class Formate
		{
			/// <summary>
			/// Pads to at least two digits: 7 gives "07", 123 stays "123".
			/// </summary>
			public const string GanzzahligMin2Stellen = "00";

			/// <summary>
			/// Format für Integer oder Double Zahlen, mit Vorzeichen
			/// </summary>
			public const string PlusMinus0 = "+;-;0";
		}

		public static class Kommandos
        {
			public const string QueryParamBuchungsID = "BuchungsID";
            public const string QueryParamMitarbeiterID = "MitarbeiterID";
			public const string QueryParamOrgEinheitID = "OrgEinheitID";
			public const string QueryParamSprache = "Sprache";
			public const string QueryParamStempeln = "Stempeln";
			public const string QueryParamAuftragsNr = "AuNr";
			public const string QueryParamArbeitsschrittNr = "ASNr";
			public const string QueryParamKostenstellenNr = "KSNr";
        }

		public static class Masken
		{
			/// <summary>
			/// Every part is optional, so "", "-1:30", "+12" and ":5" all match, while a third
			/// digit after the colon does not.
			/// </summary>
			public const string RegexMaskeStundenMinuten = @"^[+-]{0,1}\d*[:]{0,1}\d{0,2}$";
		}

		public static class Sprachen
		{
			public const string Undefiniert = "";
			public const string Deutsch = "de";
			public const string Englisch = "en";
			public const string Französisch = "fr";
		}
	}
}
