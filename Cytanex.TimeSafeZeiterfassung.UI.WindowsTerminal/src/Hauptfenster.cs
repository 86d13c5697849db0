/*
 * The terminal's main window. On load it restores the saved window state and builds the global
 * data, and it stops early if the database needs an update; otherwise it starts the identification
 * server and the clock and tries to log in the Windows user automatically. Each panel type is
 * created once and cached, and AktivierePanel swaps the start panel and the order-booking panel in
 * the container. RFID or fingerprint reads come from the server thread, are passed to the UI
 * thread, and either show a failure on the start panel or switch to booking. While someone is
 * identified, a timeout timer logs them out; panels restart it through events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels;
using PanelBasis = Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels.PanelBasis;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	/// <remarks />
	public partial class Hauptfenster : Form
	{
		/// <summary>
		/// The panel currently shown in the container; it is null until the first AktivierePanel
		/// call, and Abmelden depends on it being set.
		/// </summary>
		private PanelBasis mAktivesPanel;
		/// <summary>
		/// Set only after an identification through the reader or the start panel. After the
		/// automatic Windows login in Load it stays false, so TimeoutTimerNeuStarten never starts
		/// the timer for that login.
		/// </summary>
		private bool mTimeoutTimerAktiv;
		/// <summary>
		/// Created once by InitialisiereIdentifikationsServer; until then
		/// StarteIdentifikationsserverNeu does nothing because of the null-conditional calls.
		/// </summary>
		private IIdentifikationsServer mServer;

		/// <summary>
		/// Keyed by panel type name; the instances live as long as the window, so their event
		/// handlers are attached only once.
		/// </summary>
		private readonly Dictionary<string, PanelBasis> mDetailControls =
			new Dictionary<string, PanelBasis>();

		/// <remarks />
		public Hauptfenster()
		{
			this.InitializeComponent();
			LadeStyle();
		}

		/// <summary>
		/// Loads the Infragistics application style from the embedded TSZ resource bytes; the
		/// stream is only needed while the style is loaded.
		/// </summary>
		private void LadeStyle()
		{
			using (var stream = new MemoryStream(global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.TSZ))
			{
				Infragistics.Win.AppStyling.StyleManager.Load(stream);
			}
		}

		private void Hauptfenster_Load(object sender, EventArgs e)
		{
			Size = Properties.Settings.Default.HauptFensterSize;
			Location = Properties.Settings.Default.HauptFensterLocation;
			WindowState = Properties.Settings.Default.HauptFensterWindowState;
			// Corrects saved values that would leave the window minimized, off every screen or
			// smaller than the minimum size.
			FormHilfsfunktionen.StelleSichtbarkeitSicher(this);
			Show();
			Programm.GlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);

			// PrüfeDBVersion calls Application.Exit, but that does not end this method. The
			// repeated check returns here, so the server, timers and login are never started on an
			// outdated database.
			PrüfeDBVersion();
			if (BcDBUpdates.IstDBUpdateNotwendig(Programm.GlobaleDaten.SystemEinstellungen))
			{
				return;
			}

			InitialisiereIdentifikationsServer();

			mTimerUhr.Start();
			mTimeoutTimer.Stop();
			// Seconds are converted to milliseconds, e.g. 120 s becomes 120000. A setting of 0
			// would fail here, because a Windows Forms timer interval must be at least 1.
			mTimeoutTimer.Interval = Programm.GlobaleDaten.Einstellungen.AuftragsZeiterfassungTimeoutInSek * 1000;

			using (var Db = Programm.GlobaleDaten.NeueTSZDB)
			{
				if (IdentifiziereAngemeldetenBenutzerAutomatisch(Db))
				{
					WechslePanelNachIdentifikation(Programm.GlobaleDaten.AngemeldeterMitarbeiter);
				}
				else
				{
					AktivierePanel(PanelKeys.PanelStart);
				}
			}
		}

		/// <summary>
		/// Tries the Windows account name first. If no employee matches, it looks up that name as a
		/// SamAccountName in Active Directory and tries the account's UserPrincipalName. The result
		/// is stored in the global data and true means someone was found.
		/// </summary>
		private bool IdentifiziereAngemeldetenBenutzerAutomatisch(TSZDB pDB)
		{
			// den Benutzernamen aus Windows prüfen (Entwickleranmeldung)
			using (var CurrentUser = WindowsIdentity.GetCurrent())
			{
				Programm.GlobaleDaten.AngemeldeterMitarbeiter = BcMitarbeiter.PrüfeAnmeldung(pDB, CurrentUser.Name, null, true);
				if (Programm.GlobaleDaten.AngemeldeterMitarbeiter == null)
				{
					// im Active Directory prüfen (anwenderanmeldung)
					using (var Benutzer = UserPrincipal.FindByIdentity(
						UserPrincipal.Current.Context, IdentityType.SamAccountName, CurrentUser.Name))
					{
						Programm.GlobaleDaten.AngemeldeterMitarbeiter =
							BcMitarbeiter.PrüfeAnmeldung(pDB, Benutzer.UserPrincipalName, null, true);
					}
				}
			}

			// wenn ein Benutzer angemeldet wurde, fortfahren
			return Programm.GlobaleDaten.AngemeldeterMitarbeiter != null;
		}

		private void PrüfeDBVersion()
		{
			if (BcDBUpdates.IstDBUpdateNotwendig(Programm.GlobaleDaten.SystemEinstellungen))
			{
				var DBVersion = Programm.GlobaleDaten.SystemEinstellungen.DBVersion;
				var ProgVersion = BcSystemeinstellungen.ProgrammVersion;

				// The database version gets a "V " prefix, e.g. 12 becomes "V 12", next to the
				// program version.
				var Meldung = string.Format(Properties.Resources.DBVersionUngültig, "V " + DBVersion, ProgVersion);

				MessageBox.Show(this, Meldung, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
			}
		}

		/// <summary>
		/// Fires every 1000 ms and shows Programm.AktuelleZeit, which falls back to the local clock
		/// when no server clock is set.
		/// </summary>
		private void mTimerUhr_Tick(object sender, EventArgs e)
		{
			var ServerZeit = Programm.AktuelleZeit;
			mStatusBar.Text = string.Format("Serveruhrzeit: {0}",
			                                ServerZeit.ToString(Konstanten.DatumsFormat
				                                .VollesFormatMitWochenTagMitStundenMinutenSekunden));
		}

		/// <summary>
		///     Spielt an Hand des übergebenen Parameters funktionsabhängige Ünsch ein
		/// </summary>
		/// <param name="pStartOderStop"></param>
		private void SpieleSound(bool pStartOderStop)
		{
			var SoundPlayer = new SoundPlayer();
			if (pStartOderStop)
			{
				SoundPlayer.Stream = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.Yes;
			}
			else
			{
				SoundPlayer.Stream = global::Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties.Resources.No;
			}

			SoundPlayer.Play();
		}

		/// <summary>
		/// The start key also clears the logged-in employee; any other unknown key throws.
		/// </summary>
		private void AktivierePanel(string pSchlüssel)
		{
			PanelBasis PBasis = null;
			switch(pSchlüssel)
			{
				case PanelKeys.PanelStart:
					PBasis = NeuerPanel<PanelStart>();
					Programm.GlobaleDaten.AngemeldeterMitarbeiter = null;
					break;
				case PanelKeys.PanelAuftragsbuchung:
					PBasis = NeuerPanel<PanelAuftragsbuchung>();
					break;
				default:
					throw new NotImplementedException("Unbekanntes Panel");
			}

			// Only a switch to a different instance deactivates the old panel. Activating the same
			// panel again skips DeAktivieren but still calls Aktivieren.
			if (PBasis != mAktivesPanel)
			{
				if(mAktivesPanel != null)
				{
					mAktivesPanel.DeAktivieren();
				}
				mAktivesPanel = PBasis;
			}

			// The container holds only the active panel. Clear removes the old one without
			// disposing it, so the cached instance can be shown again.
			if (!mPanelContainer.ClientArea.Controls.Contains(mAktivesPanel))
			{
				mPanelContainer.ClientArea.Controls.Clear();
				mPanelContainer.ClientArea.Controls.Add(mAktivesPanel);
				mAktivesPanel.Dock = DockStyle.Fill;
			}
			
			// The header is set before Aktivieren so it already shows the current employee or the
			// window title.
			SetzeKopfbereich();
			Refresh();
			mAktivesPanel.Aktivieren();
		}

		/// <summary>
		/// The key is the type name, e.g. PanelStart gives "PanelStart", the same text as the
		/// PanelKeys constant. Only the start panel gets the MitarbeiterIdentifiziert handler.
		/// </summary>
		private TPanel NeuerPanel<TPanel>() where TPanel : PanelBasis, new()
		{
			var SchlüsselPanel = typeof(TPanel).Name;

			if (!mDetailControls.ContainsKey(SchlüsselPanel))
			{
				mDetailControls[SchlüsselPanel] = new TPanel();
				mDetailControls[SchlüsselPanel].TimeoutAufgeschoben += Panel_TimeoutAufgeschobenHandler;
				mDetailControls[SchlüsselPanel].Abmelden += Panel_AbmeldenHandler;
				if(mDetailControls[SchlüsselPanel] is PanelStart)
				{
					((PanelStart)mDetailControls[SchlüsselPanel]).MitarbeiterIdentifiziert += Panel_MitarbeiterIdentifiziertHandler;
				}
			}

			return (TPanel)mDetailControls[SchlüsselPanel];
		}

		private void Panel_AbmeldenHandler(PanelBasis pQuelle, PanelBasis.AbmeldenEventArgs pArgumente)
		{
			Abmelden();
			AktivierePanel(PanelKeys.PanelStart);
		}

		/// <summary>
		/// Ends the login: it clears the always-on-top state, the timeout, the employee and the
		/// photo, then writes the status text (empty by default) to the panel that is still active.
		/// </summary>
		private void Abmelden(string pStatusText = "")
		{
			TopMost = false;
			mTimeoutTimer.Stop();
			mTimeoutTimerAktiv = false;
			Programm.GlobaleDaten.AngemeldeterMitarbeiter = null;
			mPictureboxFoto.Image = null;
			mAktivesPanel.SetzeStatus(pStatusText);
		}

		private void WechslePanelNachIdentifikation(TBenutzer pMitarbeiter)
		{
			Programm.GlobaleDaten.AngemeldeterMitarbeiter = pMitarbeiter;
			// A null employee is stored but causes no panel switch.
			if (pMitarbeiter == null)
			{
				return;
			}

			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.Refresh();

			// Setting TopMost and clearing it at once lifts the window above the others without
			// keeping it on top.
			TopMost = true;
			TopMost = false;

			AktivierePanel(PanelKeys.PanelAuftragsbuchung);
		}

		private void Panel_MitarbeiterIdentifiziertHandler(
			PanelStart pQuelle, PanelStart.MitarbeiterIdentifiziertEventArgs pArgumente)
		{
			WechslePanelNachIdentifikation(pArgumente.Mitarbeiter);
			mTimeoutTimerAktiv = true;
			TimeoutTimerNeuStarten();
		}

		private void SetzeKopfbereich()
		{
			var ebene1 = "";
			Image bild = null;
			if (Programm.GlobaleDaten.AngemeldeterMitarbeiter == null)
			{
				ebene1 = Text;
			}
			else
			{
				ebene1 = Programm.GlobaleDaten.AngemeldeterMitarbeiter._Name;
				bild = Programm.GlobaleDaten.AngemeldeterMitarbeiter.Passbild;
			}

			mLabelBereich.Text = ebene1;

			mPictureboxFoto.Image = bild;
			// Without a photo the label moves to the photo's X position; with one it sits to its
			// right, e.g. photo at X=5 and 80 wide puts the label at X=85.
			if (bild == null)
			{
				mPictureboxFoto.Visible = false;
				mLabelBereich.Location = new Point(mPictureboxFoto.Location.X, mLabelBereich.Location.Y);
			}
			else
			{
				mPictureboxFoto.Visible = true;
				mLabelBereich.Location =
					new Point(mPictureboxFoto.Location.X + mPictureboxFoto.Width, mLabelBereich.Location.Y);
			}
		}

		/// <summary>
		/// Startet nach allen Aktionen während der Bedienung den Timer für den Timeout neu.
		/// Somit wird in diesem Fall der Fensterzustand nicht zurückgesetzt.
		/// </summary>
		private void TimeoutTimerNeuStarten()
		{
			// Stopping and starting again restarts the full interval; with the flag cleared the
			// timer only stops.
			mTimeoutTimer.Stop();
			if (mTimeoutTimerAktiv)
			{
				mTimeoutTimer.Start();
			}
		}

		private void Panel_TimeoutAufgeschobenHandler(PanelBasis pQuelle,
			PanelBasis.TimeoutAufgeschobenEventArgs pArgumente)
		{
			TimeoutTimerNeuStarten();
		}

		private void mTimeoutTimer_Tick(object sender, EventArgs e)
		{
			// Reads the name before Abmelden clears the employee, so someone must be logged in. The
			// message is set on the start panel once it is shown, as after a failed identification.
			var Status = string.Format("'{0}' wurde automatisch abgemeldet", Programm.GlobaleDaten.AngemeldeterMitarbeiter._Name);
			Abmelden();
			AktivierePanel(PanelKeys.PanelStart);
			mAktivesPanel.SetzeStatus(Status);
		}

		#region RFID / Fingerabdruckleser

		/// <summary>
		/// Handlers are attached after Starte; the guard ensures only one server is ever created.
		/// </summary>
		private void InitialisiereIdentifikationsServer()
		{
			if(mServer != null)
			{
				return;
			}

			mServer = BcIdentifikationsserver.Server(ErzeugeVorschau);
			mServer.Starte();
			mServer.IdentifikationGelesen += mServer_IdentifikationGelesen;
			mServer.FehlerAufgetreten += mServer_FehlerAufgetreten;
		}

		public void StarteIdentifikationsserverNeu()
		{
			mServer?.Stoppe();
			mServer?.Starte();
		}

		/// <summary>
		/// Runs itself again on the UI thread with the blocking Invoke, then shows the error and
		/// stops the server.
		/// </summary>
		private void mServer_FehlerAufgetreten(
			IIdentifikationsServer pQuelle, FehlerAufgetretenEventArgs pParameter)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					mServer_FehlerAufgetreten(pQuelle, pParameter);
				}));
				return;
			}

			ExceptionBehandlung.Anzeigen(pParameter.Exception);
			mServer.Stoppe();
		}

		private void mServer_IdentifikationGelesen(
			IIdentifikationsServer pQuelle, IdentifikationGelesenEventArgs pParameter)
		{
			if (InvokeRequired)
			{
				// BeginInvoke queues the read on the UI thread without waiting; the server thread
				// then sleeps 1000 ms before it returns.
				BeginInvoke(new IdentifikationGelesenEventHandler<IdentifikationGelesenEventArgs>(mServer_IdentifikationGelesen), pQuelle, pParameter);
				Thread.Sleep(1000);
				return;
			}

			// Any previous login ends first, even when this read fails.
			Abmelden();
			TBenutzer Mitarbeiter = null;
			using (var Db = Programm.GlobaleDaten.NeueTSZDB)
			{
				// An RFID takes priority; a fingerprint is searched only when the RFID is empty.
				// With neither, no employee is found and the failure path runs.
				if (string.IsNullOrEmpty(pParameter.RFID))
				{
					if (pParameter.Fingerabdruck != null)
					{
						Mitarbeiter = BcMitarbeiter.SucheMitarbeiterMitFingerabdruck(Db, pParameter.Fingerabdruck, 50)
													  .FirstOrDefault();
					}
				}
				else
				{
					Mitarbeiter = Db.SucheMitarbeiter(pRFID: pParameter.RFID).FirstOrDefault();
				}

				if (Mitarbeiter == null)
				{
					AktivierePanel(PanelKeys.PanelStart);
					mAktivesPanel.SetzeStatus("Identifikation fehlgeschlagen");
					SpieleSound(pStartOderStop:false);
					return;
				}

				// Employees whose leaving date has passed are refused, and the status shows their
				// name.
				if (Mitarbeiter.IstAusgetreten(DateTime.Now))
				{
					AktivierePanel(PanelKeys.PanelStart);
					mAktivesPanel.SetzeStatus($"'{Mitarbeiter._Name}' ist ausgetreten!");
					Mitarbeiter = null;
					SpieleSound(pStartOderStop: false);
					return;
				}

				SpieleSound(pStartOderStop: true);
				WechslePanelNachIdentifikation(Mitarbeiter);
				mTimeoutTimerAktiv = true;
				TimeoutTimerNeuStarten();
			}
		}

		/// <summary>
		/// Reading Handle creates the window handle of a PictureBox that is never added to a form.
		/// </summary>
		private IntPtr ErzeugeVorschau()
		{
			var Vorschau = new PictureBox();
			return Vorschau.Handle;
		}

		#endregion

		private void Hauptfenster_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cleanup errors are swallowed so the window settings are still saved.
			try
			{
				BcPCLeser.LöscheFingerabdruckBilder();
				FacService.Stoppe();

			}
			catch (Exception pException)
			{	
				// alle Fehler unterdrücken
			}

			// Saves the values that Hauptfenster_Load restores; save errors are ignored so closing
			// goes on.
			try
			{
				Properties.Settings.Default.HauptFensterWindowState = WindowState;
				Properties.Settings.Default.HauptFensterSize = Size;
				Properties.Settings.Default.HauptFensterLocation = Location;
				Properties.Settings.Default.Save();
			}
			catch (Exception ex)
			{
				// alle Fehler unterdrücken
			}
		}
	}
}
