namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;

	using Dialoge;

	using Common.Daten;

	using Logik.DomainLayer;

	/// <summary>
	/// Dieses Control wird in Formularen verwendet, die div. Mitarbeiterauswertungen darstellen sollen
	/// Der Filter beinhaltet Selektionsfelder für Org.-Einheit & Mitarbeiter
	/// </summary>
	public partial class FilterMitarbeiter : UserControl
	{
		/// <summary>
		/// OrgEinheit.
		/// </summary>
		public static Guid? OrgEinheitID
		{
			// Reads and writes the org unit shared by all instances through the static view model.
			get { return mVMMitarbeiterFilter.OrgEinheitID; }
			internal set { mVMMitarbeiterFilter.OrgEinheitID = value; }
		}

		/// <summary>
		/// Die Anwendungsdomäne, innerhalb der das Control verwendet wird.
		/// </summary>
		/// <remarks>
		/// Die Anwendungsdomäne bestimmt u.a. in der Auswahlmaske zusätzlicher Suchparameter(z.B. Freigabe).
		/// </remarks>
		public Dialoge.AuswahlMitarbeiter.AnwendungWert _Verwendung
		{
			get;
			set;
		}

		/// <summary>
		/// Wird ausgelöst, nachdem der Filter erfolgreich verwendet wurde
		/// </summary>
		public delegate void GeändertEventHandler(FilterMitarbeiter pQuelle);

		/// <summary>
		/// Wird ausgelöst, nachdem der Filter erfolgreich verwendet wurde
		/// </summary>
		public event GeändertEventHandler Geändert;

		private bool mNurAktiveMitarbeiter = false;

		/// <summary>
		/// Static, so every FilterMitarbeiter instance shares one view model: selection, lists and
		/// org unit. Loading data or changing the selection in one panel changes it in every other
		/// panel as well.
		/// </summary>
		private static VMMitarbeiterFilter mVMMitarbeiterFilter = new VMMitarbeiterFilter();
		//==============================================================================================================================

		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse.
		/// </summary>
		public FilterMitarbeiter()
		{
			this.InitializeComponent();

			this.mDropDownMitarbeiter.AktiviereNavigation();

			this.mDropDownOrgEinheit.ValueList = mVMMitarbeiterFilter.OrgeinheitenVL;

			this.mBindeFilter.DataSource = mVMMitarbeiterFilter;

			// Must run after the constructor's other steps. The field starts as false, and only
			// the setter assigns the employee drop-down's value list, here the active employees.
			this._NurAktiveMitarbeiter = true;
		}

		/// <summary>
		/// Gibt an, ob nur aktive Mitarbeiter zur Auswahl stehen
		/// </summary>
		public bool _NurAktiveMitarbeiter
		{
			get
			{
				return this.mNurAktiveMitarbeiter;
			}

			set
			{
				this.mNurAktiveMitarbeiter = value;

				if (this.mNurAktiveMitarbeiter)
				{
					this.mDropDownMitarbeiter.ValueList = mVMMitarbeiterFilter.AktiveMitarbeiterVL;
				}
				else
				{
					this.mDropDownMitarbeiter.ValueList = mVMMitarbeiterFilter.AlleMitarbeiterVL;
				}
			}
		}

		/// <summary>
		/// Aktualisiert die Daten von diesem Steuerelement
		/// </summary>
		/// <param name="pMitarbeiter">Mitarbeiterliste</param>
		public void AktualisiereDatenPersonal(List<TBenutzer> pMitarbeiter)
		{
			this.AktualisiereDaten((pAlleOrgeinheiten) => 
				BcOrgEinheiten
					.SucheOrgEinheitenPersonal(pAlleOrgeinheiten, pMitarbeiter)
					.OrderBy(o => o.Name)
					.ToList()
			);
		}

		/// <summary>
		/// Aktualisiert die Daten von diesem Steuerelement
		/// Zeitkontrolle
		/// </summary>
		/// <param name="pMitarbeiter">Mitarbeiterliste</param>
		public void AktualisiereDatenZeitkontrolle(List<TBenutzer> pMitarbeiter)
		{
			this.AktualisiereDaten((pAlleOrgeinheiten) =>
				BcOrgEinheiten
					.SucheOrgEinheitenZeitkontrolle(pAlleOrgeinheiten, pMitarbeiter, false)
					.OrderBy(o => o.Name)
					.ToList()
			);
		}

		/// <summary>
		/// Aktualisiert die Daten von diesem Steuerelement
		/// Auftragszeiten
		/// </summary>
		/// <param name="pMitarbeiter">Mitarbeiterliste</param>
		public void AktualisiereDatenAuftragszeit(List<TBenutzer> pMitarbeiter)
		{
			this.AktualisiereDaten((pAlleOrgeinheiten) =>
				BcOrgEinheiten
					.SucheOrgEinheitenAuftragszeiten(pAlleOrgeinheiten, pMitarbeiter, false)
					.OrderBy(o => o.Name)
					.ToList()
			);
		}

		/// <summary>
		/// Aktualisiert die Daten von diesem Steuerelement
		/// Einsatzplanung
		/// </summary>
		/// <param name="pMitarbeiter">Mitarbeiterliste</param>
		public void AktualisiereDatenEinsatzplanung(List<TBenutzer> pMitarbeiter)
		{
			this.AktualisiereDaten((pAlleOrgeinheiten) =>
				BcOrgEinheiten
					.SucheOrgEinheitenEinsatzplanung(pAlleOrgeinheiten, pMitarbeiter)
					.OrderBy(o => o.Name)
					.ToList()
			);
		}

		/// <summary>
		/// Aktualisiert die Daten von diesem Steuerelement
		/// </summary>
		/// <param name="pFilterOrgeinheiteNachRecht">Die Orgeinheiten nach dem gewünschten Recht filtern</param>
		private void AktualisiereDaten(Func<List<TOrgEinheit>, List<TOrgEinheit>> pFilterOrgeinheiteNachRecht)
		{
			TSZDB lDbContext = Programm.GlobaleDaten.NeueTSZDB;

			// All employees are loaded with their additional org units. The delegate's filter only
			// narrows the org units, not this list.
			mVMMitarbeiterFilter.mAlleMitarbeiter = (from Mitarbeiter in lDbContext.tBenutzer.Include("WeitereOrgEinheiten") select Mitarbeiter).ToList<TBenutzer>();

			List<TOrgEinheit> lAlleOrgeinheiten = (from Org in lDbContext.tOrgEinheit.Include("BenutzerAlsWeitereOrgeinheit").Include("tBenutzer") select Org).ToList<TOrgEinheit>();

			// The delegate decides which org units the current report may show. The public
			// AktualisiereDaten variants differ only in this search, and each sorts by name.
			List<TOrgEinheit> lOrgeinheiten = pFilterOrgeinheiteNachRecht(lAlleOrgeinheiten);

			mVMMitarbeiterFilter.AktualisiereOrgeinheiten(lOrgeinheiten);

			// False because only values changed, not the bound properties. This pushes the
			// refreshed view model to both drop-downs.
			this.mBindeFilter.ResetBindings(false);
		}

		/// <summary>
		/// Liefert die ausgewählte OrgEinheit zurück
		/// </summary>
		[Browsable(false)]
		public Guid? SelektierteOrgEinheitID
		{
			get
			{
				return mVMMitarbeiterFilter.OrgEinheitID;
			}
		}

		/// <summary>
		/// Liefert den ausgewählten Mitarbeiter zurück
		/// </summary>
		[Browsable(false)]
		public Guid? SelektierterMitarbeiterId
		{
			get
			{
				return mVMMitarbeiterFilter.MitarbeiterID;
			}
		}

		[Browsable(false)]
		public List<Guid> SelektierterMitarbeiterIDs
		{
			get
			{
				// A single selected employee takes precedence over the list. Otherwise the list is
				// returned, reduced to active employees if _NurAktiveMitarbeiter is set, for
				// example 3 listed with 1 inactive gives 2 IDs. Null when no list exists.
				if (mVMMitarbeiterFilter.MitarbeiterID != null)
				{
					return new List<Guid>() { mVMMitarbeiterFilter.MitarbeiterID.Value };
				}

				if (this._NurAktiveMitarbeiter)
				{
					return mVMMitarbeiterFilter.MitarbeiterListe?.Where(o => o.Aktiv == true)?.Select(o => o.Id)?.ToList();
				}
				else
				{
					return mVMMitarbeiterFilter.MitarbeiterListe?.Select(o => o.Id)?.ToList();
				}
			}
		}
		#region Event-Handler

		private void mDropDownMitarbeiter__SelektionGeändert(Controls.DropDown pQuelle, Controls.DropDown._SelektionGeändertEventArgs pArgumente)
		{
			if (this.Geändert != null)
			{
				this.Geändert(this);
			}
		}

		private void mDropDownOrgEinheit__SelektionGeändert(Controls.DropDown pQuelle, Controls.DropDown._SelektionGeändertEventArgs pArgumente)
		{
			// With an individual selection active, changing the org unit opens the employee dialog
			// again instead of clearing the employee.
			if (mVMMitarbeiterFilter.IndividuelleAuswahlAktiv)
			{
				this.WähleMitarbeiterIndividuell();

				if (this.Geändert != null)
				{
					this.Geändert(this);
				}
			}
			else
			{
				this.mDropDownMitarbeiter.SetzeZurück();

				if (this.Geändert != null)
				{
					this.Geändert(this);
				}
			}
		}

		private void mLabelMitarbeiter_Click(object sender, EventArgs e)
		{
			this.WähleMitarbeiterIndividuell();

			// Raised even when the dialog is cancelled and nothing changed.
			if (this.Geändert != null)
			{
				this.Geändert(this);
			}
		}
		/// <summary>
		/// Der Benutzer kann über den hierfür erzeugten Link Mitarbeiter einzeln selektieren
		/// </summary>
		private void WähleMitarbeiterIndividuell()
		{
			using (TSZDB lDbkontext = Programm.GlobaleDaten.NeueTSZDB)
			{
				if (Dialoge.AuswahlMitarbeiter.Zeige(this.ParentForm, lDbkontext, this._Verwendung, null, this._NurAktiveMitarbeiter, ref mVMMitarbeiterFilter.MitarbeiterListe) != System.Windows.Forms.DialogResult.OK)
				{
					// On cancel the view model and bindings are left as they are.
					return;
				}
			}

			mVMMitarbeiterFilter.SetzeIndividuelleMitarbeiterListe(mVMMitarbeiterFilter.MitarbeiterListe);

			this.mBindeFilter.ResetBindings(false);
			// Clears the single employee, because SelektierterMitarbeiterIDs returns only that one
			// while it is set.
			this.mDropDownMitarbeiter.SetzeZurück();
		}
		#endregion
	}
}
