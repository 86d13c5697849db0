/*
 * Builds the setoutput command with a closing time that is clamped by its property, and lets the
 * base command class tell from this reply pattern when an answer is complete.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0
{
    using System;
    using System.Text.RegularExpressions;

    internal class BcOA200KommandoSetOutput : BcOA200Kommando
    {
        #region Konstante, private Felder

        private const string mBefehl = "setoutput";

        /// <summary>
        /// Unlike the kqclr pattern, a comma must follow the command name. "(3,setoutput,1)"
        /// completes the answer, but "(3,setoutput)" does not.
        /// </summary>
        private const string mRegexAntwort = "\\(\\d+,setoutput,.*\\)";

        private int mSchliesszeit;

        #endregion

        #region überschriebene Methoden und Eigenschaften

        internal override string LiefereKommandoText() => base.LiefereKommandoText(new[] { mBefehl, this.mSchliesszeit.ToString() });

        protected override bool AntwortIstKomplett(string pAntwort) => Regex.IsMatch(pAntwort, mRegexAntwort);

        #endregion

        #region Konstruktoren und Destruktoren

        /// <summary>
        /// Assigns through the property rather than the field, so values given to the constructor
        /// are clamped as well.
        /// </summary>
        public BcOA200KommandoSetOutput(int pSchliesszeit) => this.Schliesszeit = pSchliesszeit;

        #endregion

        #region Properties

        public int Schliesszeit
        {
            get => this.mSchliesszeit;

            // Clamps to the range 0 to 99: 150 becomes 99 and -5 becomes 0. The command text
            // therefore never carries a sign or more than two digits.
            set
            {
                this.mSchliesszeit = value;
                this.mSchliesszeit = Math.Max(0, this.mSchliesszeit);
                this.mSchliesszeit = Math.Min(99, this.mSchliesszeit);
            }
        }

        #endregion
    }
}
