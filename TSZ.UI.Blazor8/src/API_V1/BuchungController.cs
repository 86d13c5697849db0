/*
 * REST endpoints under API/V1/Buchung for bookings: POST lists the bookings of a period, PUT
 * creates one or partially updates it, and DELETE removes bookings permanently. Each action
 * delegates to a private method that opens its own changeable database context, checks the input
 * and throws ApplicationException on any invalid value. The action turns that exception into a 400
 * response with a sample parameter object. Speichere runs only after all checks have passed, and
 * one shared mapper builds BuchungResultatEintrag, so POST and PUT return entries of the same
 * shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1
{
	[Route("API/V1/Buchung")]
	public class BuchungController : ControllerBasis
	{
		[HttpDelete]
		[SwaggerResponse(statusCode: 200, description: "Löscht die Buchungen endgültig aus dem System.")]
		public IActionResult DELETE([FromBody] BuchungDeleteParameter pParameter)
		{
			try
			{
				LöscheBuchungenEndgültig(pParameter);
				return Ok();
			}
			catch (ApplicationException Ex)
			{
				// The sample body shows a request with a single ID in the list.
				return BadRequest(Ex.Message, pParamterDateiBeispiel: new BuchungDeleteParameter { IDs = new List<Guid> { Guid.NewGuid() } });
			}
		}

		private void LöscheBuchungenEndgültig(BuchungDeleteParameter pParameter)
		{
			// A missing body or a missing ID list is rejected before any database context is
			// opened.
			PrüfePflichtParameter(pParameter);

			using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				// Each ID is checked and deleted in turn. Speichere is reached only after the
				// loop, so one unknown ID, or one booking that belongs to a closing, ends the
				// request before anything is saved.
				foreach (Guid lBuchungsID in pParameter.IDs)
				{
					TBuchung? lBuchung = lDB.tBuchung.Find(lBuchungsID);
					if (lBuchung == null)
						throw new ApplicationException("Buchung existiert nicht!");

					if (lBuchung.TAbschluss != null)
						throw new ApplicationException("Abschluss vorhanden!");

					// Removal here is permanent; marking a booking as deleted without removing it
					// goes through PUT with Deaktivieren.
					BcBuchungen.Lösche(lDB, lBuchung, pGlobaleDaten: mGlobaleDaten!.Value, pEndgültig: true);
				}

				Speichere(lDB);
			}
		}

		private void PrüfePflichtParameter(BuchungDeleteParameter pParameter)
		{
			if (pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			if (pParameter.IDs == null)
				throw new ApplicationException("IDs fehlen!");
		}

		/// <summary>
		/// Endpoint für POST-Anforderungen.
		/// </summary>
		[HttpPost]
		[SwaggerResponse(200, "Liefert die Buchungen eines Mitarbeiters im angegebenen Zeitraum.")]
		public IActionResult POST([FromBody] BuchungPostParameter pParameter)
		{
			try
			{
				BuchungResultat lBuchungsResultat = HoleBuchungen(pParameter);

				return Ok(lBuchungsResultat);
			}
			catch (ApplicationException Ex)
			{
				// The sample body spans the last day up to now.
				return BadRequest(Ex.Message, pParamterDateiBeispiel: new BuchungPostParameter { Von = DateTime.Now.AddDays(-1), Bis = DateTime.Now });
			}
		}

		/// <summary>
		/// Endpoint für PUT-Anforderungen.
		/// </summary>
		[HttpPut]
		[SwaggerResponse(statusCode: 200, description: "Speichert die angegebenen Daten in die Buchung mit der angegebenen ID.")]
		[SwaggerResponse(statusCode: 201, description: "Erzeugt eine neue Buchung mit den angegebenen Daten, sofern keine ID angegeben wurde.")]
		public IActionResult PUT([FromBody] BuchungPutParameter pParameter)
		{
			try
			{
				BuchungResultatEintrag lBuchungResultat = SpeichereBuchungsDaten(pParameter, out bool lNeuerDatensatz);
				// A PUT whose ID finds no booking creates one, and lNeuerDatensatz tells OkPut
				// which of the two happened.
				return OkPut(lNeuerDatensatz, lBuchungResultat);
			}
			catch (ApplicationException Ex)
			{
				return BadRequest(Ex.Message, pParamterDateiBeispiel: new BuchungPutParameter());
			}
		}

		private BuchungResultat HoleBuchungen(BuchungPostParameter pParameter)
		{
			PrüfePflichtParameter(pParameter);

			using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				List<TBuchung>? lBuchungsListe = LiefereBuchungen(lDB, pParameter);

				return ErzeugeBuchungPostResultat(lBuchungsListe);
			}
		}

		private static void PrüfePflichtParameter(BuchungPostParameter pParameter)
		{
			if (pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			if (pParameter.Von == null)
				throw new ApplicationException("Von-Datum darf nicht leer sein!");

			if (pParameter.Bis == null)
				throw new ApplicationException("Bis-Datum darf nicht leer sein!");
		}

		private List<TBuchung> LiefereBuchungen(TSZDB pDB, BuchungPostParameter pParameter)
		{
			// An order number, when given, overrides AuftragID. A lookup that yields null or
			// Guid.Empty counts as not found.
			Guid? lAuftragsID = pParameter.AuftragID;
			if (pParameter.AuftragsNr.HatInhalt())
				lAuftragsID = pDB.SucheAuftragsId(pParameter.AuftragsNr);

			if (pParameter.AuftragsNr.HatInhalt() && (lAuftragsID == null || lAuftragsID == Guid.Empty))
				throw new ApplicationException("Kein Auftrag mit der Nummer '" + pParameter.AuftragsNr + "' gefunden!");

			// The employee filter combines the personnel number, the employee ID, a single unit
			// name, a list of unit names and a list of unit IDs.
			var lUserIDListe = BestimmeUserIDListe(pDB, pParameter.PersonalNr, pParameter.MitarbeiterID, pParameter.Organisationseinheit, pParameter.OrganisationseinheitenListe, pParameter.OrganisationseinheitenIDListe);

			// Deactivated bookings are included only when the flag is explicitly true; null counts
			// as false.
			TAnzeigeFilter lBuchungsArt = TAnzeigeFilter.AktiveBuchungen;
			if (pParameter.InklusiveDeaktivierteBuchungen == true)
				lBuchungsArt = TAnzeigeFilter.Alle;

			var lBuchungsListe = pDB.SucheBuchungen(pParameter.Von, pParameter.Bis, pAuftragID: lAuftragsID, pMitarbeiterIDs: lUserIDListe, pAntragsID: pParameter.AntragsID, pAnzeigeFilter: lBuchungsArt);
			return lBuchungsListe;
		}

		/// <summary>
		/// Builds one result entry per booking, in the order the search returned them.
		/// </summary>
		private static BuchungResultat ErzeugeBuchungPostResultat(List<TBuchung>? pBuchungsListe)
		{
			var lResultat = new BuchungResultat();
			foreach (TBuchung lBuchung in pBuchungsListe)
			{
				BuchungResultatEintrag lBuchungsResultat = ErzeugeBuchungsResultat(lBuchung);
				lResultat.Datensätze.Add(lBuchungsResultat);
			}

			return lResultat;
		}

		/// <summary>
		/// Every referenced record is resolved first, so an unknown number fails before the booking
		/// is touched. Then the booking is created if needed, the sent fields are copied, the
		/// booking is optionally acknowledged, and finally it is validated and saved.
		/// </summary>
		private BuchungResultatEintrag SpeichereBuchungsDaten(BuchungPutParameter pParameter, out bool pNeuerDatensatz)
		{
			if (pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			pNeuerDatensatz = false;
			using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				// Each lookup gets the raw parameter string and the property name, and that name
				// appears in the error text when nothing is found.
				TBuchung? lBuchung = SucheZuParameter(pDatenSuche: () => lDB.SucheBuchungen(pBuchungsId: pParameter.ID).FirstOrDefault(), pParameter?.ID.ToString(), nameof(pParameter.ID));
				TBenutzer? lBenutzer = this.SucheZuParameter(pDatenSuche: () => lDB.SucheMitarbeiter(pPersNr: pParameter.PersNr).FirstOrDefault(), pParameter.PersNr, nameof(pParameter.PersNr));
				TAuftrag? lAuftrag = SucheZuParameter(pDatenSuche: () => lDB.SucheAufträge(pNummer: pParameter.AuftragNr).FirstOrDefault(), pParameter.AuftragNr, nameof(pParameter.AuftragNr));
				TArbeitsschritt? lArbeitsschritt = SucheZuParameter(pDatenSuche: () => lDB.SucheArbeitsschritte(pNummer: pParameter.ArbeitsschrittNr).FirstOrDefault(), pParameter.ArbeitsschrittNr, nameof(pParameter.ArbeitsschrittNr));
				TBuchungsArt? lBuchungsArt = SucheZuParameter(pDatenSuche: () => lDB.tBuchungsArt.Where(o => o.Name.Equals(pParameter.Buchungsart)).FirstOrDefault(), pParameter.Buchungsart, nameof(pParameter.Buchungsart));
				TFehlerArt? lFehlerArt = SucheZuParameter(pDatenSuche: () => lDB.tFehlerArt.Where(o => o.Beschreibung.Equals(pParameter.Fehler)).FirstOrDefault(), pParameter.Fehler, nameof(pParameter.Fehler));
				TKostenstelle? lKostenstelle = SucheZuParameter(pDatenSuche: () => lDB.SucheKostenstellen(pNummer: pParameter.KostenstellNr).FirstOrDefault(), pParameter.KostenstellNr, nameof(pParameter.KostenstellNr));
				TBenutzer? lEnterInTimeBenutzer = SucheZuParameter(pDatenSuche: () => lDB.SucheMitarbeiter(pPersNr: pParameter.VisiertDurchPersNr).FirstOrDefault(), pParameter.VisiertDurchPersNr, nameof(pParameter.VisiertDurchPersNr));

				// When no booking is found for the ID, a new one is created and the response
				// becomes 201.
				if (lBuchung == null)
				{
					pNeuerDatensatz = true;
					lBuchung = ErzeugeNeueBuchung(lDB, mGlobaleDaten!.Value.Uhr);
				}

				SpeichereParameterInBuchung(pParameter, ref lBuchung, lBenutzer, lAuftrag, lArbeitsschritt, lBuchungsArt, lFehlerArt, lKostenstelle);
				// The change stamp is the clock's current time, stored as text.
				lBuchung.LetzteÄnderung = mGlobaleDaten!.Value.Uhr.AktuelleZeit.ToString();

				// The acknowledging employee is set as the logged-in employee only for the
				// QuittiereBuchung call. Afterwards the field is set back to null, not to an
				// earlier value.
				if (pParameter.VisiertDurchPersNrWurdeGesetzt)
				{
					mGlobaleDaten!.Value.AngemeldeterMitarbeiter = lEnterInTimeBenutzer;
					BcBuchungen.QuittiereBuchung(lBuchung, mGlobaleDaten!.Value);
					mGlobaleDaten!.Value.AngemeldeterMitarbeiter = null;
				}

				// Validation runs on the merged booking after the sent fields were applied, so it
				// covers new and existing bookings alike. A failure leaves the using block without
				// reaching Speichere.
				PrüfeParameter(lBuchung);
				Speichere(lDB, pParameter.GeaendertDurchMitarbeiterID);
				BuchungResultatEintrag lResultat = ErzeugeBuchungsResultat(lBuchung);
				return lResultat;
			}
		}

		private static TBuchung ErzeugeNeueBuchung(TSZDB pDB, Cytanex.TimeSafeZeiterfassung.Common.Interfaces.IUhr pUhr)
		{
			try
			{
				return BcBuchungen.ErzeugeNeueBuchung(pDB, pUhr.AktuelleZeit);
			}
			catch (Exception Ex)
			{
				// Any failure while creating the booking is rethrown as InvalidOperationException
				// with the same message. The PUT action's ApplicationException handler does not
				// catch that type.
				throw new InvalidOperationException(Ex.Message);
			}
		}

		/// <summary>
		/// Partial update: a field is written only when its WurdeGesetzt flag is true. Omitted
		/// fields keep their stored value, while a field that was sent empty is written as null.
		/// </summary>
		private static void SpeichereParameterInBuchung(BuchungPutParameter pParameter, ref TBuchung pBuchung, TBenutzer? pBenutzer = null, TAuftrag? pAuftrag = null, TArbeitsschritt? pArbeitsschritt = null, TBuchungsArt? pBuchungsArt = null, TFehlerArt? pFehlerArt = null, TKostenstelle? pKostenstelle = null)
		{
			if (pParameter.PersNrWurdeGesetzt)
				pBuchung.TBenutzer = pBenutzer;

			if (pParameter.StartWurdeGesetzt)
				pBuchung.Kommt = pParameter.Start;

			if (pParameter.StopWurdeGesetzt)
				pBuchung.Geht = pParameter.Stop;

			if (pParameter.DatumWurdeGesetzt)
				pBuchung.Datum = pParameter.Datum!.Value;

			if (pParameter.DauerInMinutenWurdeGesetzt)
				pBuchung.Dauer = pParameter.DauerInMinuten;

			if (pParameter.AuftragNrWurdeGesetzt)
				pBuchung.TAuftrag = pAuftrag;

			if (pParameter.ArbeitsschrittNrWurdeGesetzt)
				pBuchung.TArbeitsschritt = pArbeitsschritt;

			if (pParameter.BuchungsartWurdeGesetzt)
				pBuchung.TBuchungsArt = pBuchungsArt;

			if (pParameter.FehlerWurdeGesetzt)
				pBuchung.TFehlerArt = pFehlerArt;

			if (pParameter.KostenstellNrWurdeGesetzt)
				pBuchung.TKostenstelle = pKostenstelle;

			if (pParameter.DeaktivierenWurdeGesetzt)
				pBuchung.Geloescht = pParameter.Deaktivieren!.Value;

			if (pParameter.KommentarWurdeGesetzt)
				pBuchung.FehlerKommentar = pParameter.Kommentar;
		}

		/// <summary>
		/// Rules every saved booking must meet: it is not part of a closing, it has an employee, a
		/// date and a booking type, and it lies after the employee's last closing.
		/// </summary>
		private void PrüfeParameter(TBuchung? pBuchung)
		{
			if (pBuchung == null)
				throw new ApplicationException("Mit den übermittelten Parametern kann keine Buchung erstellt werden!");

			if (pBuchung.TAbschluss != null)
				throw new ApplicationException("Die Buchung ist Teil des Abschlusses '" + pBuchung.TAbschluss.Name + "' und kann daher nicht bearbeitet werden!");

			if (pBuchung.TBenutzer == null)
				throw new ApplicationException("Eine Buchung muss zwingend einem Mitarbeiter zugeordnet sein!");

			if (pBuchung.Datum == DateTime.MinValue)
				throw new ApplicationException("Eine Buchung benötigt zwingend ein Buchungs-Datum!");

			if (pBuchung.TBuchungsArt == null)
				throw new ApplicationException("Eine Buchung benötigt zwingend eine Buchungsart!");

			// The comparison is >=, so a booking on the very day of the last closing is rejected
			// too.
			if (pBuchung.TBenutzer.DatumLetzterAbschluss >= pBuchung.Datum)
				throw new ApplicationException("Das Buchungs-Datum darf nicht vor dem letzten Abschluss des Mitarbeiters liegen!");
		}

		/// <summary>
		/// DauerInMinuten comes from the computed BerechneteDauer, not from the stored Dauer field.
		/// Aktiv is the inverse of Geloescht, and order, step and cost centre are null when none is
		/// assigned.
		/// </summary>
		private static BuchungResultatEintrag ErzeugeBuchungsResultat(TBuchung pBuchung)
		{
			var lBuchungsResultat = new BuchungResultatEintrag();
			lBuchungsResultat.ID = pBuchung.Id;
			lBuchungsResultat.PersNr = pBuchung.TBenutzer!.PersonalNummer;
			lBuchungsResultat.Datum = pBuchung.Datum;
			lBuchungsResultat.Start = pBuchung.Kommt;
			lBuchungsResultat.Stop = pBuchung.Geht;
			lBuchungsResultat.DauerInMinuten = pBuchung.BerechneteDauer;
			lBuchungsResultat.AuftragNr = pBuchung.TAuftrag?.Auftragsnummer;
			lBuchungsResultat.ArbeitsschrittNr = pBuchung.TArbeitsschritt?.Nummer;
			lBuchungsResultat.Buchungsart = pBuchung.TBuchungsArt!.Name;
			lBuchungsResultat.Fehler = pBuchung.cFehlerart;
			lBuchungsResultat.ErstelltAm = pBuchung.Erstellt;
			lBuchungsResultat.KostenstellNr = pBuchung.TKostenstelle?.Nummer;
			lBuchungsResultat.Status = pBuchung._BuchungsStatus.ToString();
			lBuchungsResultat.Kommentar = pBuchung.FehlerKommentar;
			lBuchungsResultat.AntragsID = pBuchung.AntragsID;
			lBuchungsResultat.Aktiv = !pBuchung.Geloescht;
			lBuchungsResultat.VisiertDurch = pBuchung.visiert_durch;
			lBuchungsResultat.LetzteÄnderung = pBuchung.LetzteÄnderung;
			return lBuchungsResultat;
		}
	}
}
