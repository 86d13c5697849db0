/*
 * Deletes stored time data older than a cutoff date, optionally for one employee, behind a chain
 * of confirmations. A nested view model holds the confirmation flag, the last backup time, the
 * alternative-backup flag, the cutoff date and the employee choice. Designer bindings tie panel
 * Enabled and checkbox Visible to its derived properties, so the backup panel opens after the
 * warning is confirmed and the cutoff panel once BackupIstOK holds. DatenAktualisieren reloads the
 * backup time and the employee list. The delete button passes date, employee and a progress
 * callback to BcDatenLöschen.LöscheDaten, which reports through LoggeFortschritt into a read-only
 * text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	[Cytanex4.Common.Logging.ClassLoggingAspect]
	public class PanelDatenLöschen : PanelBasis
	{
		/// <summary>
		/// Logger for the declaring type, resolved by reflection so the line names no type.
		/// </summary>
		private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Placeholder entry for the employee drop-down. It is distinct from null, which is used
		/// for the "all" entry.
		/// </summary>
		private readonly Guid mGUIDKeinMitarbeiter = new Guid("{5BD187E3-A7E8-4316-9A2B-2C69DC455BC0}");

		/// <summary>
		/// State that the designer bindings read and write. It raises no change events of its own,
		/// so derived values are re-read when mBindeVM resets its bindings.
		/// </summary>
		public class VMDatenLöschen
		{
			public VMDatenLöschen()
			{
				// The cutoff date defaults to 1 January ten years back. In 2025 this would be 1
				// January 2015.
				Stichtag = new DateTime(DateTime.Today.Year - 10, 1, 1);
			}

			public bool Verstanden { get; set; }

			public DateTime? LetztesDBBackup { get; set; }

			/// <summary>
			/// Text for the last-backup label. A missing backup shows a fixed marker instead of a
			/// date.
			/// </summary>
			public string LetztesBackup
			{
				get
				{
					if (LetztesDBBackup == null)
						return "<KEIN BACKUP>";

					return LetztesDBBackup.Value.ToString(DatumsFormat.DatumKompaktMitStundenMinutenSekunden);
				}
			}

			public bool BackupAufAnderemWeg { get; set; }
			/// <summary>
			/// If there is no backup, the date falls back to DateTime.MinValue, so the elapsed
			/// hours are huge and this returns false.
			/// </summary>
			public bool BackupIstAktuell
			{
				get
				{
					DateTime Jetzt = DateTime.Now;
					// Example: with a backup at 08:00, 15:59 gives 7.98 hours, which counts as
					// current, while 16:01 gives 8.02 hours, which counts as stale. A backup time
					// in the future gives negative hours and counts as current.
					return Jetzt.Subtract(LetztesDBBackup ?? default(DateTime)).TotalHours <= 8;
				}
			}
			/// <summary>
			/// Bound to Visible of the alternative-backup checkbox, so that option only appears
			/// while no recent backup exists.
			/// </summary>
			public bool BackupIstVeraltet { get { return !BackupIstAktuell; } }

			/// <summary>
			/// Bound to Enabled of the cutoff panel. Deleting is only possible once the warning is
			/// confirmed and either a backup is under eight hours old or another backup is
			/// confirmed.
			/// </summary>
			public bool BackupIstOK
			{
				get { return (BackupAufAnderemWeg || BackupIstAktuell) && Verstanden; }
			}

			public DateTime Stichtag { get; set; }

			/// <summary>
			/// Null means all employees, mGUIDKeinMitarbeiter means none chosen, and any other
			/// value is an employee Id.
			/// </summary>
			public Guid? Mitarbeiter { get; set; }
		}

		private VMDatenLöschen mVM;

		public PanelDatenLöschen()
			: base()
		{
			InitializeComponent();

			mVM = new VMDatenLöschen();

			// Replaces the designer's type-only data source with this instance, so the bindings
			// read and write mVM.
			mBindeVM.DataSource = mVM;
			// Disables the control's own sorting so the order of insertion below is kept.
			mDropDownMitarbeiter.ValueList.SortStyle = Infragistics.Win.ValueListSortStyle.None;
		}


		protected override void DatenAktualisieren()
		{
			// Reloading the backup time here lets a backup made since the last refresh count for
			// BackupIstAktuell.
			mVM.LetztesDBBackup = TSZDBEx.LetztesBackup(TSZDB);


			List<TBenutzer> Mitarbeiter = TSZDBEx.SucheMitarbeiter(TSZDB, null, null, null, null, null, null, null,
																 null, null, null, null, null, null);

			// The list is rebuilt on each refresh. Clearing it first prevents duplicate entries.
			mDropDownMitarbeiter.ValueList.ValueListItems.Clear();
			// The placeholder goes first, so it heads the unsorted list.
			mDropDownMitarbeiter.ValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(mGUIDKeinMitarbeiter, "- - - -"));
			// The null value matches a null Mitarbeiter, which means all employees.
			mDropDownMitarbeiter.ValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(null, Resources.Alle));
			// OrderBy is stable, so the later OrderByDescending keeps the name order within each
			// group. Active employees come first, and each group is sorted by name.
			foreach (TBenutzer Mitarbeiter0 in Mitarbeiter.OrderBy(o => o._Name).OrderByDescending(o => o.Aktiv))
				mDropDownMitarbeiter.ValueList.ValueListItems.Add(new Infragistics.Win.ValueListItem(Mitarbeiter0.Id, Mitarbeiter0._Name));

			// Both the view model and the control are reset to the placeholder, so no employee or
			// "all" stays selected after a refresh.
			mVM.Mitarbeiter = mGUIDKeinMitarbeiter;
			mDropDownMitarbeiter.Value = mGUIDKeinMitarbeiter;
		}

		public override void Aktivieren()
		{
			base.Aktivieren();
		}

		public override void DeAktivieren()
		{
			base.DeAktivieren();
		}

		#region Ereignisbehandler

		/// <summary>
		/// Makes a backup under a wait cursor and confirms it in a message box. The finally block
		/// restores the cursor even if BackupDB throws.
		/// </summary>
		private void mButtonBackup_Click(object sender, EventArgs e)
		{
			try
			{
				ParentForm.Cursor = Cursors.WaitCursor;
				TSZDBEx.BackupDB(TSZDB);
				ParentForm.Cursor = Cursors.Default;

				Dialoge.Meldungen.ZeigeMeldungAn(ParentForm, Resources.DatenbankErfolgreichGesichert, Resources.DatenbankSicherung, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				ParentForm.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// This is the handler wired to mButtonBackup. It refreshes the backup time and rebinds, so
		/// that BackupIstOK is re-evaluated and the cutoff panel can become enabled.
		/// </summary>
		private void mButtonBackup_Click_1(object sender, EventArgs e)
		{
			TSZDBEx.BackupDB(TSZDB);
			// Besides reloading the backup time, this also resets the employee choice to the
			// placeholder.
			DatenAktualisieren();
			// Makes every bound control re-read the view model, including the derived BackupIstOK
			// and BackupIstVeraltet.
			mBindeVM.ResetBindings(false);
			mTextFortschritt.Text = Resources.DatenLoeschenBackupErstellt;
		}

		private void mButtonDatenJetztLöschen_Click(object sender, EventArgs e)
		{
			try
			{
				// Moving focus away from the editors lets their OnValidation bindings write any
				// pending date or employee edit into mVM before it is read.
				mTextFortschritt.Focus();
				ParentForm.Cursor = Cursors.WaitCursor;
				// Only the date part of the cutoff is passed on, so any time of day in the editor
				// is ignored.
				BcDatenLöschen.LöscheDaten(TSZDB, mVM.Stichtag.Date, mVM.Mitarbeiter,
										   LoggeFortschritt,
										   Programm.GlobaleDaten);
				// After deleting, the data is reloaded and the selection goes back to the
				// placeholder, so a second click does not reuse the previous choice.
				DatenAktualisieren();
				mVM.Mitarbeiter = mGUIDKeinMitarbeiter;
				mDropDownMitarbeiter.Value = mGUIDKeinMitarbeiter;

			}
			finally
			{
				// Exceptions from the deletion propagate after the cursor is restored, and the
				// selection is then not reset.
				ParentForm.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Progress callback handed to LöscheDaten. Example: AktionWert.IstFertig looks up the key
		/// DatenLoeschenIstFertig.
		/// </summary>
		private void LoggeFortschritt(BcDatenLöschen.AktionWert pAktion, string pMitarbeiter = null)
		{
			// The resource key is "DatenLoeschen" plus the enum name. A missing key is shown as
			// "?key?" instead of failing.
			string WertBez = "DatenLoeschen" + pAktion.ToString();
			string WertText = Properties.Resources.ResourceManager.GetString(WertBez);
			if (WertText == null)
				WertText = "?" + WertBez + "?";

			switch (pAktion)
			{
				// Finished and error messages start on a fresh line, so they stand apart from the
				// comma-separated steps.
				case BcDatenLöschen.AktionWert.IstFertig:
				case BcDatenLöschen.AktionWert.FehlerAufgetreten:
					mTextFortschritt.Text += Environment.NewLine;
					break;
			}

			// Messages without an employee are appended inline, separated by commas. Messages with
			// an employee start a new line prefixed by the name.
			if (string.IsNullOrEmpty(pMitarbeiter))
				mTextFortschritt.Text += WertText + ", ";
			else
				mTextFortschritt.Text += Environment.NewLine + pMitarbeiter + ": " + WertText;


			// Puts the caret at the end and scrolls to it, so the latest message stays visible.
			mTextFortschritt.Select(mTextFortschritt.Text.Length, 0);
			mTextFortschritt.ScrollToCaret();
			// The deletion runs on the UI thread. Refresh repaints the progress text between
			// callbacks.
			mTextFortschritt.Refresh();
		}


		#endregion

		#region Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Infragistics.Win.Misc.UltraLabel mLabelTitel;
		private Infragistics.Win.Misc.UltraLabel mLabelLokalerAbgleich;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckVerstanden;
		private System.Windows.Forms.BindingSource mBindeVM;
		private Infragistics.Win.Misc.UltraPanel mPanelDBBackup;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel mLabelLetzteDBSicherung;
		private Infragistics.Win.Misc.UltraButton mButtonBackup;
		private Infragistics.Win.Misc.UltraPanel mPanelStichtag;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDatumStichtag;
		private Infragistics.Win.Misc.UltraButton mButtonDatenJetztLöschen;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBackupAufanderemWeg;
		private Infragistics.Win.Misc.UltraPanel mPanelVerstanden;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextFortschritt;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		/// <summary>
		/// Its items are added in code as value/text pairs, so the bound Value is an employee Id,
		/// null or the placeholder Guid.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownMitarbeiter;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelDatenLöschen));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.mPanelDBBackup = new Infragistics.Win.Misc.UltraPanel();
			this.mCheckBackupAufanderemWeg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mBindeVM = new System.Windows.Forms.BindingSource(this.components);
			this.mButtonBackup = new Infragistics.Win.Misc.UltraButton();
			this.mLabelLetzteDBSicherung = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelStichtag = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownMitarbeiter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDatumStichtag = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.mButtonDatenJetztLöschen = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelVerstanden = new Infragistics.Win.Misc.UltraPanel();
			this.mCheckVerstanden = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.mTextFortschritt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelTitel = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelLokalerAbgleich = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
			this.Details.SuspendLayout();
			this.mPanelDBBackup.ClientArea.SuspendLayout();
			this.mPanelDBBackup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckBackupAufanderemWeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeVM)).BeginInit();
			this.mPanelStichtag.ClientArea.SuspendLayout();
			this.mPanelStichtag.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDatumStichtag)).BeginInit();
			this.mPanelVerstanden.ClientArea.SuspendLayout();
			this.mPanelVerstanden.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckVerstanden)).BeginInit();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextFortschritt)).BeginInit();
			this.SuspendLayout();
			// 
			// Details
			// 
			this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularShadowShade1;
			this.Details.Controls.Add(this.ultraPanel1);
			this.Details.Controls.Add(this.mPanelStichtag);
			this.Details.Controls.Add(this.mPanelDBBackup);
			this.Details.Controls.Add(this.mPanelVerstanden);
			this.Details.Controls.Add(this.mLabelLokalerAbgleich);
			this.Details.Controls.Add(this.mLabelTitel);
			// 
			// mPanelDBBackup
			// 
			// 
			// mPanelDBBackup.ClientArea
			// 
			this.mPanelDBBackup.ClientArea.Controls.Add(this.mCheckBackupAufanderemWeg);
			this.mPanelDBBackup.ClientArea.Controls.Add(this.mButtonBackup);
			this.mPanelDBBackup.ClientArea.Controls.Add(this.mLabelLetzteDBSicherung);
			this.mPanelDBBackup.ClientArea.Controls.Add(this.ultraLabel1);
			this.mPanelDBBackup.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeVM, "Verstanden", true));
			resources.ApplyResources(this.mPanelDBBackup, "mPanelDBBackup");
			this.mPanelDBBackup.Name = "mPanelDBBackup";
			// 
			// mCheckBackupAufanderemWeg
			// 
			resources.ApplyResources(this.mCheckBackupAufanderemWeg, "mCheckBackupAufanderemWeg");
			this.mCheckBackupAufanderemWeg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeVM, "BackupAufAnderemWeg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mCheckBackupAufanderemWeg.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeVM, "BackupIstVeraltet", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mCheckBackupAufanderemWeg.Name = "mCheckBackupAufanderemWeg";
			// 
			// mBindeVM
			// 
			this.mBindeVM.DataSource = typeof(PanelDatenLöschen.VMDatenLöschen);
			// 
			// mButtonBackup
			// 
			resources.ApplyResources(this.mButtonBackup, "mButtonBackup");
			this.mButtonBackup.Name = "mButtonBackup";
			this.mButtonBackup.Click += new System.EventHandler(this.mButtonBackup_Click_1);
			// 
			// mLabelLetzteDBSicherung
			// 
			this.mLabelLetzteDBSicherung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeVM, "LetztesBackup", true));
			resources.ApplyResources(this.mLabelLetzteDBSicherung, "mLabelLetzteDBSicherung");
			this.mLabelLetzteDBSicherung.Name = "mLabelLetzteDBSicherung";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// mPanelStichtag
			// 
			// 
			// mPanelStichtag.ClientArea
			// 
			this.mPanelStichtag.ClientArea.Controls.Add(this.ultraLabel4);
			this.mPanelStichtag.ClientArea.Controls.Add(this.mDropDownMitarbeiter);
			this.mPanelStichtag.ClientArea.Controls.Add(this.mDatumStichtag);
			this.mPanelStichtag.ClientArea.Controls.Add(this.mButtonDatenJetztLöschen);
			this.mPanelStichtag.ClientArea.Controls.Add(this.ultraLabel3);
			this.mPanelStichtag.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeVM, "BackupIstOK", true));
			resources.ApplyResources(this.mPanelStichtag, "mPanelStichtag");
			this.mPanelStichtag.Name = "mPanelStichtag";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// mDropDownMitarbeiter
			// 
			this.mDropDownMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeVM, "Mitarbeiter", true));
			this.mDropDownMitarbeiter.DisplayMember = "_Name";
			this.mDropDownMitarbeiter.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownMitarbeiter, "mDropDownMitarbeiter");
			this.mDropDownMitarbeiter.Name = "mDropDownMitarbeiter";
			this.mDropDownMitarbeiter.ValueMember = "IDDB";
			// 
			// mDatumStichtag
			// 
			this.mDatumStichtag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeVM, "Stichtag", true));
			this.mDatumStichtag.FormatString = "dd.MM.yyyy";
			resources.ApplyResources(this.mDatumStichtag, "mDatumStichtag");
			this.mDatumStichtag.Name = "mDatumStichtag";
			this.mDatumStichtag.SpinWrapBehavior = Infragistics.Win.UltraWinEditors.SpinWrapBehavior.None;
			// 
			// mButtonDatenJetztLöschen
			// 
			resources.ApplyResources(this.mButtonDatenJetztLöschen, "mButtonDatenJetztLöschen");
			this.mButtonDatenJetztLöschen.Name = "mButtonDatenJetztLöschen";
			this.mButtonDatenJetztLöschen.Click += new System.EventHandler(this.mButtonDatenJetztLöschen_Click);
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// mPanelVerstanden
			// 
			// 
			// mPanelVerstanden.ClientArea
			// 
			this.mPanelVerstanden.ClientArea.Controls.Add(this.mCheckVerstanden);
			resources.ApplyResources(this.mPanelVerstanden, "mPanelVerstanden");
			this.mPanelVerstanden.Name = "mPanelVerstanden";
			// 
			// mCheckVerstanden
			// 
			resources.ApplyResources(this.mCheckVerstanden, "mCheckVerstanden");
			this.mCheckVerstanden.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindeVM, "Verstanden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mCheckVerstanden.Name = "mCheckVerstanden";
			// 
			// ultraPanel1
			// 
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.mTextFortschritt);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			// 
			// mTextFortschritt
			// 
			resources.ApplyResources(this.mTextFortschritt, "mTextFortschritt");
			this.mTextFortschritt.Name = "mTextFortschritt";
			this.mTextFortschritt.ReadOnly = true;
			this.mTextFortschritt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// mLabelTitel
			// 
			appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			appearance1.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
			this.mLabelTitel.Appearance = appearance1;
			resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
			this.mLabelTitel.Name = "mLabelTitel";
			this.mLabelTitel.Padding = new System.Drawing.Size(3, 3);
			// 
			// mLabelLokalerAbgleich
			// 
			appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			this.mLabelLokalerAbgleich.Appearance = appearance2;
			resources.ApplyResources(this.mLabelLokalerAbgleich, "mLabelLokalerAbgleich");
			this.mLabelLokalerAbgleich.Name = "mLabelLokalerAbgleich";
			this.mLabelLokalerAbgleich.Padding = new System.Drawing.Size(3, 3);
			// 
			// PanelDatenLöschen
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "PanelDatenLöschen";
			((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
			this.Details.ResumeLayout(false);
			this.mPanelDBBackup.ClientArea.ResumeLayout(false);
			this.mPanelDBBackup.ClientArea.PerformLayout();
			this.mPanelDBBackup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCheckBackupAufanderemWeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeVM)).EndInit();
			this.mPanelStichtag.ClientArea.ResumeLayout(false);
			this.mPanelStichtag.ClientArea.PerformLayout();
			this.mPanelStichtag.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDatumStichtag)).EndInit();
			this.mPanelVerstanden.ClientArea.ResumeLayout(false);
			this.mPanelVerstanden.ClientArea.PerformLayout();
			this.mPanelVerstanden.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCheckVerstanden)).EndInit();
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextFortschritt)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

	}
}
