/*
 * Wraps one button as a selectable stamping function. The button's text and image are exposed as
 * properties. A click raises Ausgewählt, carrying the number fixed at construction and the button
 * text at the moment of the click.
 */
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls
{
    [DefaultEvent("Ausgewählt")]
    partial class StempelFunktion : BasisControl
    {
        #region - [Klassen]

        internal class AusgewähltEventArgs : EventArgs
        {
            #region - [Eigenschaften]

            internal int Nummer { get; private set; }
            internal string Bezeichnung { get; private set; }

            #endregion

            #region - [Methoden]

            #region - [Konstruktoren]

            internal AusgewähltEventArgs(int pNummer, string pBezeichnung)
            {
                Nummer = pNummer;
                Bezeichnung = pBezeichnung;
            }
            #endregion

            #endregion
        }
        #endregion
        #region - [Delegaten]

        internal delegate void AusgewähltEventHandler(StempelFunktion pQuelle, AusgewähltEventArgs pArgumente);

        #endregion

        #region - [Ereignisse]
        internal event AusgewähltEventHandler Ausgewählt;

        /// <summary>
        /// Raises Ausgewählt only when a handler is attached; with none, a click has no effect.
        /// </summary>
        protected virtual void OnAusgewählt(AusgewähltEventArgs pArgumente)
        {
            if (Ausgewählt != null)
            {
                Ausgewählt(this, pArgumente);
            }

        }
        #endregion
        #region - [Eigenschaften]

        public string _Bezeichnung
        {
            get { return mButton.Text; }
            set { mButton.Text = value; }
        }

        [Browsable(false)]
        internal Image _Icon
        {
            // The appearance image is typed loosely, so a value that is not an Image reads back as
            // null.
            get { return mButton.Appearance.Image as Image; }
            set { mButton.Appearance.Image = value; }
        }

        [Browsable(false)]
        internal int Nummer { get; private set; }


        #endregion

        #region - [Methoden]

        #region - [Konstruktoren]

        internal StempelFunktion()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Nummer stays 0 when only the parameterless constructor is used, so clicks then report
        /// number 0.
        /// </summary>
        internal StempelFunktion(int pNummer) : this()
        {
            Nummer = pNummer;
        }
        private void mButton_Click(object sender, EventArgs e)
        {
            // The text is read at click time, so handlers receive a label that was changed after
            // construction.
            OnAusgewählt(new AusgewähltEventArgs(Nummer, _Bezeichnung));
        }
        #endregion

        #endregion
    }
}
