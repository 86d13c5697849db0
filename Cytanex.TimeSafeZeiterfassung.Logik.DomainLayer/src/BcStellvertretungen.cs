using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;


namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	/// <summary>
	/// Implements IBcKomponente only through the empty save hook; everything else is static and
	/// takes the database context or the relevant-employee list as a parameter.
	/// </summary>
	public class BcStellvertretungen : IBcKomponente
	{
		/// <summary>
		/// The returned entity is already added to tStellvertretung, so it is inserted with the
		/// context's next save unless the caller removes it.
		/// </summary>
		public static TStellvertretung ErzeugeNeueStellvertretung(TSZDB pDB)
		{
			// Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
			TStellvertretung lStellvertretung = pDB.tStellvertretung.Create();
			lStellvertretung.ID = Guid.NewGuid();
			// Starts the description as an empty string rather than null, so callers can append to
			// it or show it directly.
			lStellvertretung.Beschreibung = String.Empty;
			pDB.tStellvertretung.Add(lStellvertretung);
			return lStellvertretung;
		}

		/// <summary>
		/// Both navigation properties must be set on the record, because each one is dereferenced
		/// before the set removal.
		/// </summary>
		public static void Lösche(TSZDB pDB, TStellvertretung pStellvertretung)
		{
			// Takes the record out of both employees' in-memory collections first, so neither
			// collection still lists it after the entity is marked for deletion.
			pStellvertretung.ZuVertretenderMitarbeiter.StellvertretungenAlsVertretener.Remove(pStellvertretung);
			pStellvertretung.StellvertretenderMitarbeiter.StellvertretungenAlsStellvertreter.Remove(pStellvertretung);
			pDB.tStellvertretung.Remove(pStellvertretung);
		}
		/// <summary>
		/// Creates a new record with its own ID and copies the two employees (as navigation
		/// references), the period and the description from the given record.
		/// </summary>
		public static TStellvertretung DupliziereStellvertretung(TSZDB pDB, TStellvertretung pStellvertretung, DateTime date)
		{
			TStellvertretung s = ErzeugeNeueStellvertretung(pDB);
			s.ZuVertretenderMitarbeiter = pStellvertretung.ZuVertretenderMitarbeiter;
			s.StellvertretenderMitarbeiter = pStellvertretung.StellvertretenderMitarbeiter;
			s.Von = pStellvertretung.Von;
			s.Bis = pStellvertretung.Bis;
			s.Beschreibung = pStellvertretung.Beschreibung;
			return s;
		}

		/// <summary>
		/// Erzeuge neue stellvertretung aus einem Antrag Objekt. 
		/// Dies wird gemacht, wenn ein Mitarbeiter einen Urlaubsantrag mit stellvertretung macht. 
		/// Es wird dann eine neue stellvertretung erzeugt und dem Stellvertreter gegeben.
		/// </summary>
		/// <param name="pDB"></param>
		/// <param name="pAntrag"></param>
		/// <returns></returns>
		internal static TStellvertretung ErzeugeStellvertretungAusAntrag(TSZDB pDB, TAntrag pAntrag)
		{
			if (!pAntrag.StellvertretungID.HasValue || pAntrag.StellvertretungID == Guid.Empty)
				return null;
			TStellvertretung s = BcStellvertretungen.ErzeugeNeueStellvertretung(pDB);
			s.Von = pAntrag.Von;
			s.Bis = pAntrag.Bis;
			// Only the foreign-key IDs are set here, not the navigation properties, so those are
			// filled in only when the context resolves them.
			s.ZuVertretenderMitarbeiterID = pAntrag.MitarbeiterID;
			s.StellvertretenderMitarbeiterID = pAntrag.StellvertretungID.Value;
			// Example: an Art named "Ferien" and the description "Sommer" give "Ferien Sommer"; an
			// empty request description leaves a trailing space.
			s.Beschreibung = pAntrag.Art.Name + " " + pAntrag.Beschreibung;
			return s;
		}

		/// <summary>
		/// Passes the current time as the last search argument and null before it, while
		/// LiefereLaufendeStellvertretungen passes them the other way round; false is passed as the
		/// flag in both.
		/// </summary>
		public static List<TStellvertretung> LiefereKünftigeStellvertretungen(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pAktuelleZeit)
		{
			return pDB.SucheStellvertretungenEinesMitarbeiters(pMitarbeiter.Id, false, null, pAktuelleZeit);
		}

		/// <summary>
		/// Result is the list that every Bestimme… method below expects as its employee parameter.
		/// </summary>
		public static List<TBenutzer> LiefereFürRechteRelevanteMitarbeiter(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pBenutzer)
		{
			List<TBenutzer> lMitarbeiterDieVertreten= 
				pDB.SucheStellvertretungenEinesMitarbeiters(pBenutzer.Id, true, pGlobaleDaten.Uhr.AktuelleZeit, null)
				.Select((lStellvertretungen) => {return lStellvertretungen.ZuVertretenderMitarbeiter; }).ToList();
			// Prefers the instance from tBenutzer.Find over the passed object, and falls back to
			// the passed object only when Find returns null, so the user is always in the list.
			TBenutzer lBenutzer = pDB.tBenutzer.Find(pBenutzer.Id);
			if (lBenutzer != null)
			{
				lMitarbeiterDieVertreten.Add(lBenutzer);
			}
			else
			{
				lMitarbeiterDieVertreten.Add(pBenutzer);
			}

			return lMitarbeiterDieVertreten.Distinct().ToList();
		}

		/// <summary>
		/// erzeuge eine Liste aller OrgEinheiten, auf denen der Mitarbeiter aufgrund seiner Rechten welche zu maximierenden Rechten hat.
		/// Hat ein Benutzer also nur Leserechte auf org x aber Vollzugriff auf org einheit y, dann wird nur y berücksichtigt.
		/// </summary>
		/// <param name="pMitarbeiter"></param>
		/// <param name="pLiefereOrgeinheiten">liefere aus Berechtigung Objekt die relevanten IDs</param>
		/// <returns></returns>
		public static List<Guid> ListeDerOrgEinheitIDs(List<TBenutzer> pMitarbeiter, Func<Berechtigung, List<Guid>> pLiefereOrgeinheiten)
		{
			// With an empty employee list the result is an empty list.
			List<Guid> lOrgIDs = new List<Guid>();

			foreach (var lMitarbeiter in pMitarbeiter)
			{
				// The delegate picks the ID list for one right area from a Berechtigung;
				// Guid.Empty in it is expanded to that employee's own OrgEinheitID just below.
				List<Guid> lRela= pLiefereOrgeinheiten(lMitarbeiter.TBerechtigung._Berechtigung);
				if (lRela.Contains(Guid.Empty))
				{
					// Adds to the list the delegate returned. Example: delegate gives {Empty, A}
					// and the employee's unit is B, so the list becomes {Empty, A, B}.
					lRela.Add(lMitarbeiter.OrgEinheitID);
				}

				lOrgIDs.AddRange(lRela);
			}
			// After Distinct there is at most one Guid.Empty, so one Remove clears it. The earlier
			// example ends as {A, B}.
			lOrgIDs = lOrgIDs.Distinct().ToList();
			if(lOrgIDs.Contains(Guid.Empty))
			{
				lOrgIDs.Remove(Guid.Empty);
			}
			return lOrgIDs;
		}
		/// <summary>
		/// Ein bestimmtes Recht von einer Funktionsbereich kann mehrfach auftreten, wenn man auf mehrere personen `Stellvertretungen` hat.
		/// Dann wird Welche Rechte soll das haben? Eine wird gewählt, das wichtigste.
		/// </summary>
		/// <param name="pMitarbeiter"></param>
		/// <param name="pLiefereRechtAlsInt"></param>
		/// <returns></returns>
		public static int BestimmeGrösstesRechtAufFunktion(List<TBenutzer> pMitarbeiter, Func<Berechtigung, int> pLiefereRechtAlsInt)
		{
			// Starts at 0, so an empty list, or only values of 0 or below, yields 0. Example:
			// values 1, 3 and 2 give 3.
			int lGewaehltesRecht = 0;
			foreach (var lMitarbeiter in pMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				int lRecht = pLiefereRechtAlsInt(lBerechtigung);
				if (lRecht > lGewaehltesRecht)
				{
					lGewaehltesRecht = lRecht;
				}
			}

			return lGewaehltesRecht;
		}

		/// <summary>
		/// Hole alle Rechte vom stellvertreter ab
		/// </summary>
		/// <param name="pMitarbeiter"></param>
		/// <param name="pLiefereDetails"></param>
		/// <returns></returns>
		public static List<DetailsEnum> BestimmeDetails<DetailsEnum>(List<TBenutzer> pMitarbeiter
			, Func<Berechtigung, List<DetailsEnum>> pLiefereDetails)
		{
			// Collects every member's details and removes duplicates at the end, so a detail
			// granted by several employees is returned once.
			List<DetailsEnum> lDetails = new List<DetailsEnum>();
	

			foreach (var lMitarbeiter in pMitarbeiter)
			{
				Berechtigung lBerechtigungen = lMitarbeiter.TBerechtigung._Berechtigung;
				lDetails.AddRange(pLiefereDetails(lBerechtigungen));
			}

			return lDetails.Distinct().ToList();
		}

		public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
		{
			//Mach nix
		}

		/// <summary>
		/// Keeps the highest grade found so far, using the enum's numeric order for the &gt;
		/// comparisons. Any member with Korrigieren, or with KorrigierenEigeneOrgEinheiten and a
		/// matching unit, ends the loop at once with Korrigieren.
		/// </summary>
		public static RechtFremdeBuchungenImWeb BestimmeRechtAufBuchungImWeb(List<TBenutzer> pAlleRelevantenMitarbeiter, TBenutzer pBesitzerDerBuchung)
		{
			RechtFremdeBuchungenImWeb lRechtAufAntrag = RechtFremdeBuchungenImWeb.Nein;
			foreach (var lMitarbeiter in pAlleRelevantenMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				// IDs of this member's web org units; a unit "matches" when one of these IDs is
				// among the booking owner's OrgEinheiten IDs.
				var lOrgEinheitenMitarbeiter = lBerechtigung.LiefereOrgEinheitenWebIDsInklMAOrgeinheit(lMitarbeiter);

				switch (lBerechtigung.WebFremdeBuchungenBearbeiten)
				{
					// A read-only member with a matching unit raises the result to Suchen, not
					// NurLesen. Without a match, this member adds nothing.
					case RechtFremdeBuchungenImWeb.NurLesen:
						bool lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBesitzerDerBuchung.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht && RechtFremdeBuchungenImWeb.Suchen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeBuchungenImWeb.Suchen;
						}
						break;
					case RechtFremdeBuchungenImWeb.Suchen:
						if (RechtFremdeBuchungenImWeb.Suchen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeBuchungenImWeb.Suchen;
						}
						break;
					// Rapportieren with a matching unit is raised to Bearbeiten. Example: member 1
					// gives Suchen, member 2 Rapportieren with a match, so the result becomes
					// Bearbeiten.
					case RechtFremdeBuchungenImWeb.Rapportieren:
						lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBesitzerDerBuchung.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht && RechtFremdeBuchungenImWeb.Bearbeiten > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeBuchungenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeBuchungenImWeb.Bearbeiten:
						if (RechtFremdeBuchungenImWeb.Bearbeiten > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeBuchungenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeBuchungenImWeb.KorrigierenEigeneOrgEinheiten:
						lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBesitzerDerBuchung.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht)
						{
							return RechtFremdeBuchungenImWeb.Korrigieren;
						}
						break;
					case RechtFremdeBuchungenImWeb.Korrigieren:
						return RechtFremdeBuchungenImWeb.Korrigieren;
					// Any enum value not listed here throws, so a new grade must be given a case
					// before it can be assigned to a user.
					default:
						throw new NotImplementedException();
					case RechtFremdeBuchungenImWeb.Nein:
						break;
				}
			}

			return lRechtAufAntrag;
		}

		/// <summary>
		/// Same mapping as BestimmeRechtAufBuchungImWeb, but it reads WebFremdeRapportieren and
		/// takes the units to match from the booking's TBenutzer.
		/// </summary>
		public static RechtFremdeRapportierenImWeb BestimmeRechtAufBuchungImBuchungsrapport(List<TBenutzer> pAlleRelevantenMitarbeiter, TBuchung pBuchung)
		{
			RechtFremdeRapportierenImWeb lRechtAufAntrag = RechtFremdeRapportierenImWeb.Nein;
			foreach (var lMitarbeiter in pAlleRelevantenMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				var lOrgEinheitenMitarbeiter = lBerechtigung.LiefereOrgEinheitenWebIDsInklMAOrgeinheit(lMitarbeiter);

				switch (lBerechtigung.WebFremdeRapportieren)
				{
					case RechtFremdeRapportierenImWeb.NurLesen:
						bool lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBuchung.TBenutzer.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht && RechtFremdeRapportierenImWeb.Suchen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeRapportierenImWeb.Suchen;
						}
						break;
					case RechtFremdeRapportierenImWeb.Suchen:
						if (RechtFremdeRapportierenImWeb.Suchen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeRapportierenImWeb.Suchen;
						}
						break;
					case RechtFremdeRapportierenImWeb.Rapportieren:
						lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBuchung.TBenutzer.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht && RechtFremdeRapportierenImWeb.Bearbeiten > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeRapportierenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeRapportierenImWeb.Bearbeiten:
						if (RechtFremdeRapportierenImWeb.Bearbeiten > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtFremdeRapportierenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeRapportierenImWeb.KorrigierenEigeneOrgEinheiten:
						lHatRecht =
							lOrgEinheitenMitarbeiter
							.Any((lOE) =>
							{
								return pBuchung.TBenutzer.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
							});
						if (lHatRecht)
						{
							return RechtFremdeRapportierenImWeb.Korrigieren;
						}
						break;
					case RechtFremdeRapportierenImWeb.Korrigieren:
						return RechtFremdeRapportierenImWeb.Korrigieren;
					default:
						throw new NotImplementedException();
					case RechtFremdeRapportierenImWeb.Nein:
						break;
				}
			}

			return lRechtAufAntrag;
		}

		/// <summary>
		/// First merges each member's Zeitkontrolle right for the booking's owner. When order times
		/// are licensed, it then adds the member's Auftragszeiten right. A return in either switch
		/// ends the whole loop, so members after it are not looked at.
		/// </summary>
		public static RechtZeitkontrolle BestimmeRechtAufBuchung(List<TBenutzer> pAlleRelevantenMitarbeiter, TBuchung pBuchung, bool pAuftragszeitLizenziert)
		{
			RechtZeitkontrolle lRechtAufBuchung = RechtZeitkontrolle.Nein;

			foreach (var lMitarbeiter in pAlleRelevantenMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				// Unlike the web checks, the units compared here come from the member's
				// full-access list.
				List<Guid> l_VollzugriffOrgeinheitenMitarbeiter = lBerechtigung.LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(lMitarbeiter);

				switch (lBerechtigung.Zeitkontrolle)
				{
					case RechtZeitkontrolle.NurLesenEigeneOrgEinheiten:
						// A booking without an owner makes this member end the loop with Nein,
						// discarding grades already found and any later members. The list's order
						// therefore decides the result in that case.
						if (pBuchung.TBenutzer == null) return RechtZeitkontrolle.Nein;

						if (l_VollzugriffOrgeinheitenMitarbeiter
						   .Any((lOE) =>
						   {
							   return pBuchung.TBenutzer.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
						   }
						   ) && RechtZeitkontrolle.NurLesen > lRechtAufBuchung)
						{
							lRechtAufBuchung = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.NurLesen:
						if (RechtZeitkontrolle.NurLesen > lRechtAufBuchung)
						{
							lRechtAufBuchung = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.BearbeitenEigeneOrgEinheiten:
						// A booking without an owner gives Bearbeiten at once for this grade,
						// because there is no unit to check.
						if (pBuchung.TBenutzer == null) return RechtZeitkontrolle.Bearbeiten;
						if (l_VollzugriffOrgeinheitenMitarbeiter
						   .Any((lOE) =>
						   {
							   return pBuchung.TBenutzer.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
						   }))
						{
							return RechtZeitkontrolle.Bearbeiten;
						}
						break;
					case RechtZeitkontrolle.Bearbeiten:
						return RechtZeitkontrolle.Bearbeiten;
					default:
						throw new NotImplementedException();
					case RechtZeitkontrolle.Nein:
						break;
				}

				// Only reached when the Zeitkontrolle switch did not return. Auftragszeiten can
				// raise NurLesen or grant Bearbeiten whatever the Zeitkontrolle result was.
				if (pAuftragszeitLizenziert)
				{
					switch (lBerechtigung.Auftragszeiten)
					{
						case Berechtigung.RechtAufAuftragszeiten.Nein:
							break;
						case Berechtigung.RechtAufAuftragszeiten.NurLesen:
							if (RechtZeitkontrolle.NurLesen > lRechtAufBuchung)
							{
								lRechtAufBuchung = RechtZeitkontrolle.NurLesen;
							}
							break;
						case Berechtigung.RechtAufAuftragszeiten.Bearbeiten:
							return RechtZeitkontrolle.Bearbeiten;
						default:
							throw new NotImplementedException();
					}
				}
			}

			return lRechtAufBuchung;
		}

		/// <summary>
		/// bestimme das recht auf einen Antrag
		/// </summary>
		/// <param name="pAlleRelevantenMitarbeiter"></param>
		/// <param name="pAntrag"></param>
		/// <returns></returns>
		public static RechtZeitkontrolle BestimmeRechtAufAntrag(List<TBenutzer> pAlleRelevantenMitarbeiter, TAntrag pAntrag)
		{
			RechtZeitkontrolle lRechtAufAntrag = RechtZeitkontrolle.Nein;
			foreach (var lMitarbeiter in pAlleRelevantenMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				List<Guid> l_VollzugriffOrgeinheitenMitarbeiter = lBerechtigung.LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(lMitarbeiter);

				switch (lBerechtigung.Zeitkontrolle)
				{
					case RechtZeitkontrolle.NurLesenEigeneOrgEinheiten:
						if (l_VollzugriffOrgeinheitenMitarbeiter
						   .Any((lOE) =>
						   {
							   return pAntrag.Antragsteller.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
						   }
						 ) && RechtZeitkontrolle.NurLesen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.NurLesen:
						if (RechtZeitkontrolle.NurLesen > lRechtAufAntrag)
						{
							lRechtAufAntrag = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.BearbeitenEigeneOrgEinheiten:
						// A null request, applicant or applicant OrgEinheitID gives Bearbeiten at
						// once. The unit check below still uses the applicant's OrgEinheiten
						// collection.
						Guid? lAntragsteller = pAntrag?.Antragsteller?.OrgEinheitID;
						if (lAntragsteller == null) return RechtZeitkontrolle.Bearbeiten;
						if (l_VollzugriffOrgeinheitenMitarbeiter
						   .Any((lOE) =>
						   {
							   return pAntrag.Antragsteller.OrgEinheiten.Select((o) => o.Id).Contains(lOE);
						   }))
						{
							return RechtZeitkontrolle.Bearbeiten;
						}
						break;
					case RechtZeitkontrolle.Bearbeiten:
						return RechtZeitkontrolle.Bearbeiten;
					default:
						throw new NotImplementedException();
					case RechtZeitkontrolle.Nein:
						break;
				}
			
			}

			return lRechtAufAntrag;
		}

		public static List<TStellvertretung> LiefereLaufendeStellvertretungen(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pAktuelleZeit)
		{
			return pDB.SucheStellvertretungenEinesMitarbeiters(pMitarbeiter.Id, false, pAktuelleZeit, null);
		}

		/// <summary>
		/// Same grading as BestimmeRechtAufAntrag, but each member's full-access unit IDs are
		/// compared with one given unit ID instead of a person's units.
		/// </summary>
		public static RechtZeitkontrolle BestimmeZugriffAufOrgEinheitFürZeitkontrolle(List<TBenutzer> pAlleRelevantenMitarbeiter, Guid pOrgEinheit)
		{
			RechtZeitkontrolle lRechtAufBuchung = RechtZeitkontrolle.Nein;
			foreach (var lMitarbeiter in pAlleRelevantenMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				switch (lBerechtigung.Zeitkontrolle)
				{
					case RechtZeitkontrolle.NurLesenEigeneOrgEinheiten:
						// The unit list is built anew for each member that has this grade, and it
						// is matched only by equality with pOrgEinheit.
						if (lBerechtigung.LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(lMitarbeiter).Any((lOE) => { return lOE == pOrgEinheit; }) && RechtZeitkontrolle.NurLesen > lRechtAufBuchung)
						{
							lRechtAufBuchung = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.NurLesen:
						if (RechtZeitkontrolle.NurLesen > lRechtAufBuchung)
						{
							lRechtAufBuchung = RechtZeitkontrolle.NurLesen;
						}
						break;
					case RechtZeitkontrolle.BearbeitenEigeneOrgEinheiten:
						if (lBerechtigung.LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(lMitarbeiter).Any((lOE) => { return lOE == pOrgEinheit; }))
						{
							return RechtZeitkontrolle.Bearbeiten;
						}
						break;
					case RechtZeitkontrolle.Bearbeiten:
						return RechtZeitkontrolle.Bearbeiten;
					default:
						throw new NotImplementedException();
					case RechtZeitkontrolle.Nein:
						break;
				}
			}

			return lRechtAufBuchung;
		}

		/// <summary>
		/// Matches the member's web units against the target's units with Intersect. One shared ID
		/// sets lIstZiel, and that decides the unit-bound grades.
		/// </summary>
		public static RechtFremdeBuchungenImWeb BestimmeRechtAufFremdeBuchungenImWeb(List<TBenutzer> pRelevanteMitarbeiter, IEnumerable<TOrgEinheit> pOrgEinheitenDesZiels)
		{
			RechtFremdeBuchungenImWeb lFremdeBearbeiten = RechtFremdeBuchungenImWeb.Nein;
			foreach (var lMitarbeiter in pRelevanteMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				var lOrgEinheitenMitarbeiter = lBerechtigung.LiefereOrgEinheitenWebIDsInklMAOrgeinheit(lMitarbeiter);

				// The Select is re-enumerated for each member; an empty target list leaves
				// lIstZiel false, so only the grades with no unit condition can add anything.
				var l = pOrgEinheitenDesZiels.Select((o) => o.Id);
				bool lIstZiel = lOrgEinheitenMitarbeiter.Intersect(l).Any();

				switch (lBerechtigung.WebFremdeBuchungenBearbeiten)
				{
					case RechtFremdeBuchungenImWeb.NurLesen:
						// As in BestimmeRechtAufBuchungImWeb, a matching read-only member counts
						// as Suchen.
						if (lIstZiel && lFremdeBearbeiten < RechtFremdeBuchungenImWeb.Suchen)
						{
							lFremdeBearbeiten = RechtFremdeBuchungenImWeb.Suchen;
						}
						break;
					case RechtFremdeBuchungenImWeb.Suchen:
						if (lFremdeBearbeiten < RechtFremdeBuchungenImWeb.Suchen)
						{
							lFremdeBearbeiten = RechtFremdeBuchungenImWeb.Suchen;
						}
						break;
					case RechtFremdeBuchungenImWeb.Rapportieren:
						// With a matching unit this sets Bearbeiten, compared here against
						// Rapportieren.
						if (lIstZiel && lFremdeBearbeiten < RechtFremdeBuchungenImWeb.Rapportieren)
						{
							lFremdeBearbeiten = RechtFremdeBuchungenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeBuchungenImWeb.Bearbeiten:
						if (lFremdeBearbeiten < RechtFremdeBuchungenImWeb.Bearbeiten)
						{
							lFremdeBearbeiten = RechtFremdeBuchungenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeBuchungenImWeb.KorrigierenEigeneOrgEinheiten:
						if (lIstZiel)
						{
							return RechtFremdeBuchungenImWeb.Korrigieren;
						}
						break;
					case RechtFremdeBuchungenImWeb.Korrigieren:
						return RechtFremdeBuchungenImWeb.Korrigieren;
					default:
						throw new NotImplementedException();
					case RechtFremdeBuchungenImWeb.Nein:
						break;
				}

			}

			return lFremdeBearbeiten;
		}

		/// <summary>
		/// Unlike the booking variant, matching NurLesen and Rapportieren members keep their own
		/// grade and are not raised. There is no default branch, so a value not listed leaves the
		/// result unchanged instead of throwing.
		/// </summary>
		public static RechtFremdeRapportierenImWeb BestimmeRechtAufFremdeRapportierenImWeb(List<TBenutzer> pRelevanteMitarbeiter, IEnumerable<TOrgEinheit> pOrgEinheitenDesZiels)
		{
			RechtFremdeRapportierenImWeb lRechtAnderenMitarbeitern = RechtFremdeRapportierenImWeb.Nein;
			foreach (var lMitarbeiter in pRelevanteMitarbeiter)
			{
				Berechtigung lBerechtigung = lMitarbeiter.TBerechtigung._Berechtigung;
				var lOrgEinheitenMitarbeiter = lBerechtigung.LiefereOrgEinheitenWebIDsInklMAOrgeinheit(lMitarbeiter);

				var l = pOrgEinheitenDesZiels.Select((o) => o.Id);
				bool lIstZiel = lOrgEinheitenMitarbeiter.Intersect(l).Any();

				switch (lBerechtigung.WebFremdeRapportieren)
				{
					case RechtFremdeRapportierenImWeb.NurLesen:
						// Example: member 1 is NurLesen with a match, giving NurLesen; member 2 is
						// Suchen, raising it to Suchen; member 3 is Rapportieren without a match,
						// so the result stays Suchen.
						if (lIstZiel && lRechtAnderenMitarbeitern < RechtFremdeRapportierenImWeb.NurLesen)
						{
							lRechtAnderenMitarbeitern = RechtFremdeRapportierenImWeb.NurLesen;
						}
						break;
					case RechtFremdeRapportierenImWeb.Suchen:
						if (lRechtAnderenMitarbeitern < RechtFremdeRapportierenImWeb.Suchen)
						{
							lRechtAnderenMitarbeitern = RechtFremdeRapportierenImWeb.Suchen;
						}
						break;
					case RechtFremdeRapportierenImWeb.Rapportieren:
						if (lIstZiel && lRechtAnderenMitarbeitern < RechtFremdeRapportierenImWeb.Rapportieren)
						{
							lRechtAnderenMitarbeitern = RechtFremdeRapportierenImWeb.Rapportieren;
						}
						break;
					case RechtFremdeRapportierenImWeb.Bearbeiten:
						if (lRechtAnderenMitarbeitern < RechtFremdeRapportierenImWeb.Bearbeiten)
						{
							lRechtAnderenMitarbeitern = RechtFremdeRapportierenImWeb.Bearbeiten;
						}
						break;
					case RechtFremdeRapportierenImWeb.KorrigierenEigeneOrgEinheiten:
						// A match ends the loop with Korrigieren, whatever later members hold.
						if (lIstZiel)
						{
							return RechtFremdeRapportierenImWeb.Korrigieren;
						}
						break;
					case RechtFremdeRapportierenImWeb.Korrigieren:
						return RechtFremdeRapportierenImWeb.Korrigieren;

					case RechtFremdeRapportierenImWeb.Nein:
						break;

				}
			}

			return lRechtAnderenMitarbeitern;
		}

	}

}
