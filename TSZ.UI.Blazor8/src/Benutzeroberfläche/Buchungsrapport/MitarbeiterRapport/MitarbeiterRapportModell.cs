/*
 * Builds and holds one employee's day-by-day report for a date range, with a list of BuchungVM
 * rows per day plus the lookup lists the grid offers for editing. Loading runs in a fixed order:
 * BcBuchungen forms the bookings, daily sums are fetched (and saved if that changed data), the
 * access right and relevant users are determined, and only then are the row view models created.
 * Each row reports edits back through BuchungGeändert to the Geändert callback. Days that can be
 * edited and have target time get placeholder rows up to a minimum count. Approval and
 * deactivation go through confirmation dialogs and then act on the row using the access right
 * computed during loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using KF=Cytanex.TimeSafeZeiterfassung.Common.KonvertierFunktionen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport
{
	public class MitarbeiterRapportModell
	{
		private TSZKontext mKontext;	
		private TSZStrings mStrings;
		private TSZDB mDB;


		private IDialogService mDialogService;

		private Guid mStandardBuchungsartId;
		private Guid mMitarbeiterID;
		private TBenutzer mMitarbeiter;

		private List<TKostenstelle> mKostenstellen;
		private List<TAuftrag> mAufträge;
		private List<TArbeitsschritt> mArbeitsschritte;


		/// <summary>
		/// Access right for the whole report, set by BestimmeBerechtigung during SetzeRapportTage
		/// and later used by the approval calls.
		/// </summary>
		private RapportTag.ZugriffsRechtwert mZugriffsRecht;
		
		/// <summary>
		/// Filled as a side effect of BestimmeBerechtigung and handed to every BuchungVM, so rows
		/// must be built after SetzeRapportTage has run.
		/// </summary>
		private List<TBenutzer> mRelevanteBenutzer;

		/// <summary>
		/// Minimum number of rows shown on an editable day that has target time; missing rows are
		/// filled with placeholders.
		/// </summary>
		private const int mAnzBuchungenAnTagenMitSollzeit = 2;

		public Action Geändert { get; set; }
		public List<RapportTag> RapportTage { get; private set; } = new List<RapportTag>();

		/// <summary>
		/// The calls at the end depend on their order: SetzeRapportTage sets the access right and
		/// relevant users that SetzeBuchungenJeRapportTag passes to each row.
		/// </summary>
		public MitarbeiterRapportModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB, Guid pMitarbeiterId,
			DateTime pDatumVon, DateTime pDatumBis, IDialogService pDialogService,
			List<TBuchungsArt> pBuchungsarten, List<TKostenstelle> pKostenstellen,
			List<TAuftrag> pAufträge, List<TArbeitsschritt> pArbeitsschritte)
		{
			mKontext = pKontext;
			mStrings = pStrings;
			mDialogService = pDialogService;
			mDB = pDB;
			DatumVon = pDatumVon;
			DatumBis = pDatumBis;
			mMitarbeiterID = pMitarbeiterId;
			mMitarbeiter = mDB.tBenutzer.Find(mMitarbeiterID);

			Buchungsarten = pBuchungsarten;
			mKostenstellen = pKostenstellen;
			mAufträge = pAufträge;
			mArbeitsschritte = pArbeitsschritte;

			// If no standard booking type is found, Guid.Empty is used as the default type id for
			// placeholders.
			mStandardBuchungsartId = BcStempelFunktion.SucheStandardBuchungsart(mDB).GetValueOrDefault();
			mRelevanteBenutzer = new List<TBenutzer>();

			SetzeRapportTage();		
			SetzeBuchungenJeRapportTag();
			SortiereBuchungsarten();


        }

        public DateTime DatumVon { get; private set; }
		public DateTime DatumBis { get; private set; }

		public string MitarbeiterName => mMitarbeiter._Name;
		public Guid MitarbeiterID => mMitarbeiter.Id;

		public List<TBuchungsArt> Buchungsarten { get; private set; }

		/// <summary>
		/// Copies the shared list so it is not changed, then adds the booking's own cost center and
		/// its user's cost center. DistinctBy keeps the first entry per Id, so the shared list's
		/// instances win. Unlike the other lookups, the result is not sorted. A null booking just
		/// yields the copy.
		/// </summary>
		public List<TKostenstelle> KostenstellenInklusiveDieser(TBuchung pBuchung)
		{
			var aKSS = mKostenstellen.ToList();
			if (pBuchung?.TKostenstelle != null) aKSS.Add(pBuchung.TKostenstelle);
			if (pBuchung?.TBenutzer?.TKostenstelle != null) aKSS.Add(pBuchung.TBenutzer.TKostenstelle);

			aKSS = aKSS.DistinctBy(o => o.Id).ToList();
			return aKSS;
		}

		/// <summary>
		/// Ensures the booking's current order stays selectable even if it is not in the shared
		/// list, then de-duplicates by Id and sorts by ListenBezeichnung.
		/// </summary>
		public List<TAuftrag> AufträgeInklusiveDiesem(TBuchung pBuchung)
		{
			var aAufträge = mAufträge.ToList();
			if (pBuchung.TAuftrag != null) aAufträge.Add(pBuchung.TAuftrag);

			aAufträge = aAufträge.DistinctBy(o => o.Id).OrderBy(o => o.ListenBezeichnung).ToList();
			return aAufträge;
		}

		public List<TArbeitsschritt> ArbeitsschritteInklusiveDiesem(TBuchung pBuchung)
		{
			var aAS = mArbeitsschritte.ToList();
			if (pBuchung.TArbeitsschritt != null) aAS.Add(pBuchung.TArbeitsschritt);
            aAS = aAS.DistinctBy(o => o.Id).OrderBy(o => o.ListenBezeichnung).ToList();
			return aAS;
		}

		public Berechtigung Berechtigungen => mKontext.Berechtigungen;

		/// <summary>
		/// Relies on the enum order: any right above NurLesen20 except NurLesen70 counts as permission to create.
		/// </summary>
		public bool HatBerechtigungEigeneBuchungErstellen => Berechtigungen.WebEigeneRapportieren > RechtEigeneRapportierenImWeb.NurLesen20 && Berechtigungen.WebEigeneRapportieren != RechtEigeneRapportierenImWeb.NurLesen70;

		/// <summary>
		/// Depends on enum order: any value above MitAnmerkungen30, such as
		/// RapportiertOhneAnmerkungen50 or Vollzugriff100, allows creating bookings for others.
		/// </summary>
		public bool HatBerechtigungFremdeBuchungErstellen => Berechtigungen.WebFremdeRapportieren > RechtFremdeRapportierenImWeb.MitAnmerkungen30;

		public bool IsExpanded { get; set; }

		public string _TotalSoll
		{
			get
			{
				var anzSollMinuten = RapportTage.Sum(o => o.SollZeit);
				return KF.MinutenToString(anzSollMinuten);
			}
		}

		public string _TotalIst
		{
			get
			{
				var anzIstMinuten = RapportTage.Sum(o => o.IstZeit);
				return KF.MinutenToString(anzIstMinuten);
			}
		}

		/// <summary>
		/// Actual minus target over all days, for example 450 actual and 480 target minutes give
		/// -30, which is formatted by MinutenToString.
		/// </summary>
		public string _TotalDiff
		{
			get
			{
				var anzSollMinuten = RapportTage.Sum(o => o.SollZeit);
				var anzIstMinuten = RapportTage.Sum(o => o.IstZeit);
				var aDiff = anzIstMinuten - anzSollMinuten;
				return KF.MinutenToString(aDiff);
			}
		}

		/// <summary>
		/// Adds a booking type that a booking uses but the list lacks, then re-sorts the list by
		/// name so the selection stays ordered.
		/// </summary>
		public void ErgänzeFehlendeBuchungsart(TBuchungsArt pBuchungsArt)
		{
			if (pBuchungsArt == null) return;
			if (!Buchungsarten.Contains(pBuchungsArt))
			{
				Buchungsarten.Add(pBuchungsArt);
				SortiereBuchungsarten();
			}
		}

		/// <summary>
		/// Uses the own-booking right when the given employee is the logged-in user, otherwise the
		/// right for others.
		/// </summary>
		public bool DarfBuchungErstellenBearbeiten(Guid pMitarbeiterId)
		{
			if (pMitarbeiterId == mKontext.GD.AngemeldeterMitarbeiter.Id)
				return HatBerechtigungEigeneBuchungErstellen;
			return HatBerechtigungFremdeBuchungErstellen;
		}

		/// <summary>
		/// Clears the days before rebuilding them, because SetzeRapportTage only appends; it also
		/// switches to the given database context.
		/// </summary>
		public void AktualisiereReportTage(TSZDB pDB, DateTime pDatumVon, DateTime pDatumBis)
		{
			mDB = pDB;
			RapportTage.Clear();
			DatumVon = pDatumVon;
			DatumBis = pDatumBis;
			SetzeRapportTage();
			SetzeBuchungenJeRapportTag();
		}

		/// <summary>
		/// Appends one RapportTag per daily sum, in date order. Pending bookings are formed before
		/// the sums are looked up, and the database is saved when that lookup reports changed data.
		/// </summary>
		public void SetzeRapportTage()
		{
			var aGD = mKontext.GD;
			var aGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(mDB, aGD);

			BcBuchungen.BildeBuchungen(mDB, aGD, aGeräteÜberfällig, MitarbeiterID);

			var aTageSummen = BcTagessummen.SucheTagessummen(mDB, [MitarbeiterID], DatumVon, DatumBis, aGD, aGeräteÜberfällig, out var aStatus);
			if (aStatus.DatenWurdenGeändert) BcTSZDB.Speichere(mDB, aGD, true);

			mZugriffsRecht = BestimmeBerechtigung();

			aTageSummen = aTageSummen.OrderBy(o=>o.Datum).ToList();
            foreach (var aTagesSumme in aTageSummen)
			{
				var aRapportTag = new RapportTag(mDB, aTagesSumme, mStrings, mStandardBuchungsartId,
					mZugriffsRecht);
				RapportTage.Add(aRapportTag);
			}
		}

		private void SortiereBuchungsarten()
		{
			Buchungsarten = Buchungsarten.OrderBy(b => b._Name).ToList();
		}

		/// <summary>
		/// For the employee's own report, the own-rapport right maps to the access level. For
		/// anyone else, the right comes from the relevant users (deputies included) and the
		/// employee's org units. Unmapped enum values throw NotImplementedException.
		/// </summary>
		private RapportTag.ZugriffsRechtwert BestimmeBerechtigung()
		{
			mRelevanteBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);

			if (MitarbeiterID == mKontext.GD.AngemeldeterMitarbeiter.Id)
				switch (mKontext.Berechtigungen.WebEigeneRapportieren)
				{
					case RechtEigeneRapportierenImWeb.NichtsFuerKunden0:
					case RechtEigeneRapportierenImWeb.NurLesen20:
					case RechtEigeneRapportierenImWeb.NurLesen70:
						return RapportTag.ZugriffsRechtwert.NurLesen;
					case RechtEigeneRapportierenImWeb.Provisorisch30:
						return RapportTag.ZugriffsRechtwert.Provisorisch;
					case RechtEigeneRapportierenImWeb.Lesen80:
					case RechtEigeneRapportierenImWeb.Vollzugriff100:
						return RapportTag.ZugriffsRechtwert.Vollzugriff;
					default:
						throw new NotImplementedException();
				}

			switch (BcStellvertretungen.BestimmeRechtAufFremdeRapportierenImWeb(mRelevanteBenutzer, mMitarbeiter.OrgEinheiten))
			{
				case RechtFremdeRapportierenImWeb.OhneAnmerkungen20:
				case RechtFremdeRapportierenImWeb.MitAnmerkungen30:
					return RapportTag.ZugriffsRechtwert.NurLesen;
				case RechtFremdeRapportierenImWeb.RapportiertAbgeschlossen90:
				case RechtFremdeRapportierenImWeb.Vollzugriff100:
					return RapportTag.ZugriffsRechtwert.Vollzugriff;
				case RechtFremdeRapportierenImWeb.RapportiertOhneAnmerkungen50:
				case RechtFremdeRapportierenImWeb.RapportiertMitAnmerkungen60:
					return RapportTag.ZugriffsRechtwert.Provisorisch;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Only non-deleted bookings get a row; each is reloaded from the database by Id and wired
		/// to BuchungGeändert.
		/// </summary>
		public void SetzeBuchungenJeRapportTag()
		{
			//Hinzugefügte Buchungen werden nur abgefüllt, wenn sie nicht schon abgefüllt worden sind.
			foreach (var aRapportTag in RapportTage)
			{
				if (aRapportTag.BuchungenAbgefüllt) return;
				aRapportTag.RapportTagBuchungen.Clear();

				foreach (var aT in aRapportTag.Buchungen)
				{
					if (!aT.Geloescht)
					{
						var aBuchung = mDB.tBuchung.Find(aT.Id);
						aRapportTag.RapportTagBuchungen.Add(new BuchungVM(aBuchung,
							mKontext.GD.AngemeldeterMitarbeiter.Id,
							Berechtigungen.WebEigeneRapportieren, mRelevanteBenutzer, BuchungGeändert));
					}
				}

				if (aRapportTag.ÄndernMöglich)
				{
					var aAnzahlZuEinfügenderPseudoBuchungen = BestimmeAnzahlPseudoBuchungen(aRapportTag);
					for (var aI = 0; aI < aAnzahlZuEinfügenderPseudoBuchungen; aI++)
					{
						ErzeugePseudoBuchung(aRapportTag);
					}
				}

				aRapportTag.BuchungenAbgefüllt = true;
			}
		}

		/// <summary>
		/// Shared by every row so that any edit raises the model's Geändert event.
		/// </summary>
		private void BuchungGeändert()
		{
			Geändert?.Invoke();
		}

		/// <summary>
		/// The placeholder gets Guid.Empty as its Id, which BuchungVM treats as a pseudo booking,
		/// and it is added only to the day's rows, not to the database.
		/// </summary>
		public void ErzeugePseudoBuchung(RapportTag pRapportTag)
		{
			var aBuchung = new TBuchung
			{
				Id = Guid.Empty,
				FehlerKommentar = string.Empty,
				Datum = pRapportTag.Datum,
				Erstellt = mKontext.GD.Uhr.AktuelleZeit,
				BuchungsArtID = pRapportTag.StandardBuchungsartID,
				TBuchungsArtDB = mDB.tBuchungsArt.Find(mStandardBuchungsartId),
				BenutzerID = pRapportTag.MitarbeiterId,
				TBenutzer = mDB.tBenutzer.Find(pRapportTag.MitarbeiterId),
				KostenstelleID = pRapportTag.StandardKostenStelleID,
				TKostenstelle = mDB.tKostenstelle.Find(pRapportTag.StandardKostenStelleID)
			};

			var aBuchungVm = new BuchungVM(aBuchung, mKontext.GD.AngemeldeterMitarbeiter.Id,
				Berechtigungen.WebEigeneRapportieren, mRelevanteBenutzer, BuchungGeändert);
			pRapportTag.RapportTagBuchungen.Add(aBuchungVm);
		}


		/// <summary>
		/// Counts the day's Buchungen against the minimum. For example, a day with 480 target
		/// minutes and 1 booking gets 1 placeholder, with 0 bookings it gets 2, and a day with no
		/// target time gets none.
		/// </summary>
		private int BestimmeAnzahlPseudoBuchungen(RapportTag pRapportTag)
		{
			if (pRapportTag.SollZeit <= 0) return 0;
			if (pRapportTag.Buchungen.Count < mAnzBuchungenAnTagenMitSollzeit)
				return mAnzBuchungenAnTagenMitSollzeit - pRapportTag.Buchungen.Count;
			return 0;
		}

		/// <summary>
		/// When report approval is hidden this always returns true; otherwise rejected or faulty
		/// bookings return false.
		/// </summary>
		public bool VisierenSichtbar(bool pRapportVisierungSichtbar,
			TBuchung.VisierungsStatusWert pBuchungVisierungsStatusWert, BuchungsStatus pBuchungsStatus)
		{
			if (!pRapportVisierungSichtbar) return true;
			if (pBuchungVisierungsStatusWert ==
			    TBuchung.VisierungsStatusWert.VisiertAbgelehnt10 || pBuchungsStatus == BuchungsStatus.Fehlerhaft)
				return false;
			return true;
		}

		/// <summary>
		/// On confirmation, approves the row even if it was not edited (pNurModifizierte is false),
		/// then marks it modified so the owner is notified.
		/// </summary>
		public async Task BuchungVisierenDialogAnzeigen(BuchungVM pBuchung)
		{
			var aMeldung = mStrings["BuchungVisierenFrage"];
			var aRes = await Dialoge.ZeigeBestätigungDialog(mDialogService, aMeldung, mStrings["Abbrechen"],
				mStrings["Visieren"], Color.Success);
			if (aRes!.Canceled)
				return;

			pBuchung.Visiere(mZugriffsRecht, mKontext.GD, false);
			pBuchung.Modifiziert = true;
		}

		/// <summary>
		/// After confirmation the booking is acknowledged and deleted through the row, then marked
		/// modified to raise Geändert.
		/// </summary>
		public async Task BuchungDeaktivierenDialogAnzeigen(BuchungVM pBuchung)
		{
			var aMeldung = mStrings["BuchungDeaktivierenFrage"];
			var aRes = await Dialoge.ZeigeBestätigungDialog(mDialogService, aMeldung, mStrings["Abbrechen"],
				mStrings["Deaktivieren"], Color.Error);
			if (aRes!.Canceled)
				return;

			pBuchung.Deaktiviere(mKontext.GD);
			pBuchung.Modifiziert = true;
		}

		public bool HatBuchungLetzteÄnderung(string pLetzteÄnderung)
		{
			if (string.IsNullOrEmpty(pLetzteÄnderung)) return false;
			return true;
		}

		public bool HatBuchungFehlerInformation(string pFehlerInformation)
		{
			if (string.IsNullOrEmpty(pFehlerInformation)) return false;
			return true;
		}

		private void Aktualisieren()
		{
			Geändert?.Invoke();
		}

		/// <summary>
		/// Bulk approval over all days, which affects only rows marked as modified, using the
		/// report-wide access right.
		/// </summary>
		internal void SetzeVisierung()
		{
			foreach (var aRapportTag in RapportTage)
			{
				foreach (var aBuchung in aRapportTag.RapportTagBuchungen)
				{
					aBuchung.Visiere(mZugriffsRecht, mKontext.GD);
				}
			}
		}
	}
}
