/*
 * Shared base for the authenticated Web API controllers, where every action needs a bearer token
 * and an authorized user because of the two class attributes. Derived controllers build their 400
 * and PUT responses with the helpers here. They resolve optional lookup parameters with
 * SucheZuParameter and turn a personnel number and unit names into a distinct list of employee
 * IDs.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Net;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
	/// <summary>
	/// Basis für alle API-Controller
	/// </summary>
	[AuthentifizierungViaBearerToken]
	[Authorize]
	public abstract class ControllerBasis : ApiController
	{
		/// <summary>
		/// Sends status 400 with a body that holds the error text and a sample parameter object, so
		/// the caller sees the expected request shape next to the message.
		/// </summary>
		protected IHttpActionResult BadRequest(string pMeldung, object pParamterDateiBeispiel)
		{
			var zResult = new
			{
				error = "Parameter ungültig: '" + pMeldung + "'",
				ParameterDateiBeispiel = pParamterDateiBeispiel,
			};

			return Content(HttpStatusCode.BadRequest, zResult);
		}

		/// <summary>
		/// Status 201 when the PUT created a record and 200 when it changed an existing one; the
		/// body is the same in both cases.
		/// </summary>
		protected IHttpActionResult OkPut<T>(bool pNeuerDatensatz, T pResultat)
		{
			if (pNeuerDatensatz)
				return Content(HttpStatusCode.Created, pResultat);
			return Content(HttpStatusCode.OK, pResultat);
		}

		/// <summary>
		/// Sucht zu einem PUT o.ä. die Parameter, wenn der Parameter nicht angegeben wurde, wird null zurückgegeben.
		/// </summary>
		public pTyp SucheZuParameter<pTyp>(Func<pTyp> pDatenSuche, string pParameterAlsString, string pProperty) where pTyp : class
		{
			// An omitted parameter means no filter, so null comes back without running the lookup.
			// A value that is given but finds nothing throws with type, property and value, for
			// example "TBuchung mit ID: '...' existiert nicht!".
			if (string.IsNullOrEmpty(pParameterAlsString))
				return null;

			var zResult = pDatenSuche();
			if (zResult != null)
				return zResult;
			var zTypName = typeof(pTyp).Name;
			throw new ParameterUngültigException(zTypName + " mit " + pProperty + ": '" + pParameterAlsString + "' existiert nicht!");
		}

		/// <summary>
		/// Employees found by the personnel number and by every named unit are merged, and any name
		/// that finds nothing throws. Example: the PersonalNr of an employee in unit A together
		/// with pOrgeinheit A adds that ID twice, and Distinct keeps it once.
		/// </summary>
		protected virtual List<Guid> BestimmeUserIDListe(TSZDB pDB, string pPersonalNr, string pOrgeinheit, List<string> pOrgeinheiten)
		{
			List<Guid> zResult = new List<Guid>();
			if (!string.IsNullOrEmpty(pPersonalNr))
			{
				var zMitarbeiter = pDB.SucheMitarbeiter(pPersNr: pPersonalNr).FirstOrDefault();
				if (zMitarbeiter == null)
					throw new ParameterUngültigException("Kein Mitarbeiter mit PersonalNr: " + pPersonalNr + " gefunden!");
				zResult.Add(zMitarbeiter.Id);
			}

			List<string> OEListe = new List<string>();
			if (pOrgeinheiten != null)
				OEListe.AddRange(pOrgeinheiten);
			if (!string.IsNullOrEmpty(pOrgeinheit))
				OEListe.Add(pOrgeinheit);
			foreach (var item in OEListe)
			{
				var zOrgEinheit = pDB.SucheOrgEinheiten(pName: item).FirstOrDefault();
				if (zOrgEinheit == null)
					throw new ParameterUngültigException("Keine Organisationseinheit mit dem Namen: " + item + " gefunden!");
				var zUserIDs = pDB.SucheMitarbeiter(pOrgEinheitID: zOrgEinheit.Id).Select(o => o.Id).ToList();
				zResult.AddRange(zUserIDs);
			}

			return zResult.Distinct().ToList();
		}
	}
}
