/*
 * Exposes employee records over HTTP: POST looks employees up by personnel number and maps each
 * match into a flat result entry, while PUT finds or creates one employee and copies only the
 * fields the client actually sent. Both actions delegate to private helpers that open their own
 * database context. The helpers signal bad input by throwing ParameterUngültigException, which the
 * actions turn into a bad-request response. SpeichereBenutzerInResultat is shared by both paths,
 * because the PUT result type inherits the POST result entry, so both verbs return the same field
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Newtonsoft.Json;
using Swashbuckle.Swagger.Annotations;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    /// <summary>
    /// Both actions share this one route and are selected by HTTP verb.
    /// </summary>
    [Route("API/V1/Mitarbeiter")]
    public class MitarbeiterController : ControllerBasis
    {
        /// <summary>
        /// Gibt alle Datensätze von Mitarbeiter zurück, die den angegebenen Werten entsprechen.
        /// </summary>
        /// <param name="pParameter">Filterkriterien.<br/>Wird kein Filter angegeben, werden alle Datensätze zurückgeliefert.</param>
        [SwaggerResponse(200, "Liefert den Mitarbeiter mit der angegebenen PersonalNr (mit oder ohne Bild).<br/>Profilbild wird als byte[] base64-codiert gliefert.", Type = typeof(MitarbeiterPostResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] MitarbeiterPostParameter pParameter)
        {
            // Only ParameterUngültigException is caught here; any other exception from the lookup
            // propagates to the framework.
            try
            {
                // A search with no matches still returns 200 with an empty Datensätze list, not
                // 404.
                MitarbeiterPostResultat Resultat = HoleMitarbeiter(pParameter);
                return Ok(Resultat);
            }
            catch (ParameterUngültigException Ex)
            {
                // The base helper receives an empty parameter instance along with the message.
                return base.BadRequest(Ex.Message, new MitarbeiterPostParameter());
            }
        }

        /// <summary>
        /// Liefert einen existierenden bzw. erzeugt einen neuen Datensatz, wenn noch keiner mit den angegebenen Kriterien existiert.
        /// </summary>
        /// <param name="pParameter">Zu speichernde Daten.<br/>Die PersonalNr muss angegeben werden.</param>
        [SwaggerResponse(200, "Speichert die angegebenen Daten in den Mitarbeiter mit der angegebenen PersonalNr.", Type = typeof(MitarbeiterPutResultat))]
        [SwaggerResponse(201, "Erzeugt einen neuen Mitarbeiter mit den angegebenen Daten, sofern noch kein Mitarbeiter mit der angegebenen PersonalNr vorhanden ist.", Type = typeof(MitarbeiterPutResultat))]
        [HttpPut]
        public IHttpActionResult PUT([FromBody] MitarbeiterPutParameter pParameter)
        {
            // As with POST, only validation errors become a bad request; database or lookup
            // failures propagate.
            try
            {
                // NeuerDatensatz comes back through the out parameter and is true only when no
                // employee with this PersonalNr existed before the call.
                MitarbeiterPutResultat Resultat = SpeichereMitarbeiterDaten(pParameter, out Boolean NeuerDatensatz);
                // The flag is handed to OkPut; the declared responses pair 201 with creation and
                // 200 with an update of an existing employee.
                return OkPut(NeuerDatensatz, Resultat);
            }
            catch (ParameterUngültigException Ex)
            {
                return base.BadRequest(Ex.Message, new MitarbeiterPutParameter());
            }
        }

        /// <summary>
        /// Validates the body, searches by PersonalNr alone (all other search criteria passed as
        /// null), and maps every hit into its own entry, so several employees can come back for one
        /// query.
        /// </summary>
        private MitarbeiterPostResultat HoleMitarbeiter(MitarbeiterPostParameter pParameter)
        {
            if (pParameter == null) throw new ParameterUngültigException("Parameter fehlt!");
            // Mapping happens inside the using block, so every navigation property read by
            // SpeichereBenutzerInResultat is accessed while the context is still open.
            using (TSZDB DB = Global.DBStart())
            {
                MitarbeiterPostResultat Resultat = new MitarbeiterPostResultat();

                String PersonalNr = pParameter.PersonalNr;
                // ToList runs the query once and materialises the hits before they are mapped.
                List<TBenutzer> BenutzerListe = TSZDBEx.SucheMitarbeiter(DB, null, null, null, null, null, null, null, null, PersonalNr, null, null, null, null, null).ToList();
                foreach (TBenutzer Benutzer in BenutzerListe)
                {
                    MitarbeiterPostResultatEintrag Eintrag = new MitarbeiterPostResultatEintrag();
                    // The MitBild flag from the request decides per call whether image bytes are
                    // copied into each entry.
                    SpeichereBenutzerInResultat(Benutzer, Eintrag, pParameter.MitBild);
                    Resultat.Datensätze.Add(Eintrag);
                }

                return Resultat;
            }
        }
        /// <summary>
        /// Copies entity fields into a result entry, renaming several on the way (for example
        /// Pruefpunkt becomes RegelnGeprüftBis and AHVNummer becomes AhvSvNummer). Used by both
        /// POST and PUT.
        /// </summary>
        private void SpeichereBenutzerInResultat(TBenutzer pBenutzer, MitarbeiterPostResultatEintrag pResultat, Boolean pMitBild)
        {
            pResultat.Nachname = pBenutzer.Nachname;
            pResultat.Vorname = pBenutzer.Vorname;
            // The null-conditional yields a null name instead of throwing when the employee has no
            // org unit; permission and cost centre below are handled the same way.
            pResultat.OrgEinheit = pBenutzer.TOrgEinheit?.Name;
            pResultat.PersonalNr = pBenutzer.PersonalNummer;
            pResultat.RfIdKarte = pBenutzer.GeraeteKartenNr;
            pResultat.Benutzername = pBenutzer.WebBenutzerName;
            pResultat.EMail = pBenutzer.EMailAdresse; ;
            pResultat.Berechtigung = pBenutzer.TBerechtigung?.Name;
            pResultat.Austrittsdatum = pBenutzer.AustrittsDatum;
            pResultat.TelDirekt = pBenutzer.TelefonDirekt;
            pResultat.TelIntern = pBenutzer.TelefonIntern;
            pResultat.TelMobil = pBenutzer.TelefonMobil;
            pResultat.TelPrivat = pBenutzer.TelefonPrivat;
            pResultat.Geburtsdatum = pBenutzer.Geburtsdatum;
            pResultat.AhvSvNummer = pBenutzer.AHVNummer;
            pResultat.RegelnGeprüftBis = pBenutzer.Pruefpunkt;
            pResultat.Startdatum = pBenutzer.Startdatum;
            pResultat.Adresse = pBenutzer.Adresse;
            pResultat.KostenstellenNummer = pBenutzer.TKostenstelle?.Nummer;
            pResultat.InAnwesenheitsÜbersichtAusblenden = pBenutzer.InAnwesenheitsübersichtAusblenden;
            pResultat.EMailPrivat = pBenutzer.EMailPrivat;
            pResultat.Notizen = pBenutzer.Notizen; 
            // Image bytes are copied only on request, which keeps responses small when many
            // employees match.
            if (pMitBild)
            {
                // Reads the bytes from the related picture entity; with MitBild false, Profilbild
                // stays null in the result.
                pResultat.Profilbild = pBenutzer.TBenutzerPassbild.passbildBytes;
            }

            // Always assigns a fresh list, so the result holds an empty list rather than null when
            // the employee has no further org units; the primary unit is reported separately in
            // OrgEinheit.
            pResultat.WeitereOrgEinheiten = new List<String>();
            foreach (TOrgEinheit WeitereOrgEinheit in pBenutzer.OrgEinheiten)
            {
                pResultat.WeitereOrgEinheiten.Add(WeitereOrgEinheit.Name);
            }
        }

        /// <summary>
        /// Upsert keyed on PersonalNr: loads the matching employee or creates one with defaults,
        /// applies the submitted fields, stamps the modification time, saves, and returns the
        /// stored state.
        /// </summary>
        private MitarbeiterPutResultat SpeichereMitarbeiterDaten(MitarbeiterPutParameter pParameter, out Boolean pNeuerDatensatz)
        {
            // The out parameter is assigned before the validation checks, as C# requires on every
            // return path; a call that returns normally without creating an employee reports
            // false.
            pNeuerDatensatz = false;
            if (pParameter == null) throw new ParameterUngültigException("Parameter fehlt!");
            // PersonalNr is the lookup key, so an empty or null value is rejected before any
            // database work starts.
            if (String.IsNullOrEmpty(pParameter.PersonalNr)) throw new ParameterUngültigException("PersonalNr fehlt!");

            // These global settings supply the clock used for the start date and modification
            // time, and they are passed to the domain layer when a new employee is created.
            Common.GlobaleDaten GlobaleDaten = Logik.DomainLayer.BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);

            using (TSZDB DB = Global.DBStart())
            {
                String PersonalNr = pParameter.PersonalNr;
                // If several employees share the PersonalNr, only the first one returned is
                // updated.
                TBenutzer Benutzer = TSZDBEx.SucheMitarbeiter(DB, null, null, null, null, null, null, null, null, PersonalNr, null, null, null, null, null)
                                        .FirstOrDefault();

                if (Benutzer == null)
                {
                    pNeuerDatensatz = true;
                    // New employees come from the domain layer rather than a bare constructor; the
                    // code below relies on ErstesAZModell and ErsterAbschluss being populated by
                    // it.
                    Benutzer = Logik.DomainLayer.BcMitarbeiter.NeuerMitarbeiter(DB, GlobaleDaten);

                    Benutzer.PersonalNummer = pParameter.PersonalNr;
                    Benutzer.Nachname = "<Neu>";
                    Benutzer.ErstesAZModell.Name = UI.Webclient.Properties.Resources.ErstesArbeitszeitmodell;
                    Benutzer.ErsterAbschluss.Name = UI.Webclient.Properties.Resources.Datenübernahme;
                    // Date drops the time of day, so a new employee starts at midnight of the
                    // current day according to the configured clock.
                    Benutzer.Startdatum = GlobaleDaten.Uhr.AktuelleZeit.Date;
                    // The default org unit and permission are the alphabetically first rows; First
                    // throws if either table is empty, and that exception is not caught as a
                    // validation error.
                    Benutzer.TOrgEinheit = DB.tOrgEinheit.OrderBy(o => o.Name).First();
                    Benutzer.TBerechtigung = DB.tBerechtigung.OrderBy(o => o.Name).First();
                }
                // Runs after the defaults so that submitted values override them; for existing
                // employees it changes only the flagged fields.
                SpeichereParameterInMitarbeiter(ref Benutzer, pParameter, DB);
                // Stamped on every PUT, even one that sets no fields besides PersonalNr.
                Benutzer.LetzteModifikationDB = GlobaleDaten.Uhr.AktuelleZeit;

                // Saving before the result is built means the response shows what was written,
                // including the defaults chosen for a new employee.
                Global.SpeichereDB(DB);

                MitarbeiterPutResultat Resultat = new MitarbeiterPutResultat();
                // The PUT response includes the image only when the request sets MitBild,
                // independent of whether a new image was sent.
                SpeichereBenutzerInResultat(Benutzer, Resultat, pParameter.MitBild);
                return Resultat;
            }
        }

        /// <summary>
        /// Applies a partial update: each field is copied only when its WurdeGesetzt flag is true,
        /// so fields left out of the request keep their stored values.
        /// </summary>
        private void SpeichereParameterInMitarbeiter(ref TBenutzer pBenutzer, MitarbeiterPutParameter pParameter, TSZDB pDB)
        {
            // The start date is applied only when the entity reports it as changeable; otherwise a
            // submitted Startdatum is ignored without an error.
            if (pBenutzer.StartdatumÄnderbar && pParameter.StartdatumWurdeGesetzt) pBenutzer.Startdatum = pParameter.Startdatum.Value;
            if (pParameter.NachnameWurdeGesetzt) pBenutzer.Nachname = pParameter.Nachname;
            if (pParameter.VornameWurdeGesetzt) pBenutzer.Vorname = pParameter.Vorname;
            if (pParameter.RfIdKarteWurdeGesetzt) pBenutzer.GeraeteKartenNr = pParameter.RfIdKarte;
            if (pParameter.BenutzernameWurdeGesetzt) pBenutzer.WebBenutzerName = pParameter.Benutzername;
            if (pParameter.EMailWurdeGesetzt) pBenutzer.EMailAdresse = pParameter.EMail;
            if (pParameter.AustrittsdatumWurdeGesetzt) pBenutzer.AustrittsDatum = pParameter.Austrittsdatum;
            if (pParameter.TelDirektWurdeGesetzt) pBenutzer.TelefonDirekt = pParameter.TelDirekt;
            if (pParameter.TelInternWurdeGesetzt) pBenutzer.TelefonIntern = pParameter.TelIntern;
            if (pParameter.TelMobilWurdeGesetzt) pBenutzer.TelefonMobil = pParameter.TelMobil;
            if (pParameter.TelPrivatWurdeGesetzt) pBenutzer.TelefonPrivat = pParameter.TelPrivat;
            if (pParameter.GeburtsdatumWurdeGesetzt) pBenutzer.Geburtsdatum = pParameter.Geburtsdatum;
            if (pParameter.AhvSvNummerWurdeGesetzt) pBenutzer.AHVNummer = pParameter.AhvSvNummer;
            if (pParameter.AdresseWurdeGesetzt) pBenutzer.Adresse = pParameter.Adresse;
            // The password is stored through VerschlüsslePasswort, never as the submitted text.
            if (pParameter.PasswortWurdeGesetzt) pBenutzer.WebPasswort = Logik.DomainLayer.BcMitarbeiter.VerschlüsslePasswort(pParameter.Passwort);
            if (pParameter.InAnwesenheitsÜbersichtAusblendenWurdeGesetzt) pBenutzer.InAnwesenheitsübersichtAusblenden = pParameter.InAnwesenheitsÜbersichtAusblenden;
            if (pParameter.EMailPrivatWurdeGesetzt) pBenutzer.EMailPrivat = pParameter.EMailPrivat; 
            if (pParameter.NotizenWurdeGesetzt) pBenutzer.Notizen = pParameter.Notizen; 
            if (pParameter.ProfilbildWurdeGesetzt) pBenutzer.TBenutzerPassbild.passbildBytes = pParameter.Profilbild;
            // References are resolved by name or number through SucheZuParameter, which receives a
            // deferred database lookup, the submitted value and the field name; its return value
            // becomes the new reference.
            if (pParameter.OrgEinheitWurdeGesetzt) pBenutzer.TOrgEinheit = SucheZuParameter(() => TSZDBEx.SucheOrgEinheiten(pDB, pParameter.OrgEinheit, null).FirstOrDefault(), pParameter.OrgEinheit, nameof(pParameter.OrgEinheit));
            if (pParameter.BerechtigungWurdeGesetzt) pBenutzer.TBerechtigung = SucheZuParameter(() => TSZDBEx.SucheBerechtigungen(pDB, pParameter.Berechtigung).FirstOrDefault(), pParameter.Berechtigung, nameof(pParameter.Berechtigung));
            // Cost centres are looked up by number, unlike org units and permissions, which are
            // looked up by name.
            if (pParameter.KostenstellenNummerGesetzt) pBenutzer.TKostenstelle = SucheZuParameter(() => TSZDBEx.SucheKostenstellen(pDB, null, pParameter.KostenstellenNummer, true, null, null).FirstOrDefault(), pParameter.KostenstellenNummer, nameof(pParameter.KostenstellenNummer));
        }

        /// <summary>
        /// Filter for POST: PersonalNr selects the employee, and MitBild controls whether image
        /// bytes are returned.
        /// </summary>
        public class MitarbeiterPostParameter
        {
            public String PersonalNr { get; set; }
            public Boolean MitBild { get; set; }
        }

        public class MitarbeiterPostResultat
        {
            /// <summary>
            /// Initialised at construction and exposed with a private setter, so callers add to the
            /// existing list and the response never carries a null Datensätze.
            /// </summary>
            public List<MitarbeiterPostResultatEintrag> Datensätze { get; private set; } = new List<MitarbeiterPostResultatEintrag>();
        }

        public class MitarbeiterPostResultatEintrag
        {
            public String Nachname { get; set; }
            public String Vorname { get; set; }
            public String OrgEinheit { get; set; }
            public String PersonalNr { get; set; }
            public String RfIdKarte { get; set; }
            public String Benutzername { get; set; }
            public String EMail { get; set; } 
            public String Berechtigung { get; set; }
            public DateTime? Austrittsdatum { get; set; }
            public String TelDirekt { get; set; }
            public String TelIntern { get; set; }
            public String TelMobil { get; set; }
            public String TelPrivat { get; set; }
            public DateTime? Geburtsdatum { get; set; }
            public String AhvSvNummer { get; set; }
            /// <summary>
            /// Not nullable, unlike Austrittsdatum or Geburtsdatum, so it is always serialised with
            /// a date value.
            /// </summary>
            public DateTime RegelnGeprüftBis { get; set; }
            public DateTime? LetzterAbschluss { get; set; }
            public DateTime Startdatum { get; set; }
            public String Adresse { get; set; }
            public String KostenstellenNummer { get; set; }
            public Boolean InAnwesenheitsÜbersichtAusblenden { get; set; }
            public String EMailPrivat { get; set; }
            public String Notizen { get; set; } 
            /// <summary>
            /// Newtonsoft serialises a byte array as a base64 string.
            /// </summary>
            public Byte[] Profilbild { get; set; }
            public List<String> WeitereOrgEinheiten { get; set; }
        }

        /// <summary>
        /// PUT body. Every field except PersonalNr and MitBild is wrapped in OptionalerParameter,
        /// whose WertWurdeGesetzt flag tells SpeichereParameterInMitarbeiter whether to copy it.
        /// Newtonsoft calls a setter only for properties present in the body.
        /// </summary>
        public class MitarbeiterPutParameter
        {
            /// <summary>
            /// Required lookup key; it is checked in SpeichereMitarbeiterDaten and used as the
            /// personnel number of a newly created employee.
            /// </summary>
            public String PersonalNr { get; set; }

            private OptionalerParameter<String> mNachname = new OptionalerParameter<String>();
            public String Nachname { get => mNachname?.Wert; set => mNachname.Wert = value; }
            /// <summary>
            /// JsonIgnore keeps these flags out of both the request and the response JSON; they are
            /// read only by the controller.
            /// </summary>
            [JsonIgnore] public Boolean NachnameWurdeGesetzt => mNachname.WertWurdeGesetzt;

            private OptionalerParameter<DateTime?> mStartdatum = new OptionalerParameter<DateTime?>();
            public DateTime? Startdatum { get => mStartdatum?.Wert; set => mStartdatum.Wert = value; }
            [JsonIgnore] public Boolean StartdatumWurdeGesetzt => mStartdatum.WertWurdeGesetzt;

            private OptionalerParameter<String> mVorname = new OptionalerParameter<String>();
            public String Vorname { get => mVorname?.Wert; set => mVorname.Wert = value; }
            [JsonIgnore] public Boolean VornameWurdeGesetzt => mVorname.WertWurdeGesetzt;

            private OptionalerParameter<String> mOrgEinheit = new OptionalerParameter<String>();
            public String OrgEinheit { get => mOrgEinheit?.Wert; set => mOrgEinheit.Wert = value; }
            [JsonIgnore] public Boolean OrgEinheitWurdeGesetzt => mOrgEinheit.WertWurdeGesetzt;

            private OptionalerParameter<String> mRfIdKarte = new OptionalerParameter<String>();
            public String RfIdKarte { get => mRfIdKarte?.Wert; set => mRfIdKarte.Wert = value; }
            [JsonIgnore] public Boolean RfIdKarteWurdeGesetzt => mRfIdKarte.WertWurdeGesetzt;

            private OptionalerParameter<String> mBenutzername = new OptionalerParameter<String>();
            public String Benutzername { get => mBenutzername?.Wert; set => mBenutzername.Wert = value; }
            [JsonIgnore] public Boolean BenutzernameWurdeGesetzt => mBenutzername.WertWurdeGesetzt;

            private OptionalerParameter<String> mEMail = new OptionalerParameter<String>();
            public String EMail { get => mEMail?.Wert; set => mEMail.Wert = value; }
            [JsonIgnore] public Boolean EMailWurdeGesetzt => mEMail.WertWurdeGesetzt;

            private OptionalerParameter<String> mBerechtigung = new OptionalerParameter<String>();
            public String Berechtigung { get => mBerechtigung?.Wert; set => mBerechtigung.Wert = value; }
            [JsonIgnore] public Boolean BerechtigungWurdeGesetzt => mBerechtigung.WertWurdeGesetzt;

            private OptionalerParameter<DateTime?> mAustrittsdatum = new OptionalerParameter<DateTime?>();
            public DateTime? Austrittsdatum { get => mAustrittsdatum?.Wert; set => mAustrittsdatum.Wert = value; }
            [JsonIgnore] public Boolean AustrittsdatumWurdeGesetzt => mAustrittsdatum.WertWurdeGesetzt;

            private OptionalerParameter<String> mTelDirekt = new OptionalerParameter<String>();
            public String TelDirekt { get => mTelDirekt?.Wert; set => mTelDirekt.Wert = value; }
            [JsonIgnore] public Boolean TelDirektWurdeGesetzt => mTelDirekt.WertWurdeGesetzt;

            private OptionalerParameter<String> mTelIntern = new OptionalerParameter<String>();
            public String TelIntern { get => mTelIntern?.Wert; set => mTelIntern.Wert = value; }
            [JsonIgnore] public Boolean TelInternWurdeGesetzt => mTelIntern.WertWurdeGesetzt;

            private OptionalerParameter<String> mTelMobil = new OptionalerParameter<String>();
            public String TelMobil { get => mTelMobil?.Wert; set => mTelMobil.Wert = value; }
            [JsonIgnore] public Boolean TelMobilWurdeGesetzt => mTelMobil.WertWurdeGesetzt;

            private OptionalerParameter<String> mTelPrivat = new OptionalerParameter<String>();
            public String TelPrivat { get => mTelPrivat?.Wert; set => mTelPrivat.Wert = value; }
            [JsonIgnore] public Boolean TelPrivatWurdeGesetzt => mTelPrivat.WertWurdeGesetzt;

            private OptionalerParameter<DateTime?> mGeburtsdatum = new OptionalerParameter<DateTime?>();
            public DateTime? Geburtsdatum { get => mGeburtsdatum?.Wert; set => mGeburtsdatum.Wert = value; }
            [JsonIgnore] public Boolean GeburtsdatumWurdeGesetzt => mGeburtsdatum.WertWurdeGesetzt;

            private OptionalerParameter<String> mAhvSvNummer = new OptionalerParameter<String>();
            public String AhvSvNummer { get => mAhvSvNummer?.Wert; set => mAhvSvNummer.Wert = value; }
            [JsonIgnore] public Boolean AhvSvNummerWurdeGesetzt => mAhvSvNummer.WertWurdeGesetzt;

            private OptionalerParameter<String> mAdresse = new OptionalerParameter<String>();
            public String Adresse { get => mAdresse?.Wert; set => mAdresse.Wert = value; }
            [JsonIgnore] public Boolean AdresseWurdeGesetzt => mAdresse.WertWurdeGesetzt;

            private OptionalerParameter<String> mKostenstellenNummer = new OptionalerParameter<String>();
            public String KostenstellenNummer { get => mKostenstellenNummer?.Wert; set => mKostenstellenNummer.Wert = value; }
            [JsonIgnore] public Boolean KostenstellenNummerGesetzt => mKostenstellenNummer.WertWurdeGesetzt;

            private OptionalerParameter<String> mPasswort = new OptionalerParameter<String>();
            public String Passwort { get => mPasswort?.Wert; set => mPasswort.Wert = value; }
            [JsonIgnore] public Boolean PasswortWurdeGesetzt => mPasswort.WertWurdeGesetzt;

            private OptionalerParameter<Boolean> mInAnwesenheitsÜbersichtAusblenden = new OptionalerParameter<Boolean>();
            /// <summary>
            /// For this Boolean field the flag, not the value, decides whether the stored setting
            /// changes, so an omitted field and a sent false can be told apart.
            /// </summary>
            public Boolean InAnwesenheitsÜbersichtAusblenden { get => mInAnwesenheitsÜbersichtAusblenden.Wert; set => mInAnwesenheitsÜbersichtAusblenden.Wert = value; }
            [JsonIgnore] public Boolean InAnwesenheitsÜbersichtAusblendenWurdeGesetzt => mInAnwesenheitsÜbersichtAusblenden.WertWurdeGesetzt;

            private OptionalerParameter<String> mEMailPrivat = new OptionalerParameter<String>();
            public String EMailPrivat { get => mEMailPrivat.Wert; set => mEMailPrivat.Wert = value; }
            [JsonIgnore] public Boolean EMailPrivatWurdeGesetzt => mEMailPrivat.WertWurdeGesetzt;

            private OptionalerParameter<String> mNotizen = new OptionalerParameter<String>();
            public String Notizen { get => mNotizen.Wert; set => mNotizen.Wert = value; }
            [JsonIgnore] public Boolean NotizenWurdeGesetzt => mNotizen.WertWurdeGesetzt;

            private OptionalerParameter<Byte[]> mProfilbild = new OptionalerParameter<Byte[]>();
            public Byte[] Profilbild { get => mProfilbild.Wert; set => mProfilbild.Wert = value; }
            [JsonIgnore] public Boolean ProfilbildWurdeGesetzt => mProfilbild.WertWurdeGesetzt;

            /// <summary>
            /// A plain property rather than a wrapped one; it affects only the response shape and
            /// is never written to the employee.
            /// </summary>
            public Boolean MitBild { get; set; }
        }

        /// <remarks>Erbt von <see cref="MitarbeiterPostResultatEintrag"/>.</remarks>
        public class MitarbeiterPutResultat : MitarbeiterPostResultatEintrag
        {
        }
    }

    /// <summary>
    /// Validation failure thrown by the controller helpers; POST and PUT catch only this type and
    /// turn its message into a bad-request response.
    /// </summary>
    public class ParameterUngültigException : ApplicationException
    {
        public ParameterUngültigException(String pMeldung) : base(pMeldung)
        {
        }
    }

}
