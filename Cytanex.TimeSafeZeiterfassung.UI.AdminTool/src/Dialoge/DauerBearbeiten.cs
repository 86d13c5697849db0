/*
 * Lets the user edit a duration in minutes as a time text or as a number of vacation days, and
 * returns the result as a formatted time string. _ZeigeAn loads the employee's daily total for the
 * date, builds the dialog around a Modell, and reads the model's duration back after OK. The three
 * editors are bound to the same Modell through mBindeModell, so the days value and the total
 * duration are different views of one minute count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Dialog für die Editrierung der Dauer
    /// </summary>
    public partial class DauerBearbeiten : Form
    {
        Modell _Modell;
        /// <summary>
        /// Zeigt den Dialog zur Bearbeitung der Dauer in Stunden, Minuten oder Tagen an und gibt die neue Stunden- bzw. Minutenzahl zurück
        /// </summary>
        public static string _ZeigeAn( Form pBesitzer, TSZDB pDB, int pDauer, TBenutzer pMitarbeiter, DateTime pDatum )
        {
            TTagessumme lTagessumme = BcTagessummen.SucheTagessummen( pDB, new List<Guid>() { pMitarbeiter.Id }, 
                                            pDatum, pDatum, Programm.GlobaleDaten, true, out _ ).FirstOrDefault();

            // With no daily total for that day, no dialog opens and the unchanged duration is
            // returned as text.
            if ( lTagessumme == null )
            {
                return KonvertierFunktionen.MinutenToString( pDauer, false, false );
            }

            using ( DauerBearbeiten lForm = new DauerBearbeiten() )
            {
                lForm.StartPosition = FormStartPosition.Manual;
                // Places the dialog at a fixed offset from the owner's top-left corner rather than
                // centring it.
                lForm.Location = new Point( pBesitzer.Location.X + 117, pBesitzer.Location.Y + 140 );

                lForm._Modell = new Modell( pDauer, lTagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag );

                // The label's designer text serves as a format string with three placeholders:
                // target time, actual time and their difference.
                lForm.mLabelInfo1.Text = string.Format( lForm.mLabelInfo1.Text, KonvertierFunktionen.MinutenToString( lTagessumme.SollZeit, false, false ), KonvertierFunktionen.MinutenToString( lTagessumme.IstZeit, false, false ), 
                                                            KonvertierFunktionen.MinutenToString( lTagessumme.IstZeit - lTagessumme.SollZeit, false, false ) );

                // Without a planned day the second comparison line has nothing to show, so it is
                // hidden.
                if ( lTagessumme.Plantag == null )
                {
                    lForm.mLabelInfo2.Visible = false;
                }
                else
                {
                    lForm.mLabelInfo2.Text = string.Format( lForm.mLabelInfo2.Text, KonvertierFunktionen.MinutenToString( lTagessumme.Plantag.PlanSollzeit, false, false ), KonvertierFunktionen.MinutenToString( lTagessumme.IstZeit, false, false ), 
                                                                KonvertierFunktionen.MinutenToString( lTagessumme.IstZeit - lTagessumme.Plantag.PlanSollzeit, false, false ) );
                }

                if ( lForm.ShowDialog( pBesitzer ) == DialogResult.OK )
                {
                    return lForm._Modell._Dauer ;
                }
                else
                {
                    return KonvertierFunktionen.MinutenToString( pDauer, false, false );
                }
            }
            
        }


        private DauerBearbeiten()
        {
            InitializeComponent();
        }


        #region Overrides
        protected override void OnLoad( EventArgs e )
        {
            // The designer binds to the Modell type only, so the instance must be attached here
            // before base.OnLoad shows the bound values.
            mBindeModell.DataSource = _Modell;
            base.OnLoad( e );
            this.mEditAnzTage.Focus();
            this.mEditAnzTage.SelectAll();
        }

        protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
        {
            // Commits any pending editor value into the model so _ZeigeAn reads the last input
            // after the dialog closes.
            mBindeModell.EndEdit();

            base.OnClosing( e );
        }
        #endregion

        #region Eventhandler
        /// <summary>
        /// Reads the bound value back from the model, so the editor shows the normalised,
        /// reformatted text of what was entered.
        /// </summary>
        private void mEditor_Validated( object sender, EventArgs e )
        {
            ( ( Control )sender ).DataBindings[ 0 ].ReadValue();
        }

        private void mEditor_Enter( object sender, EventArgs e )
        {
            ( ( Infragistics.Win.UltraWinEditors.TextEditorControlBase )sender ).SelectAll();
        }

        private void mEditAnzTage_Enter( object sender, EventArgs e )
        {
            this.mEditAnzTage.SelectAll();
        }
        #endregion


        #region Inner Class Modell
        public class Modell : object
        {
            private int mDauer;
            private int mDauerEinesUrlaubstages;


            public Modell( int pDauer, int pDauerEinesUrlaubstages )
            {
                mDauer = pDauer;
                mDauerEinesUrlaubstages = pDauerEinesUrlaubstages;
            }


            public string _Dauer 
            { 
                get
                {
                    return KonvertierFunktionen.MinutenToString( mDauer, false, false );
                }
                set
                {
                    mDauer = value.MinutenFromString();
                }
            }


            public string _DauerEinesUrlaubstages 
            { 
                get
                {
                    return KonvertierFunktionen.MinutenToString( mDauerEinesUrlaubstages, false, false );
                }
                set
                {
                    // The day count is taken before the day length changes, so the number of days
                    // stays fixed and the total follows. Example: 960 minutes at 480 per day is 2
                    // days; a new day length of 420 gives 840 minutes. If the old day length was
                    // 0, the total becomes 0.
                    double lAnzahlTage = this.AnzahlTage;
                    mDauerEinesUrlaubstages = value.MinutenFromString();
                    mDauer = ( int )( lAnzahlTage * mDauerEinesUrlaubstages );
                }
            }


            /// <summary>
            /// Dividing by a zero day length is avoided by reporting 0 days. The setter truncates:
            /// 0.333 days at 480 minutes gives 159 minutes, not 160.
            /// </summary>
            public double AnzahlTage { get { return ( mDauerEinesUrlaubstages == 0 ) ? 0 : ( ( double )mDauer ) / mDauerEinesUrlaubstages; } set { mDauer = ( int )( value * mDauerEinesUrlaubstages ); } }
        }
        #endregion
    }
}
