/*
 * Builds the kqclr command text from a fixed name and a count, and lets the base command class
 * tell from this reply pattern when a received answer is complete.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0
{
    using System.Text.RegularExpressions;

    internal class BcOA200KommandoKqClr : BcOA200Kommando
    {
        #region Konstante, private Felder

        private const string mBefehl = "kqclr";

        /// <summary>
        /// The pattern is unanchored, so the reply may sit anywhere in the buffered text.
        /// "(12,kqclr)" already counts as complete because .* may be empty.
        /// </summary>
        private const string mRegexAntwort = "\\(\\d+,kqclr.*\\)";

        private int mAnzahl;

        #endregion

        #region Konstruktoren und Destruktoren

        public BcOA200KommandoKqClr(int pAnzahl) => this.mAnzahl = pAnzahl;

        #endregion

        #region überschriebene Methoden und Eigenschaften

        internal override string LiefereKommandoText() => base.LiefereKommandoText(new[] { mBefehl, this.mAnzahl.ToString() });

        protected override bool AntwortIstKomplett(string pAntwort) => Regex.IsMatch(pAntwort, mRegexAntwort);

        #endregion
    }
}
