/*
 * Main window of the administration tool, built from one navigation bar and a detail area that
 * shows one panel at a time. On load it reads and checks the settings, shows the window, obtains a
 * database connection, creates Programm.GlobaleDaten, adds plugin items to the navigation bar,
 * checks database version and licence, signs the user in and may offer a database backup; a failed
 * step ends the program. Once the window is shown, it selects a first navigation entry, starts the
 * clock and request timers and may start a background check of the latest closures. Clicking an
 * entry routes through AktiviereDetailControl, which takes panels from a per-type cache and swaps
 * the active one. Closing through Application.Exit or Restart is deferred by cancelling the event
 * and posting Close, and a normal close saves the window geometry and stops the service.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex4.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Dies ist das Hauptfenster der Administrationstools
	/// </summary>
	public class HauptFenster : Form
	{

		#region [ Enums ] ==================================================

		/// <summary>
		/// Definiert mögliche Panels
		/// </summary>
		public struct PanelKeys
		{
			/// <summary>
			/// Each value equals the Key of a navigation group or item set in InitializeComponent,
			/// and AktiviereDetailControl switches on the item keys, so a key changed here must
			/// also change there.
			/// </summary>
			public const string GruppeZeitkontrolle = "Zeitkontrolle";
			public const string Anwesenheit = "Anwesenheit";
			public const string Zeiteinträge = "Zeiteinträge";
			public const string Buchungen = "Buchungen";
			public const string Tagessummen = "Tagessummen";
			public const string Buchungsübersicht = "Buchungsübersicht";
			public const string Jahresübersicht = "Jahresübersicht";
			public const string Anträge = "Anträge";

			public const string GruppePersonal = "Personal";
			public const string Benutzer = "Benutzer";
			public const string OrgEinheiten = "OrgEinheiten";
			/// <summary>
			/// Holds the same text as ZeitModelle; this one indexes Navigation.Groups, the other is
			/// an item key inside that group, so the two lookups do not collide.
			/// </summary>
			public const string GruppeArbeitsModell = "Zeitmodelle";
			public const string Feiertage = "Feiertage";
			public const string ZeitModelle = "Zeitmodelle";
			public const string BuchungsArten = "BuchungsArten";
			public const string StempelFunktionen = "StempelFunktionen";
			public const string FehlerTexte = "FehlerTexte";
			public const string AntragsArten = "AntragsArten";

			public const string GruppeSystem = "System";
			public const string BerichtDesigner = "BerichtDesigner";
			/// <summary>
			/// The item with this key sits in the Personal group in InitializeComponent, and
			/// Authentifiziere looks it up there.
			/// </summary>
			public const string Berechtigungen = "Berechtigungen";
			public const string Einstellungen = "Einstellungen";
			public const string Geräte = "Geräte";
			public const string DatenLöschen = "DatenLöschen";
			public const string ProtokollAnzeigen = "ProtokollAnzeigen";

			public const string GruppeHilfe = "Hilfe";
			public const string Bedienungsanleitung = "Bedienungsanleitung";
			/// <summary>
			/// Contains a hyphen, matching the item key in InitializeComponent exactly.
			/// </summary>
			public const string KnowledgeBase = "Knowledge-Base";
			public const string SupportAnfrage = "Support-Anfrage";
			public const string Fernwartung = "Fernwartung";
			public const string About = "About";
			public const string GruppeIndividualFunktionen = "IndividualFunktionen";
			/// <summary>
			/// Every plugin item gets this same key; AktiviereDetailControl tells plugins apart by
			/// the IPlugin stored in the item's Tag.
			/// </summary>
			public const string IndividualFunktion = "IndividualFunktion";

			public const string GruppeAuftragszeit = "Auftragszeit";
			public const string Aufträge = "Aufträge";
			public const string Arbeitsschritte = "Arbeitsschritte";
			public const string Kostenstellen = "Kostenstellen";
			public const string Auftragsbuchungen = "Auftragsbuchungen";

			/// <summary>
			/// No navigation item has this key; Navigation_ItemClick uses it when called without an
			/// item, as InitialeNavigation does.
			/// </summary>
			public const string LeererPanel = "LeererPanel";

			public const string GruppePlanung = "GruppePlanung";

			public const string PlanungEinsatzplanung = "PlanungEinsatzplanung";
			public const string PlanungDienstpläne = "PlanungDienstpläne";
		}

		#endregion

		#region [ Member ] =================================================

		/// <summary>
		/// Base window title taken from the designer text, extended once with the customer name in
		/// PrüfeLizenz; Navigation_ItemClick appends the item text to it for the current panel.
		/// </summary>
		private string mFormularTitel;

		/// <summary>
		/// Kept as a separate appearance so mTimerUhrzeit_Tick can switch the clock label back
		/// after a large deviation.
		/// </summary>
		private AppearanceBase mAppLabelUhrzeitGut;
		/// <summary>
		/// Red background used when the clock deviation exceeds 30 seconds.
		/// </summary>
		private AppearanceBase mAppLabelUhrzeitSchlecht;

		/// <summary>
		/// Makes the warning on expanding the Zeitmodelle group appear only on the first expansion
		/// during the window's lifetime.
		/// </summary>
		private bool mMeldungGruppeArbeitsModellWurdeangezeigt = false;

		/// <summary>
		/// Set when Application.Exit or Restart asked the window to close (see HauptFenster_FormClosing).
		/// </summary>
		private bool mBeendenAngefordert = false;

		/// <summary>
		/// enthält die Subformulare, die im Frame des Hauptformulars angezeigt werden
		/// </summary>
		private Dictionary<string, PanelBasis> mDetailControls = new Dictionary<string, PanelBasis>();

		/// <summary>
		/// Bestimmt welches Detailformular gerade im Detailframe angezeigt wird
		/// </summary>
		private PanelBasis mDetailControl;

		/// <summary>
		/// Wann das Uhrabgleich das nächste Mal stattfinden soll
		/// </summary>
		private DateTime mNächsterUhrenabgleichFälligAm = new DateTime();

		#endregion


		#region [ Ereignis Methoden ] ========================================

		#region [ Konstruktoren ] ============================================

		/// <summary>
		/// Der Konstruktor
		/// </summary>
		public HauptFenster()
		{
			// Set before InitializeComponent so it is already in place when the controls are
			// created.
			DrawUtility.UseGDIPlusTextRendering = false;

			this.InitializeComponent();

			// Assigned after InitializeComponent, since Navigation exists only from then on.
			this.Navigation.DrawFilter = new IG_KeinFocusRect();

			this.mLabelBenutzername.Text = "";
			this.mLabelZeit.Text = "";

			// Captured before PrüfeLizenz appends the customer name, so later titles are built
			// from the designer text.
			this.mFormularTitel = this.Text;

			// The splash is closed in FMain_Load after the window is shown, and again with
			// _Beenden(true) before any dialog that must not be covered by it.
			Dialoge.Splash._Starten(5000);

			// Clonen um den LabelZeit im Fehlerfalle umzufärben
			this.mAppLabelUhrzeitGut = (AppearanceBase)this.mLabelZeit.Appearance.Clone();
			// Two separate clones, so recolouring the bad appearance does not change the good one
			// or the label's own appearance.
			this.mAppLabelUhrzeitSchlecht = (AppearanceBase)this.mLabelZeit.Appearance.Clone();
			this.mAppLabelUhrzeitSchlecht.BackColor = System.Drawing.Color.Red;
			this.mAppLabelUhrzeitSchlecht.ForeColor = System.Drawing.Color.Black;

		}
		#endregion

		#region [ FMain_Load ] ===============================================

		/// <summary>
		/// Wird beim Laden des Formulars aufgerufen
		/// </summary>
		private void FMain_Load(object sender, EventArgs e)
		{
			// Any exception in the startup sequence ends here: the splash is closed, the error is
			// shown and the window is closed.
			try
			{
				Dialoge.Splash._SetzeInfoText(Resources.SplashLadePersönlicheEinstellungen);
				ApplikationsEinstellungen lApplikationsEinstellungen;
				TSZDB lDB;

				#region Prüfen, ob die Einstellungsdatei gelesen werden kann
				try
				{
					// The value is read only so that an unreadable settings file fails at this
					// point and is reported as ERR_UISettingsFile with the original exception
					// inside.
					string lTest = Properties.Settings.Default.NEU;
				}
				catch (Exception lEx)
				{
					throw new FacException(FacException.ExDetail.ERR_UISettingsFile, null, lEx);
				}
				#endregion

				InfragisticsControlsÜbersetzer.Übersetze();

				LadeStyle();

				// Fills the language combo and selects the two-letter code of the current UI
				// culture, for example "de".
				FülleSprachenAb(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);

				this.Size = Properties.Settings.Default.HauptFensterSize; ;
				this.Location = Properties.Settings.Default.HauptFensterLocation;
				this.WindowState = Properties.Settings.Default.HauptFensterWindowState;
				// Runs after the saved size, location and state are applied, so a stored position
				// off the current screens can still be corrected.
				FormHilfsfunktionen.StelleSichtbarkeitSicher(this);

				// Attached only after the saved geometry has been applied, so applying it does not
				// run the handler and start the clock timer.
				this.Resize += HauptFenster_Resize;

				Dialoge.Splash._SetzeInfoText(Resources.SplashLadeHauptfenster);
				BcPCLeser.LöscheFingerabdruckBilder();

				// The window is shown before the database work begins; dialogs below use
				// Programm.Hauptfenster or this as owner.
				this.Show();
				Dialoge.Splash._Beenden();

				Dialoge.Splash._SetzeInfoText(Resources.SplashDBVerbinden);

				// Einstellungen lesen und überprüfen
				lApplikationsEinstellungen = ApplikationsEinstellungen.Lesen();
				// Returns null when no usable connection was obtained; the paths that return null
				// have already called Application.Exit or Application.Restart or cleared the
				// connection.
				lDB = this.PrüfeMindestEinstellungen(lApplikationsEinstellungen);

				if (lDB is null)
				{
					// Application.Exit raises FormClosing with ApplicationExitCall, which
					// HauptFenster_FormClosing cancels and turns into a posted Close, and sets the
					// flag that makes HauptFenster_Shown return early.
					Application.Exit();
					return;
				}

				// Globale Daten erzeugen
				var appDir = AssemblyInfo.AnwendungsVerzeichnis;
				// From here on the rest of the window reads settings, clock, licence and database
				// access through Programm.GlobaleDaten.
				Programm.GlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(lDB, lApplikationsEinstellungen, appDir);
				// A provisional user until Authentifiziere replaces it with the signed-in
				// employee.
				Programm.GlobaleDaten.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser(Environment.UserName);

				// Must run before Authentifiziere, which shows the IndividualFunktionen group only
				// when it already contains items.
				this.SuchePlugins();


				// PrüfeDBVersion either returns true or throws; a thrown FacException reaches the
				// catch at the end of this method.
				if (!PrüfeDBVersion(Programm.GlobaleDaten))
				{
					Application.Exit();
					return;
				}

				BcTSZDB.PrüfeDB(lDB);

				//Lizenzprüfung
				PrüfeLizenz(lDB);

				Dialoge.Splash._SetzeInfoText(Resources.SplashAuthentifizierung);
				// First tries a sign-in with the Windows account, then falls back to the sign-in
				// dialog.
				if (!Authentifiziere(lDB, true))
				{
					Application.Exit();
					return;
				}

				Dialoge.Splash._SetzeInfoText(Resources.SplashLadeDaten);
				// Runs after sign-in, so the backup question only appears once a user has been
				// accepted.
				PrüfeDBSicherung(lDB);

				// Started only when the setting asks for it; HauptFenster_FormClosing stops it.
				if (Programm.GlobaleDaten.Einstellungen.AbgleichStarten)
				{
					FacService.Starte();
				}

			}
			catch (Exception ex)
			{
				// Closes the splash first so the error message is not hidden behind it.
				Splash._Beenden(true);
				ExceptionBehandlung.Anzeigen(ex);
				this.Close();
			}
		}
		#endregion

		#region [ HauptFenster_Shown ] =======================================

		/// <summary>
		/// Runs after the window first appears; skipped when the load sequence has already
		/// requested the end of the program.
		/// </summary>
		private void HauptFenster_Shown(object sender, EventArgs e)
		{
			// Mono raises Shown also when FMain_Load has ended the program.
			if (mBeendenAngefordert)
			{
				return;
			}

			// Chooses the starting panel from the groups Authentifiziere has made visible.
			InitialeNavigation();

			// Ticks every 1000 ms, as set in InitializeComponent, and updates the clock label.
			this.mTimerUhrzeit.Start();

			if (!(Programm.GlobaleDaten.AngemeldeterMitarbeiter is null))
			{
				TBenutzer lMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
				// The right used is the highest Zeitkontrolle value among the employees
				// BcStellvertretungen returns for the signed-in user; only Unterschreiben and
				// Administrieren start the closure check.
				switch ((Berechtigung.RechtZeitkontrolle)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(Programm.GlobaleDaten.NeueTSZDB, Programm.GlobaleDaten, lMitarbeiter), (lBerechtigung) => (int)lBerechtigung.Zeitkontrolle))
				{
					case Berechtigung.RechtZeitkontrolle.Keiner:
						{
							// Zeitkontrolle hat kein Abschlussforumlar, dh. es sind keine Abschlüsse zu prüfen
							break;
						}
					case Berechtigung.RechtZeitkontrolle.Anzeigen:
						{
							// Zeitkontrolle hat kein Abschlussforumlar, dh. es sind keine Abschlüsse zu prüfen
							break;
						}
					case Berechtigung.RechtZeitkontrolle.Bearbeiten:
						{
							// Zeitkontrolle hat kein Abschlussforumlar, dh. es sind keine Abschlüsse zu prüfen
							break;
						}
					case Berechtigung.RechtZeitkontrolle.Unterschreiben:
						{
							// Passes the org units with full access, so the worker limits its
							// search to them; DoWork reads the argument with "as List<Guid>", so
							// any other type becomes null.
							mWorkerAbschlüsse.RunWorkerAsync(Programm.GlobaleDaten.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung.VollzugriffOrgeinheiten);
							break;
						}
					case Berechtigung.RechtZeitkontrolle.Administrieren:
						{
							// Without an argument DoWork receives null for the org unit list.
							mWorkerAbschlüsse.RunWorkerAsync();
							break;
						}
				}
			}

			// Closes the splash before the request timer starts its first check, 5000 ms later by
			// the designer interval.
			Dialoge.Splash._Beenden(true);

			// Antragsprüfung starten
			this.mTimerAntragsprüfung.Start();
		}
		#endregion

		#region [ InitialeNavigation ] =======================================

		/// <summary>
		/// Walks the groups in their designer order and stops at the first visible group with a
		/// visible item, which is expanded and made active. When that item is Zeiteinträge,
		/// Buchungen is activated and opened instead; for any other item the item is only
		/// highlighted and Navigation_ItemClick runs with a null item, which shows the empty panel.
		/// For example, a user who sees only the Hilfe group gets Bedienungsanleitung highlighted
		/// without its link being opened. If no visible group has a visible item, nothing is
		/// selected.
		/// </summary>
		private void InitialeNavigation()
		{
			// Zuerst das erste Item der ersten aktiven Gruppe aktivieren
			foreach (UltraExplorerBarGroup lGruppe in this.Navigation.Groups)
			{
				if (lGruppe.Visible)
				{
					foreach (UltraExplorerBarItem lItem in lGruppe.Items)
					{
						if (lItem.Visible)
						{
							lGruppe.Expanded = true;
							this.Navigation.ActiveGroup = lGruppe;

							// Case-sensitive exact match, since ignoreCase is false.
							if (string.Compare(lItem.Key, HauptFenster.PanelKeys.Zeiteinträge, false) == 0)
							{
								// The Buchungen item is taken directly from the group, without
								// checking its own visibility.
								this.Navigation.ActiveItem = lGruppe.Items[HauptFenster.PanelKeys.Buchungen];
								this.Navigation_ItemClick(this.Navigation, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(this.Navigation.ActiveItem));
							}
							else
							{
								this.Navigation.ActiveItem = lItem;
								this.Navigation_ItemClick(this.Navigation, new ItemEventArgs(null));
							}

							return;
						}
					}
				}
			}
		}
		#endregion


		#region [ PrüfeDBSicherung ] =========================================

		/// <summary>
		/// Asks whether to back up the database when the last backup is older than the configured
		/// number of days or when no backup is known. A threshold of zero or less turns the check
		/// off. Example: threshold 7 and a last backup 8.5 days ago give TotalDays 8.5 &gt; 7, so
		/// the question is shown; 6 days ago shows nothing.
		/// </summary>
		private void PrüfeDBSicherung(TSZDB pDB)
		{
			int lWarnschwelle = Programm.GlobaleDaten.SystemEinstellungen.DBBackupMaxAlterInTagen;

			if (lWarnschwelle <= 0)
			{
				return;
			}

			DateTime? lLetztesBackup = TSZDBEx.LetztesBackup(pDB);
			bool lDatenbankGesichern = false;

			if (lLetztesBackup.HasValue == true)
			{
				// Uses the application clock rather than DateTime.Now, so the age is measured in
				// that clock's time.
				if (Programm.GlobaleDaten.Uhr.AktuelleZeit.Subtract(lLetztesBackup.Value).TotalDays > lWarnschwelle)
				{
					lDatenbankGesichern = Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.DatenbankSeitWocheNichtGesichert, Resources.DatenbankSicherung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) == DialogResult.Yes;
				}
			}
			else
			{
				// With no recorded backup the question is asked on every start while the threshold
				// is above zero.
				lDatenbankGesichern = Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.DatenbankNieGesichert, Resources.DatenbankSicherung, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null) == DialogResult.Yes;
			}

			if (lDatenbankGesichern)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					// The backup runs on Programm.GlobaleDaten.NeueTSZDB, not on the pDB passed
					// in; a failure propagates to FMain_Load after the finally block has reset the
					// cursor.
					TSZDBEx.BackupDB(Programm.GlobaleDaten.NeueTSZDB);
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				// Reached only when BackupDB returned without an exception.
				Dialoge.Meldungen.ZeigeMeldungAn(this, Resources.DatenbankErfolgreichGesichert, Resources.DatenbankSicherung, MessageBoxButtons.OK, MessageBoxIcon.Information, null);
			}
		}
		#endregion

		#region [ Authentifiziere ] ==========================================

		/// <summary>
		/// Überprüft ob sich jemand anmelden soll und passt in diesem Fall entsprechend UI und Berechtigungen an
		/// </summary>
		private bool Authentifiziere(TSZDB pDB, bool pAutomatisch)
		{
			// Signs a user in and then sets the visibility of every navigation group and several
			// items from the user's rights and the licence modules. Returns false when the dialog
			// is cancelled, leaving the previous user and navigation unchanged; otherwise clears
			// the active selection, so the caller must choose a new entry.
			TBenutzer lMitarbeiter = null;
			Berechtigung.Recht lBerechtigungArbeitsmodell;
			Berechtigung.RechtZeitkontrolle lBerechtigungZeitkontrolle;
			Berechtigung.RechtEinsatzplanung lBerechtigungEinsatzplanung;
			Berechtigung.RechtAufAuftragszeiten lBerechtigungAufAuftragszeiten;
			Berechtigung.RechtAufPersonal lBerechtigungPersonal;
			Berechtigung.Recht lBerechtigungSystem;
			Berechtigung.Recht lBerechtigungPlugins;
			DialogResult lStatus = DialogResult.None;

			if (pAutomatisch == true)
			{
				using (System.Security.Principal.WindowsIdentity lIdentity = System.Security.Principal.WindowsIdentity.GetCurrent())
				{
					lMitarbeiter = BcMitarbeiter.PrüfeAnmeldung(pDB, lIdentity.Name);
				}
			}

			if (lMitarbeiter is null)
			{
				// Closes the splash so the sign-in dialog is not covered by it.
				Dialoge.Splash._Beenden(true);
				lStatus = AnmeldeDialog.Anzeigen(this, pDB, out lMitarbeiter);

				switch (lStatus)
				{
					case DialogResult.OK:
						{
							Programm.GlobaleDaten.AngemeldeterMitarbeiter = lMitarbeiter;
							break;
						}

					case DialogResult.Retry:
						{
							// The Retry result from the dialog continues with a super user named
							// after the Windows user.
							Programm.GlobaleDaten.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser(Environment.UserName);
							break;
						}

					default:
						{
							return false;
						}
				}
			}
			else
			{
				Programm.GlobaleDaten.AngemeldeterMitarbeiter = lMitarbeiter;
			}

			// Cleared before groups are hidden, so no entry of a group that may now be invisible
			// stays active.
			this.Navigation.ActiveGroup = null;
			this.Navigation.ActiveItem = null;

			var lBerechtigung = Programm.GlobaleDaten.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung;

			// Computed once and used for every right below; each right is the highest value over
			// all these employees.
			var lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);

			lBerechtigungArbeitsmodell = (Berechtigung.Recht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Arbeitsmodell);
			// Any Arbeitsmodell right above zero shows the group holding Zeitmodelle, Feiertage,
			// BuchungsArten, Kostenstellen, StempelFunktionen, AntragsArten and FehlerTexte.
			Navigation.Groups[HauptFenster.PanelKeys.GruppeArbeitsModell].Visible = (lBerechtigungArbeitsmodell > 0);

			lBerechtigungZeitkontrolle = (Berechtigung.RechtZeitkontrolle)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Zeitkontrolle);
			// Needs at least Anzeigen and the licensed Personalzeiten module.
			Navigation.Groups[HauptFenster.PanelKeys.GruppeZeitkontrolle].Visible = (lBerechtigungZeitkontrolle >= Berechtigung.RechtZeitkontrolle.Anzeigen) && Programm.GlobaleDaten.Lizenz.ModulPersonalzeiten;

			lBerechtigungEinsatzplanung = (Berechtigung.RechtEinsatzplanung)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Einsatzplanung);
			Navigation.Groups[HauptFenster.PanelKeys.GruppePlanung].Visible = (lBerechtigungEinsatzplanung >= Berechtigung.RechtEinsatzplanung.MitarbeiterplanungEinsehen) && Programm.GlobaleDaten.Lizenz.ModulPlanung;
			// The Dienstpläne item needs the higher DienstplanAdministrieren right; the group
			// itself only needs MitarbeiterplanungEinsehen.
			Navigation.Groups[HauptFenster.PanelKeys.GruppePlanung].Items[HauptFenster.PanelKeys.PlanungDienstpläne].Visible = (lBerechtigungEinsatzplanung >= Berechtigung.RechtEinsatzplanung.DienstplanAdministrieren) && Programm.GlobaleDaten.Lizenz.ModulPlanung;

			lBerechtigungAufAuftragszeiten = (Berechtigung.RechtAufAuftragszeiten)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Auftragszeiten);
			Navigation.Groups[HauptFenster.PanelKeys.GruppeAuftragszeit].Visible = (lBerechtigungAufAuftragszeiten > Berechtigung.RechtAufAuftragszeiten.Kein) && Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten;
			// Both items are set by one chained assignment. Example: a right above Kein but below
			// Administrieren shows the group with only Auftragsbuchungen visible.
			Navigation.Groups[HauptFenster.PanelKeys.GruppeAuftragszeit].Items[HauptFenster.PanelKeys.Aufträge].Visible = Navigation.Groups[HauptFenster.PanelKeys.GruppeAuftragszeit].Items[HauptFenster.PanelKeys.Arbeitsschritte].Visible = (lBerechtigungAufAuftragszeiten >= Berechtigung.RechtAufAuftragszeiten.Administrieren) && Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten;

			lBerechtigungPersonal = (Berechtigung.RechtAufPersonal)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Personal);
			Navigation.Groups[HauptFenster.PanelKeys.GruppePersonal].Visible = (lBerechtigungPersonal > Berechtigung.RechtAufPersonal.Kein);
			// With only the lowest right above Kein the group shows just the Benutzer item.
			Navigation.Groups[HauptFenster.PanelKeys.GruppePersonal].Items[HauptFenster.PanelKeys.OrgEinheiten].Visible = (lBerechtigungPersonal >= Berechtigung.RechtAufPersonal.Bearbeiten);
			Navigation.Groups[HauptFenster.PanelKeys.GruppePersonal].Items[HauptFenster.PanelKeys.Berechtigungen].Visible = (lBerechtigungPersonal >= Berechtigung.RechtAufPersonal.Bearbeiten);

			lBerechtigungSystem = (Berechtigung.Recht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.System);
			Navigation.Groups[HauptFenster.PanelKeys.GruppeSystem].Visible = (lBerechtigungSystem > 0);

			lBerechtigungPlugins = (Berechtigung.Recht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, (pBerechtigung) => (int)pBerechtigung.Plugins);
			// The group is shown only if SuchePlugins has put at least one item into it.
			Navigation.Groups[HauptFenster.PanelKeys.GruppeIndividualFunktionen].Visible = (lBerechtigungPlugins > 0) && (Navigation.Groups[HauptFenster.PanelKeys.GruppeIndividualFunktionen].Items.Count > 0);

			// Shows the name followed by the web user name in brackets.
			this.mLabelBenutzername.Text = $"{Programm.GlobaleDaten.AngemeldeterMitarbeiter._Name} ({Programm.GlobaleDaten.AngemeldeterMitarbeiter.WebBenutzerName})";

			return true;
		}
		#endregion

		#region [ SuchePlugins ] =============================================

		/// <summary>
		/// Creates one navigation item per plugin found by BcPlugins and puts it into the group the
		/// plugin names, or into IndividualFunktionen when it names none. A FacException is shown
		/// and the remaining startup continues; any other exception propagates to the catch in
		/// FMain_Load.
		/// </summary>
		private void SuchePlugins()
		{
			IPlugin[] lPlugins;

			try
			{
				lPlugins = BcPlugins.SuchePlugins().ToArray();

				foreach (var lPlugin in lPlugins)
				{
					string lGruppe = lPlugin.AnzeigeInGruppe;

					if (string.IsNullOrEmpty(lGruppe))
					{
						lGruppe = HauptFenster.PanelKeys.GruppeIndividualFunktionen;
					}

					var lItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
					lItem.Key = HauptFenster.PanelKeys.IndividualFunktion;
					((Infragistics.Shared.SubObjectBase)lItem).Tag = lPlugin;
					lItem.Text = lPlugin.Titel;
					lItem.ToolTipText = lPlugin.Beschreibung;
					lItem.Settings.AppearancesLarge.Appearance.Image = lPlugin.Icon;
					this.Navigation.Groups[lGruppe].Items.Add(lItem);
				}
			}
			catch (FacException lEx)
			{
				ExceptionBehandlung.Anzeigen(lEx);
			}
		}
		#endregion

		#region [ PrüfeLizenz ] ==============================================

		/// <summary>
		/// Derives a message and whether the program must end from the licence status, then appends
		/// the customer name to the title. A missing key only asks for activation, an invalid or
		/// expired licence ends the program, and an OK licence ends it only when the active
		/// employees exceed the licensed user count. An unknown status throws
		/// NotImplementedException.
		/// </summary>
		private void PrüfeLizenz(TSZDB pDB)
		{
			string lLizenzMeldung = "";
			// Starts as true, so every case that does not reset it ends the program after the
			// message.
			bool lBeendenWennLizenzMeldung = true;

			TLizenzStatus lLizenzStatus = Programm.GlobaleDaten.Lizenz.LizenzStatus;
			switch (lLizenzStatus)
			{
				case TLizenzStatus.KeinLizenzSchlüssel:
					{
						lLizenzMeldung = Resources.SchlüsselNichtVorhanden + Environment.NewLine + Resources.LizenzBitteAktivieren;
						lBeendenWennLizenzMeldung = false;
						break;
					}
				case TLizenzStatus.LizenzInvalide:
					{
						lLizenzMeldung = Resources.LizenzUngültig;
						break;
					}
				case TLizenzStatus.LizenzAbgelaufen:
					{
						lLizenzMeldung = Resources.LizenzAbgelaufen;
						break;
					}
				case TLizenzStatus.LizenzOk:
					{
						if (BcMitarbeiter.AnzahlAktiveMitarbeiter(pDB) > Programm.GlobaleDaten.Lizenz.AnzahlUser)
						{
							lLizenzMeldung = string.Format(Resources.LizenzAnzahlMAÜberschritten);
						}
						else
						{
							int lTage;

							DateTime lGültigBis = Programm.GlobaleDaten.Lizenz.GültigBis;
							// Days from today's date to GültigBis, whole days only. Example:
							// GültigBis 20 days after today gives 20, which is ≤ 30 and produces
							// the expiry warning; a date already past gives a negative number and
							// also warns.
							lTage = lGültigBis.Subtract(Programm.GlobaleDaten.Uhr.AktuelleZeit.Date).Days;

							if (lTage <= 30)
							{
								lLizenzMeldung = string.Format(Resources.LizenzLäuftAb, lTage.ToString());
							}

							// Reached for every OK licence within the user limit, with or without
							// the expiry warning.
							lBeendenWennLizenzMeldung = false;
						}
						break;
					}
				default:
					throw new NotImplementedException(Resources.LizenzStatusUnbekannt + " " + lLizenzStatus.ToString());
			}

			// Appended once per call; Navigation_ItemClick builds later titles from this extended
			// text.
			this.mFormularTitel = this.mFormularTitel + "-" + Programm.GlobaleDaten.Lizenz.KundenName;
			this.Text = this.mFormularTitel;

			// Only shows the dialog when one of the cases set a message.
			if (lLizenzMeldung != string.Empty)
			{
				Dialoge.Splash._Beenden(true);
				LizenzDialog._Anzeigen(lLizenzMeldung);
			}

			if (lBeendenWennLizenzMeldung == true)
			{
				Application.Exit();
			}
		}
		#endregion

		#region [ PrüfeMindestEinstellungen ] ================================

		/// <summary>
		/// Returns an open database only when a connection string exists, Alt is not held and the
		/// connection test succeeds. Holding Alt at startup skips the saved connection and opens
		/// the selection dialog. A failing test shows database and server names with the error and
		/// offers to edit the connection; saving it restarts the program. Every other path returns
		/// null.
		/// </summary>
		private TSZDB PrüfeMindestEinstellungen(ApplikationsEinstellungen pEinstellungen)
		{
			try
			{
				// ModifierKeys is read at this moment, so Alt must still be held when the settings
				// are checked.
				if (!(pEinstellungen.TimeSafeConnection is null) && !string.IsNullOrEmpty(pEinstellungen.TimeSafeConnection) && ((ModifierKeys & Keys.Alt) == Keys.None))
				{
					// DB-Konfiguration vorhanden
					try
					{
						// A FacException from the test leads to the edit offer below; other
						// exceptions fall through to the outer catch.
						return BcTSZDB.PrüfeDBVerbindung(pEinstellungen.TimeSafeConnection);
					}
					catch (FacException lEx)
					{
						Dialoge.Splash._Beenden(true);
						var lConnString = new Common.SQLServerConnString(pEinstellungen.TimeSafeConnection);
						string lMeldung = string.Format(Resources.DatenbankNichtErreicht, lConnString.DatenbankName, lConnString.ServerName);
						lMeldung += Environment.NewLine + "(" + lEx.Message + ")";
						Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, lMeldung, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);

						if (DBVerbindung._DBVerbindungEditieren(this, pEinstellungen, Resources.GültigeVerbindungEingeben, Resources.DatenbankVerbidnungAnpassen))
						{
							pEinstellungen.Speichern();
							Application.Restart();
						}

						return null;
					}
				}
				else
				{
					Dialoge.Splash._Beenden(true);

					this.NeueOderBestehendeDBAuswählen(Resources.KeineKonfigurationExistiert, pEinstellungen);

					return null;
				}
			}
			catch (Exception lEx)
			{
				ExceptionBehandlung.Anzeigen(lEx);
				Application.Exit();
				return null;
			}
		}
		#endregion

		#region [ NeueOderBestehendeDBAuswählen ] =============================

		/// <summary>
		///  Dialog beim Programmstart wegen nicht erreichbarer Datenbank anzeigen, Workflow steuern
		/// </summary>
		private void NeueOderBestehendeDBAuswählen(string pMeldung, Common.ApplikationsEinstellungen pEinstellungen)
		{
			// Decides between choosing an existing database and creating a new one. Yes edits the
			// connection and restarts on success; No creates a database on a chosen server,
			// switches the stored connection to a SQL login, runs the update and restarts; any
			// other answer only clears the connection in memory. Paths that neither restart nor
			// exit leave the caller to return null, which ends FMain_Load.
			this.TopMost = true; // sonst denkt der Dialog fälschlich, dass das Hauptfenster den Fokus hat
			DialogResult lResult = BestehendeOderNeueDBAuswählen._Anzeigen(this);
			this.TopMost = false;

			switch (lResult)
			{
				case DialogResult.Yes:
					{
						// Bestehende Datenbank wählen
						if (string.IsNullOrEmpty(pEinstellungen.TimeSafeConnection))
						{
							// Starts the editor from the standard connection when nothing is
							// stored yet.
							pEinstellungen.TimeSafeConnection = pEinstellungen.StandardConnectionString;
						}

						if (DBVerbindung._DBVerbindungEditieren(this, pEinstellungen, Resources.VerbindungseinstellungEingeben, Resources.BestehendeDatenbankAuswählen))
						{
							pEinstellungen.Speichern();
							Application.Restart();
						}
						else
						{
							pEinstellungen.TimeSafeConnection = "";
							Application.Exit();
						}

						break;
					}

				case DialogResult.No:
					{
						// Neue Datenbank erzeugen
						Common.SQLServerConnString lConnString = new Common.SQLServerConnString(pEinstellungen.TimeSafeConnection);
						// With no stored connection the dialog is pre-filled with a default server
						// instance and database name.
						if (string.IsNullOrEmpty(lConnString.ConnectionString))
						{
							lConnString.ServerName = string.Format("{0}\\{1}", "SQL-SERVER", "TIMESAFE");
							lConnString.DatenbankName = string.Format("TimeSafeZeiterfassung");
						}

						// Der Administrator erzeugt vorerst in der lokalen SQL-Server Instanz eine DB
						// mit vertrauter Verbindung
						lConnString.VertrauteVerbindung = true;
						// The creation step uses a trusted Windows connection without encryption;
						// the stored connection is changed to a SQL login only after the database
						// exists.
						lConnString.Verschlüsselung = SQLServerConnString.VerschlüsselungsWert.Unverschlüsselt;

						string lTitel = Resources.SQLServerWählen;
						if (DBVerbindung._Anzeigen(this, ref lConnString, lTitel, Resources.NeueDatenbankEinrichten) == DialogResult.OK)
						{
							try
							{
								this.Cursor = Cursors.WaitCursor;
								BcDBUpdates.ErzeugeNeueDB(lConnString);
							}
							catch (Exception ex)
							{
								ExceptionBehandlung.Anzeigen(ex);
								// Es wird die missglückte Verbindung nochmals Angeboten
								pEinstellungen.TimeSafeConnection = lConnString.ConnectionString;
								// Shows the choice again, now pre-filled with the connection that
								// failed; after the recursive call this call only breaks out, and
								// the finally block still resets the cursor.
								this.NeueOderBestehendeDBAuswählen(pMeldung, pEinstellungen);
								break;
							}
							finally
							{
								this.Cursor = Cursors.Default;
							}

							// From here on the saved connection uses the SQL login instead of the
							// Windows account.
							lConnString.VertrauteVerbindung = false;
							lConnString.LoginDatenSpeichern = true;
							lConnString.SQLLogin = "TimeSafeZeiterfassung";
							lConnString.SQLPasswort = "<PASSWORD>"; // the password BcDBUpdates.ErzeugeNeueDB gives the login
							pEinstellungen.TimeSafeConnection = lConnString.ConnectionString;
							pEinstellungen.Speichern();

							// Built after the new connection has been saved, and followed by the
							// schema update before the restart.
							Programm.GlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Common.AssemblyInfo.AnwendungsVerzeichnis);
							Programm.GlobaleDaten.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser(Environment.UserName);

							BcDBUpdates.DBUpdateDurchführen(Programm.GlobaleDaten);

							Application.Restart();
						}
						else
						{
							pEinstellungen.TimeSafeConnection = "";
							Application.Exit();
						}

						break;
					}

				default:
					{
						// Verbindung zurücksetzen
						pEinstellungen.TimeSafeConnection = "";
						break;
					}
			}
		}
		#endregion

		#region [ PrüfeDBVersion ] ===========================================

		/// <summary>
		/// Returns true when no update is needed; otherwise sets Programm.RückgabeWert to -1 and
		/// throws ERR_DBStrukturFalsch, which the catch in FMain_Load shows before closing the
		/// window, so false is never returned.
		/// </summary>
		private bool PrüfeDBVersion(Common.GlobaleDaten pGlobaleDaten)
		{
			bool lUpdateNotwendig;
			lUpdateNotwendig = BcDBUpdates.IstDBUpdateNotwendig(pGlobaleDaten.SystemEinstellungen);
			if (!lUpdateNotwendig)
			{
				return true;
			}

			Programm.RückgabeWert = -1;
			throw new FacException(FacException.ExDetail.ERR_DBStrukturFalsch);
		}
		#endregion

		#region [ PrüfeAufÜberfälligeGeräte ] =========================================

		/// <summary>
		/// Warns when BcGeräte reports terminals that are overdue; the requested panel is still
		/// opened afterwards.
		/// </summary>
		private void PrüfeAufÜberfälligeGeräte(TSZDB pDB)
		{
			if (BcGeräte.SindGeräteÜberfällig(pDB, Programm.GlobaleDaten) == true)
			{
				Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.ErfassungsTerminalsNichtAbgeglichen, Resources.Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
			}
		}
		#endregion

		#region [ HauptFenster_Resize ] ======================================

		/// <summary>
		/// Stops the clock while minimized. On restore, a sync time already in the past is moved to
		/// 20 seconds from now, so after an hour minimized the clock check runs 20 seconds after
		/// restoring rather than on the first tick; a sync time still in the future is kept.
		/// </summary>
		private void HauptFenster_Resize(object sender, EventArgs e)
		{
			if ((this.WindowState == FormWindowState.Minimized))
			{
				this.mTimerUhrzeit.Stop();
			}
			else
			{
				if (mNächsterUhrenabgleichFälligAm <= DateTime.Now)
				{
					this.mNächsterUhrenabgleichFälligAm = DateTime.Now.AddSeconds(20);
				}

				this.mTimerUhrzeit.Start();
			}
		}
		#endregion

		#region [ Navigation_ItemClick ] =====================================

		/// <summary>
		/// Schaltet das aktuelle Detailpanel um
		/// </summary>
		private void Navigation_ItemClick(object sender, ItemEventArgs e)
		{
			// A null item, as sent by InitialeNavigation, shows the empty panel and resets the
			// title to the base text.
			if (e.Item == null)
			{
				this.AktiviereDetailControl(HauptFenster.PanelKeys.LeererPanel);

				this.Text = mFormularTitel;

				return;
			}

			this.AktiviereDetailControl(e.Item.Key);

			// The title becomes the base title, a hyphen and the item text.
			this.Text = this.mFormularTitel + "-" + e.Item.Text;
		}
		#endregion

		#region [ Navigation_GroupExpanding ] ================================

		/// <summary>
		/// Only warns and never cancels the expansion; the flag keeps the warning to the first
		/// expansion of the Zeitmodelle group.
		/// </summary>
		private void Navigation_GroupExpanding(object sender, CancelableGroupEventArgs e)
		{
			if ((e.Group.Key == HauptFenster.PanelKeys.GruppeArbeitsModell) && (mMeldungGruppeArbeitsModellWurdeangezeigt == false))
			{
				string lTitel = e.Group.Text;
				Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.ÄnderungenAnStammdatenAuswirkungen + Environment.NewLine + Resources.ÄnderungenAnZeitUndUrlaubssalden, lTitel, MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
				mMeldungGruppeArbeitsModellWurdeangezeigt = true;
			}
		}
		#endregion

		#region [ Navigation_GroupExpanded ] =================================

		private void Navigation_GroupExpanded(object sender, GroupEventArgs e)
		{
			// Scrolls the navigation so the group that has just expanded is visible.
			e.Group.EnsureGroupInView();
		}
		#endregion

		#region [ AktiviereDetailControl ] ==================================

		/// <summary>
		/// Stellt das neue Detailformular im Hauptformular dar
		/// </summary>
		/// <exception cref="FacException">Dieses UserControl wird hier nicht unterstützt</exception>
		private void AktiviereDetailControl(string pKey)
		{
			// Maps a navigation key to a panel and makes it the visible detail panel. Most keys
			// return a cached panel from NeuerPanel; link and dialog keys return null and leave
			// the current panel in place; a plugin key builds a new wrapper around the plugin's
			// control; an unknown key throws FacException NichtUnterstützt. The old panel is
			// deactivated before the new one is activated.
			this.Cursor = Cursors.WaitCursor;

			// Das Control initialisieren je nachdem was für eines angefragt wird
			PanelBasis lDetailControl;

			switch (pKey)
			{
				case PanelKeys.Anwesenheit:
					{
						lDetailControl = this.NeuerPanel<PanelAnwesenheit>();
						break;
					}

				case PanelKeys.Zeiteinträge:
					{
						lDetailControl = this.NeuerPanel<PanelZeiteinträge>();
						break;
					}

				case PanelKeys.Buchungen:
					{
						lDetailControl = this.NeuerPanel<PanelBuchungen>();
						break;
					}

				case PanelKeys.Tagessummen:
					{
						PrüfeAufÜberfälligeGeräte(Programm.GlobaleDaten.NeueTSZDB);
						// Tagessummen, Buchungsübersicht and Jahresübersicht first warn about
						// terminals that are overdue.
						lDetailControl = this.NeuerPanel<PanelTagessummen>();
						break;
					}

				case PanelKeys.Buchungsübersicht:
					{
						PrüfeAufÜberfälligeGeräte(Programm.GlobaleDaten.NeueTSZDB);
						lDetailControl = this.NeuerPanel<PanelMonatsübersicht>();
						break;
					}

				case PanelKeys.Anträge:
					{
						lDetailControl = this.NeuerPanel<PanelAnträge>();
						break;
					}

				case PanelKeys.Jahresübersicht:
					{
						PrüfeAufÜberfälligeGeräte(Programm.GlobaleDaten.NeueTSZDB);
						lDetailControl = this.NeuerPanel<PanelJahresübersicht>();
						break;
					}

				case PanelKeys.Einstellungen:
					{
						lDetailControl = this.NeuerPanel<PanelEinstellungen>();
						break;
					}

				case PanelKeys.Benutzer:
					{
						lDetailControl = this.NeuerPanel<PanelMitarbeiter>();
						break;
					}

				case PanelKeys.Feiertage:
					{
						lDetailControl = this.NeuerPanel<PanelFeiertage>();
						break;
					}

				case PanelKeys.ZeitModelle:
					{
						lDetailControl = this.NeuerPanel<PanelArbeitszeitregeln>();
						break;
					}

				case PanelKeys.Geräte:
					{
						lDetailControl = this.NeuerPanel<PanelGeräte>();
						break;
					}

				case PanelKeys.BuchungsArten:
					{
						lDetailControl = this.NeuerPanel<PanelBuchungsArten>();
						break;
					}

				case PanelKeys.StempelFunktionen:
					{
						lDetailControl = this.NeuerPanel<PanelStempelFunktionen>();
						break;
					}

				case PanelKeys.AntragsArten:
					{
						lDetailControl = this.NeuerPanel<PanelAntragsarten>();
						break;
					}

				case PanelKeys.FehlerTexte:
					{
						lDetailControl = this.NeuerPanel<PanelFehlerTexte>();
						break;
					}

				case PanelKeys.OrgEinheiten:
					{
						lDetailControl = this.NeuerPanel<PanelOrgEinheiten>();
						break;
					}

				case PanelKeys.Aufträge:
					{
						lDetailControl = this.NeuerPanel<PanelAufträge>();
						break;
					}

				case PanelKeys.Arbeitsschritte:
					{
						lDetailControl = this.NeuerPanel<PanelArbeitsschritte>();
						break;
					}

				case PanelKeys.Kostenstellen:
					{
						lDetailControl = this.NeuerPanel<PanelKostenstellen>();
						break;
					}

				case PanelKeys.Auftragsbuchungen:
					{
						lDetailControl = this.NeuerPanel<PanelAuftragsbuchungen>();
						break;
					}

				case PanelKeys.BerichtDesigner:
					{
						lDetailControl = this.NeuerPanel<PanelBerichtDesigner>();
						break;
					}

				case PanelKeys.DatenLöschen:
					{
						lDetailControl = this.NeuerPanel<PanelDatenLöschen>();
						break;
					}

				case PanelKeys.ProtokollAnzeigen:
					{
						// Keeps the current panel, so the block below deactivates and activates
						// the same panel again while the log window opens.
						lDetailControl = this.mDetailControl;
						AbgleichLog.Zeige(this.ParentForm);
						break;
					}

				case PanelKeys.Berechtigungen:
					{
						lDetailControl = this.NeuerPanel<PanelBerechtigungen>();
						break;
					}

				case PanelKeys.Bedienungsanleitung:
					{
						// Opens the documentation address and keeps the current panel.
						lDetailControl = null;

						FormHilfsfunktionen.StarteProgrammZuDatei(string.Format(Konstanten.URLDokumentation, ""));
						break;
					}

				case PanelKeys.About:
					{
						lDetailControl = null;
						LizenzDialog._Anzeigen("");
						break;
					}

				// These literal keys select no panel.
				case "GruppeSystem":
				case "Gruppe0":
					{
						lDetailControl = null;
						break;
					}

				case PanelKeys.KnowledgeBase:
					{
						lDetailControl = null;
						FormHilfsfunktionen.StarteProgrammZuDatei(string.Format(Konstanten.URLKnowledgeBase, ""));
						break;
					}

				case PanelKeys.SupportAnfrage:
					{
						lDetailControl = null;
						FormHilfsfunktionen.StarteProgrammZuDatei(BcSystemeinstellungen.LiefereSupportURL(Programm.GlobaleDaten));
						break;
					}

				case PanelKeys.Fernwartung:
					{
						lDetailControl = null;
						FormHilfsfunktionen.StarteProgrammZuDatei(Konstanten.URLOnlineSupport);
						break;
					}

				case PanelKeys.LeererPanel:
					{
						lDetailControl = this.NeuerPanel<PanelLeer>();

						break;
					}

				case PanelKeys.PlanungEinsatzplanung:
					{
						lDetailControl = this.NeuerPanel<PanelPlanung>();

						break;
					}

				case PanelKeys.PlanungDienstpläne:
					{
						lDetailControl = this.NeuerPanel<PanelPlanungStammdaten>();

						break;
					}

				case PanelKeys.IndividualFunktion:
					{
						// The plugin is taken from the active item's Tag, which SuchePlugins
						// filled.
						IPlugin lPlugin = ((Infragistics.Shared.SubObjectBase)this.Navigation.ActiveItem).Tag as IPlugin;
						Control lControl;

						try
						{
							lControl = lPlugin.Ausführen(Programm.GlobaleDaten);
						}
						catch (FileLoadException ex)
						{
							// A FileLoadException from the plugin is reported as
							// PluginURLFehlerhaft with the original exception inside.
							throw new FacException(FacException.ExDetail.PluginURLFehlerhaft, null, ex);
						}
						catch (Exception)
						{
							throw;
						}

						// A plugin that returns no control leaves the current panel unchanged.
						if (lControl == null)
						{
							lDetailControl = null;
						}
						else
						{
							// Created anew on each click, unlike the panels cached by NeuerPanel.
							lDetailControl = new PanelIndividualFunktion(lPlugin, lControl);
						}

						break;
					}

				default:
					{
						throw new FacException(FacException.ExDetail.NichtUnterstützt, $"Eine nicht implementierte Navigationsfunktion wurde aufgerufen: Key='{pKey}'.");
					}
			}

			#region Control Prüfung
			if (lDetailControl != null)
			{
				// Das alte Control verstecken
				if (this.mDetailControl != null)
				{
					// Runs even when the new panel is the old one.
					this.mDetailControl.DeAktivieren();
				}

				// Control aktivieren
				if (!this.panelDetail.Controls.Contains(lDetailControl))
				{
					// Clearing removes the previous panel without disposing it, so cached panels
					// can be added again later.
					this.panelDetail.Controls.Clear();
					this.panelDetail.Dock = DockStyle.Fill;
					lDetailControl.Dock = DockStyle.Fill;
					this.panelDetail.Controls.Add(lDetailControl);
					// Lets the new panel lay out and paint before Aktivieren runs.
					Application.DoEvents();
				}

				try
				{
					// Assigned before Aktivieren, so the catch below hides the panel that failed.
					this.mDetailControl = lDetailControl;
					lDetailControl.Aktivieren();
				}
				catch (Exception)
				{
					mDetailControl.Visible = false;
					this.Cursor = Cursors.Default;
					throw;
				}
			}
			#endregion

			this.Cursor = Cursors.Default;
		}
		#endregion

		#region [ NeuerPanel ] ================================================

		/// <summary>
		/// Returns one instance per panel type, keyed by the type name, created on first request.
		/// The Benachrichtigung handler is attached only at creation, so it is never subscribed
		/// twice, and a panel keeps its state when the user navigates away and back.
		/// </summary>
		private PanelBasis NeuerPanel<TPanel>() where TPanel : PanelBasis, new()
		{
			string lPanelName = typeof(TPanel).Name;

			if (this.mDetailControls.ContainsKey(lPanelName) == false)
			{
				this.mDetailControls[lPanelName] = new TPanel();
				this.mDetailControls[lPanelName].Benachrichtigung += this.DetailPanel_Benachrichtigung;
			}

			return this.mDetailControls[lPanelName];
		}

		/// <summary>
		/// Only notifications from the requests panel matter; they refresh the pending-request
		/// count in the navigation.
		/// </summary>
		private void DetailPanel_Benachrichtigung(PanelBasis pQuelle)
		{
			try
			{
				if (pQuelle is PanelAnträge)
				{
					PrüfeAnträge();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region [ HauptFenster_FormClosing ] =================================

		/// <summary>
		/// Speichert die Einstellungen dieses Formulars
		/// </summary>
		private void HauptFenster_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Application.Exit and Restart (also from FMain_Load): Mono raises this event while holding its list of
			// open forms, which the finalizer of an undisposed form (a message box) needs too, so the wait for
			// finalizers in TSZDB.Dispose below would never end. The window closes itself once Exit has returned.
			if (e.CloseReason == CloseReason.ApplicationExitCall)
			{
				// Cancelling here and posting Close lets Exit return first; the flag makes a
				// second Exit call do nothing more.
				e.Cancel = true;
				if (!mBeendenAngefordert)
				{
					mBeendenAngefordert = true;
					this.BeginInvoke((MethodInvoker)this.Close);
				}
				return;
			}
			// As for Application.Exit, an input that does not validate does not keep the window open.
			e.Cancel = e.Cancel && !mBeendenAngefordert;

			// Fehlermeldung hier nicht anzeigen
			try
			{
				// Errors while deactivating the panel are swallowed so closing continues.
				if (this.mDetailControl != null)
				{ // PanelDeaktivieren
					this.mDetailControl.DeAktivieren();
				}
			}
			catch (Exception)
			{
			}

			// Fehlermeldung hier nicht anzeigen
			try
			{
				// Saved here and restored in FMain_Load on the next start.
				Properties.Settings.Default.HauptFensterWindowState = this.WindowState;
				Properties.Settings.Default.HauptFensterSize = this.Size;
				Properties.Settings.Default.HauptFensterLocation = this.Location;
				Properties.Settings.Default.Save();

				// Also done in FMain_Load, so fingerprint images from an earlier run are removed
				// even if this step did not run.
				BcPCLeser.LöscheFingerabdruckBilder();

				// Dienst deaktivieren
				FacService.Stoppe();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region [ Navigation_ContextMenuInitializing ] =======================

		/// <summary>
		/// Verbietet die Anzeige des normalen Windows-Kontextmenüs
		/// </summary>
		private void Navigation_ContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
		{
			// Cancels the context menu of the navigation bar.
			e.Cancel = true;
		}
		#endregion

		#region [ Navigation_NavigationContextMenuInitializing ] =============

		/// <summary>
		/// Verbietet die Anzeige des normalen Windows-Kontextmenüs
		/// </summary>
		private void Navigation_NavigationContextMenuInitializing(object sender, CancelableNavigationContextMenuInitializingEventArgs e)
		{
			// Cancels the context menu of the navigation pane.
			e.Cancel = true;
		}
		#endregion

		#region [ Navigation_NavigationOptionsDialogDisplaying ] ==============

		/// <summary>
		/// Verbietet die Anzeige des Optionsdialogs der Navigation
		/// </summary>
		private void Navigation_NavigationOptionsDialogDisplaying(object sender, CancelableNavigationOptionsDialogDisplayingEventArgs e)
		{
			// Cancels the options dialog of the navigation pane.
			e.Cancel = true;
		}
		#endregion

		#region [ mTimerUhrzeit_Tick ] ======================================

		/// <summary>
		/// Aktualisiert bei jedem Tick die Uhrzeit
		/// </summary>
		private void mTimerUhrzeit_Tick(object sender, EventArgs e)
		{
			// Runs every second. When the sync time has passed, the deviation from the database
			// clock is measured and the next sync is set one hour ahead; because the sync time
			// starts at the minimum DateTime value, the first tick always measures. Example: a
			// deviation of -45.2 seconds has absolute value 45.2 > 30, so the label turns red and
			// the tooltip shows "-45.2". The label always shows the application clock time.
			try
			{
				if (DateTime.Now > mNächsterUhrenabgleichFälligAm)
				{
					Common.GlobaleDaten lGlobaleDaten = Programm.GlobaleDaten;
					lGlobaleDaten.Uhr.BestimmeAbweichung(lGlobaleDaten.NeueTSZDB);
					mNächsterUhrenabgleichFälligAm = DateTime.Now.AddHours(1);

					if (System.Math.Abs(lGlobaleDaten.Uhr.Abweichung.TotalSeconds) > 30)
					{
						this.mLabelZeit.Appearance = mAppLabelUhrzeitSchlecht;
					}
					else
					{
						this.mLabelZeit.Appearance = this.mAppLabelUhrzeitGut;
					}

					string lToolTip = string.Format(Resx.String("Hauptfenster.StatusBar.UhrAbweichung"), lGlobaleDaten.Uhr.Abweichung.TotalSeconds.ToString("0.0"));
					// Replaces the tooltip at each sync with the latest deviation, formatted to
					// one decimal place.
					this.mTooltipManager.SetUltraToolTip(this.mLabelZeit, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(lToolTip, Infragistics.Win.ToolTipImage.Info, "", Infragistics.Win.DefaultableBoolean.True));
				}
				DateTime lZeit = Programm.GlobaleDaten.Uhr.AktuelleZeit;
				this.mLabelZeit.Text = lZeit.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTagMitStundenMinutenSekunden);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region [ PrüfeAnträge ] ============================================

		/// <summary>
		/// Shows the number of pending requests in the Anträge item and makes it bold, or restores
		/// the plain text and default weight when there are none. The literal "Anträge" equals
		/// PanelKeys.Anträge. It runs from the timer and from the requests panel, even while the
		/// Zeitkontrolle group is hidden.
		/// </summary>
		private void PrüfeAnträge()
		{
			List<TAntrag> lData = BcAntrag.SuchePendenteAnträge(Programm.GlobaleDaten.NeueTSZDB, Programm.GlobaleDaten);

			if (lData.Count > 0)
			{
				this.Navigation.Groups[HauptFenster.PanelKeys.GruppeZeitkontrolle].Items["Anträge"].Text = string.Format(Resources.AnträgeZahl, lData.Count);
				this.Navigation.Groups[HauptFenster.PanelKeys.GruppeZeitkontrolle].Items["Anträge"].Settings.AppearancesLarge.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			}
			else
			{
				this.Navigation.Groups[HauptFenster.PanelKeys.GruppeZeitkontrolle].Items["Anträge"].Text = Resources.Anträge;
				this.Navigation.Groups[HauptFenster.PanelKeys.GruppeZeitkontrolle].Items["Anträge"].Settings.AppearancesLarge.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.Default;
			}

		}
		#endregion

		#region [ SetzeSprache ] ==============================================

		/// <summary>
		/// Saves the chosen language code and restarts the program after a notice, so the new
		/// language applies from the next start.
		/// </summary>
		private void SetzeSprache(string pSprache)
		{
			Properties.Settings.Default.Sprache = pSprache;
			Properties.Settings.Default.Save();

			this.Neustart();
		}
		#endregion

		#region [ FülleSprachenAb ] ==============================================

		/// <summary>
		/// Adds the two language rows, English then German, and selects the given code through the
		/// combo's Key value column; it adds rows on every call and is called only from FMain_Load.
		/// </summary>
		private void FülleSprachenAb(string pSelektierteSprache)
		{
			this.mSprachen.Rows.Add(new object[] { "en", Resources.Englisch });
			this.mSprachen.Rows.Add(new object[] { "de", Resources.Deutsch });

			mComboSprachen.Value = pSelektierteSprache;
		}
		#endregion


		private void mComboSprachen_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// DataValue is the Key column, "en" or "de".
			this.SetzeSprache((string)this.mComboSprachen.SelectedItem.DataValue);
		}

		/// <summary>
		/// Shows the restart notice first, then restarts the application.
		/// </summary>
		private void Neustart()
		{
			Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.NeustartSprache, Resources.Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Warning, null);
			Application.Restart();
		}

		#region [ LadeStyle ] =================================================

		/// <summary>
		/// Loads the application style from the embedded resource bytes; the stream is disposed
		/// once the style manager has read it.
		/// </summary>
		private void LadeStyle()
		{
			using (MemoryStream styleStream = new System.IO.MemoryStream(Properties.Resources.TSZ))
			{
				Infragistics.Win.AppStyling.StyleManager.Load(styleStream);
			}
		}
		#endregion

		/// <summary>
		/// Also wired to clicks on the user name label. Always shows the sign-in dialog; on success
		/// the navigation is rebuilt for the new user's rights, and on cancel the previous user and
		/// view stay.
		/// </summary>
		private void mButtonAbmelden_Click(object sender, EventArgs e)
		{
			if (this.Authentifiziere(Programm.GlobaleDaten.NeueTSZDB, false))
			{
				this.Navigation.ActiveGroup = null;
				this.Navigation.ActiveItem = null;
				InitialeNavigation();
			}
		}
		#endregion

		#region [ mWorkerAbschlüsse_DoWork ] ==================================

		/// <summary>
		/// Bestimmt den Mitarbeiter mit dem ältesten aktuellsten Abschluss
		/// </summary>
		private void mWorkerAbschlüsse_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a background thread with its own database object, disposed when done. A null
			// org unit list comes from the Administrieren case in HauptFenster_Shown.
			List<System.Guid> lOrgEinheiten = e.Argument as List<System.Guid>;

			using (var lDB = Programm.GlobaleDaten.NeueTSZDB)
			{
				// The result is handed to RunWorkerCompleted, which runs on the UI thread that
				// started the worker.
				e.Result = BcMitarbeiter.BestimmeÄltestenAktuellstenAbschluss(lDB, lOrgEinheiten);
			}
		}
		#endregion

		#region [ mWorkerAbschlüsse_RunWorkerCompleted ] =====================

		private void mWorkerAbschlüsse_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Warns when a limit above zero is set and the closure reported by DoWork is older.
			// Example: a limit of 35 days and 40 days since the last closure warn with that
			// employee's name; a limit of 0 turns the warning off. Errors from DoWork are shown
			// instead.
			if (e.Error is null)
			{
				var lResults = (BcMitarbeiter.AbschlussInfo)e.Result;

				int lMaxAnzahlTageSeitLetztemAbschluss = Programm.GlobaleDaten.SystemEinstellungen.MaxAnzahlTageSeitLetztemAbschluss;

				if ((lMaxAnzahlTageSeitLetztemAbschluss > 0) && (lResults.AnzahlTageLetzterAbschluss > lMaxAnzahlTageSeitLetztemAbschluss))
				{
					string lMeldung = string.Format(Resources.AbschlüsseLangeNichtMehrErzeugt, lResults.MitarbeiterName, Programm.GlobaleDaten.SystemEinstellungen.MaxAnzahlTageSeitLetztemAbschluss);
					Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, lMeldung, Resources.Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, null);
				}
			}
			else
			{
				ExceptionBehandlung.Anzeigen(e.Error);
			}
		}
		#endregion

		#region [ mTimerAntragsprüfung_Tick ] ================================

		private void mTimerAntragsprüfung_Tick(object sender, EventArgs e)
		{
			// The first tick comes after the designer interval of 5000 ms; from then on the
			// interval is 600000 ms, checking every 10 minutes.
			this.PrüfeAnträge();

			// Interval auf  10 Minuten stellen
			this.mTimerAntragsprüfung.Interval = 10 * (60 * 1000);
		}
		#endregion

		#region [ Designer ] ==================================================

		/// <summary>
		/// Container for the non-visual components; disposed together with the form in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Navigation bar whose group and item keys are listed in PanelKeys.
		/// </summary>
		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar Navigation;
		/// <summary>
		/// Host of the active detail panel; AktiviereDetailControl replaces its content.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox panelDetail;
		private System.Windows.Forms.Timer mTimerUhrzeit;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		/// <summary>
		/// Language selection filled from mSprachen with the Key and Lang columns.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboSprachen;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource mSprachen;
		private Infragistics.Win.Misc.UltraGroupBox mGruppeStatusZeile;
		private Infragistics.Win.Misc.UltraButton mButtonAbmelden;
		private Infragistics.Win.Misc.UltraLabel mLabelZeit;
		private Infragistics.Win.Misc.UltraLabel mLabelBenutzername;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mTooltipManager;
		/// <summary>
		/// Runs the closure check started in HauptFenster_Shown.
		/// </summary>
		private System.ComponentModel.BackgroundWorker mWorkerAbschlüsse;
		private System.Windows.Forms.Timer mTimerAntragsprüfung;

		/// <summary>
		/// Disposes the components container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. The group order here, Zeitkontrolle, Planung, Personal,
		/// Zeitmodelle, Auftragszeit, System, IndividualFunktionen and Hilfe, is the order in which
		/// InitialeNavigation searches. Every group except Hilfe starts hidden until
		/// Authentifiziere shows it. The Kostenstellen item sits in the Zeitmodelle group and the
		/// Berechtigungen item in Personal. The clock timer ticks every 1000 ms and the request
		/// timer first after 5000 ms.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Key");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Lang");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HauptFenster));
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem30 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem28 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem29 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem26 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem27 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem32 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem31 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem22 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem23 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem24 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem25 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			this.mSprachen = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.Navigation = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.panelDetail = new Infragistics.Win.Misc.UltraGroupBox();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mTimerUhrzeit = new System.Windows.Forms.Timer(this.components);
			this.mGruppeStatusZeile = new Infragistics.Win.Misc.UltraGroupBox();
			this.mComboSprachen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mLabelBenutzername = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelZeit = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonAbmelden = new Infragistics.Win.Misc.UltraButton();
			this.mTooltipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.mWorkerAbschlüsse = new System.ComponentModel.BackgroundWorker();
			this.mTimerAntragsprüfung = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mSprachen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Navigation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeStatusZeile)).BeginInit();
			this.mGruppeStatusZeile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mComboSprachen)).BeginInit();
			this.SuspendLayout();
			// 
			// mSprachen
			// 
			this.mSprachen.AllowAdd = false;
			this.mSprachen.AllowDelete = false;
			this.mSprachen.Band.Columns.AddRange(new object[] {
			ultraDataColumn1,
			ultraDataColumn2});
			// 
			// Navigation
			// 
			this.Navigation.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
			this.Navigation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.Navigation.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Medium;
			this.Navigation.ColumnSpacing = 1;
			resources.ApplyResources(this.Navigation, "Navigation");
			ultraExplorerBarItem1.Key = "Zeiteinträge";
			appearance1.Image = Properties.Resources.database_clock_32;
			ultraExplorerBarItem1.Settings.AppearancesLarge.Appearance = appearance1;
			resources.ApplyResources(ultraExplorerBarItem1, "ultraExplorerBarItem1");
			ultraExplorerBarItem1.ForceApplyResources = "";
			ultraExplorerBarItem2.Key = "Buchungen";
			appearance2.Image = Properties.Resources.database_write_32;
			ultraExplorerBarItem2.Settings.AppearancesLarge.Appearance = appearance2;
			resources.ApplyResources(ultraExplorerBarItem2, "ultraExplorerBarItem2");
			ultraExplorerBarItem2.ForceApplyResources = "";
			ultraExplorerBarItem3.Key = "Tagessummen";
			appearance3.Image = Properties.Resources.database_ok_32;
			ultraExplorerBarItem3.Settings.AppearancesLarge.Appearance = appearance3;
			resources.ApplyResources(ultraExplorerBarItem3, "ultraExplorerBarItem3");
			ultraExplorerBarItem3.ForceApplyResources = "";
			ultraExplorerBarItem4.Key = "Anwesenheit";
			appearance4.Image = Properties.Resources.group_32;
			ultraExplorerBarItem4.Settings.AppearancesLarge.Appearance = appearance4;
			resources.ApplyResources(ultraExplorerBarItem4, "ultraExplorerBarItem4");
			ultraExplorerBarItem4.ForceApplyResources = "";
			ultraExplorerBarItem5.Key = "Buchungsübersicht";
			appearance5.Image = Properties.Resources.spread_sheet_32;
			ultraExplorerBarItem5.Settings.AppearancesLarge.Appearance = appearance5;
			resources.ApplyResources(ultraExplorerBarItem5, "ultraExplorerBarItem5");
			ultraExplorerBarItem5.ForceApplyResources = "";
			ultraExplorerBarItem6.Key = "Jahresübersicht";
			appearance6.Image = Properties.Resources.summary_32;
			ultraExplorerBarItem6.Settings.AppearancesLarge.Appearance = appearance6;
			resources.ApplyResources(ultraExplorerBarItem6, "ultraExplorerBarItem6");
			ultraExplorerBarItem6.ForceApplyResources = "";
			ultraExplorerBarItem7.Key = "Anträge";
			appearance7.Image = Properties.Resources.caution_32;
			ultraExplorerBarItem7.Settings.AppearancesLarge.Appearance = appearance7;
			resources.ApplyResources(ultraExplorerBarItem7, "ultraExplorerBarItem7");
			ultraExplorerBarItem7.ForceApplyResources = "";
			ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem1,
			ultraExplorerBarItem2,
			ultraExplorerBarItem3,
			ultraExplorerBarItem4,
			ultraExplorerBarItem5,
			ultraExplorerBarItem6,
			ultraExplorerBarItem7});
			ultraExplorerBarGroup1.Key = "Zeitkontrolle";
			appearance8.Image = resources.GetObject("appearance8.Image");
			ultraExplorerBarGroup1.Settings.AppearancesLarge.HeaderAppearance = appearance8;
			resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
			ultraExplorerBarGroup1.Visible = false;
			ultraExplorerBarGroup1.ForceApplyResources = "";
			ultraExplorerBarGroup8.Expanded = false;
			ultraExplorerBarItem12.Key = "PlanungEinsatzplanung";
			appearance9.Image = resources.GetObject("appearance9.Image");
			ultraExplorerBarItem12.Settings.AppearancesLarge.Appearance = appearance9;
			resources.ApplyResources(ultraExplorerBarItem12, "ultraExplorerBarItem12");
			ultraExplorerBarItem12.ForceApplyResources = "";
			ultraExplorerBarItem30.Key = "PlanungDienstpläne";
			appearance10.Image = resources.GetObject("appearance10.Image");
			ultraExplorerBarItem30.Settings.AppearancesLarge.Appearance = appearance10;
			resources.ApplyResources(ultraExplorerBarItem30, "ultraExplorerBarItem30");
			ultraExplorerBarItem30.ForceApplyResources = "";
			ultraExplorerBarGroup8.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem12,
			ultraExplorerBarItem30});
			ultraExplorerBarGroup8.Key = "GruppePlanung";
			appearance11.Image = Properties.Resources.calendar_year_32;
			ultraExplorerBarGroup8.Settings.AppearancesLarge.HeaderAppearance = appearance11;
			resources.ApplyResources(ultraExplorerBarGroup8, "ultraExplorerBarGroup8");
			ultraExplorerBarGroup8.Visible = false;
			ultraExplorerBarGroup8.ForceApplyResources = "";
			ultraExplorerBarGroup2.Expanded = false;
			ultraExplorerBarItem8.Key = "Benutzer";
			appearance12.Image = Properties.Resources.user_32;
			ultraExplorerBarItem8.Settings.AppearancesLarge.Appearance = appearance12;
			resources.ApplyResources(ultraExplorerBarItem8, "ultraExplorerBarItem8");
			ultraExplorerBarItem8.ForceApplyResources = "";
			ultraExplorerBarItem9.Key = "OrgEinheiten";
			appearance13.Image = Properties.Resources.clients_32;
			ultraExplorerBarItem9.Settings.AppearancesLarge.Appearance = appearance13;
			resources.ApplyResources(ultraExplorerBarItem9, "ultraExplorerBarItem9");
			ultraExplorerBarItem9.ForceApplyResources = "";
			ultraExplorerBarItem10.Key = "Berechtigungen";
			appearance14.Image = Properties.Resources.lock_32;
			ultraExplorerBarItem10.Settings.AppearancesLarge.Appearance = appearance14;
			resources.ApplyResources(ultraExplorerBarItem10, "ultraExplorerBarItem10");
			ultraExplorerBarItem10.ForceApplyResources = "";
			ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem8,
			ultraExplorerBarItem9,
			ultraExplorerBarItem10});
			ultraExplorerBarGroup2.Key = "Personal";
			appearance15.Image = resources.GetObject("appearance15.Image");
			ultraExplorerBarGroup2.Settings.AppearancesLarge.HeaderAppearance = appearance15;
			appearance16.Image = Properties.Resources.config_32;
			ultraExplorerBarGroup2.Settings.AppearancesSmall.Appearance = appearance16;
			resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
			ultraExplorerBarGroup2.Visible = false;
			ultraExplorerBarGroup2.ForceApplyResources = "";
			ultraExplorerBarGroup3.Expanded = false;
			ultraExplorerBarItem11.Key = "Zeitmodelle";
			appearance17.Image = Properties.Resources.stats_32;
			ultraExplorerBarItem11.Settings.AppearancesLarge.Appearance = appearance17;
			resources.ApplyResources(ultraExplorerBarItem11, "ultraExplorerBarItem11");
			ultraExplorerBarItem11.ForceApplyResources = "";
			ultraExplorerBarItem13.Key = "Feiertage";
			appearance18.Image = Properties.Resources.calendar_32;
			ultraExplorerBarItem13.Settings.AppearancesLarge.Appearance = appearance18;
			resources.ApplyResources(ultraExplorerBarItem13, "ultraExplorerBarItem13");
			ultraExplorerBarItem13.ForceApplyResources = "";
			ultraExplorerBarItem14.Key = "BuchungsArten";
			appearance19.Image = Properties.Resources.calc_32;
			ultraExplorerBarItem14.Settings.AppearancesLarge.Appearance = appearance19;
			resources.ApplyResources(ultraExplorerBarItem14, "ultraExplorerBarItem14");
			ultraExplorerBarItem14.ForceApplyResources = "";
			ultraExplorerBarItem28.Key = "Kostenstellen";
			appearance20.Image = Properties.Resources.payment_32;
			ultraExplorerBarItem28.Settings.AppearancesLarge.Appearance = appearance20;
			resources.ApplyResources(ultraExplorerBarItem28, "ultraExplorerBarItem28");
			ultraExplorerBarItem28.ForceApplyResources = "";
			ultraExplorerBarItem16.Key = "StempelFunktionen";
			appearance21.Image = Properties.Resources.phone_32;
			ultraExplorerBarItem16.Settings.AppearancesLarge.Appearance = appearance21;
			resources.ApplyResources(ultraExplorerBarItem16, "ultraExplorerBarItem16");
			ultraExplorerBarItem16.ForceApplyResources = "";
			ultraExplorerBarItem17.Key = "AntragsArten";
			appearance22.Image = resources.GetObject("appearance22.Image");
			ultraExplorerBarItem17.Settings.AppearancesLarge.Appearance = appearance22;
			resources.ApplyResources(ultraExplorerBarItem17, "ultraExplorerBarItem17");
			ultraExplorerBarItem17.ForceApplyResources = "";
			ultraExplorerBarItem15.Key = "FehlerTexte";
			appearance23.Image = Properties.Resources.remove_48;
			ultraExplorerBarItem15.Settings.AppearancesLarge.Appearance = appearance23;
			resources.ApplyResources(ultraExplorerBarItem15, "ultraExplorerBarItem15");
			ultraExplorerBarItem15.ForceApplyResources = "";
			ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem11,
			ultraExplorerBarItem13,
			ultraExplorerBarItem14,
			ultraExplorerBarItem28,
			ultraExplorerBarItem16,
			ultraExplorerBarItem17,
			ultraExplorerBarItem15});
			ultraExplorerBarGroup3.Key = "Zeitmodelle";
			appearance24.Image = resources.GetObject("appearance24.Image");
			ultraExplorerBarGroup3.Settings.AppearancesLarge.HeaderAppearance = appearance24;
			resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
			ultraExplorerBarGroup3.Visible = false;
			ultraExplorerBarGroup3.ForceApplyResources = "";
			ultraExplorerBarGroup7.Expanded = false;
			ultraExplorerBarItem29.Key = "Auftragsbuchungen";
			appearance25.Image = resources.GetObject("appearance25.Image");
			ultraExplorerBarItem29.Settings.AppearancesLarge.Appearance = appearance25;
			resources.ApplyResources(ultraExplorerBarItem29, "ultraExplorerBarItem29");
			ultraExplorerBarItem29.ForceApplyResources = "";
			ultraExplorerBarItem26.Key = "Aufträge";
			appearance26.Image = Properties.Resources.briefcase_32;
			ultraExplorerBarItem26.Settings.AppearancesLarge.Appearance = appearance26;
			resources.ApplyResources(ultraExplorerBarItem26, "ultraExplorerBarItem26");
			ultraExplorerBarItem26.ForceApplyResources = "";
			ultraExplorerBarItem27.Key = "Arbeitsschritte";
			appearance27.Image = Properties.Resources.tools_32;
			ultraExplorerBarItem27.Settings.AppearancesLarge.Appearance = appearance27;
			resources.ApplyResources(ultraExplorerBarItem27, "ultraExplorerBarItem27");
			ultraExplorerBarItem27.ForceApplyResources = "";
			ultraExplorerBarGroup7.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem29,
			ultraExplorerBarItem26,
			ultraExplorerBarItem27});
			ultraExplorerBarGroup7.Key = "Auftragszeit";
			appearance28.Image = resources.GetObject("appearance28.Image");
			ultraExplorerBarGroup7.Settings.AppearancesLarge.HeaderAppearance = appearance28;
			resources.ApplyResources(ultraExplorerBarGroup7, "ultraExplorerBarGroup7");
			ultraExplorerBarGroup7.Visible = false;
			ultraExplorerBarGroup7.ForceApplyResources = "";
			ultraExplorerBarGroup4.Expanded = false;
			ultraExplorerBarItem32.Key = "ProtokollAnzeigen";
			appearance29.Image = resources.GetObject("appearance29.Image");
			ultraExplorerBarItem32.Settings.AppearancesLarge.Appearance = appearance29;
			resources.ApplyResources(ultraExplorerBarItem32, "ultraExplorerBarItem32");
			ultraExplorerBarItem32.ForceApplyResources = "";
			ultraExplorerBarItem18.Key = "Geräte";
			appearance30.Image = Properties.Resources.atm_32;
			ultraExplorerBarItem18.Settings.AppearancesLarge.Appearance = appearance30;
			resources.ApplyResources(ultraExplorerBarItem18, "ultraExplorerBarItem18");
			ultraExplorerBarItem18.ForceApplyResources = "";
			ultraExplorerBarItem19.Key = "Einstellungen";
			appearance31.Image = Properties.Resources.config_32;
			ultraExplorerBarItem19.Settings.AppearancesLarge.Appearance = appearance31;
			resources.ApplyResources(ultraExplorerBarItem19, "ultraExplorerBarItem19");
			ultraExplorerBarItem19.ForceApplyResources = "";
			ultraExplorerBarItem20.Key = "BerichtDesigner";
			appearance32.Image = Properties.Resources.notes_32;
			ultraExplorerBarItem20.Settings.AppearancesLarge.Appearance = appearance32;
			resources.ApplyResources(ultraExplorerBarItem20, "ultraExplorerBarItem20");
			ultraExplorerBarItem20.ForceApplyResources = "";
			ultraExplorerBarItem31.Key = "DatenLöschen";
			appearance33.Image = Properties.Resources.copy_close_32;
			ultraExplorerBarItem31.Settings.AppearancesLarge.Appearance = appearance33;
			resources.ApplyResources(ultraExplorerBarItem31, "ultraExplorerBarItem31");
			ultraExplorerBarItem31.ForceApplyResources = "";
			ultraExplorerBarGroup4.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem32,
			ultraExplorerBarItem18,
			ultraExplorerBarItem19,
			ultraExplorerBarItem20,
			ultraExplorerBarItem31});
			ultraExplorerBarGroup4.Key = "System";
			appearance34.Image = Properties.Resources.config_32;
			ultraExplorerBarGroup4.Settings.AppearancesLarge.HeaderAppearance = appearance34;
			resources.ApplyResources(ultraExplorerBarGroup4, "ultraExplorerBarGroup4");
			ultraExplorerBarGroup4.Visible = false;
			ultraExplorerBarGroup4.ForceApplyResources = "";
			ultraExplorerBarGroup5.Expanded = false;
			appearance35.Image = Properties.Resources.tools_32;
			ultraExplorerBarGroup5.ItemSettings.AppearancesLarge.Appearance = appearance35;
			ultraExplorerBarGroup5.Key = "IndividualFunktionen";
			appearance36.Image = Properties.Resources.network_connector_32;
			ultraExplorerBarGroup5.Settings.AppearancesLarge.HeaderAppearance = appearance36;
			resources.ApplyResources(ultraExplorerBarGroup5, "ultraExplorerBarGroup5");
			ultraExplorerBarGroup5.Visible = false;
			ultraExplorerBarGroup5.ForceApplyResources = "";
			ultraExplorerBarGroup6.Expanded = false;
			ultraExplorerBarItem21.Key = "Bedienungsanleitung";
			appearance37.Image = Properties.Resources.book_32;
			ultraExplorerBarItem21.Settings.AppearancesLarge.Appearance = appearance37;
			resources.ApplyResources(ultraExplorerBarItem21, "ultraExplorerBarItem21");
			ultraExplorerBarItem21.ForceApplyResources = "";
			ultraExplorerBarItem22.Key = "Knowledge-Base";
			appearance38.Image = Properties.Resources.web_info_32;
			ultraExplorerBarItem22.Settings.AppearancesLarge.Appearance = appearance38;
			resources.ApplyResources(ultraExplorerBarItem22, "ultraExplorerBarItem22");
			ultraExplorerBarItem22.ForceApplyResources = "";
			ultraExplorerBarItem23.Key = "Support-Anfrage";
			appearance39.Image = Properties.Resources.help_32;
			ultraExplorerBarItem23.Settings.AppearancesLarge.Appearance = appearance39;
			resources.ApplyResources(ultraExplorerBarItem23, "ultraExplorerBarItem23");
			ultraExplorerBarItem23.ForceApplyResources = "";
			ultraExplorerBarItem24.Key = "Fernwartung";
			appearance40.Image = Properties.Resources.network_32;
			ultraExplorerBarItem24.Settings.AppearancesLarge.Appearance = appearance40;
			resources.ApplyResources(ultraExplorerBarItem24, "ultraExplorerBarItem24");
			ultraExplorerBarItem24.ForceApplyResources = "";
			ultraExplorerBarItem25.Key = "About";
			appearance41.Image = Properties.Resources.key_32;
			ultraExplorerBarItem25.Settings.AppearancesLarge.Appearance = appearance41;
			resources.ApplyResources(ultraExplorerBarItem25, "ultraExplorerBarItem25");
			ultraExplorerBarItem25.ForceApplyResources = "";
			ultraExplorerBarGroup6.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
			ultraExplorerBarItem21,
			ultraExplorerBarItem22,
			ultraExplorerBarItem23,
			ultraExplorerBarItem24,
			ultraExplorerBarItem25});
			ultraExplorerBarGroup6.Key = "Hilfe";
			appearance42.Image = Properties.Resources.help_32;
			ultraExplorerBarGroup6.Settings.AppearancesLarge.HeaderAppearance = appearance42;
			resources.ApplyResources(ultraExplorerBarGroup6, "ultraExplorerBarGroup6");
			ultraExplorerBarGroup6.ForceApplyResources = "";
			this.Navigation.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
			ultraExplorerBarGroup1,
			ultraExplorerBarGroup8,
			ultraExplorerBarGroup2,
			ultraExplorerBarGroup3,
			ultraExplorerBarGroup7,
			ultraExplorerBarGroup4,
			ultraExplorerBarGroup5,
			ultraExplorerBarGroup6});
			this.Navigation.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.Navigation.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.Navigation.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
			this.Navigation.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
			this.Navigation.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.Navigation.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
			this.Navigation.GroupSettings.ItemAreaInnerMargins.Left = 0;
			this.Navigation.GroupSettings.ItemAreaInnerMargins.Right = 0;
			this.Navigation.GroupSettings.ItemAreaInnerMargins.Top = 0;
			this.Navigation.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.Navigation.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.Navigation.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.Navigation.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.Navigation.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
			this.Navigation.GroupSettings.NavigationPaneCollapsedGroupAreaText = "";
			this.Navigation.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.LargeImagesWithTextBelow;
			this.Navigation.GroupSpacing = 10;
			this.Navigation.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			this.Navigation.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
			this.Navigation.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.Navigation.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.Navigation.Margins.Bottom = 2;
			this.Navigation.Margins.Left = 2;
			this.Navigation.Margins.Right = 2;
			this.Navigation.Margins.Top = 2;
			this.Navigation.Name = "Navigation";
			this.Navigation.NavigationAllowGroupReorder = false;
			this.Navigation.NavigationCurrentGroupAreaHeaderVisible = false;
			this.Navigation.NavigationCurrentGroupAreaMinHeight = 0;
			this.Navigation.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.Navigation.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
			this.Navigation.ContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.ContextMenuInitializingEventHandler(this.Navigation_ContextMenuInitializing);
			this.Navigation.GroupExpanding += new Infragistics.Win.UltraWinExplorerBar.GroupExpandingEventHandler(this.Navigation_GroupExpanding);
			this.Navigation.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this.Navigation_GroupExpanded);
			this.Navigation.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.Navigation_ItemClick);
			this.Navigation.NavigationContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.NavigationContextMenuInitializingEventHandler(this.Navigation_NavigationContextMenuInitializing);
			this.Navigation.NavigationOptionsDialogDisplaying += new Infragistics.Win.UltraWinExplorerBar.NavigationOptionsDialogDisplayingEventHandler(this.Navigation_NavigationOptionsDialogDisplaying);
			// 
			// panelDetail
			// 
			this.panelDetail.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
			resources.ApplyResources(this.panelDetail, "panelDetail");
			this.panelDetail.Name = "panelDetail";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
			// 
			// mTimerUhrzeit
			// 
			this.mTimerUhrzeit.Interval = 1000;
			this.mTimerUhrzeit.Tick += new System.EventHandler(this.mTimerUhrzeit_Tick);
			// 
			// mGruppeStatusZeile
			// 
			this.mGruppeStatusZeile.Controls.Add(this.mComboSprachen);
			this.mGruppeStatusZeile.Controls.Add(this.mLabelBenutzername);
			this.mGruppeStatusZeile.Controls.Add(this.mLabelZeit);
			this.mGruppeStatusZeile.Controls.Add(this.mButtonAbmelden);
			resources.ApplyResources(this.mGruppeStatusZeile, "mGruppeStatusZeile");
			this.mGruppeStatusZeile.Name = "mGruppeStatusZeile";
			// 
			// mComboSprachen
			// 
			this.mComboSprachen._AufklapennBeimAktivieren = false;
			this.mComboSprachen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mComboSprachen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mComboSprachen.DataMember = "Band 0";
			this.mComboSprachen.DataSource = this.mSprachen;
			this.mComboSprachen.DisplayMember = "Lang";
			this.mComboSprachen.DropDownListWidth = -1;
			resources.ApplyResources(this.mComboSprachen, "mComboSprachen");
			this.mComboSprachen.Name = "mComboSprachen";
			this.mComboSprachen.ValueMember = "Key";
			this.mComboSprachen.SelectionChangeCommitted += new System.EventHandler(this.mComboSprachen_SelectionChangeCommitted);
			// 
			// mLabelBenutzername
			// 
			resources.ApplyResources(this.mLabelBenutzername, "mLabelBenutzername");
			resources.ApplyResources(appearance43, "appearance43");
			this.mLabelBenutzername.Appearance = appearance43;
			this.mLabelBenutzername.Name = "mLabelBenutzername";
			this.mLabelBenutzername.Click += new System.EventHandler(this.mButtonAbmelden_Click);
			// 
			// mLabelZeit
			// 
			resources.ApplyResources(this.mLabelZeit, "mLabelZeit");
			this.mLabelZeit.Name = "mLabelZeit";
			// 
			// mButtonAbmelden
			// 
			resources.ApplyResources(this.mButtonAbmelden, "mButtonAbmelden");
			this.mButtonAbmelden.Name = "mButtonAbmelden";
			this.mButtonAbmelden.Click += new System.EventHandler(this.mButtonAbmelden_Click);
			// 
			// mTooltipManager
			// 
			this.mTooltipManager.AutoPopDelay = 50000;
			this.mTooltipManager.ContainingControl = this;
			// 
			// mWorkerAbschlüsse
			// 
			this.mWorkerAbschlüsse.DoWork += new System.ComponentModel.DoWorkEventHandler(this.mWorkerAbschlüsse_DoWork);
			this.mWorkerAbschlüsse.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.mWorkerAbschlüsse_RunWorkerCompleted);
			// 
			// mTimerAntragsprüfung
			// 
			this.mTimerAntragsprüfung.Interval = 5000;
			this.mTimerAntragsprüfung.Tick += new System.EventHandler(this.mTimerAntragsprüfung_Tick);
			// 
			// HauptFenster
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelDetail);
			this.Controls.Add(this.Navigation);
			this.Controls.Add(this.mGruppeStatusZeile);
			this.DoubleBuffered = true;
			this.Name = "HauptFenster";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HauptFenster_FormClosing);
			this.Load += new System.EventHandler(this.FMain_Load);
			this.Shown += new System.EventHandler(this.HauptFenster_Shown);
			((System.ComponentModel.ISupportInitialize)(this.mSprachen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Navigation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeStatusZeile)).EndInit();
			this.mGruppeStatusZeile.ResumeLayout(false);
			this.mGruppeStatusZeile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mComboSprachen)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
