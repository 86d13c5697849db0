using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using System.Windows.Input;
using Cytanex.TimeSafeZeiterfassung.Common;

using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cursor = System.Windows.Forms.Cursor;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Dialog für das Splash
    /// </summary>
	public partial class Splash : Form
	{
        /// <summary>
        /// Set when closing is requested while the display timer is still running; the next tick
        /// then closes the form.
        /// </summary>
        bool mBeenden;

		/// <summary>
		/// Zeigt das Splash an
		/// </summary>
        /// <param name="pAnzeigeZeit">Zeit in Millisekunden, die das Splash angezeigt werden soll. Empfohlen sind >= 1200</param>
		public static void _Starten( int pAnzeigeZeit )
		{
			// With a debugger attached the splash is never shown.
			if ( !Debugger.IsAttached )
			{
				mSplash.mTimerAbschalten.Interval = pAnzeigeZeit;
				mSplash.Show();
				mSplash.BringToFront();
				mSplash.Refresh();

				Thread.Sleep( 200 );
			}
		}


        /// <summary>
        /// Beendet das Splash. Zuerst wird die Anzeigezeit weiter heruntergezählt
        /// </summary>
        public static void _Beenden()
        {
            mSplash.Beenden();

        }


        /// <summary>
        /// Beendet das Splash.
        /// </summary>
        /// <param name="pSofortBeenden">true: Schließt das Splash direkt, false:Schließt das Splash nach einer einstellbaren Zeit</param>
        public static void _Beenden( bool pSofortBeenden )
        {
            mSplash.Beenden();

            if ( pSofortBeenden )
            {
                mSplash.Dispose();
            }
        }


        private void Beenden()
        {
            // A running timer means the minimum display time has not passed, so closing is left to
            // the tick.
            if ( mTimerAbschalten.Enabled )
            {
                mBeenden = true;
            }
            else
            {
                Close();
            }
            
        }

		private Splash()
		{
			InitializeComponent();

			mLabelStatus.Text = "";

		}


		private void mTimerAbschalten_Tick( object sender, EventArgs e )
		{
			// The timer fires once. Without a pending close request the splash stays up, and the
			// next Beenden closes it at once.
			mTimerAbschalten.Enabled = false;
			if ( mBeenden )
			{	
				Close();
			}
		}

		private void Splash_Load( object sender, EventArgs e )
		{
			mTimerAbschalten.Enabled = true;
						          
			string lVersion = BcSystemeinstellungen.ProgrammVersionMitBeta;
			mLabelVersion.Text = string.Format( mLabelVersion.Text, lVersion.ToString() );
            
		}



		/// <summary>
		/// Setzt den InfoStatus im Spash
		/// </summary>
		internal static void _SetzeInfoText( string pInfo )
		{
			mSplash.mLabelStatus.Text = pInfo;
			mSplash.Refresh();
		}

		
	}
}
