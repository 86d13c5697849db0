/*
 * Serves the order endpoint API/V1/Auftrag: POST finds orders by number and active flag and
 * returns them as a list, and PUT creates or updates one order identified by its number. Each
 * action hands off to a private helper that opens its own database context and copies entity
 * fields into the nested result classes. Invalid input is raised as ParameterUngültigException,
 * and the action turns it into a BadRequest. For PUT, a set flag per field lets a request change
 * only the fields it actually sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    [RouteAttribute("API/V1/Auftrag")]
    public class AuftragController : ControllerBasis
    {
        #region Ctr

        public AuftragController()
        {
        }

        #endregion Ctr

        #region HTTP

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(200, type: typeof(AuftragPostResultat), Description = "Liefert die Aufträge welche die angegebenen Kriterien erfüllen. \n\r Wenn ein Parameter auf null gesetzt wird, wird er nicht beachtet.")]
        [HttpPost]
        public IHttpActionResult POST([FromBody] AuftragPostParameter pParameter)
        {
            try
            {
                AuftragPostResultat lResultat = HoleAuftragsDaten(pParameter);
                return Ok(lResultat);
            }
            catch (ParameterUngültigException ex)
            {
                // Only this exception type is caught, and the empty parameter object goes along
                // with the message. Any other exception propagates out of the action.
                return BadRequest(ex.Message, new AuftragPostParameter());
            }
        }

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(200, type: typeof(AuftragPutResultat), Description = "Speichert die angegebenen Daten in den Auftrag mit der angegebenen Auftragsnummer.")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(201, type: typeof(AuftragPutResultat), Description = "Erzeugt einen neuen Auftrag mit den angegebenen Daten, sofern noch kein Auftrag mit der angegebenen Auftragsnummer vorhanden ist.")]
        [HttpPut]
        public IHttpActionResult PUT(AuftragPutParameter pParameter)
        {
            try
            {
                bool lNeuerDatensatz;
                // lNeuerDatensatz is true when no order with the number existed. OkPut answers
                // from it, and the annotations above document 201 for a created order and 200 for
                // an updated one.
                AuftragPutResultat lResultat = SpeichereAuftragsDaten(pParameter, out lNeuerDatensatz);
                return OkPut(lNeuerDatensatz, lResultat);
            }
            catch (ParameterUngültigException ex)
            {
                return BadRequest(ex.Message, new AuftragPutParameter());
            }
        }

        #endregion HTTP

        #region Private-Funktionen

        private AuftragPostResultat HoleAuftragsDaten(AuftragPostParameter pParameter)
        {
            // A missing body arrives as null and is rejected here, before any database work.
            if (pParameter == null)
                throw new ParameterUngültigException("Parameter fehlt!");

            using (var lDB = Global.DBStart())
            {
                // Both criteria are passed as given. AuftragPostParameter.Aktiv defaults to true,
                // so a body that omits Aktiv searches with true, and only an explicit null passes
                // null. ToList materialises the matches while the context is still open.
                var lAufträge = lDB.SucheAufträge(pAktiv: pParameter.Aktiv, pNummer: pParameter.Auftragsnummer).ToList(); ;
                var lResultat = new AuftragPostResultat();
                foreach (var lAuftrag in lAufträge)
                {
                    var lAuftragGetResultatEintrag = new AuftragGetResultatEintrag
                    {
                        Auftragsnummer = lAuftrag.Auftragsnummer,
                        Bezeichnung = lAuftrag.Bezeichnung,
                        ZeitvorgabeInMinuten = lAuftrag.Zeitvorgabe,
                        VerwendetInMinuten = lAuftrag.ZeitVerwendet,
                        Bemerkungen = lAuftrag.Bemerkungen,
                        Aktiv = lAuftrag.Aktiv,
                    };
                    lResultat.Datensätze.Add(lAuftragGetResultatEintrag);
                }
                return lResultat;
            }
        }

        private AuftragPutResultat SpeichereAuftragsDaten(AuftragPutParameter pParameter, out bool pNeuerDatensatz)
        {
            using (var lDB = Global.DBStart())
            {
                if (pParameter == null)
                    throw new ParameterUngültigException($"Parameter fehlt!");

                // The number is both the lookup key and the value written into the order, so a PUT
                // without it can neither match nor create an order.
                if (!pParameter.Auftragsnummer.HatInhalt())
                    throw new ParameterUngültigException("AuftragsNr fehlt!");

                // If several orders share the number, FirstOrDefault picks the first, and only
                // that one is updated.
                var lAuftrag = lDB.SucheAufträge( pNummer: pParameter.Auftragsnummer).FirstOrDefault(); ;
                pNeuerDatensatz = lAuftrag == null;
                if (pNeuerDatensatz)
                    lAuftrag = Logik.DomainLayer.BcAuftrag.ErzeugeNeuenAuftrag(lDB);

                SpeichereParameterInAuftrag(ref lAuftrag, pParameter);

                // Changes are saved before the result is built, so the response reflects the
                // stored entity, including ZeitVerwendet, which PUT never sets.
                Global.SpeichereDB(lDB);
                return ErstellePostResultat(lAuftrag);
            }
        }

        private void SpeichereParameterInAuftrag(ref TAuftrag pAuftrag, AuftragPutParameter pParameter)
        {
            // Auftragsnummer is always assigned: for an existing order it equals the number it was
            // found by, and for a new order it sets the key. Every other field changes only if the
            // request contained it. For example, a body holding just Auftragsnummer and Aktiv
            // false changes only Aktiv and leaves Bezeichnung, Zeitvorgabe and Bemerkungen
            // untouched.
            pAuftrag.Auftragsnummer = pParameter.Auftragsnummer;
            if (pParameter.BezeichnungWurdeGesetzt)
                pAuftrag.Bezeichnung = pParameter.Bezeichnung;
            if (pParameter.ZeitvorgabeInMinutenWurdeGesetzt)
                pAuftrag.Zeitvorgabe = pParameter.ZeitvorgabeInMinuten;
            if (pParameter.BemerkungenWurdeGesetzt)
                pAuftrag.Bemerkungen = pParameter.Bemerkungen;
            if (pParameter.AktivWurdeGesetzt)
                pAuftrag.Aktiv = pParameter.Aktiv;
        }

        private AuftragPutResultat ErstellePostResultat(TAuftrag pAuftrag)
        {
            var lAuftragPutResultat = new AuftragPutResultat
            {
                Auftragsnummer = pAuftrag.Auftragsnummer,
                Bezeichnung = pAuftrag.Bezeichnung,
                ZeitvorgabeInMinuten = pAuftrag.Zeitvorgabe,
                VerwendetInMinuten = pAuftrag.ZeitVerwendet,
                Bemerkungen = pAuftrag.Bemerkungen,
                Aktiv = pAuftrag.Aktiv,
            };
            return lAuftragPutResultat;
        }

        #endregion Private-Funktionen

        #region Public-Classes

        public class AuftragPostParameter
        {
            public string Auftragsnummer { get; set; }
            /// <summary>
            /// The default applies only when the body omits the property. Sending null explicitly
            /// overrides it.
            /// </summary>
            public bool? Aktiv { get; set; } = true;
        }

        public class AuftragPostResultat
        {
            public List<AuftragGetResultatEintrag> Datensätze { get; private set; } = new List<AuftragGetResultatEintrag>();
        }

        public class AuftragGetResultatEintrag
        {
            public String Auftragsnummer { get; set; }
            public String Bezeichnung { get; set; }
            public int? ZeitvorgabeInMinuten { get; set; }
            /// <summary>
            /// Read-only and derived from the minute value on every read, so it appears in
            /// responses but is never taken from input.
            /// </summary>
            public String Zeitvorgabe { get { return ZeitvorgabeInMinuten.MinutenToString(); } }
            public int? VerwendetInMinuten { get; set; }
            public String Verwendet { get { return VerwendetInMinuten.MinutenToString(); } }
            public String Bemerkungen { get; set; }
            public Boolean Aktiv { get; set; }
        }



        /// <summary>
        /// Each optional field is wrapped in OptionalerParameter so a property missing from the
        /// JSON body can be told apart from one sent as null. The deserializer calls a setter only
        /// for properties present in the body, and the matching WurdeGesetzt flag reports whether
        /// that happened.
        /// </summary>
        public class AuftragPutParameter
        {
            private OptionalerParameter<String> mBezeichnung = new OptionalerParameter<string>();
            private OptionalerParameter<int?> mZeitvorgabeInMinuten = new OptionalerParameter<int?>();
            private OptionalerParameter<String> mBemerkungen = new OptionalerParameter<string>();
            private OptionalerParameter<Boolean> mAktiv = new OptionalerParameter<Boolean>();

            public String Auftragsnummer { get; set; }
            public String Bezeichnung
            {
                get { return mBezeichnung?.Wert; }
                set { mBezeichnung.Wert = value; }
            }

            /// <summary>
            /// Kept out of JSON, so a client can neither see nor send the flag.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public bool BezeichnungWurdeGesetzt { get { return mBezeichnung.WertWurdeGesetzt; } }

            public int? ZeitvorgabeInMinuten
            {
                get { return mZeitvorgabeInMinuten?.Wert; }
                set { mZeitvorgabeInMinuten.Wert = value; }
            }

            [Newtonsoft.Json.JsonIgnore]
            public bool ZeitvorgabeInMinutenWurdeGesetzt { get { return mZeitvorgabeInMinuten.WertWurdeGesetzt; } }

            public String Bemerkungen
            {
                get { return mBemerkungen?.Wert; }
                set { mBemerkungen.Wert = value; }
            }
            [Newtonsoft.Json.JsonIgnore]
            public bool BemerkungenWurdeGesetzt { get { return mBemerkungen.WertWurdeGesetzt; } }

            public Boolean Aktiv
            {
                get { return mAktiv.Wert; }
                set { mAktiv.Wert = value; }
            }

            [Newtonsoft.Json.JsonIgnore]
            public bool AktivWurdeGesetzt { get { return mAktiv.WertWurdeGesetzt; } }
        }
        /// <summary>
        /// Has the same shape as a search entry but is a separate type for the PUT response.
        /// </summary>
        public class AuftragPutResultat : AuftragGetResultatEintrag
        {
        }

        #endregion Public-Classes
    }
}
