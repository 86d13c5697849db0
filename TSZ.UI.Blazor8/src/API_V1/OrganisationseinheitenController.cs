/*
 * Answers a POST on API/V1/Organisationseinheiten by looking up organisational units for the
 * requested Name and returning each unit's name and Guid. POST delegates to
 * HoleOrganisationseinheiten, which opens a database handle inside a using block and copies each
 * found unit into a new result entry. Only ApplicationException is turned into a BadRequest; any
 * other exception leaves POST uncaught.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1
{
	[Route("API/V1/Organisationseinheiten")]
	public class OrganisationseinheitenController : ControllerBasis
	{
		[SwaggerResponse(200, Description = "Liefert die Organisationseinheiten gemäss den Parametern.")]
		[HttpPost]
		public IActionResult POST([FromBody] OrganisationseinheitenPostParameter pParameter)
		{
			try
			{
				OrganisationseinheitenPostResultat vResult = HoleOrganisationseinheiten(pParameter);
				return Ok(vResult);
			}
			catch(ApplicationException ex)
			{
				// The message goes to ControllerBasis.BadRequest together with a blank parameter
				// object. A null body also ends up here, through the "Parameter fehlt!" exception.
				return BadRequest(ex.Message, new OrganisationseinheitenPostParameter());
			}
		}

		private OrganisationseinheitenPostResultat HoleOrganisationseinheiten(OrganisationseinheitenPostParameter pParameter)
		{
			if(pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			using(TSZDB vDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				// Name is passed on as received, including null, and SucheOrgEinheiten decides
				// what it matches. The result keeps the order the search returns.
				List<TOrgEinheit> vOrgEinheit = vDB.SucheOrgEinheiten(pParameter.Name);
				OrganisationseinheitenPostResultat vResult = new OrganisationseinheitenPostResultat();
				foreach(TOrgEinheit vOE in vOrgEinheit)
				{
					vResult.Datensätze.Add(new OrganisationseinheitenPostResultatEintrag(){
						Name = vOE.Name,
						ID = vOE.Id
					});
				}
				return vResult;
			}
		}
	}

	public class OrganisationseinheitenPostParameter
	{
		public String Name{get;set;}
	}

	public class OrganisationseinheitenPostResultat
	{
		public List<OrganisationseinheitenPostResultatEintrag> Datensätze{get; private set;} = new List<OrganisationseinheitenPostResultatEintrag>();
	}

	public class OrganisationseinheitenPostResultatEintrag
	{
		public string Name{get;set;}
		public Guid ID{get; internal set;}
	}
}
