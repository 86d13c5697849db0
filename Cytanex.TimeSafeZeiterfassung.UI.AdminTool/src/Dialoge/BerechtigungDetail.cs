/*
 * Edits one permission profile in a modal dialog. _Anzeigen builds one choice list per right from
 * its enum and binds the right controls to the profile object held in mBerechtigung; the name box
 * is bound to the wrapper instead. It then fills both organisational-unit grids and shows the
 * dialog. OnShown sets which grid is enabled from the loaded rights, attaches
 * DropDownRecht_SelectionChanged to the rights that matter for that check and clears
 * mEventsIgnorieren, so later selections re-run AktualisiereVerfügbarkeitGrids. Separately, a
 * change of the web-stamping right raises PropertyChanged, which makes the KST checkbox's Visible
 * binding re-read mCheckEditorKSTAnzeigenEinblenden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	/// <summary>
	/// Dialog that edits one permission profile. It implements INotifyPropertyChanged only so that
	/// the Visible binding on mCheckEditorKSTAnzeigen, which points at this form's own property,
	/// can be told to re-read it.
	/// </summary>
	public class BerechtigungDetail : Form, System.ComponentModel.INotifyPropertyChanged
	{
		#region #### Felder ####
		/// <summary>
		/// Target of every rights binding. Edits land here as soon as a control changes, because
		/// all bindings use DataSourceUpdateMode.OnPropertyChanged.
		/// </summary>
		private Berechtigung mBerechtigung;
		private TSZDB mDB;
		private System.ComponentModel.IContainer components;
		private UltraButton mButtonAbbrechen;
		private UltraPanel mPanelButtons;
		private UltraButton mButtonOK;
		private UltraPanel panel1;
		private UltraLabel label4;
		private UltraTextEditor mTextName;
		private UltraLabel label14;
		private UltraLabel label3;
		private UltraLabel label2;
		private UltraLabel label1;
		/// <summary>
		/// Holds three tabs: AdminTool, a page with a single label, and WebClient. The WebClient
		/// tab is created hidden and no code in this class shows it, yet its controls are still
		/// bound and still take part in the web grid check.
		/// </summary>
		private UltraTabControl mTabControl;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl mTabAdminTool;
		private UltraGroupBox groupBox1;
		private UltraTabPageControl mTabWebClient;
		private UltraGroupBox groupBox2;
		private UltraLabel label5;
		private UltraLabel label6;
		private UltraLabel label7;
		private UltraLabel label9;
		private UltraLabel label10;
		/// <summary>
		/// Both unit grids are filled in _Anzeigen, this one from OrgeinheitenWeb and the next from
		/// VollzugriffOrgeinheiten. AktualisiereVerfügbarkeitGrids is the only code here that sets
		/// their Enabled state.
		/// </summary>
		private GridZugriffAufOrganisationsheiten mGridOrgeinheitenWeb;
		private GridZugriffAufOrganisationsheiten mGridOrgeinheitenAdminTool;
		private UltraLabel label11;
		private UltraLabel label13;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownZeitkontrolle;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownPersonal;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownStammdaten;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAuftragsdaten;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownSystem;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownPlugins;
		/// <summary>
		/// Unlike the other rights drop-downs, this one gets no DropDownRecht_SelectionChanged
		/// handler. It is wired in InitializeComponent to mDropDownStempelnImWeb_SelectionChanged,
		/// and WebStempeln does not appear in the grid check either.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownStempelnImWeb;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownEigeneBuchungenImWeb;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownEigenerBuchungsrapport;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnträgeBewilligen;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnwesenheitsübersicht;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownBuchungsübersicht;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownPlanung;
		private UltraLabel ultraLabel1;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownZeiteinträgeImWeb;
		private UltraLabel ultraLabel2;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFremdeBuchungenImWeb;
		private UltraLabel ultraLabel3;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFremdeBuchungsrapporte;
		private UltraLabel ultraLabel4;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownTagessummenImWeb;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel6;
		private UltraLabel ultraLabel7;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownPlanungsansicht;
		private UltraLabel ultraLabel8;
		private UltraCheckEditor mCheckAdminToolMailVersandAktivieren;
		private UltraCheckEditor mCheckWebClientMailVersandAktivieren;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnträgeStellen;
		private UltraLabel ultraLabel9;
		private UltraLabel mLabelAnträgeStellen;
		/// <summary>
		/// Carries two bindings: Checked goes to WebKSTAnzeigen on the profile, and Visible goes to
		/// this form's mCheckEditorKSTAnzeigenEinblenden.
		/// </summary>
		private UltraCheckEditor mCheckEditorKSTAnzeigen;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownJahresübersicht;
		private UltraLabel ultraLabel10;
		/// <summary>
		/// Each of the three multi-select boxes binds _MarkierteEinträge, a List&lt;object&gt; of
		/// checked option values, to a *_Bind property of the profile. Their options come from the
		/// matching Befülle method.
		/// </summary>
		private DropDownMehrfachAuswahl mDropDownAnwesenheitDetailsWeb;
		private UltraLabel ultraLabel11;
		private DropDownMehrfachAuswahl mDropDownBuchungsübersichtDetailsWeb;
		private DropDownMehrfachAuswahl mDropDownPlanungssübersichtDetailsWeb;
		/// <summary>
		/// Page of ultraTab2, the second tab, which contains only ultraGroupBox1 with ultraLabel12.
		/// </summary>
		private UltraTabPageControl ultraTabPageControl1;
		private UltraLabel ultraLabel12;
		private UltraGroupBox ultraGroupBox1;
		/// <summary>
		/// Starts true and is cleared only at the end of OnShown, after every SelectionChanged
		/// handler for the grids is attached. Selection changes before that point do not
		/// recalculate the grid availability.
		/// </summary>
		private bool mEventsIgnorieren = true;
		#endregion


		#region #### Con-/Destruct ####
		/// <summary>
		/// Private: the dialog is only created through _Anzeigen, which sets mBerechtigung before
		/// any binding is added.
		/// </summary>
		private BerechtigungDetail()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates mTabControl; the draw filter is
			// attached to that instance.
			mTabControl.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			// base.Dispose runs in every case, including when disposing is false.
			base.Dispose(disposing);
		}
		#endregion


		#region #### Methoden ####

		/// <summary>
		/// Builds one ValueList per right from its enum, binds each control to the profile, shows
		/// the dialog modally and disposes it afterwards. The returned DialogResult comes from the
		/// OK or Cancel button.
		/// </summary>
		internal static DialogResult _Anzeigen(Form pBesitzer, TSZDB pDB, TBerechtigung pBerechtigung)
		{
			// The using block disposes the form and its controls once ShowDialog has returned. A
			// form shown with ShowDialog is only hidden on close, not disposed.
			using (var dlg = new BerechtigungDetail())
			{
				dlg.mDB = pDB;
				// Must come before every DataBindings.Add below and before the three Befülle
				// calls, since they all use mBerechtigung as their data source.
				dlg.mBerechtigung = pBerechtigung._Berechtigung;

				// This single ValueList instance is shared by mDropDownStammdaten, mDropDownSystem
				// and mDropDownPlugins, so all three offer the same Recht values.
				var dropDownAdminToolVollzugriff = new ValueList();
				// Distinct compares enum values, so if two names share one underlying value the
				// list gets a single item for it. The item's data value is the enum value itself,
				// which is what the Value binding writes to the profile; Resx.String supplies only
				// the display text.
				foreach (Berechtigung.Recht wert in Enum.GetValues(typeof(Berechtigung.Recht)).Cast<Berechtigung.Recht>().Distinct())
					dropDownAdminToolVollzugriff.ValueListItems.Add(wert, Resx.String(wert));

				// Every list below follows the same pattern: one item per distinct enum value,
				// with the enum value as data and Resx.String as text. Some lists also skip chosen
				// values.
				var dropDownZeitkontrolle = new ValueList();
				foreach (Berechtigung.RechtZeitkontrolle wert in Enum.GetValues(typeof(Berechtigung.RechtZeitkontrolle)).Cast<Berechtigung.RechtZeitkontrolle>().Distinct())
					dropDownZeitkontrolle.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownPlanung = new ValueList();
				foreach (Berechtigung.RechtEinsatzplanung wert in Enum.GetValues(typeof(Berechtigung.RechtEinsatzplanung)).Cast<Berechtigung.RechtEinsatzplanung>().Distinct())
					dropDownPlanung.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownEigeneBuchungenImWeb = new ValueList();
				// The skipped value is only left out of the choice list. The bound property's enum
				// type can still hold it.
				foreach (Berechtigung.RechtEigeneBuchungenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtEigeneBuchungenImWeb)).Cast<Berechtigung.RechtEigeneBuchungenImWeb>().Distinct())
					if( wert != Berechtigung.RechtEigeneBuchungenImWeb.Anzeigen_SKANV_BearbeitenEigeneDieDerAnwesenheitEntsprechen )
						dropDownEigeneBuchungenImWeb.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownFremdeBuchungenImWeb = new ValueList();
				foreach (Berechtigung.RechtFremdeBuchungenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtFremdeBuchungenImWeb)).Cast<Berechtigung.RechtFremdeBuchungenImWeb>().Distinct())
					dropDownFremdeBuchungenImWeb.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownEigeneRapportierenImWeb = new ValueList();
				foreach (Berechtigung.RechtEigeneRapportierenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtEigeneRapportierenImWeb)).Cast<Berechtigung.RechtEigeneRapportierenImWeb>().Distinct())
					if( wert != Berechtigung.RechtEigeneRapportierenImWeb.Anzeigen_SKANV_Dialog_Kriterien
                        && wert != Berechtigung.RechtEigeneRapportierenImWeb.Verwenden_SKANV_Dialog_Kriterien )
						dropDownEigeneRapportierenImWeb.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownFremdeRapportierenImWeb = new ValueList();
				foreach (Berechtigung.RechtFremdeRapportierenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtFremdeRapportierenImWeb)).Cast<Berechtigung.RechtFremdeRapportierenImWeb>().Distinct())
					dropDownFremdeRapportierenImWeb.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownTagessummenImWeb = new ValueList();
				foreach (Berechtigung.RechtTagessummenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtTagessummenImWeb)).Cast<Berechtigung.RechtTagessummenImWeb>().Distinct())
					dropDownTagessummenImWeb.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownJahresübersicht = new ValueList();
				foreach (Berechtigung.RechtJahresübersichtImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtJahresübersichtImWeb)).Cast<Berechtigung.RechtJahresübersichtImWeb>().Distinct())
					dropDownJahresübersicht.ValueListItems.Add(wert, Resx.String(wert));

				// Despite its name, this list holds RechtAnträgeBewilligenImWeb values and is
				// assigned to mDropDownAnträgeBewilligen. The list for the presence overview is
				// dropDownAnwesenheit.
				var dropDownAnwesenheitsübersicht = new ValueList();
				foreach (Berechtigung.RechtAnträgeBewilligenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtAnträgeBewilligenImWeb)).Cast<Berechtigung.RechtAnträgeBewilligenImWeb>().Distinct())
					if( wert != Berechtigung.RechtAnträgeBewilligenImWeb.Anzeigen_Dialog_Anträge_Bewilligen )
						dropDownAnwesenheitsübersicht.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownAnträgeStellen = new ValueList();
				foreach (Berechtigung.RechtAnträgeStellenImWeb wert in Enum.GetValues(typeof(Berechtigung.RechtAnträgeStellenImWeb)).Cast<Berechtigung.RechtAnträgeStellenImWeb>().Distinct())
					dropDownAnträgeStellen.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownAnwesenheit = new ValueList();
				foreach (Berechtigung.RechtAnwesenheitsübersicht wert in Enum.GetValues(typeof(Berechtigung.RechtAnwesenheitsübersicht)).Cast<Berechtigung.RechtAnwesenheitsübersicht>().Distinct())
					dropDownAnwesenheit.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownBuchungen = new ValueList();
				foreach (Berechtigung.RechtBuchungsübersicht wert in Enum.GetValues(typeof(Berechtigung.RechtBuchungsübersicht)).Cast<Berechtigung.RechtBuchungsübersicht>().Distinct())
					dropDownBuchungen.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownPlanungsansicht = new ValueList();
				foreach (Berechtigung.RechtPlanungsansichtWeb wert in Enum.GetValues(typeof(Berechtigung.RechtPlanungsansichtWeb)).Cast<Berechtigung.RechtPlanungsansichtWeb>().Distinct())
					dropDownPlanungsansicht.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownRechtPersonal = new ValueList();
				foreach (Berechtigung.RechtAufPersonal wert in Enum.GetValues(typeof(Berechtigung.RechtAufPersonal)).Cast<Berechtigung.RechtAufPersonal>().Distinct())
					dropDownRechtPersonal.ValueListItems.Add(wert, Resx.String(wert));

				// Feeds mDropDownAuftragsdaten, which is bound to Auftragszeiten.
				var dropDownRechtAktivität = new ValueList();
				foreach (Berechtigung.RechtAufAuftragszeiten wert in Enum.GetValues(typeof(Berechtigung.RechtAufAuftragszeiten)).Cast<Berechtigung.RechtAufAuftragszeiten>().Distinct())
					dropDownRechtAktivität.ValueListItems.Add(wert, Resx.String(wert));

				// Feeds mDropDownStempelnImWeb. Its bound value WebStempeln also decides whether
				// the KST checkbox is shown.
				var dropDownRechtStempeln = new ValueList();
				// The filter removes only the choice. A profile already holding
				// Anzeigen_SKANV_DialogStempeln still binds it to the drop-down, which then holds
				// a value that has no item in this list.
				foreach (Berechtigung.RechtWebterminal wert in Enum.GetValues(typeof(Berechtigung.RechtWebterminal)).Cast<Berechtigung.RechtWebterminal>().Distinct())
					if( wert != Berechtigung.RechtWebterminal.Anzeigen_SKANV_DialogStempeln )
						dropDownRechtStempeln.ValueListItems.Add(wert, Resx.String(wert));

				var dropDownWebZeiteintraege = new ValueList();
				foreach (Berechtigung.RechtWebZeiteinträge wert in Enum.GetValues(typeof(Berechtigung.RechtWebZeiteinträge)).Cast<Berechtigung.RechtWebZeiteinträge>().Distinct())
					dropDownWebZeiteintraege.ValueListItems.Add(wert, Resx.String(wert));

				// Bindungen herstellen
				dlg.mDropDownZeitkontrolle.ValueList = dropDownZeitkontrolle;
				// formattingEnabled true lets the binding convert between the control's value and
				// the enum-typed property in both directions.
				dlg.mDropDownZeitkontrolle.DataBindings.Add("Value", dlg.mBerechtigung, "Zeitkontrolle", true, DataSourceUpdateMode.OnPropertyChanged);

				// Checked and Enabled are separate bindings to two different profile properties,
				// so a disabled checkbox keeps whatever value MailVersandAktiviertAdminTool holds.
				dlg.mCheckAdminToolMailVersandAktivieren.DataBindings.Add("Checked", dlg.mBerechtigung, "MailVersandAktiviertAdminTool", true, DataSourceUpdateMode.OnPropertyChanged);
				// The checkbox is enabled only while BenutzerKönnenImAdminToolAnträgeBewilligen is
				// true on the profile.
				dlg.mCheckAdminToolMailVersandAktivieren.DataBindings.Add("Enabled", dlg.mBerechtigung, "BenutzerKönnenImAdminToolAnträgeBewilligen", true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownPlanung.ValueList	   = dropDownPlanung;
				dlg.mDropDownPlanung.DataBindings.Add			  ("Value",	dlg.mBerechtigung, "Einsatzplanung",		   true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownPersonal.ValueList   = dropDownRechtPersonal;
				dlg.mDropDownPersonal.DataBindings.Add			  ("Value",	dlg.mBerechtigung, "Personal",		   true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownStammdaten.ValueList  = dropDownAdminToolVollzugriff;
				dlg.mDropDownStammdaten.DataBindings.Add		  ("Value",	dlg.mBerechtigung, "Arbeitsmodell",		   true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownAuftragsdaten.ValueList  = dropDownRechtAktivität;
				dlg.mDropDownAuftragsdaten.DataBindings.Add		  ("Value", dlg.mBerechtigung, "Auftragszeiten",  true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownSystem.ValueList	   = dropDownAdminToolVollzugriff;
				dlg.mDropDownSystem.DataBindings.Add			  ("Value",	dlg.mBerechtigung, "System",			   true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownPlugins.ValueList	   = dropDownAdminToolVollzugriff;
				dlg.mDropDownPlugins.DataBindings.Add			  ("Value",	dlg.mBerechtigung, "Plugins",			   true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownStempelnImWeb.ValueList			  = dropDownRechtStempeln;
				dlg.mDropDownStempelnImWeb.DataBindings.Add		  ("Value",		dlg.mBerechtigung,	"WebStempeln",  true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mCheckEditorKSTAnzeigen.DataBindings.Add("Checked", dlg.mBerechtigung, "WebKSTAnzeigen", true, DataSourceUpdateMode.OnPropertyChanged);
				// Bound to this form, not to the profile. The property name string must stay equal
				// to mCheckEditorKSTAnzeigenEinblenden and to the name raised in
				// mDropDownStempelnImWeb_SelectionChanged, or visibility stops updating.
				dlg.mCheckEditorKSTAnzeigen.DataBindings.Add("Visible", dlg, "mCheckEditorKSTAnzeigenEinblenden", true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownZeiteinträgeImWeb.ValueList		  = dropDownWebZeiteintraege;
				dlg.mDropDownZeiteinträgeImWeb.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebZeiteinträge", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownEigeneBuchungenImWeb.ValueList		  = dropDownEigeneBuchungenImWeb;
				dlg.mDropDownEigeneBuchungenImWeb.DataBindings.Add("Value",		dlg.mBerechtigung,	"WebBuchungenBearbeiten", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownFremdeBuchungenImWeb.ValueList		  = dropDownFremdeBuchungenImWeb;
				dlg.mDropDownFremdeBuchungenImWeb.DataBindings.Add("Value",		dlg.mBerechtigung,	"WebFremdeBuchungenBearbeiten", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownEigenerBuchungsrapport.ValueList	  = dropDownEigeneRapportierenImWeb;
				dlg.mDropDownEigenerBuchungsrapport.DataBindings.Add("Value", dlg.mBerechtigung, "WebEigeneRapportieren", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownFremdeBuchungsrapporte.ValueList	  = dropDownFremdeRapportierenImWeb;
				dlg.mDropDownFremdeBuchungsrapporte.DataBindings.Add("Value", dlg.mBerechtigung, "WebFremdeRapportieren", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownTagessummenImWeb.ValueList			  = dropDownTagessummenImWeb;
				dlg.mDropDownTagessummenImWeb.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebTagessummen", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownAnträgeBewilligen.ValueList		  = dropDownAnwesenheitsübersicht;
				dlg.mDropDownAnträgeBewilligen.DataBindings.Add   ("Value",		dlg.mBerechtigung,	"WebAnträge", true, DataSourceUpdateMode.OnPropertyChanged);
				dlg.mDropDownAnträgeStellen.ValueList			  = dropDownAnträgeStellen;
				dlg.mDropDownAnträgeStellen.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebAnträgeStellen", true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mCheckWebClientMailVersandAktivieren.DataBindings.Add("Checked", dlg.mBerechtigung, "MailVersandAktiviertWebclient", true, DataSourceUpdateMode.OnPropertyChanged);
				// Enabled follows BenutzerKönnenImWebClientAnträgeBewilligen, the same way as the
				// admin-tool mail checkbox.
				dlg.mCheckWebClientMailVersandAktivieren.DataBindings.Add("Enabled", dlg.mBerechtigung, "BenutzerKönnenImWebClientAnträgeBewilligen", true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.mDropDownAnwesenheitsübersicht.ValueList	  = dropDownAnwesenheit;
				dlg.mDropDownAnwesenheitsübersicht.DataBindings.Add("Value",	dlg.mBerechtigung, "WebAnwesenheitsübersicht", true, DataSourceUpdateMode.OnPropertyChanged);
				// The Befülle methods also bind to mBerechtigung, so they are called only after it
				// is assigned. Each one sets the options first and adds the binding second; a new
				// detail list should keep that order.
				dlg.BefülleDropDownAnwesenheitDetailsWeb();

				dlg.mDropDownBuchungsübersicht.ValueList		  = dropDownBuchungen;
				dlg.mDropDownBuchungsübersicht.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebBuchungsübersicht", true, DataSourceUpdateMode.OnPropertyChanged);

				// Unlike the two other detail lists, this option list leaves out
				// DetailsBuchungsübersichtWert.AnzeigenSkanv.
				dlg.BefülleDropDownBuchungsübersichtDetailsWeb();

				dlg.mDropDownPlanungsansicht.ValueList			  = dropDownPlanungsansicht;
				dlg.mDropDownPlanungsansicht.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebPlanungsansicht", true, DataSourceUpdateMode.OnPropertyChanged);

				dlg.BefülleDropDownPlanungsübersichtDetailsWeb();

				dlg.mDropDownJahresübersicht.ValueList			  = dropDownJahresübersicht;
				dlg.mDropDownJahresübersicht.DataBindings.Add	  ("Value",		dlg.mBerechtigung,	"WebJahresübersicht", true, DataSourceUpdateMode.OnPropertyChanged);

				// Bound to the wrapper pBerechtigung, not to mBerechtigung, because Name is read
				// from the wrapper.
				dlg.mTextName.DataBindings.Add	  ("Text",		pBerechtigung,	"Name", true, DataSourceUpdateMode.OnPropertyChanged);

				// Filled before ShowDialog, but whether each grid is enabled is decided only in
				// OnShown. Until then both grids keep the Enabled state they start with.
				dlg.mGridOrgeinheitenAdminTool.SetzeOrgeinheiten(pDB, dlg.mBerechtigung.VollzugriffOrgeinheiten, true);
				dlg.mGridOrgeinheitenWeb.SetzeOrgeinheiten(pDB, dlg.mBerechtigung.OrgeinheitenWeb, true);

				// Blocks until the dialog closes. mButtonOK and mButtonAbbrechen carry
				// DialogResult OK and Cancel and are the form's AcceptButton and CancelButton, so
				// Enter and Escape close it too. Closing through the title bar also yields Cancel.
				var ergebnis = dlg.ShowDialog(pBesitzer);
				// Runs for every result, OK or Cancel. The caller decides from the returned
				// DialogResult what to do with the edited profile.
				pBerechtigung._Berechtigung = dlg.mBerechtigung;

				return ergebnis;
			}
		}

		/// <summary>
		/// Offers every DetailsPlanungsübersichtWert as a checkable option, with Resx.String as
		/// display text. The checked entries are bound to DetailsPlanungsübersicht_Bind.
		/// </summary>
		private void BefülleDropDownPlanungsübersichtDetailsWeb()
		{
			// Local adapter so that Resx.String can be handed to _SetzeAuswahlWerte as the
			// function that turns each option into its display text.
			string ÜbersetzeOption(object pOption) => Resx.String(pOption);

			// Cast<object> turns the enum values into the object items that _SetzeAuswahlWerte
			// takes. The query is deferred until ToList on the next line runs it.
			var valueListWerte = Enum.GetValues(typeof(Berechtigung.DetailsPlanungsübersichtWert)).Cast<object>().Distinct();
			this.mDropDownPlanungssübersichtDetailsWeb._SetzeAuswahlWerte(valueListWerte.ToList(), ÜbersetzeOption);

			// Bound after the options are set, in the same order as in the two other Befülle
			// methods.
			mDropDownPlanungssübersichtDetailsWeb.DataBindings.Add("_MarkierteEinträge", this.mBerechtigung, "DetailsPlanungsübersicht_Bind", true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Works like BefülleDropDownPlanungsübersichtDetailsWeb, but removes one value from the
		/// options before they are set and binds the checked entries to
		/// DetailsBuchungsübersicht_Bind.
		/// </summary>
		private void BefülleDropDownBuchungsübersichtDetailsWeb()
		{
			string ÜbersetzeOption(object pOption) => Resx.String(pOption);

			// Materialised as a list because an entry is removed before the options are set.
			var valueListWerte = Enum.GetValues(typeof(Berechtigung.DetailsBuchungsübersichtWert)).Cast<object>().Distinct().ToList();

			// DetailsBuchungsübersichtWert.AnzeigenSkanv soll es nicht geben, da der
			// Datensatz immer angelegt wird und der Wert vollständig vom Recht ImWebZeitenEigene abhängig ist.
			valueListWerte.Remove(Berechtigung.DetailsBuchungsübersichtWert.AnzeigenSkanv);

			// Receives the list without AnzeigenSkanv. List.Remove finds it through Equals, which
			// for boxed enum values compares type and value. If the value were absent, Remove
			// would return false and leave the list as it was.
			this.mDropDownBuchungsübersichtDetailsWeb._SetzeAuswahlWerte(valueListWerte, ÜbersetzeOption);

			// A profile whose DetailsBuchungsübersicht_Bind already contains AnzeigenSkanv has no
			// option for it in this box.
			mDropDownBuchungsübersichtDetailsWeb.DataBindings.Add("_MarkierteEinträge", this.mBerechtigung, "DetailsBuchungsübersicht_Bind", true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Sets the grid state once from the loaded profile, then attaches the handlers. Attaching
		/// them here, after all bindings exist, keeps binding setup from recalculating the grids.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// base.OnShown raises the Shown event first; the grid state is set afterwards.
			base.OnShown(e);
			// All bindings from _Anzeigen exist by now, so the profile holds the values the
			// controls show. This first call sets both grids without any event being involved.
			AktualisiereVerfügbarkeitGrids();

			// Eventhandler für AktualisiereVerfügbarkeitGrids hinterlegen
			mDropDownZeitkontrolle.SelectionChanged				+= this.DropDownRecht_SelectionChanged;
			// Only dropdowns whose property appears in AktualisiereVerfügbarkeitGrids are wired. A
			// new condition there needs its dropdown added to this list as well.
			mDropDownPlanung.SelectionChanged					+= this.DropDownRecht_SelectionChanged;
			// Not wired: mDropDownStammdaten, mDropDownSystem, mDropDownPlugins,
			// mDropDownEigeneBuchungenImWeb and mDropDownStempelnImWeb. Changing any of these
			// never re-evaluates the grids.
			mDropDownPersonal.SelectionChanged					+= this.DropDownRecht_SelectionChanged;
			mDropDownAuftragsdaten.SelectionChanged				+= this.DropDownRecht_SelectionChanged;
			mDropDownEigenerBuchungsrapport.SelectionChanged	+= this.DropDownRecht_SelectionChanged;
			mDropDownAnträgeBewilligen.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownAnträgeStellen.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownZeiteinträgeImWeb.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownBuchungsübersicht.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownAnwesenheitsübersicht.SelectionChanged		+= this.DropDownRecht_SelectionChanged;
			mDropDownFremdeBuchungsrapporte.SelectionChanged	+= this.DropDownRecht_SelectionChanged;
			mDropDownTagessummenImWeb.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownFremdeBuchungenImWeb.SelectionChanged		+= this.DropDownRecht_SelectionChanged;
			mDropDownPlanungsansicht.SelectionChanged			+= this.DropDownRecht_SelectionChanged;
			mDropDownJahresübersicht.SelectionChanged			+= this.DropDownRecht_SelectionChanged;

			// From here on, a right change re-evaluates which unit grids are usable.
			mEventsIgnorieren = false;
		}

		/// <summary>
		/// One handler shared by all fifteen wired drop-downs; it does not look at which sender
		/// changed.
		/// </summary>
		private void DropDownRecht_SelectionChanged(object sender, EventArgs e)
		{
			// The handlers are attached only in OnShown, just before the flag is cleared. This
			// guard therefore drops only events raised between those two steps.
			if (this.mEventsIgnorieren)
				return;

			// Recomputes both grids from the profile, whichever drop-down changed.
			AktualisiereVerfügbarkeitGrids();
		}

		/// <summary>
		/// Reads the bound profile rather than the controls, so a selection only counts once its
		/// binding has written the value back. Each grid is enabled if any listed right restricts
		/// access to organisational units. For example, Personal set to
		/// EditierenVonPersonenIhrerOE_MoeglichEntfernenStempelStandort enables the admin-tool grid
		/// on its own.
		/// </summary>
		private void AktualisiereVerfügbarkeitGrids()
		{
			// The admin-tool grid needs just one of four conditions. Example: Zeitkontrolle set to
			// AdminToolRapport_SummierteVerzeichnis_DerGrundauswertungen makes the expression true
			// on its own. If Zeitkontrolle, Einsatzplanung and Personal all hold other values, it
			// is false and the grid is disabled. Disabling only changes Enabled and leaves
			// VollzugriffOrgeinheiten untouched.
			mGridOrgeinheitenAdminTool.Enabled = mBerechtigung.Zeitkontrolle == Berechtigung.RechtZeitkontrolle.AdminToolRapport_Gesamtverzeichnis_allerPersonenDerOE ||
													mBerechtigung.Zeitkontrolle == Berechtigung.RechtZeitkontrolle.AdminToolRapport_SummierteVerzeichnis_DerGrundauswertungen ||
													mBerechtigung.Einsatzplanung == Berechtigung.RechtEinsatzplanung.AdminTool_EditierenVonPersonenIhrerOE_MoeglichEntfernenStempelStandort ||
													mBerechtigung.Personal == Berechtigung.RechtAufPersonal.EditierenVonPersonenIhrerOE_MoeglichEntfernenStempelStandort;

			// Every right value that limits web access to organisational units must be listed
			// here. Otherwise the web grid stays disabled for it.
			mGridOrgeinheitenWeb.Enabled = mBerechtigung.WebFremdeRapportieren == Berechtigung.RechtFremdeRapportierenImWeb.AnzeigenEigeneOE_UndEditierenFremdeNurFuerPersonenEigenerOEs ||
											mBerechtigung.WebFremdeRapportieren == Berechtigung.RechtFremdeRapportierenImWeb.AnzeigenEigeneOE_UndAendernFremdeNurFuerPersonenEigenerOEAufTaeglicheStunden ||
											mBerechtigung.WebFremdeRapportieren == Berechtigung.RechtFremdeRapportierenImWeb.AnzeigenEigeneOE_UndEditieren_FremdeNurFuerPersonenEigenerOEs ||
											mBerechtigung.WebFremdeBuchungenBearbeiten == Berechtigung.RechtFremdeBuchungenImWeb.AnzeigenEigeneOE_UndEditieren_FremdeNurFuerPersonenEigenerOEs ||
											mBerechtigung.WebFremdeBuchungenBearbeiten == Berechtigung.RechtFremdeBuchungenImWeb.AnzeigenEigeneOE_UndAendernFremdeNurFuerPersonenEigenerOEAufTaeglicheStunden ||
											mBerechtigung.WebFremdeBuchungenBearbeiten == Berechtigung.RechtFremdeBuchungenImWeb.AnzeigenEigeneOE_UndEditierenFremdeNurFuerPersonenEigenerOEs ||
											mBerechtigung.WebAnträge == Berechtigung.RechtAnträgeBewilligenImWeb.Anzeigen_EigeneOE_Genehmigen ||
											mBerechtigung.WebAnträge == Berechtigung.RechtAnträgeBewilligenImWeb.Anzeigen_EigeneOE_Editieren ||
											mBerechtigung.WebAnträgeStellen == Berechtigung.RechtAnträgeStellenImWeb.Anzeigen_AllePersonenDerEigenenOE_Rechner_SKANV ||
											mBerechtigung.WebTagessummen == Berechtigung.RechtTagessummenImWeb.EigenePE_AnzeigenRechnungsrapport ||
											mBerechtigung.WebJahresübersicht == Berechtigung.RechtJahresübersichtImWeb.EigenePE_AnzeigenGesamtverzeichnis ||
											mBerechtigung.WebAnwesenheitsübersicht == Berechtigung.RechtAnwesenheitsübersicht.AlleNonNDerEigenenOE ||
											mBerechtigung.WebBuchungsübersicht == Berechtigung.RechtBuchungsübersicht.AlleNonNDerEigenenOE ||
											mBerechtigung.WebPlanungsansicht == Berechtigung.RechtPlanungsansichtWeb.AlleN_Eigen_Fremde_OE ||
											mBerechtigung.WebZeiteinträge == Berechtigung.RechtWebZeiteinträge.Fremde_EinträgeAnzeigenErfassenUndBearbeiten_FremdeOE;
		}

		/// <summary>
		/// Compares by the enum's underlying value. It is true for every RechtWebterminal declared
		/// with a larger value than Anzeigen_SKANV_Resatdefaulttext, so reordering or renumbering
		/// that enum changes when the checkbox shows.
		/// </summary>
		public bool mCheckEditorKSTAnzeigenEinblenden
		{
			get
			{
				// The comparison is strict. WebStempeln equal to Anzeigen_SKANV_Resatdefaulttext
				// hides the checkbox, as does any value with a smaller underlying number. The
				// getter runs whenever the Visible binding reads it, including after each
				// PropertyChanged from mDropDownStempelnImWeb_SelectionChanged.
				if (mBerechtigung.WebStempeln > Berechtigung.RechtWebterminal.Anzeigen_SKANV_Resatdefaulttext)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Same pattern as the other detail lists: all DetailsAnwesenheitsübersichtWert values,
		/// with checked entries bound to DetailsAnwesenheit_Bind.
		/// </summary>
		private void BefülleDropDownAnwesenheitDetailsWeb()
		{
			string ÜbersetzeOption(object pOption) => Resx.String(pOption);

			// Kept as a deferred query and turned into a list only when passed on, since nothing
			// is removed from it here.
			var valueListWerte = Enum.GetValues(typeof(Berechtigung.DetailsAnwesenheitsübersichtWert)).Cast<object>().Distinct();
			this.mDropDownAnwesenheitDetailsWeb._SetzeAuswahlWerte(valueListWerte.ToList(), ÜbersetzeOption);

			// The checked entries go to DetailsAnwesenheit_Bind on the profile.
			mDropDownAnwesenheitDetailsWeb.DataBindings.Add("_MarkierteEinträge", this.mBerechtigung, "DetailsAnwesenheit_Bind", true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Raised only by mDropDownStempelnImWeb_SelectionChanged and only with the name
		/// mCheckEditorKSTAnzeigenEinblenden. The Visible binding on mCheckEditorKSTAnzeigen is
		/// what listens to it.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Wired in the designer code, not in OnShown, so it is not gated by mEventsIgnorieren. It
		/// makes the Visible binding at the KST checkbox re-read the property.
		/// </summary>
		private void mDropDownStempelnImWeb_SelectionChanged(object sender, EventArgs e)
		{
			// The null check covers the time before any listener is attached. The event fires on
			// every selection change, even when visibility stays the same; the binding then just
			// re-reads the same result.
			PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("mCheckEditorKSTAnzeigenEinblenden"));
		}
		#endregion


		#region #### Designer ####
		/// <summary>
		/// Designer code. The tab keyed WebClient is created hidden, and the profile name is
		/// limited to 50 characters.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerechtigungDetail));
			UltraTab ultraTab1 = new UltraTab(true);
			UltraTab ultraTab2 = new UltraTab();
			UltraTab ultraTab3 = new UltraTab();
			this.mTabAdminTool = new UltraTabPageControl();
			this.groupBox1 = new UltraGroupBox();
			this.mCheckAdminToolMailVersandAktivieren = new UltraCheckEditor();
			this.ultraLabel1 = new UltraLabel();
			this.label13 = new UltraLabel();
			this.label7 = new UltraLabel();
			this.label3 = new UltraLabel();
			this.label2 = new UltraLabel();
			this.label1 = new UltraLabel();
			this.label14 = new UltraLabel();
			this.mTabWebClient = new UltraTabPageControl();
			this.groupBox2 = new UltraGroupBox();
			this.ultraLabel11 = new UltraLabel();
			this.ultraLabel10 = new UltraLabel();
			this.mCheckEditorKSTAnzeigen = new UltraCheckEditor();
			this.ultraLabel9 = new UltraLabel();
			this.mLabelAnträgeStellen = new UltraLabel();
			this.mCheckWebClientMailVersandAktivieren = new UltraCheckEditor();
			this.ultraLabel8 = new UltraLabel();
			this.ultraLabel5 = new UltraLabel();
			this.ultraLabel4 = new UltraLabel();
			this.ultraLabel2 = new UltraLabel();
			this.ultraLabel7 = new UltraLabel();
			this.label11 = new UltraLabel();
			this.label9 = new UltraLabel();
			this.label10 = new UltraLabel();
			this.label6 = new UltraLabel();
			this.label5 = new UltraLabel();
			this.ultraLabel6 = new UltraLabel();
			this.ultraLabel3 = new UltraLabel();
			this.mPanelButtons = new UltraPanel();
			this.mButtonOK = new UltraButton();
			this.mButtonAbbrechen = new UltraButton();
			this.panel1 = new UltraPanel();
			this.mTextName = new UltraTextEditor();
			this.label4 = new UltraLabel();
			this.mTabControl = new UltraTabControl();
			this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new UltraTabPageControl();
			this.ultraLabel12 = new UltraLabel();
			this.ultraGroupBox1 = new UltraGroupBox();
			this.mDropDownPlanung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownPlugins = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownSystem = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownAuftragsdaten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownStammdaten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownPersonal = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownZeitkontrolle = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mGridOrgeinheitenAdminTool = new GridZugriffAufOrganisationsheiten();
			this.mDropDownPlanungssübersichtDetailsWeb = new DropDownMehrfachAuswahl();
			this.mDropDownBuchungsübersichtDetailsWeb = new DropDownMehrfachAuswahl();
			this.mDropDownAnwesenheitDetailsWeb = new DropDownMehrfachAuswahl();
			this.mDropDownJahresübersicht = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownAnträgeStellen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownAnträgeBewilligen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownPlanungsansicht = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownTagessummenImWeb = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownFremdeBuchungsrapporte = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownFremdeBuchungenImWeb = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownZeiteinträgeImWeb = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownBuchungsübersicht = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownAnwesenheitsübersicht = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownEigenerBuchungsrapport = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownEigeneBuchungenImWeb = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownStempelnImWeb = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mGridOrgeinheitenWeb = new GridZugriffAufOrganisationsheiten();
			this.mTabAdminTool.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAdminToolMailVersandAktivieren)).BeginInit();
			this.mTabWebClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckEditorKSTAnzeigen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckWebClientMailVersandAktivieren)).BeginInit();
			this.mPanelButtons.ClientArea.SuspendLayout();
			this.mPanelButtons.SuspendLayout();
			this.panel1.ClientArea.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
			this.mTabControl.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlugins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftragsdaten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownStammdaten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPersonal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZeitkontrolle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanungssübersichtDetailsWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsübersichtDetailsWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnwesenheitDetailsWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownJahresübersicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnträgeStellen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnträgeBewilligen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanungsansicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownTagessummenImWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFremdeBuchungsrapporte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFremdeBuchungenImWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZeiteinträgeImWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsübersicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnwesenheitsübersicht)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownEigenerBuchungsrapport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownEigeneBuchungenImWeb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownStempelnImWeb)).BeginInit();
			this.SuspendLayout();
			// 
			// mTabAdminTool
			// 
			this.mTabAdminTool.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.mTabAdminTool, "mTabAdminTool");
			this.mTabAdminTool.Name = "mTabAdminTool";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mCheckAdminToolMailVersandAktivieren);
			this.groupBox1.Controls.Add(this.mDropDownPlanung);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Controls.Add(this.mDropDownPlugins);
			this.groupBox1.Controls.Add(this.mDropDownSystem);
			this.groupBox1.Controls.Add(this.mDropDownAuftragsdaten);
			this.groupBox1.Controls.Add(this.mDropDownStammdaten);
			this.groupBox1.Controls.Add(this.mDropDownPersonal);
			this.groupBox1.Controls.Add(this.mDropDownZeitkontrolle);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.mGridOrgeinheitenAdminTool);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label14);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			// 
			// mCheckAdminToolMailVersandAktivieren
			// 
			this.mCheckAdminToolMailVersandAktivieren.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.mCheckAdminToolMailVersandAktivieren.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
			resources.ApplyResources(this.mCheckAdminToolMailVersandAktivieren, "mCheckAdminToolMailVersandAktivieren");
			this.mCheckAdminToolMailVersandAktivieren.Name = "mCheckAdminToolMailVersandAktivieren";
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// mTabWebClient
			// 
			this.mTabWebClient.Controls.Add(this.groupBox2);
			resources.ApplyResources(this.mTabWebClient, "mTabWebClient");
			this.mTabWebClient.Name = "mTabWebClient";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.mDropDownPlanungssübersichtDetailsWeb);
			this.groupBox2.Controls.Add(this.mDropDownBuchungsübersichtDetailsWeb);
			this.groupBox2.Controls.Add(this.ultraLabel11);
			this.groupBox2.Controls.Add(this.mDropDownAnwesenheitDetailsWeb);
			this.groupBox2.Controls.Add(this.mDropDownJahresübersicht);
			this.groupBox2.Controls.Add(this.ultraLabel10);
			this.groupBox2.Controls.Add(this.mCheckEditorKSTAnzeigen);
			this.groupBox2.Controls.Add(this.mDropDownAnträgeStellen);
			this.groupBox2.Controls.Add(this.mDropDownAnträgeBewilligen);
			this.groupBox2.Controls.Add(this.ultraLabel9);
			this.groupBox2.Controls.Add(this.mLabelAnträgeStellen);
			this.groupBox2.Controls.Add(this.mCheckWebClientMailVersandAktivieren);
			this.groupBox2.Controls.Add(this.mDropDownPlanungsansicht);
			this.groupBox2.Controls.Add(this.ultraLabel8);
			this.groupBox2.Controls.Add(this.mDropDownTagessummenImWeb);
			this.groupBox2.Controls.Add(this.ultraLabel5);
			this.groupBox2.Controls.Add(this.mDropDownFremdeBuchungsrapporte);
			this.groupBox2.Controls.Add(this.ultraLabel4);
			this.groupBox2.Controls.Add(this.mDropDownFremdeBuchungenImWeb);
			this.groupBox2.Controls.Add(this.mDropDownZeiteinträgeImWeb);
			this.groupBox2.Controls.Add(this.ultraLabel2);
			this.groupBox2.Controls.Add(this.mDropDownBuchungsübersicht);
			this.groupBox2.Controls.Add(this.mDropDownAnwesenheitsübersicht);
			this.groupBox2.Controls.Add(this.mDropDownEigenerBuchungsrapport);
			this.groupBox2.Controls.Add(this.mDropDownEigeneBuchungenImWeb);
			this.groupBox2.Controls.Add(this.mDropDownStempelnImWeb);
			this.groupBox2.Controls.Add(this.ultraLabel7);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.mGridOrgeinheitenWeb);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.ultraLabel6);
			this.groupBox2.Controls.Add(this.ultraLabel3);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.Name = "ultraLabel11";
			// 
			// ultraLabel10
			// 
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.Name = "ultraLabel10";
			// 
			// mCheckEditorKSTAnzeigen
			// 
			this.mCheckEditorKSTAnzeigen.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.mCheckEditorKSTAnzeigen.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
			resources.ApplyResources(this.mCheckEditorKSTAnzeigen, "mCheckEditorKSTAnzeigen");
			this.mCheckEditorKSTAnzeigen.Name = "mCheckEditorKSTAnzeigen";
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// mLabelAnträgeStellen
			// 
			resources.ApplyResources(this.mLabelAnträgeStellen, "mLabelAnträgeStellen");
			this.mLabelAnträgeStellen.Name = "mLabelAnträgeStellen";
			// 
			// mCheckWebClientMailVersandAktivieren
			// 
			this.mCheckWebClientMailVersandAktivieren.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.mCheckWebClientMailVersandAktivieren.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
			resources.ApplyResources(this.mCheckWebClientMailVersandAktivieren, "mCheckWebClientMailVersandAktivieren");
			this.mCheckWebClientMailVersandAktivieren.Name = "mCheckWebClientMailVersandAktivieren";
			// 
			// ultraLabel8
			// 
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraLabel7
			// 
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// ultraLabel6
			// 
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// mPanelButtons
			// 
			this.mPanelButtons.BorderStyle = UIElementBorderStyle.Solid;
			this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
			this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
			resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
			this.mPanelButtons.Name = "mPanelButtons";
			// 
			// mButtonOK
			// 
			resources.ApplyResources(this.mButtonOK, "mButtonOK");
			this.mButtonOK.DialogResult = DialogResult.OK;
			this.mButtonOK.Name = "mButtonOK";
			// 
			// mButtonAbbrechen
			// 
			resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
			this.mButtonAbbrechen.DialogResult = DialogResult.Cancel;
			this.mButtonAbbrechen.Name = "mButtonAbbrechen";
			// 
			// panel1
			// 
			this.panel1.ClientArea.Controls.Add(this.mTextName);
			this.panel1.ClientArea.Controls.Add(this.label4);
			this.panel1.ClientArea.Controls.Add(this.mTabControl);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// mTextName
			// 
			resources.ApplyResources(this.mTextName, "mTextName");
			this.mTextName.MaxLength = 50;
			this.mTextName.Name = "mTextName";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// mTabControl
			// 
			this.mTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.mTabControl.Controls.Add(this.mTabAdminTool);
			this.mTabControl.Controls.Add(this.mTabWebClient);
			this.mTabControl.Controls.Add(this.ultraTabPageControl1);
			resources.ApplyResources(this.mTabControl, "mTabControl");
			this.mTabControl.MaxVisibleTabRows = 2;
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.mTabControl.ShowPartialTabs = DefaultableBoolean.True;
			this.mTabControl.StyleSetName = "TSZ_Detail";
			this.mTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
			this.mTabControl.TabPadding = new System.Drawing.Size(5, 1);
			ultraTab1.Key = "AdminTool";
			ultraTab1.TabPage = this.mTabAdminTool;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab1.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab2.ForceApplyResources = "";
			ultraTab3.Key = "WebClient";
			ultraTab3.TabPage = this.mTabWebClient;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab3.Visible = false;
			ultraTab3.ForceApplyResources = "";
			this.mTabControl.Tabs.AddRange(new UltraTab[] {
			ultraTab1,
			ultraTab2,
			ultraTab3});
			this.mTabControl.TabsPerRow = 4;
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// ultraLabel12
			// 
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.Name = "ultraLabel12";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// mDropDownPlanung
			// 
			this.mDropDownPlanung._NullIstErlaubt = false;
			this.mDropDownPlanung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownPlanung.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownPlanung.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownPlanung, "mDropDownPlanung");
			this.mDropDownPlanung.Name = "mDropDownPlanung";
			this.mDropDownPlanung.Nullable = false;
			// 
			// mDropDownPlugins
			// 
			this.mDropDownPlugins._NullIstErlaubt = false;
			this.mDropDownPlugins.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownPlugins.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownPlugins.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownPlugins, "mDropDownPlugins");
			this.mDropDownPlugins.Name = "mDropDownPlugins";
			this.mDropDownPlugins.Nullable = false;
			// 
			// mDropDownSystem
			// 
			this.mDropDownSystem._NullIstErlaubt = false;
			this.mDropDownSystem.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownSystem.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownSystem.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownSystem, "mDropDownSystem");
			this.mDropDownSystem.Name = "mDropDownSystem";
			this.mDropDownSystem.Nullable = false;
			// 
			// mDropDownAuftragsdaten
			// 
			this.mDropDownAuftragsdaten._NullIstErlaubt = false;
			this.mDropDownAuftragsdaten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAuftragsdaten.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownAuftragsdaten.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAuftragsdaten, "mDropDownAuftragsdaten");
			this.mDropDownAuftragsdaten.Name = "mDropDownAuftragsdaten";
			this.mDropDownAuftragsdaten.Nullable = false;
			// 
			// mDropDownStammdaten
			// 
			this.mDropDownStammdaten._NullIstErlaubt = false;
			this.mDropDownStammdaten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownStammdaten.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownStammdaten.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownStammdaten, "mDropDownStammdaten");
			this.mDropDownStammdaten.Name = "mDropDownStammdaten";
			this.mDropDownStammdaten.Nullable = false;
			// 
			// mDropDownPersonal
			// 
			this.mDropDownPersonal._NullIstErlaubt = false;
			this.mDropDownPersonal.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownPersonal.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownPersonal.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownPersonal, "mDropDownPersonal");
			this.mDropDownPersonal.Name = "mDropDownPersonal";
			this.mDropDownPersonal.Nullable = false;
			// 
			// mDropDownZeitkontrolle
			// 
			this.mDropDownZeitkontrolle._NullIstErlaubt = false;
			this.mDropDownZeitkontrolle.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownZeitkontrolle.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownZeitkontrolle.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownZeitkontrolle, "mDropDownZeitkontrolle");
			this.mDropDownZeitkontrolle.Name = "mDropDownZeitkontrolle";
			this.mDropDownZeitkontrolle.Nullable = false;
			// 
			// mGridOrgeinheitenAdminTool
			// 
			resources.ApplyResources(this.mGridOrgeinheitenAdminTool, "mGridOrgeinheitenAdminTool");
			this.mGridOrgeinheitenAdminTool.Name = "mGridOrgeinheitenAdminTool";
			// 
			// mDropDownPlanungssübersichtDetailsWeb
			// 
			this.mDropDownPlanungssübersichtDetailsWeb._MarkierteEinträge = ((List<object>)(resources.GetObject("mDropDownPlanungssübersichtDetailsWeb._MarkierteEinträge")));
			this.mDropDownPlanungssübersichtDetailsWeb._Trennzeichen = "";
			this.mDropDownPlanungssübersichtDetailsWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownPlanungssübersichtDetailsWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownPlanungssübersichtDetailsWeb.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.mDropDownPlanungssübersichtDetailsWeb.CheckedListSettings.CheckBoxStyle = CheckStyle.CheckBox;
			this.mDropDownPlanungssübersichtDetailsWeb.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
			this.mDropDownPlanungssübersichtDetailsWeb.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
			this.mDropDownPlanungssübersichtDetailsWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownPlanungssübersichtDetailsWeb, "mDropDownPlanungssübersichtDetailsWeb");
			this.mDropDownPlanungssübersichtDetailsWeb.Name = "mDropDownPlanungssübersichtDetailsWeb";
			this.mDropDownPlanungssübersichtDetailsWeb.SortStyle = ValueListSortStyle.Ascending;
			// 
			// mDropDownBuchungsübersichtDetailsWeb
			// 
			this.mDropDownBuchungsübersichtDetailsWeb._MarkierteEinträge = ((List<object>)(resources.GetObject("mDropDownBuchungsübersichtDetailsWeb._MarkierteEinträge")));
			this.mDropDownBuchungsübersichtDetailsWeb._Trennzeichen = "";
			this.mDropDownBuchungsübersichtDetailsWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownBuchungsübersichtDetailsWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownBuchungsübersichtDetailsWeb.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.mDropDownBuchungsübersichtDetailsWeb.CheckedListSettings.CheckBoxStyle = CheckStyle.CheckBox;
			this.mDropDownBuchungsübersichtDetailsWeb.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
			this.mDropDownBuchungsübersichtDetailsWeb.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
			this.mDropDownBuchungsübersichtDetailsWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownBuchungsübersichtDetailsWeb, "mDropDownBuchungsübersichtDetailsWeb");
			this.mDropDownBuchungsübersichtDetailsWeb.Name = "mDropDownBuchungsübersichtDetailsWeb";
			this.mDropDownBuchungsübersichtDetailsWeb.SortStyle = ValueListSortStyle.Ascending;
			// 
			// mDropDownAnwesenheitDetailsWeb
			// 
			this.mDropDownAnwesenheitDetailsWeb._MarkierteEinträge = ((List<object>)(resources.GetObject("mDropDownAnwesenheitDetailsWeb._MarkierteEinträge")));
			this.mDropDownAnwesenheitDetailsWeb._Trennzeichen = "";
			this.mDropDownAnwesenheitDetailsWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAnwesenheitDetailsWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownAnwesenheitDetailsWeb.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.mDropDownAnwesenheitDetailsWeb.CheckedListSettings.CheckBoxStyle = CheckStyle.CheckBox;
			this.mDropDownAnwesenheitDetailsWeb.CheckedListSettings.EditorValueSource = EditorWithComboValueSource.CheckedItems;
			this.mDropDownAnwesenheitDetailsWeb.CheckedListSettings.ItemCheckArea = ItemCheckArea.Item;
			this.mDropDownAnwesenheitDetailsWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAnwesenheitDetailsWeb, "mDropDownAnwesenheitDetailsWeb");
			this.mDropDownAnwesenheitDetailsWeb.Name = "mDropDownAnwesenheitDetailsWeb";
			this.mDropDownAnwesenheitDetailsWeb.SortStyle = ValueListSortStyle.Ascending;
			// 
			// mDropDownJahresübersicht
			// 
			this.mDropDownJahresübersicht._NullIstErlaubt = false;
			this.mDropDownJahresübersicht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownJahresübersicht.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownJahresübersicht.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownJahresübersicht, "mDropDownJahresübersicht");
			this.mDropDownJahresübersicht.Name = "mDropDownJahresübersicht";
			this.mDropDownJahresübersicht.Nullable = false;
			// 
			// mDropDownAnträgeStellen
			// 
			this.mDropDownAnträgeStellen._NullIstErlaubt = false;
			this.mDropDownAnträgeStellen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAnträgeStellen.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownAnträgeStellen.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAnträgeStellen, "mDropDownAnträgeStellen");
			this.mDropDownAnträgeStellen.Name = "mDropDownAnträgeStellen";
			this.mDropDownAnträgeStellen.Nullable = false;
			// 
			// mDropDownAnträgeBewilligen
			// 
			this.mDropDownAnträgeBewilligen._NullIstErlaubt = false;
			this.mDropDownAnträgeBewilligen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAnträgeBewilligen.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownAnträgeBewilligen.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAnträgeBewilligen, "mDropDownAnträgeBewilligen");
			this.mDropDownAnträgeBewilligen.Name = "mDropDownAnträgeBewilligen";
			this.mDropDownAnträgeBewilligen.Nullable = false;
			// 
			// mDropDownPlanungsansicht
			// 
			this.mDropDownPlanungsansicht._NullIstErlaubt = false;
			this.mDropDownPlanungsansicht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownPlanungsansicht.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownPlanungsansicht.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownPlanungsansicht, "mDropDownPlanungsansicht");
			this.mDropDownPlanungsansicht.Name = "mDropDownPlanungsansicht";
			this.mDropDownPlanungsansicht.Nullable = false;
			// 
			// mDropDownTagessummenImWeb
			// 
			this.mDropDownTagessummenImWeb._NullIstErlaubt = false;
			this.mDropDownTagessummenImWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownTagessummenImWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownTagessummenImWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownTagessummenImWeb, "mDropDownTagessummenImWeb");
			this.mDropDownTagessummenImWeb.Name = "mDropDownTagessummenImWeb";
			this.mDropDownTagessummenImWeb.Nullable = false;
			// 
			// mDropDownFremdeBuchungsrapporte
			// 
			this.mDropDownFremdeBuchungsrapporte._NullIstErlaubt = false;
			this.mDropDownFremdeBuchungsrapporte.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownFremdeBuchungsrapporte.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownFremdeBuchungsrapporte.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownFremdeBuchungsrapporte, "mDropDownFremdeBuchungsrapporte");
			this.mDropDownFremdeBuchungsrapporte.Name = "mDropDownFremdeBuchungsrapporte";
			this.mDropDownFremdeBuchungsrapporte.Nullable = false;
			// 
			// mDropDownFremdeBuchungenImWeb
			// 
			this.mDropDownFremdeBuchungenImWeb._NullIstErlaubt = false;
			this.mDropDownFremdeBuchungenImWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownFremdeBuchungenImWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownFremdeBuchungenImWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownFremdeBuchungenImWeb, "mDropDownFremdeBuchungenImWeb");
			this.mDropDownFremdeBuchungenImWeb.Name = "mDropDownFremdeBuchungenImWeb";
			this.mDropDownFremdeBuchungenImWeb.Nullable = false;
			// 
			// mDropDownZeiteinträgeImWeb
			// 
			this.mDropDownZeiteinträgeImWeb._NullIstErlaubt = false;
			this.mDropDownZeiteinträgeImWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownZeiteinträgeImWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownZeiteinträgeImWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownZeiteinträgeImWeb, "mDropDownZeiteinträgeImWeb");
			this.mDropDownZeiteinträgeImWeb.Name = "mDropDownZeiteinträgeImWeb";
			this.mDropDownZeiteinträgeImWeb.Nullable = false;
			// 
			// mDropDownBuchungsübersicht
			// 
			this.mDropDownBuchungsübersicht._NullIstErlaubt = false;
			this.mDropDownBuchungsübersicht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownBuchungsübersicht.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownBuchungsübersicht.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownBuchungsübersicht, "mDropDownBuchungsübersicht");
			this.mDropDownBuchungsübersicht.Name = "mDropDownBuchungsübersicht";
			this.mDropDownBuchungsübersicht.Nullable = false;
			// 
			// mDropDownAnwesenheitsübersicht
			// 
			this.mDropDownAnwesenheitsübersicht._NullIstErlaubt = false;
			this.mDropDownAnwesenheitsübersicht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAnwesenheitsübersicht.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownAnwesenheitsübersicht.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAnwesenheitsübersicht, "mDropDownAnwesenheitsübersicht");
			this.mDropDownAnwesenheitsübersicht.Name = "mDropDownAnwesenheitsübersicht";
			this.mDropDownAnwesenheitsübersicht.Nullable = false;
			// 
			// mDropDownEigenerBuchungsrapport
			// 
			this.mDropDownEigenerBuchungsrapport._NullIstErlaubt = false;
			this.mDropDownEigenerBuchungsrapport.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownEigenerBuchungsrapport.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownEigenerBuchungsrapport.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownEigenerBuchungsrapport, "mDropDownEigenerBuchungsrapport");
			this.mDropDownEigenerBuchungsrapport.Name = "mDropDownEigenerBuchungsrapport";
			this.mDropDownEigenerBuchungsrapport.Nullable = false;
			// 
			// mDropDownEigeneBuchungenImWeb
			// 
			this.mDropDownEigeneBuchungenImWeb._NullIstErlaubt = false;
			this.mDropDownEigeneBuchungenImWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownEigeneBuchungenImWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownEigeneBuchungenImWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownEigeneBuchungenImWeb, "mDropDownEigeneBuchungenImWeb");
			this.mDropDownEigeneBuchungenImWeb.Name = "mDropDownEigeneBuchungenImWeb";
			this.mDropDownEigeneBuchungenImWeb.Nullable = false;
			// 
			// mDropDownStempelnImWeb
			// 
			this.mDropDownStempelnImWeb._NullIstErlaubt = false;
			this.mDropDownStempelnImWeb.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownStempelnImWeb.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			this.mDropDownStempelnImWeb.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownStempelnImWeb, "mDropDownStempelnImWeb");
			this.mDropDownStempelnImWeb.Name = "mDropDownStempelnImWeb";
			this.mDropDownStempelnImWeb.Nullable = false;
			this.mDropDownStempelnImWeb.SelectionChanged += new EventHandler(this.mDropDownStempelnImWeb_SelectionChanged);
			// 
			// mGridOrgeinheitenWeb
			// 
			resources.ApplyResources(this.mGridOrgeinheitenWeb, "mGridOrgeinheitenWeb");
			this.mGridOrgeinheitenWeb.Name = "mGridOrgeinheitenWeb";
			// 
			// BerechtigungDetail
			// 
			this.AcceptButton = this.mButtonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.mButtonAbbrechen;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mPanelButtons);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BerechtigungDetail";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.mTabAdminTool.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAdminToolMailVersandAktivieren)).EndInit();
			this.mTabWebClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckEditorKSTAnzeigen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckWebClientMailVersandAktivieren)).EndInit();
			this.mPanelButtons.ClientArea.ResumeLayout(false);
			this.mPanelButtons.ResumeLayout(false);
			this.panel1.ClientArea.ResumeLayout(false);
			this.panel1.ClientArea.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
			this.mTabControl.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlugins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftragsdaten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownStammdaten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPersonal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZeitkontrolle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanungssübersichtDetailsWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsübersichtDetailsWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnwesenheitDetailsWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownJahresübersicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnträgeStellen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnträgeBewilligen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownPlanungsansicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownTagessummenImWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFremdeBuchungsrapporte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFremdeBuchungenImWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZeiteinträgeImWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsübersicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnwesenheitsübersicht)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownEigenerBuchungsrapport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownEigeneBuchungenImWeb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownStempelnImWeb)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
