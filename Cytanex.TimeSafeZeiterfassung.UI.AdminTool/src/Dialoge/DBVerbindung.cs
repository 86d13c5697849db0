/*
 * Edits the parts of a SQL Server connection in a modal form: server, database, trusted connection
 * or SQL login, password and encryption setting. _DBVerbindungEditieren starts from the stored
 * connection and calls _Anzeigen in a loop. _Anzeigen builds the form around a SQLServerConnString
 * that Load copies into the controls and mButtonOK_Click copies back. After OK, the connection is
 * tested before it is saved. The server and database lists are filled only when their drop-downs
 * open, from the network and from the entered server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Smo;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{

	/// <summary>
	/// Dialog zum editieren einer SQLConnection
	/// </summary>
	public class DBVerbindung : Form
	{
		#region ### deklarationen ###
        
	    /// <summary>
	    /// The connection being edited. Load reads it to fill the controls, OK writes the controls
	    /// into it, and _Anzeigen reads it back after ShowDialog returns.
	    /// </summary>
	    protected SQLServerConnString mDBVerbindung;
		#endregion

		/// <summary>
		/// Keeps the reference it is given; only mButtonOK_Click writes the entered values into it.
		/// </summary>
		public DBVerbindung(SQLServerConnString pDBVerbindung)
		{
			InitializeComponent();
			mDBVerbindung = pDBVerbindung;
		}

		/// <summary>
		/// Shows the dialog modally and writes mDBVerbindung back to pDBVerbindung whether the user
		/// confirmed or cancelled. On Cancel it still holds what the dialog received, so callers
		/// decide by the returned DialogResult. ApplikationsName is overwritten with
		/// Application.ProductName on every call.
		/// </summary>
		public static DialogResult _Anzeigen(Form pBesitzer, ref SQLServerConnString pDBVerbindung, string pInfo, string pTitel)
		{
			// mLabelInfo is private, but this static method belongs to the same class, so it can
			// set it on the new instance.
			DBVerbindung vDlg = new DBVerbindung(pDBVerbindung);

			vDlg.Text = pTitel;
			vDlg.mLabelInfo.Text = pInfo;
			// ShowDialog blocks until the form closes, and DBVerbindung_Load runs during it, so
			// mDBVerbindung must already be set in the constructor.
			vDlg.ShowDialog(pBesitzer);

			pDBVerbindung = vDlg.mDBVerbindung;
			pDBVerbindung.ApplikationsName = Application.ProductName;

			// The result is OK only when mButtonOK_Click set it. The Abbruch button, Escape and
			// the window's close box all give Cancel.
			return vDlg.DialogResult;
		}

		/// <summary>
		/// Öffnet den Dialog für die Eingabe und Prüft die Eingaben.
		/// </summary>
		/// <param name="pBesitzer"></param>
		/// <param name="pEinstellungen">SQL-Verbindung</param>
		/// <param name="pMeldung">Meldung im Dialog</param>
		/// <param name="pTitel">Titel des Dialogs</param>
		/// <returns>true wenn die Verbindung geprüft wurde.</returns>
		public static bool _DBVerbindungEditieren(Form pBesitzer, ApplikationsEinstellungen pEinstellungen, string pMeldung, string pTitel)
		{
			// Success returns from inside the loop, so this flag is cleared only by Cancel.
			bool vImWizardAufrufen = true;
			var vAlteVerbindung = pEinstellungen.TimeSafeConnection;
			// Built from the stored string, so the first dialog shows the current setting.
			var vDBVerbindung = new SQLServerConnString(pEinstellungen.TimeSafeConnection);

			// A failed check reopens the dialog with vDBVerbindung, so the user's last input is
			// kept for the next attempt. The loop ends only on OK with a passing check (true) or
			// on Cancel (false).
			do
			{
				if (DBVerbindung._Anzeigen(pBesitzer, ref vDBVerbindung, pMeldung, pTitel) == DialogResult.OK)
				{
					try
					{
						// The connection string is stored in the settings only after this check
						// succeeds; if it throws, the settings are not changed.
						BcTSZDB.PrüfeDBVerbindung(vDBVerbindung.ConnectionString);

						pEinstellungen.TimeSafeConnection = vDBVerbindung.ConnectionString;
						return true;
					}
					catch (Exception ex)
					{
						// The flag is still true after the error is shown, so the loop reopens the
						// dialog.
						ExceptionBehandlung.Anzeigen(ex);
					}
				}
				else
				{
					vImWizardAufrufen = false;
					// Cancel puts back the connection that was set before the first dialog.
					pEinstellungen.TimeSafeConnection = vAlteVerbindung;
				}
			} while (vImWizardAufrufen);

			// Reached only after Cancel.
			return false;
		}

		private void mWahlSQLServerSicherheit_CheckedChanged(object sender, EventArgs e)
		{
			// Index 0 is the trusted connection and index 1 is the SQL Server login, matching
			// DBVerbindung_Load and mButtonOK_Click. Login, password and their labels are enabled
			// only for index 1.
			mTextSQLPasswort.Enabled = mLabelSQLPasswort.Enabled = mTextSQLServerAnmeldung.Enabled = mOptionDB.CheckedIndex == 1;

			mLabelSQLPasswort.Enabled = mTextSQLPasswort.Enabled;

            // mLabelSQLServerAnmeldung is not part of the chained assignment above, so this line
            // alone sets its enabled state.
            mLabelSQLServerAnmeldung.Enabled = mTextSQLServerAnmeldung.Enabled;
		}

		private void DBVerbindung_Load(object sender, EventArgs e)
		{
			mComboSQLServer.Text = mDBVerbindung.ServerName;
			// The server list starts empty and is filled only when mComboSQLServer_BeforeDropDown
			// runs.
			mComboSQLServer.Items.Clear();

			mComboDatenbank.Text = mDBVerbindung.DatenbankName;

			// Setting CheckedIndex raises ValueChanged, so the login fields get the matching
			// enabled state on load.
			if (mDBVerbindung.VertrauteVerbindung)
			{
				mOptionDB.CheckedIndex =0;               
			}
			else
			{
				mOptionDB.CheckedIndex = 1;
			}

			mTextSQLServerAnmeldung.Text = mDBVerbindung.SQLLogin;
			// The password is shown masked, because mTextSQLPasswort uses '*' as PasswordChar.
			mTextSQLPasswort.Text = mDBVerbindung.SQLPasswort;

			// The list is built from every value of VerschlüsselungsWert, with texts from Resx. It
			// must be assigned before Value so the stored setting can be matched to an entry.
			var vValueList = new Infragistics.Win.ValueList();
			// Enum.GetValues returns one element per name. If two names share a value, Distinct
			// keeps one list entry for that value.
			foreach (object vWert in System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Cast<object>(Enum.GetValues(typeof(SQLServerConnString.VerschlüsselungsWert)))))
			{
				vValueList.ValueListItems.Add(vWert, Resx.String(vWert));
			}
			mDropDownVerschlüsselung.ValueList = vValueList;
			// Each list item's data value is a VerschlüsselungsWert, so mButtonOK_Click can cast
			// Value back to the enum.
			mDropDownVerschlüsselung.Value = mDBVerbindung.Verschlüsselung;
		}

		private void mButtonOK_Click(object sender, EventArgs e)
		{
			mDBVerbindung.ServerName = mComboSQLServer.Text;
			mDBVerbindung.DatenbankName = mComboDatenbank.Text;
			// Index 0 of mOptionDB is the trusted connection, as in DBVerbindung_Load.
			mDBVerbindung.VertrauteVerbindung = mOptionDB.CheckedIndex == 0;
			// Login and password are copied whichever mode is selected, so they keep their values
			// when the user switches to a trusted connection.
			mDBVerbindung.SQLLogin = mTextSQLServerAnmeldung.Text;
			mDBVerbindung.SQLPasswort = mTextSQLPasswort.Text;
			mDBVerbindung.Verschlüsselung = (SQLServerConnString.VerschlüsselungsWert)mDropDownVerschlüsselung.Value;

			// ShowDialog hands this result back to _Anzeigen, which decides whether
			// _DBVerbindungEditieren tests and saves the connection.
			DialogResult = DialogResult.OK;
			Close();
		}

		#region Lade SQLServer Datenbankliste

		/// <summary>
		/// Uses the current field values rather than mDBVerbindung, so the list reflects unsaved
		/// input. It connects to master because the selected database may not exist yet.
		/// </summary>
		private void mComboDatenbank_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				SQLServerConnString vSqlCon = new SQLServerConnString("");
				vSqlCon.ServerName = mComboSQLServer.Text;
				vSqlCon.DatenbankName = "master";
				vSqlCon.VertrauteVerbindung = mOptionDB.CheckedIndex == 0;
				vSqlCon.SQLLogin = mTextSQLServerAnmeldung.Text;
				vSqlCon.SQLPasswort = mTextSQLPasswort.Text;

				// Cleared before connecting, so a failed login leaves the list empty.
				mComboDatenbank.Items.Clear();
				
				// The connection comes from Entity Framework's configured default factory, and the
				// using block disposes it even when Open or GetSchema throws.
				using (var vConnection = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection(vSqlCon.ConnectionString))
				{
					vConnection.Open();
					var vSchemaTabelle = vConnection.GetSchema("Databases");
					// GetSchema returns a DataTable that stays readable after the connection is
					// closed, so the rows are read after Close.
					vConnection.Close();

					foreach (var vRow in vSchemaTabelle.Rows)
					{
						// Each row of the "Databases" schema collection carries the name in the
						// column "database_name".
						var vDatenbankName = ((System.Data.DataRow)vRow)["database_name"].ToString();
						// System databases are left out.
						if (vDatenbankName != "master" && vDatenbankName != "tempdb" && vDatenbankName != "model" && vDatenbankName != "msdb")
						{
							mComboDatenbank.Items.Add(vDatenbankName);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure here is reported as a rejected login, whatever its actual cause.
				ExceptionBehandlung.Anzeigen(new FacException(FacException.ExDetail.DBAnmeldungWurdeAbgewiesen, "", ex));
			}
			finally
			{
				// Runs on success and on failure, so the wait cursor never stays.
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Lade SQLServer

		/// <summary>
		/// Ereignisbehandler beim Aufklappen der SQL-Server Liste
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mComboSQLServer_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				// Cleared first, so opening the list again does not add the servers twice.
				mComboSQLServer.Items.Clear();

				// false searches the network as well as the local machine, so this can take a
				// while. Exceptions are not caught here; only the cursor is restored.
				foreach (System.Data.DataRow rowSQLServer in SmoApplication.EnumAvailableSqlServers(false).Rows)
				{
                    // Each row's "Name" is added to the list as it is. It may include an instance
                    // part after the server name.
                    mComboSQLServer.Items.Add(rowSQLServer["Name"]);
				}

			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true when called through Dispose and false from the finalizer. The
			// components are released only in the first case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.DBVerbindung));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mPanelDetails = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbruch = new Infragistics.Win.Misc.UltraButton();
            this.mGruppeDatenbank = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mOptionDB = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.mTextSQLServerAnmeldung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelDatenbankname = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelSQLServerAnmeldung = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelServerName = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelSQLPasswort = new Infragistics.Win.Misc.UltraLabel();
            this.mTextSQLPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mLabelInfo = new Infragistics.Win.Misc.UltraLabel();
            this.mKBDatenbankVerschluesselung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mDropDownVerschlüsselung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboDatenbank = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboSQLServer = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mPanelDetails.ClientArea.SuspendLayout();
            this.mPanelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeDatenbank)).BeginInit();
            this.mGruppeDatenbank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOptionDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLServerAnmeldung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLPasswort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownVerschlüsselung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatenbank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboSQLServer)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelDetails
            // 
            // 
            // mPanelDetails.ClientArea
            // 
            this.mPanelDetails.ClientArea.Controls.Add(this.mButtonOK);
            this.mPanelDetails.ClientArea.Controls.Add(this.mButtonAbbruch);
            this.mPanelDetails.ClientArea.Controls.Add(this.mGruppeDatenbank);
            this.mPanelDetails.ClientArea.Controls.Add(this.mLabelInfo);
            resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
            this.mPanelDetails.Name = "mPanelDetails";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonAbbruch
            // 
            resources.ApplyResources(this.mButtonAbbruch, "mButtonAbbruch");
            this.mButtonAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbruch.Name = "mButtonAbbruch";
            // 
            // mGruppeDatenbank
            // 
            this.mGruppeDatenbank.Controls.Add(this.mKBDatenbankVerschluesselung);
            this.mGruppeDatenbank.Controls.Add(this.mDropDownVerschlüsselung);
            this.mGruppeDatenbank.Controls.Add(this.ultraLabel1);
            this.mGruppeDatenbank.Controls.Add(this.mOptionDB);
            this.mGruppeDatenbank.Controls.Add(this.mComboDatenbank);
            this.mGruppeDatenbank.Controls.Add(this.mComboSQLServer);
            this.mGruppeDatenbank.Controls.Add(this.mTextSQLServerAnmeldung);
            this.mGruppeDatenbank.Controls.Add(this.label1);
            this.mGruppeDatenbank.Controls.Add(this.mLabelDatenbankname);
            this.mGruppeDatenbank.Controls.Add(this.mLabelSQLServerAnmeldung);
            this.mGruppeDatenbank.Controls.Add(this.mLabelServerName);
            this.mGruppeDatenbank.Controls.Add(this.mLabelSQLPasswort);
            this.mGruppeDatenbank.Controls.Add(this.mTextSQLPasswort);
            resources.ApplyResources(this.mGruppeDatenbank, "mGruppeDatenbank");
            this.mGruppeDatenbank.Name = "mGruppeDatenbank";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mOptionDB
            // 
            this.mOptionDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mOptionDB.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            resources.ApplyResources(appearance1, "appearance1");
            this.mOptionDB.ItemAppearance = appearance1;
            this.mOptionDB.ItemOrigin = new System.Drawing.Point(15, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.mOptionDB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.mOptionDB.ItemSpacingVertical = 20;
            resources.ApplyResources(this.mOptionDB, "mOptionDB");
            this.mOptionDB.Name = "mOptionDB";
            this.mOptionDB.TextIndentation = 8;
            this.mOptionDB.ValueChanged += new System.EventHandler(this.mWahlSQLServerSicherheit_CheckedChanged);
            // 
            // mTextSQLServerAnmeldung
            // 
            resources.ApplyResources(this.mTextSQLServerAnmeldung, "mTextSQLServerAnmeldung");
            this.mTextSQLServerAnmeldung.MaxLength = 50;
            this.mTextSQLServerAnmeldung.Name = "mTextSQLServerAnmeldung";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mLabelDatenbankname
            // 
            resources.ApplyResources(this.mLabelDatenbankname, "mLabelDatenbankname");
            this.mLabelDatenbankname.Name = "mLabelDatenbankname";
            // 
            // mLabelSQLServerAnmeldung
            // 
            resources.ApplyResources(this.mLabelSQLServerAnmeldung, "mLabelSQLServerAnmeldung");
            this.mLabelSQLServerAnmeldung.Name = "mLabelSQLServerAnmeldung";
            this.mLabelSQLServerAnmeldung.WrapText = false;
            // 
            // mLabelServerName
            // 
            resources.ApplyResources(this.mLabelServerName, "mLabelServerName");
            this.mLabelServerName.Name = "mLabelServerName";
            // 
            // mLabelSQLPasswort
            // 
            resources.ApplyResources(this.mLabelSQLPasswort, "mLabelSQLPasswort");
            this.mLabelSQLPasswort.Name = "mLabelSQLPasswort";
            // 
            // mTextSQLPasswort
            // 
            resources.ApplyResources(this.mTextSQLPasswort, "mTextSQLPasswort");
            this.mTextSQLPasswort.MaxLength = 50;
            this.mTextSQLPasswort.Name = "mTextSQLPasswort";
            this.mTextSQLPasswort.PasswordChar = '*';
            // 
            // mLabelInfo
            // 
            appearance2.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            resources.ApplyResources(appearance2, "appearance2");
            this.mLabelInfo.Appearance = appearance2;
            this.mLabelInfo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this.mLabelInfo, "mLabelInfo");
            this.mLabelInfo.Name = "mLabelInfo";
            this.mLabelInfo.Padding = new System.Drawing.Size(5, 5);
            // 
            // mKBDatenbankVerschluesselung
            // 
            this.mKBDatenbankVerschluesselung._SuchbegriffInKB = "DatenbankVerschluesselung";
            this.mKBDatenbankVerschluesselung.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBDatenbankVerschluesselung, "mKBDatenbankVerschluesselung");
            this.mKBDatenbankVerschluesselung.Name = "mKBDatenbankVerschluesselung";
            // 
            // mDropDownVerschlüsselung
            // 
            this.mDropDownVerschlüsselung._AufklapennBeimAktivieren = false;
            this.mDropDownVerschlüsselung._FreierWertErlaubt = true;
            this.mDropDownVerschlüsselung._NullIstErlaubt = false;
            this.mDropDownVerschlüsselung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownVerschlüsselung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownVerschlüsselung.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownVerschlüsselung, "mDropDownVerschlüsselung");
            this.mDropDownVerschlüsselung.Name = "mDropDownVerschlüsselung";
            this.mDropDownVerschlüsselung.Nullable = false;
            this.mDropDownVerschlüsselung.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // mComboDatenbank
            // 
            this.mComboDatenbank._AufklapennBeimAktivieren = false;
            this.mComboDatenbank._FreierWertErlaubt = true;
            this.mComboDatenbank._NullIstErlaubt = false;
            this.mComboDatenbank.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboDatenbank.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboDatenbank.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboDatenbank, "mComboDatenbank");
            this.mComboDatenbank.Name = "mComboDatenbank";
            this.mComboDatenbank.Nullable = false;
            this.mComboDatenbank.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboDatenbank.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.mComboDatenbank_BeforeDropDown);
            // 
            // mComboSQLServer
            // 
            this.mComboSQLServer._AufklapennBeimAktivieren = false;
            this.mComboSQLServer._FreierWertErlaubt = true;
            this.mComboSQLServer._NullIstErlaubt = false;
            this.mComboSQLServer.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboSQLServer.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboSQLServer.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboSQLServer, "mComboSQLServer");
            this.mComboSQLServer.Name = "mComboSQLServer";
            this.mComboSQLServer.Nullable = false;
            this.mComboSQLServer.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboSQLServer.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.mComboSQLServer_BeforeDropDown);
            // 
            // DBVerbindung
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbruch;
            this.Controls.Add(this.mPanelDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBVerbindung";
            this.Load += new System.EventHandler(this.DBVerbindung_Load);
            this.mPanelDetails.ClientArea.ResumeLayout(false);
            this.mPanelDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeDatenbank)).EndInit();
            this.mGruppeDatenbank.ResumeLayout(false);
            this.mGruppeDatenbank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOptionDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLServerAnmeldung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSQLPasswort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownVerschlüsselung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatenbank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboSQLServer)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the pInfo text that _Anzeigen passes in.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel mLabelInfo;

		private Infragistics.Win.Misc.UltraLabel mLabelServerName;

		private Infragistics.Win.Misc.UltraLabel mLabelDatenbankname;

		private Infragistics.Win.Misc.UltraGroupBox mGruppeDatenbank;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSQLServerAnmeldung;

		private Infragistics.Win.Misc.UltraLabel mLabelSQLServerAnmeldung;

		private Infragistics.Win.Misc.UltraLabel mLabelSQLPasswort;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSQLPasswort;

		private Infragistics.Win.Misc.UltraButton mButtonAbbruch;

		private Infragistics.Win.Misc.UltraButton mButtonOK;

		/// <summary>
		/// Free text is allowed, so the user can type a server that the network search does not
		/// find.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboSQLServer;

		/// <summary>
		/// Filled on drop-down from the entered server, connecting to master with the current login
		/// fields.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboDatenbank;

		private Infragistics.Win.Misc.UltraLabel label1;

		private Infragistics.Win.Misc.UltraPanel mPanelDetails;

		/// <summary>
		/// Its two items carry the values 0 and 1. The code reads CheckedIndex, not the item value,
		/// to choose the authentication mode.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraOptionSet mOptionDB;
		/// <summary>
		/// Its list is built in DBVerbindung_Load, and its value is cast to VerschlüsselungsWert in
		/// mButtonOK_Click.
		/// </summary>
		private DropDown mDropDownVerschlüsselung;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Opens a knowledge base search for the term set in InitializeComponent.
		/// </summary>
		private TimeSafeKnowledgeBase mKBDatenbankVerschluesselung;

	}
}
