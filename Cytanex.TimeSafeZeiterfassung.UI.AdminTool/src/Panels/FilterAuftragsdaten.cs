/*
 * Filter panel that fills three dropdowns (orders, work steps, cost centers) from the bookings of
 * a period and exposes the chosen IDs plus an "order bookings only" checkbox. DatenAktualisieren
 * loads and binds the lists and then restores the selection. Every control change goes through
 * OnGeändert, which stores the current IDs in static fields and raises Geändert. The static fields
 * and the first-run flag are shared by all instances, so a newly created panel starts with the
 * choice last made in any panel. Until the first DatenAktualisieren call, no change events are
 * raised.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	/// <summary>
	/// Filter for orders, work steps and cost centers booked in a period, plus an "order bookings
	/// only" switch.
	/// </summary>
	public class FilterAuftragsdaten : UserControl
	{
		#region Konstruktoren und Destruktor

		/// <summary>
		/// mNoEvents is still true here, so any selection or check events raised while the designer
		/// code runs are ignored.
		/// </summary>
		public FilterAuftragsdaten()
		{
			InitializeComponent();
		}

		#endregion

		#region Öffentliche Methoden

		/// <summary>
		/// Call this again whenever the period changes. Only entries with bookings between pVon and
		/// pBis are listed, so an earlier choice can drop out of a list.
		/// </summary>
		public void DatenAktualisieren(TSZDB pDB, DateTime pVon, DateTime pBis)
		{
			// Rebinding the lists and setting the values raises the selection events; while this
			// flag is set, OnGeändert neither overwrites the remembered IDs with intermediate
			// values nor raises Geändert.
			mNoEvents = true;

			// Each list is built in the same way: query, sort, put the "all" entry first, then
			// bind. Rebinding replaces the dropdown's items.
			List<TAuftrag> lAufträge = TSZDBEx.SucheVerwendeteAufträge(pDB, pVon, pBis).OrderBy(lAuftrag => lAuftrag.ListenBezeichnung).ToList();
			// Inserted after sorting so the "all" entry stays first whatever the names are.
			lAufträge.Insert(0, new TAuftrag() { Bezeichnung = Properties.Resources.Alle });
			mBindingSourceAufträge.DataSource = lAufträge;

			List<TArbeitsschritt> lArbeitsschritte = TSZDBEx.SucheVerwendeteArbeitsschritte(pDB, pVon, pBis).OrderBy(lAS => lAS.Bezeichnung).ToList();
			lArbeitsschritte.Insert(0, new TArbeitsschritt() { Bezeichnung = Properties.Resources.Alle });
			mBindingSourceArbeitsschritte.DataSource = lArbeitsschritte;

			// Null entries are removed before sorting, because OrderBy would otherwise read
			// ListenBezeichnung from a null item.
			List<TKostenstelle> lKostenstellen = TSZDBEx.SucheVerwendeteKostenstellen(pDB, pVon, pBis).Where(lKST => lKST != null).OrderBy(lKST => lKST.ListenBezeichnung).ToList();
			lKostenstellen.Insert(0, new TKostenstelle() { Bezeichnung = Properties.Resources.Alle });
			mBindKostenstelle.DataSource = lKostenstellen;

			if (mInitDone)
			{
				// For example, if the order chosen last has no bookings in the new period, its ID
				// matches no item and SelectedIndex stays below zero. The check below then falls
				// back to "all".
				SelektierterAuftragID = LetzterAuftragID;
				if (mDropDownAuftrag.SelectedIndex < 0)  // Falls die letzte Auswahl in diesem Zeitraum keinen Eintrag ergibt
				{
					// Index 0 is always the "all" entry inserted above.
					mDropDownAuftrag.SelectedIndex = 0;
				}

				SelektierterArbeitsschrittID = LetzterArbeitsschrittID;
				if (mDropDownArbeitsschritt.SelectedIndex < 0)  // Falls die letzte Auswahl in diesem Zeitraum keinen Eintrag ergibt
				{
					mDropDownArbeitsschritt.SelectedIndex = 0;
				}

				SelektierteKostenstelleID = LetzteKostenstelleID;
				if (mDropDownKostenstelle.SelectedIndex < 0)  // Falls die letzte Auswahl in diesem Zeitraum keinen Eintrag ergibt
				{
					mDropDownKostenstelle.SelectedIndex = 0;
				}

			}
			else
			{
				// Only the first panel ever starts with every filter on "all"; later panels
				// restore the last selection.
				SelektierteKostenstelleID = SelektierterArbeitsschrittID = SelektierterAuftragID = null;
				mInitDone = true;
			}

			mNoEvents = false;
		}

		#endregion

		#region Öffentliche Eigenschaften

		/// <summary>
		/// Hidden from the designer's property grid because the value comes from the bound data at
		/// run time.
		/// </summary>
		[Browsable(false)]
		public Guid? SelektierterAuftragID
		{
			get
			{
				// The dropdown's value is the Id member of the selected item (ValueMember "Id").
				if (mDropDownAuftrag.Value == null)
				{
					return null;
				}

				// The initial value is only a default; TryParse overwrites it.
				Guid lID = Guid.Empty;
				// ToString plus TryParse accepts either a Guid or its text as the value. Anything
				// unparsable counts as no selection.
				if (Guid.TryParse(mDropDownAuftrag.Value.ToString(), out lID) && lID != Guid.Empty)
				{
					return lID;
				}
				else
				{
					return null;
				}
			}
			// Private, so callers can read the selection but only this class can set it.
			private set
			{
				// Null is written as Guid.Empty and the getter reads Guid.Empty back as null, so
				// "no selection" round-trips through the dropdown.
				mDropDownAuftrag.Value = value ?? Guid.Empty;
			}
		}

		[Browsable(false)]
		public Guid? SelektierterArbeitsschrittID
		{
			get
			{
				if (mDropDownArbeitsschritt.Value == null)
				{
					return null;
				}

				Guid lID = Guid.Empty;
				if (Guid.TryParse(mDropDownArbeitsschritt.Value.ToString(), out lID) && lID != Guid.Empty)
				{
					return lID;
				}
				else
				{
					return null;
				}
			}
			private set
			{
				mDropDownArbeitsschritt.Value = value ?? Guid.Empty;
			}
		}

		[Browsable(false)]
		public Guid? SelektierteKostenstelleID
		{
			get
			{
				if (mDropDownKostenstelle.Value == null)
				{
					return null;
				}

				Guid lID = Guid.Empty;
				if (Guid.TryParse(mDropDownKostenstelle.Value.ToString(), out lID) && lID != Guid.Empty)
				{
					return lID;
				}
				else
				{
					return null;
				}
			}
			private set
			{
				mDropDownKostenstelle.Value = value ?? Guid.Empty;
			}
		}

		/// <summary>
		/// Unlike the ID properties, this setter is public and has no "all" state.
		/// </summary>
		public bool NurAuftragsbuchungen
		{
			get
			{
				return mCheckNurAuftragsbuchungen.Checked;
			}

			// Changing the value raises CheckedChanged, which leads to Geändert unless events are
			// suppressed.
			set
			{
				mCheckNurAuftragsbuchungen.Checked = value;
			}
		}

		#endregion

		#region Öffentliche Ereignisse

		public event GeändertEventHandler<GeändertEventArgs> Geändert;

		#endregion

		#region Private Methoden und Ereignishandler

		/// <summary>
		/// Every control handler funnels through here. Subscribers get no detail about which filter
		/// changed and must read the properties again.
		/// </summary>
		protected virtual void OnGeändert(GeändertEventArgs pParameter)
		{
			if (mNoEvents)
			{
				return;
			}

			// The remembered IDs are updated before subscribers run, so they and later panels see
			// the current choice. No selection is stored as Guid.Empty.
			LetzterAuftragID = SelektierterAuftragID ?? Guid.Empty;
			LetzterArbeitsschrittID = SelektierterArbeitsschrittID ?? Guid.Empty;
			LetzteKostenstelleID = SelektierteKostenstelleID ?? Guid.Empty;

			// Without subscribers the remembered IDs are still updated.
			if (Geändert != null)
			{
				Geändert(this, pParameter);
			}
		}

		#endregion

		#region Private Ereignishandler der Steuerelemente

		/// <summary>
		/// The three dropdown handlers and the checkbox handler are identical, so each kind of
		/// change is treated the same way.
		/// </summary>
		private void mDropDownArbeitsschritt__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			OnGeändert(FilterAuftragsdaten.GeändertEventArgs.Empty);
		}

		private void mDropDownAuftrag__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			OnGeändert(FilterAuftragsdaten.GeändertEventArgs.Empty);
		}

		private void mDropDownKostenstelle__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
		{
			OnGeändert(FilterAuftragsdaten.GeändertEventArgs.Empty);
		}

		private void mCheckNurAuftragsbuchungen_CheckedChanged(object sender, EventArgs e)
		{
			OnGeändert(FilterAuftragsdaten.GeändertEventArgs.Empty);
		}

		#endregion

		#region Private Felder

		/// <summary>
		/// Starts true, so nothing is raised before the first DatenAktualisieren call.
		/// </summary>
		private bool mNoEvents = true;

		/// <summary>
		/// Static, so every instance shares the first-run flag and the last chosen IDs; a new panel
		/// restores the selection made in the previous one.
		/// </summary>
		private static bool mInitDone = false;
		/// <summary>
		/// Guid.Empty means "all". DatenAktualisieren writes these values back through the private
		/// setters.
		/// </summary>
		private static Guid LetzterAuftragID = Guid.Empty;
		private static Guid LetzterArbeitsschrittID = Guid.Empty;
		private static Guid LetzteKostenstelleID = Guid.Empty;

		#endregion

		#region Vom Designer generierter Code

		/// <summary>
		/// Owns the three binding sources created with it. Dispose releases them through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource mBindingSourceAufträge;
		private Infragistics.Win.Misc.UltraLabel label5;
		private Infragistics.Win.Misc.UltraLabel label1;
		private System.Windows.Forms.BindingSource mBindingSourceArbeitsschritte;
		private DropDown mDropDownAuftrag;
		private DropDown mDropDownArbeitsschritt;
		private DropDown mDropDownKostenstelle;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.BindingSource mBindKostenstelle;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckNurAuftragsbuchungen;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The checkbox starts checked. Its CheckedChanged handler is attached only after Checked
		/// is set, so the initial value raises nothing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAuftragsdaten));
			this.mBindingSourceAufträge = new System.Windows.Forms.BindingSource(this.components);
			this.label5 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.mBindingSourceArbeitsschritte = new System.Windows.Forms.BindingSource(this.components);
			this.mBindKostenstelle = new System.Windows.Forms.BindingSource(this.components);
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckNurAuftragsbuchungen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mDropDownKostenstelle = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownArbeitsschritt = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownAuftrag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAufträge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindKostenstelle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckNurAuftragsbuchungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownKostenstelle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownArbeitsschritt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftrag)).BeginInit();
			this.SuspendLayout();
			// 
			// mBindingSourceAufträge
			// 
			this.mBindingSourceAufträge.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAuftrag);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColorInternal = System.Drawing.Color.Transparent;
			this.label5.Name = "label5";
			this.label5.Padding = new System.Drawing.Size(5, 0);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColorInternal = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			this.label1.Padding = new System.Drawing.Size(5, 0);
			// 
			// mBindingSourceArbeitsschritte
			// 
			this.mBindingSourceArbeitsschritte.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TArbeitsschritt);
			// 
			// mBindKostenstelle
			// 
			this.mBindKostenstelle.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Padding = new System.Drawing.Size(5, 0);
			// 
			// mCheckNurAuftragsbuchungen
			// 
			resources.ApplyResources(this.mCheckNurAuftragsbuchungen, "mCheckNurAuftragsbuchungen");
			this.mCheckNurAuftragsbuchungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckNurAuftragsbuchungen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckNurAuftragsbuchungen.Checked = true;
			this.mCheckNurAuftragsbuchungen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckNurAuftragsbuchungen.Name = "mCheckNurAuftragsbuchungen";
			this.mCheckNurAuftragsbuchungen.CheckedChanged += new System.EventHandler(this.mCheckNurAuftragsbuchungen_CheckedChanged);
			// 
			// mDropDownKostenstelle
			// 
			resources.ApplyResources(this.mDropDownKostenstelle, "mDropDownKostenstelle");
			this.mDropDownKostenstelle.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownKostenstelle.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownKostenstelle.DataSource = this.mBindKostenstelle;
			this.mDropDownKostenstelle.DisplayMember = "ListenBezeichnung";
			this.mDropDownKostenstelle.DropDownListWidth = -1;
			this.mDropDownKostenstelle.Name = "mDropDownKostenstelle";
			this.mDropDownKostenstelle.ValueMember = "Id";
			this.mDropDownKostenstelle._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownKostenstelle__SelektionGeändert);
			// 
			// mDropDownArbeitsschritt
			// 
			resources.ApplyResources(this.mDropDownArbeitsschritt, "mDropDownArbeitsschritt");
			this.mDropDownArbeitsschritt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownArbeitsschritt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownArbeitsschritt.DataSource = this.mBindingSourceArbeitsschritte;
			this.mDropDownArbeitsschritt.DisplayMember = "ListenBezeichnung";
			this.mDropDownArbeitsschritt.DropDownListWidth = -1;
			this.mDropDownArbeitsschritt.Name = "mDropDownArbeitsschritt";
			this.mDropDownArbeitsschritt.ValueMember = "Id";
			this.mDropDownArbeitsschritt._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownArbeitsschritt__SelektionGeändert);
			// 
			// mDropDownAuftrag
			// 
			resources.ApplyResources(this.mDropDownAuftrag, "mDropDownAuftrag");
			this.mDropDownAuftrag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAuftrag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownAuftrag.DataSource = this.mBindingSourceAufträge;
			this.mDropDownAuftrag.DisplayMember = "ListenBezeichnung";
			this.mDropDownAuftrag.DropDownListWidth = -1;
			this.mDropDownAuftrag.Name = "mDropDownAuftrag";
			this.mDropDownAuftrag.ValueMember = "Id";
			this.mDropDownAuftrag._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownAuftrag__SelektionGeändert);
			// 
			// FilterAuftragsdaten
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mCheckNurAuftragsbuchungen);
			this.Controls.Add(this.mDropDownKostenstelle);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.mDropDownArbeitsschritt);
			this.Controls.Add(this.mDropDownAuftrag);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label5);
			this.Name = "FilterAuftragsdaten";
			((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAufträge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindKostenstelle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckNurAuftragsbuchungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownKostenstelle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownArbeitsschritt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftrag)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Geschachtelte Type

		/// <summary>
		/// Generic over the argument type. Geändert uses it with GeändertEventArgs and passes the
		/// panel itself as source.
		/// </summary>
		public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterAuftragsdaten pQuelle, GenerischerParameterTyp pParameter);

		public class GeändertEventArgs : EventArgs
		{
			/// <summary>
			/// One shared instance is passed for every change, because the arguments carry no data.
			/// </summary>
			public static readonly GeändertEventArgs Empty = new GeändertEventArgs();
		}

		#endregion
	}
}
