/*
 * Provides a REST endpoint under API/V1/Mitarbeiter that reads employees by personnel number
 * (POST) and creates or updates one employee (PUT). POST copies each matching employee into a
 * result entry, with the profile picture only when MitBild is true. PUT finds the employee by
 * PersonalNr, creates one with default names, start date, organisational unit and permission if
 * none exists, and then applies only the fields the request set. Named references such as
 * organisational unit, permission and cost centre are resolved through the base-class lookup,
 * which throws ApplicationException on an unknown name. Every ApplicationException becomes a 400
 * with an empty parameter object as example, and a PUT answers 201 for a new employee and 200 for
 * an existing one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.BusinessLogik;

namespace TSZ.UI.Blazor8.API_V1
{
	[Route("API/V1/Mitarbeiter")]
	public class MitarbeiterController : ControllerBasis
	{
		[SwaggerResponse(200, Description = "Liefert den Mitarbeiter mit der angegebenen PersonalNr (mit oder ohne Bild).<br/>Profilbild wird als byte[] base64-codiert geliefert.")]
		[HttpPost]
		public IActionResult POST([FromBody] MitarbeiterPostParameter pParameter)
		{
			try
			{
				MitarbeiterPostResultat vResult = HoleMitarbeiter(pParameter);
				return Ok(vResult);
			}
			catch(ApplicationException ex)
			{
				// The empty MitarbeiterPostParameter shows the request shape: no PersonalNr and
				// MitBild false.
				return BadRequest(ex.Message, new MitarbeiterPostParameter());
			}
		}

		[SwaggerResponse(200, Description = "Speichert die angegebenen Daten in den Mitarbeiter mit der angegebenen PersonalNr.")]	
		[SwaggerResponse(201, Description = "Erzeugt einen neuen Mitarbeiter mit den angegebenen Daten, sofern noch kein Mitarbeiter mit der angegebenen PersonalNr vorhanden ist.")]
		[HttpPut]
		public IActionResult PUT([FromBody]MitarbeiterPutParameter pParameter)
		{
			try
			{
				bool vNeuerDatensatz;
				// vNeuerDatensatz decides only between status 201 and 200 in OkPut.
				MitarbeiterPutResultat vResultat = SpeichereMitarbeiterDaten(pParameter, out vNeuerDatensatz);
				return OkPut(vNeuerDatensatz, vResultat);
			}
			catch(ApplicationException ex)
			{
				return BadRequest(ex.Message, new MitarbeiterPutParameter());
			}
		}
	
		private MitarbeiterPostResultat HoleMitarbeiter(MitarbeiterPostParameter pParameter)
		{
			if(pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			using(TSZDB vDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				// The search can return several employees or none; none gives a 200 response with
				// an empty list.
				List<TBenutzer> vBenutzer = vDB.SucheMitarbeiter(pPersNr: pParameter.PersonalNr).ToList();
				MitarbeiterPostResultat vResult = new MitarbeiterPostResultat();
				foreach(TBenutzer vMitarbeiter in vBenutzer)
				{
					MitarbeiterPostResultatEintrag vEintrag = new MitarbeiterPostResultatEintrag();
					// The picture bytes are included only when the request asked for them, which
					// keeps responses small by default.
					SpeichereBenutzerInResultat(vMitarbeiter, vEintrag, pParameter.MitBild);
					vResult.Datensätze.Add(vEintrag);
				}
				return vResult;
			}
		}

		/// <summary>
		/// Shared by POST and PUT, so both return the same fields for an employee.
		/// </summary>
		private void SpeichereBenutzerInResultat(TBenutzer pBenutzer, MitarbeiterPostResultatEintrag pResultat, bool pMitBild)
		{
			pResultat.ID = pBenutzer.Id;
			pResultat.Nachname = pBenutzer.Nachname;
			pResultat.Vorname = pBenutzer.Vorname;
			// Organisational unit, permission and cost centre are reported by their name or
			// number, which are the same keys PUT accepts for them; a missing reference gives
			// null.
			pResultat.OrgEinheit = pBenutzer.TOrgEinheit?.Name;
			pResultat.PersonalNr = pBenutzer.PersonalNummer;
			pResultat.RfIdKarte = pBenutzer.GeraeteKartenNr;
			pResultat.Benutzername = pBenutzer.WebBenutzerName;
			pResultat.EMail = pBenutzer.EMailAdresse;
			pResultat.Berechtigung = pBenutzer.TBerechtigung?.Name;
			pResultat.Austrittsdatum = pBenutzer.AustrittsDatum;
			pResultat.TelDirekt = pBenutzer.TelefonDirekt;
			pResultat.TelIntern = pBenutzer.TelefonIntern;
			pResultat.TelMobil = pBenutzer.TelefonMobil;
			pResultat.TelPrivat = pBenutzer.TelefonPrivat;
			pResultat.Geburtsdatum = pBenutzer.Geburtsdatum;
			pResultat.AhvSvNummer = pBenutzer.AHVNummer;
			// The internal checkpoint field is exposed as RegelnGeprüftBis.
			pResultat.RegelnGeprüftBis = pBenutzer.Pruefpunkt;
			pResultat.Startdatum = pBenutzer.Startdatum;
			pResultat.Adresse = pBenutzer.Adresse;
			pResultat.KostenstellenNummer = pBenutzer.TKostenstelle?.Nummer;
			pResultat.InAnwesenheitsÜbersichtAusblenden = pBenutzer.InAnwesenheitsübersichtAusblenden;
			pResultat.EMailPrivat = pBenutzer.EMailPrivat;
			pResultat.Notizen = pBenutzer.Notizen;
			if(pMitBild)
				pResultat.Profilbild = pBenutzer.TBenutzerPassbild.passbildBytes;

			// A new list is built on every call and holds only the names of the employee's
			// additional units; the main unit is reported in OrgEinheit.
			pResultat.WeitereOrgEinheiten = new List<string>();
			foreach(TOrgEinheit vOrgEinheit in pBenutzer.OrgEinheiten)
			{
				pResultat.WeitereOrgEinheiten.Add(vOrgEinheit.Name);
			}
		}

		private MitarbeiterPutResultat SpeichereMitarbeiterDaten(MitarbeiterPutParameter pParameter, out bool pNeuerDatensatz)
		{
			// Set before the checks so the out value is false unless a new employee is actually
			// created.
			pNeuerDatensatz = false;
			if(pParameter == null)
				throw new ApplicationException("Parameter fehlt!");

			// PersonalNr is the lookup key and the value given to a new employee; it is never
			// changed on an existing one.
			if(string.IsNullOrEmpty(pParameter.PersonalNr))
				throw new ApplicationException("PersonalNr fehlt!");

			using(TSZDB vDB = TSZDBFunktionen.NeueDBZumÄndern())
			{
				// The first employee with this number is updated if several share it.
				TBenutzer vBenutzer = vDB.SucheMitarbeiter(pPersNr: pParameter.PersonalNr).FirstOrDefault();
				if(vBenutzer == null)
				{
					 pNeuerDatensatz = true;
					 // New employees get default texts from TSZStrings, today's date from the
					 // global clock and the alphabetically first organisational unit and
					 // permission; the request values applied next replace any of these, so a
					 // given Nachname overwrites the "<Neu>" text.
					 vBenutzer = BcMitarbeiter.NeuerMitarbeiter(vDB, mGlobaleDaten.Value);
					 vBenutzer.PersonalNummer = pParameter.PersonalNr;
					 TSZStrings vStrings = new TSZStrings();
					 vBenutzer.Nachname = vStrings["<Neu>"];
					 vBenutzer.ErstesAZModell.Name = vStrings["ErstesArbeitszeitmodell"];
					 vBenutzer.ErsterAbschluss.Name = vStrings["Datenübernahme"];
					 vBenutzer.Startdatum = mGlobaleDaten.Value.Uhr.AktuelleZeit.Date;
					 // First throws InvalidOperationException on an empty table, which the PUT
					 // handler does not catch, so that case is not turned into a 400.
					 vBenutzer.TOrgEinheit = vDB.tOrgEinheit.OrderBy(o => o.Name).First();
					 vBenutzer.TBerechtigung = vDB.tBerechtigung.OrderBy(o => o.Name).First();
				}

				// Runs after the defaults for new employees so that request values win over them.
				SpeichereParameterInMitarbeiter(ref vBenutzer, pParameter, vDB);
				// The modification time is taken from the same clock as the start date, before
				// saving.
				vBenutzer.LetzteModifikationDB = mGlobaleDaten.Value.Uhr.AktuelleZeit;
				// Saves with the given employee as the one making the change; an unknown
				// GeaendertDurchMitarbeiterID throws ApplicationException and nothing is saved.
				Speichere(vDB, pParameter.GeaendertDurchMitarbeiterID);

				MitarbeiterPutResultat vResultat = new MitarbeiterPutResultat();
				// The PUT response uses the request's MitBild flag, so the picture is returned
				// only on request, as in POST.
				SpeichereBenutzerInResultat(vBenutzer, vResultat, pParameter.MitBild);
				return vResultat;
			}
		}

		/// <summary>
		/// Each field is copied only when its flag shows the request set it, so omitted JSON
		/// properties keep their stored values.
		/// </summary>
		private void SpeichereParameterInMitarbeiter(ref TBenutzer pBenutzer, MitarbeiterPutParameter pParameter, TSZDB pDB)
		{
			// Startdatum is changed only while the employee allows it; otherwise a sent value is
			// silently ignored.
			if(pBenutzer.StartdatumÄnderbar && pParameter.StartdatumWurdeGesetzt)
				pBenutzer.Startdatum = pParameter.Startdatum.Value;

			if(pParameter.NachnameWurdeGesetzt)
				pBenutzer.Nachname = pParameter.Nachname;

			if(pParameter.VornameWurdeGesetzt)
				pBenutzer.Vorname = pParameter.Vorname;

			if(pParameter.RfIdKarteWurdeGesetzt)
				pBenutzer.GeraeteKartenNr = pParameter.RfIdKarte;
			
			if(pParameter.BenutzernameWurdeGesetzt)
				pBenutzer.WebBenutzerName = pParameter.Benutzername;

			if(pParameter.EMailWurdeGesetzt)
				pBenutzer.EMailAdresse = pParameter.EMail;

			if(pParameter.AustrittsdatumWurdeGesetzt)
				pBenutzer.AustrittsDatum = pParameter.Austrittsdatum;

			if(pParameter.TelDirektWurdeGesetzt)
				pBenutzer.TelefonDirekt = pParameter.TelDirekt;

			if(pParameter.TelInternWurdeGesetzt)
				pBenutzer.TelefonIntern = pParameter.TelIntern;

			if(pParameter.TelMobilWurdeGesetzt)
				pBenutzer.TelefonMobil = pParameter.TelMobil;

			if(pParameter.TelPrivatWurdeGesetzt)
				pBenutzer.TelefonPrivat = pParameter.TelPrivat;

			if(pParameter.GeburtsdatumWurdeGesetzt)
				pBenutzer.Geburtsdatum = pParameter.Geburtsdatum;

			if(pParameter.AhvSvNummerWurdeGesetzt)
				pBenutzer.AHVNummer = pParameter.AhvSvNummer;

			if(pParameter.AdresseWurdeGesetzt)
				pBenutzer.Adresse = pParameter.Adresse;

			// Passwords are stored only after passing through BcMitarbeiter.VerschlüsslePasswort,
			// never as sent.
			if(pParameter.PasswortWurdeGesetzt)
				pBenutzer.WebPasswort = BcMitarbeiter.VerschlüsslePasswort(pParameter.Passwort);

			if(pParameter.EMailPrivatWurdeGesetzt)
				pBenutzer.EMailPrivat = pParameter.EMailPrivat;

			if(pParameter.NotizenWurdeGesetzt)
				pBenutzer.Notizen = pParameter.Notizen;

			if(pParameter.InAnwesenheitsÜbersichtAusblendenWurdeGesetzt)
				pBenutzer.InAnwesenheitsübersichtAusblenden = pParameter.InAnwesenheitsÜbersichtAusblenden;

			if(pParameter.ProfilbildWurdeGesetzt)
				pBenutzer.TBenutzerPassbild.passbildBytes = pParameter.Profilbild;

			// SucheZuParameter returns null without searching when the string is null or empty, so
			// sending an empty name clears the reference; a name with no match throws
			// ApplicationException and yields a 400.
			if(pParameter.OrgEinheitWurdeGesetzt)
				pBenutzer.TOrgEinheit = SucheZuParameter(()=>pDB.SucheOrgEinheiten(pParameter.OrgEinheit)?.FirstOrDefault(), pParameter.OrgEinheit, nameof(pParameter.OrgEinheit));

			if(pParameter.BerechtigungWurdeGesetzt)
				pBenutzer.TBerechtigung = SucheZuParameter(()=>pDB.SucheBerechtigungen(pParameter.Berechtigung)?.FirstOrDefault(), pParameter.Berechtigung, nameof(pParameter.Berechtigung));

			// Cost centres are looked up by number; the same empty-clears and unknown-throws rule
			// applies.
			if(pParameter.KostenstellenNummerGesetzt)
				pBenutzer.TKostenstelle = SucheZuParameter(()=>pDB.SucheKostenstellen(pNummer:pParameter.KostenstellenNummer)?.FirstOrDefault(), pParameter.KostenstellenNummer, nameof(pParameter.KostenstellenNummer));
		}
	}
	
	public class MitarbeiterPostParameter
	{
		public String PersonalNr{get;set;}

		/// <summary>
		/// Defaults to false, so a POST returns no picture unless it is requested.
		/// </summary>
		public bool MitBild{get;set;}
	}

	public class MitarbeiterPostResultat
	{
		/// <summary>
		/// The setter is private, so callers fill the list through Add.
		/// </summary>
		public List<MitarbeiterPostResultatEintrag> Datensätze{get; private set;} = new List<MitarbeiterPostResultatEintrag>();
	}

	public class MitarbeiterPostResultatEintrag
	{
		public string Nachname{get;set;}
		public string Vorname{get;set;}
		public string OrgEinheit{get;set;}
		public string PersonalNr{get;set;}
		public Guid ID{get;set;}
		public string RfIdKarte{get;set;}
		public string Benutzername{get;set;}
		public string EMail{get;set;}
		public string Berechtigung{get;set;}
		public DateTime? Austrittsdatum{get;set;}
		public string TelDirekt{get;set;}
		public string TelIntern{get;set;}
		public string TelMobil{get;set;}
		public string TelPrivat{get;set;}
		public DateTime? Geburtsdatum{get;set;}
		public string AhvSvNummer{get;set;}
		public DateTime RegelnGeprüftBis{get;set;}
		public DateTime? LetzterAbschluss{get;set;}
		public DateTime Startdatum{get;set;}
		public string Adresse{get;set;}
		public string KostenstellenNummer{get;set;}
		public bool InAnwesenheitsÜbersichtAusblenden{get;set;}
		public string EMailPrivat{get;set;}
		public string Notizen{get;set;}
		public byte[] Profilbild{get;set;}
		public List<string> WeitereOrgEinheiten{get;set;}
	}

	/// <summary>
	/// Optional fields are wrapped in OptionalerParameter so a field left out of the JSON can be
	/// told from one set to null or false; the WurdeGesetzt flags are hidden from JSON.
	/// </summary>
	public class MitarbeiterPutParameter
	{
		/// <summary>
		/// A plain property because it always serves as the lookup key and is required.
		/// </summary>
		public string PersonalNr{get;set;}

		public string Nachname {get=>mNachname?.Wert;set=>mNachname.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool NachnameWurdeGesetzt =>mNachname.WertWurdeGesetzt;

		public DateTime? Startdatum {get=>mStartdatum?.Wert;set=>mStartdatum.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool StartdatumWurdeGesetzt =>mStartdatum.WertWurdeGesetzt;

		public string Vorname {get=>mVorname?.Wert;set=>mVorname.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool VornameWurdeGesetzt =>mVorname.WertWurdeGesetzt;

		public string OrgEinheit {get=>mOrgEinheit.Wert;set=>mOrgEinheit.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool OrgEinheitWurdeGesetzt =>mOrgEinheit.WertWurdeGesetzt;

		public string RfIdKarte {get=>mRfIdKarte?.Wert;set=>mRfIdKarte.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool RfIdKarteWurdeGesetzt =>mRfIdKarte.WertWurdeGesetzt;

		public string Benutzername {get=>mBenutzername?.Wert;set=>mBenutzername.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool BenutzernameWurdeGesetzt =>mBenutzername.WertWurdeGesetzt;

		public string EMail {get=>mEMail?.Wert;set=>mEMail.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool EMailWurdeGesetzt =>mEMail.WertWurdeGesetzt;

		public string Berechtigung {get=>mBerechtigung?.Wert;set=>mBerechtigung.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool BerechtigungWurdeGesetzt =>mBerechtigung.WertWurdeGesetzt;

		public DateTime? Austrittsdatum {get=>mAustrittsdatum?.Wert;set=>mAustrittsdatum.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool AustrittsdatumWurdeGesetzt =>mAustrittsdatum.WertWurdeGesetzt;

		public string TelDirekt {get=>mTelDirekt?.Wert;set=>mTelDirekt.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool TelDirektWurdeGesetzt =>mTelDirekt.WertWurdeGesetzt;

		public string TelIntern {get=>mTelIntern?.Wert;set=>mTelIntern.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool TelInternWurdeGesetzt =>mTelIntern.WertWurdeGesetzt;

		public string TelMobil {get=>mTelMobil?.Wert;set=>mTelMobil.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool TelMobilWurdeGesetzt =>mTelMobil.WertWurdeGesetzt;

		public string TelPrivat {get=>mTelPrivat?.Wert;set=>mTelPrivat.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool TelPrivatWurdeGesetzt =>mTelPrivat.WertWurdeGesetzt;

		public DateTime? Geburtsdatum {get=>mGeburtsdatum?.Wert;set=>mGeburtsdatum.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool GeburtsdatumWurdeGesetzt =>mGeburtsdatum.WertWurdeGesetzt;

		public string AhvSvNummer {get=>mAhvSvNummer?.Wert;set=>mAhvSvNummer.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool AhvSvNummerWurdeGesetzt =>mAhvSvNummer.WertWurdeGesetzt;

		public string Adresse {get=>mAdresse?.Wert;set=>mAdresse.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool AdresseWurdeGesetzt =>mAdresse.WertWurdeGesetzt;

		public string KostenstellenNummer {get=>mKostenstellenNummer?.Wert;set=>mKostenstellenNummer.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool KostenstellenNummerGesetzt =>mKostenstellenNummer.WertWurdeGesetzt;

		public string Passwort {get=>mPasswort?.Wert;set=>mPasswort.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool PasswortWurdeGesetzt =>mPasswort.WertWurdeGesetzt;

		public bool InAnwesenheitsÜbersichtAusblenden {get=>mInAnwesenheitsÜbersichtAusblenden.Wert;set=>mInAnwesenheitsÜbersichtAusblenden.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool InAnwesenheitsÜbersichtAusblendenWurdeGesetzt =>mInAnwesenheitsÜbersichtAusblenden.WertWurdeGesetzt;

		public string EMailPrivat {get=>mEMailPrivat.Wert;set=>mEMailPrivat.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool EMailPrivatWurdeGesetzt =>mEMailPrivat.WertWurdeGesetzt;

		public string Notizen {get=>mNotizen.Wert;set=>mNotizen.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool NotizenWurdeGesetzt =>mNotizen.WertWurdeGesetzt;

		public byte[] Profilbild {get=>mProfilbild.Wert;set=>mProfilbild.Wert=value;}
		[Newtonsoft.Json.JsonIgnore]
		public bool ProfilbildWurdeGesetzt =>mProfilbild.WertWurdeGesetzt;

		/// <summary>
		/// Not wrapped; it only controls whether the response includes the picture.
		/// </summary>
		public bool MitBild{get;set;}

		/// <summary>
		/// Has no WurdeGesetzt flag; Speichere treats a null value as no change author.
		/// </summary>
		public Guid? GeaendertDurchMitarbeiterID {get=>mGeaendertDurchMitarbeiterID.Wert;set=>mGeaendertDurchMitarbeiterID.Wert = value;}

		OptionalerParameter<string> mNachname = new OptionalerParameter<string>();
		OptionalerParameter<DateTime?> mStartdatum = new OptionalerParameter<DateTime?>();
		OptionalerParameter<string> mVorname = new OptionalerParameter<string>();
		OptionalerParameter<string> mOrgEinheit = new OptionalerParameter<string>();
		OptionalerParameter<string> mRfIdKarte = new OptionalerParameter<string>();
		OptionalerParameter<string> mBenutzername = new OptionalerParameter<string>();
		OptionalerParameter<string> mEMail = new OptionalerParameter<string>();
		OptionalerParameter<string> mBerechtigung = new OptionalerParameter<string>();
		OptionalerParameter<DateTime?> mAustrittsdatum = new OptionalerParameter<DateTime?>();
		OptionalerParameter<string> mTelDirekt = new OptionalerParameter<string>();
		OptionalerParameter<string> mTelIntern = new OptionalerParameter<string>();
		OptionalerParameter<string> mTelMobil = new OptionalerParameter<string>();
		OptionalerParameter<string> mTelPrivat = new OptionalerParameter<string>();
		OptionalerParameter<DateTime?> mGeburtsdatum = new OptionalerParameter<DateTime?>();
		OptionalerParameter<string> mAhvSvNummer = new OptionalerParameter<string>();
		OptionalerParameter<string> mAdresse = new OptionalerParameter<string>();
		OptionalerParameter<string> mKostenstellenNummer = new OptionalerParameter<string>();
		OptionalerParameter<string> mPasswort = new OptionalerParameter<string>();
		OptionalerParameter<bool> mInAnwesenheitsÜbersichtAusblenden = new OptionalerParameter<bool>();
		OptionalerParameter<string> mEMailPrivat = new OptionalerParameter<string>();
		OptionalerParameter<string> mNotizen = new OptionalerParameter<string>();
		OptionalerParameter<byte[]> mProfilbild = new OptionalerParameter<byte[]>();
		OptionalerParameter<Guid?> mGeaendertDurchMitarbeiterID = new OptionalerParameter<Guid?>();
	}

	/// <summary>
	/// Adds nothing, so a PUT response has the same fields as a POST entry.
	/// </summary>
	public class MitarbeiterPutResultat : MitarbeiterPostResultatEintrag
	{
	}
}
