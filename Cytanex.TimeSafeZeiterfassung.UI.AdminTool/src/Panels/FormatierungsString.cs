/*
 * Lets the user build a format string by typing in the text editor or by picking entries from a
 * drop-down, which fills from the _Felder array and appends each picked value to the end of the
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public partial class FormatierungsString : UserControl
    {
        public FormatierungsString()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Der eingegebene Formatierungsstring.
        /// </summary>
        public string _FormatierString
        {
            get { return mTextString.Text; }
            set { mTextString.Text = value; }
        }

        /// <summary>
        /// Die zur Auswahl stehenden Felder.
        /// </summary>
        public Array _Felder
        {
            set
            {
                // Each element is stored as its ToString() text, so the drop-down lists and
                // appends plain strings.
                var lFelder = new List<string>();
                foreach (var lFeld in value)
                    lFelder.Add(lFeld.ToString());
                mDropDownMöglicheWerte.DataSource = lFelder;
            }
        }

        /// <summary>
        /// Hängt den ausgewählten Wert an den Formatierungsstring an.
        /// </summary>
        private void mDropDownMöglicheWerte_ValueChanged(object sender, EventArgs e)
        {
            // A negative index means no entry is selected, so nothing is appended.
            if (mDropDownMöglicheWerte.SelectedIndex < 0) return;

            var lWert = mDropDownMöglicheWerte.Value.ToString();
            // Inserting at Text.Length always appends, whatever the caret position: "A" plus "B"
            // gives "AB".
            mTextString.Text = mTextString.Text.Insert(mTextString.Text.Length, lWert);
            mTextString.Focus();
        }
    }
}
