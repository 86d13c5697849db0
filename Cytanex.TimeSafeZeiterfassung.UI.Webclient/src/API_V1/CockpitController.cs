/*
 * Serves the API/V1/Cockpit endpoint, which returns a dashboard summary for one employee found by
 * staff number. It covers presence, today's actual and target time, account balances, leave and
 * the current working-time model. BcCockpit supplies the figures, which are flattened into
 * CockpitPostResultat. A few balances are also converted to minutes.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
	[Route("API/V1/Cockpit")]
	public class CockpitController : ControllerBasis
	{
		[Swashbuckle.Swagger.Annotations.SwaggerResponse(200, "Liefert die Cockpit-Daten des angegebenen Mitarbeiters.", typeof(CockpitPostResultat))]
		[HttpPost()]
		public IHttpActionResult POST([FromBody]CockpitPostParameter pParameter)
		{
			try
			{
				// Global data is built before the parameter is checked, so even a request that
				// will be rejected reads the system settings.
				var zGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
				var zRestul = HoleDaten(pParameter,zGlobaleDaten);
				return Ok(zRestul);
			}
			catch (ParameterUngültigException ex)
			{
				// Only ParameterUngültigException becomes a bad request. Any other exception
				// leaves the action.
				return BadRequest(ex.Message, new CockpitPostParameter());
			}
		}

		private CockpitPostResultat HoleDaten(CockpitPostParameter pParameter, GlobaleDaten pGlobaleDaten)
		{
			if (pParameter == null)
				throw new ParameterUngültigException("Parameter fehlt!");

			// IsNullOrEmpty rejects a null or empty staff number, but a number of only spaces
			// passes and simply finds no employee.
			if (string.IsNullOrEmpty(pParameter.PersonalNr))
				throw new ParameterUngültigException("PersonalNr fehlt!");

			using (var zDB = Global.DBStart())
			{
				var zMitarbeiter = zDB.SucheMitarbeiter(pPersNr: pParameter.PersonalNr).FirstOrDefault();

				// An unknown staff number is not an error: the method returns null, and POST
				// answers OK with an empty body.
				if (zMitarbeiter == null)
					return null;

				var zCockpitDaten = BcCockpit.LiefereCockpitDaten(zDB, pGlobaleDaten, zMitarbeiter);

				// Optional parts of the model, such as the holiday calendar and the day, week and
				// month rules, are mapped with ?. so missing ones come out as null.
				var zAZModell = zMitarbeiter.AktuellestesAZModell;

				var zAZModellRückgabe = new AZModellRückgabe
				{
					Name = zAZModell.Name,
					GültigAb = zAZModell.GueltigAb,
					Ferienanspruch = zAZModell._JahresanspruchUrlaub,
					Feiertagskalender = zAZModell.TFeiertagsKalender?.Name,
					RegelMontag = zAZModell.ProgrammMontag?.Name,
					RegelDienstag = zAZModell.ProgrammDienstag?.Name,
					RegelMittwoch = zAZModell.ProgrammMittwoch?.Name,
					RegelDonnerstag = zAZModell.ProgrammDonnerstag?.Name,
					RegelFreitag = zAZModell.ProgrammFreitag?.Name,
					RegelSamstag = zAZModell.ProgrammSamstag?.Name,
					RegelSonntag = zAZModell.ProgrammSonntag?.Name,
					RegelFeiertag = zAZModell.AZRegelFeiertag?.Name,
					RegelWoche = zAZModell.TWochenprogramm?.Name,
					RegelMonat = zAZModell.AZRegelMonat?.Name,
				};

				var zRückgabe = new CockpitPostResultat()
				{
					FehlerVorhanden = zCockpitDaten.FehlerVorhanden,
					IstAnwesend = zCockpitDaten.IstAnwesend,
					AnAbwesendSeit = zCockpitDaten.AnAbwesendSeit,
					LetzteStempelFunktion = zCockpitDaten.LetzteStempelFunktion,
					HeuteIstZeit = zCockpitDaten.HeuteIstZeit,
					HeuteSollZeit = zCockpitDaten.HeuteSollZeit,
					HeuteDifferenz = zCockpitDaten.HeuteDifferenz,
					ZK2Saldo = zCockpitDaten.GZSaldo,
					ZK3Saldo = zCockpitDaten.ZK3Saldo,
					ZK4Saldo = zCockpitDaten.ZK4Saldo,
					ZK5Saldo = zCockpitDaten.ZK5Saldo,
					ZK6Saldo = zCockpitDaten.ZK6Saldo,
					ZK7Saldo = zCockpitDaten.ZK7Saldo,
					Feriensaldo = zCockpitDaten.Urlaubssaldo,
					UrlaubRestanspruch = zCockpitDaten.UrlaubRestanspruch,
					BuchungsArt = zCockpitDaten.BuchungsArt?._Name,
					PerDatum = zCockpitDaten.PerDatum,
					GleitzeitSaldoInMinuten = KonvertierFunktionen.MinutenFromString(zCockpitDaten.GZSaldo, false),
					HeuteIstZeitInMinuten = KonvertierFunktionen.MinutenFromString(zCockpitDaten.HeuteIstZeit, false),
					HeuteSollZeitInMinuten = KonvertierFunktionen.MinutenFromString(zCockpitDaten.HeuteSollZeit, false),
					ZK3SaldoInMinuten=KonvertierFunktionen.MinutenFromString(zCockpitDaten.ZK3Saldo, false),
					Mitarbeiter=zMitarbeiter._Name,
					AZModell= zAZModellRückgabe,
				};

				return zRückgabe;
			}
		}

		public class CockpitPostParameter
		{
			public string PersonalNr { get; set; }
		}

		/// <summary>
		/// The reply body. The string times and balances are passed through unchanged, and the
		/// InMinuten properties carry the converted integers.
		/// </summary>
		public class CockpitPostResultat
		{
			public bool FehlerVorhanden { get; set; }
			public bool IstAnwesend { get; set; }
			public DateTime? AnAbwesendSeit { get; set; }
			public string LetzteStempelFunktion { get; set; }
			public string HeuteIstZeit { get; set; }
			public string HeuteSollZeit { get; set; }
			public string HeuteDifferenz { get; set; }
			public string ZK2Saldo { get; set; }
			public string ZK3Saldo { get; set; }
			public string ZK4Saldo { get; set; }
			public string ZK5Saldo { get; set; }
			public string ZK6Saldo { get; set; }
			public string ZK7Saldo { get; set; }
			public string Feriensaldo { get; set; }
			public string UrlaubRestanspruch { get; set; }
			public string BuchungsArt { get; set; }
			public DateTime PerDatum { get; set; }
			public int GleitzeitSaldoInMinuten { get; set; }
			public int HeuteIstZeitInMinuten { get; set; }
			public int HeuteSollZeitInMinuten { get; set; }
			public int ZK3SaldoInMinuten { get; set; }
			public string Mitarbeiter{ get; set; }
			public AZModellRückgabe AZModell { get; set; }
		}

		/// <summary>
		/// A flattened copy of the working-time model that holds names in place of the linked rule
		/// and calendar entities.
		/// </summary>
		public class AZModellRückgabe
		{
			public string Name { get; set; }
			public DateTime GültigAb { get; set; }
			public string Ferienanspruch { get; set; }
			public string Feiertagskalender { get; set; }
			public string RegelMontag { get; set; }
			public string RegelDienstag { get; set; }
			public string RegelMittwoch { get; set; }
			public string RegelDonnerstag { get; set; }
			public string RegelFreitag { get; set; }
			public string RegelSamstag { get; set; }
			public string RegelSonntag { get; set; }
			public string RegelFeiertag { get; set; }
			public string RegelWoche { get; set; }
			public string RegelMonat { get; set; }
		}
	}
}
