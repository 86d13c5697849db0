/*
 * Serves the API/V1/Buchung endpoint, which reads and writes bookings. POST checks the request,
 * opens a database context and loads TBuchung rows for a date range, optionally narrowed by order
 * number, staff, organisational units and AntragsID. It then maps each row to
 * BuchungResultatEintrag. PUT resolves every referenced entity by its number first and creates a
 * booking when no existing one is found. It copies only the fields the caller sent, optionally
 * acknowledges the booking for the "visiert durch" employee, and validates before saving. In both
 * actions only ParameterUngültigException is turned into a bad-request reply; any other exception
 * leaves the action.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using static Cytanex.TimeSafeZeiterfassung.Common.ExtensionMethoden;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    [Route("API/V1/Buchung")]
    public class BuchungController : ControllerBasis
    {
        #region Public

        #region Indexers

        #endregion Indexers

        #region Constructors

        public BuchungController() { }

        #endregion Constructors

        #region Functions

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.OK, "Liefert die Buchungen eines Mitarbeiters im angegebenen Zeitraum.", typeof(BuchungResultat))]
        [HttpPost]
        public IHttpActionResult POST([FromBody] BuchungPostParameter pParameter)
        {
            try
            {
                BuchungResultat lResultat = HoleBuchungen(pParameter);
                return Ok(lResultat);
            }
            catch (ParameterUngültigException lFehler)
            {
                // The sample parameter sent with the error message spans from one day ago to now,
                // both on the server's local clock.
                return BadRequest(lFehler.Message, new BuchungPostParameter
                {
                    Von = DateTime.Now.AddDays(-1),
                    Bis = DateTime.Now
                });
            }
        }

        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.OK, "Speichert die angegebenen Daten in die Buchung mit der angegebenen ID.", typeof(BuchungResultatEintrag))]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(HttpStatusCode.Created, "Erzeugt eine neue Buchung mit den angegebenen Daten, sofern keine ID angegeben wurde.", typeof(BuchungResultatEintrag))]
        [HttpPut]
        public IHttpActionResult PUT([FromBody] BuchungPutParameter pParameter)
        {
            try
            {
                // lNeuerDatensatz is passed to OkPut so the reply can tell a created booking from
                // an updated one, matching the OK and Created responses declared above.
                BuchungResultatEintrag lResultat = SpeichereBuchungsDaten(pParameter, out bool lNeuerDatensatz);
                return OkPut(lNeuerDatensatz, lResultat);
            }
            catch (ParameterUngültigException lFehler)
            {
                // The sample for PUT is an empty BuchungPutParameter, so no field in it counts as
                // set.
                return BadRequest(lFehler.Message, new BuchungPutParameter());
            }
        }

        #endregion Functions

        #endregion Public

        #region Private

        #region Fields

        #endregion Fields

        #region Functions

        #region POST

        private BuchungResultat HoleBuchungen(BuchungPostParameter pParameter)
        {
            // Validation runs before Global.DBStart, so a request missing a required value never
            // opens a database context.
            PrüfePflichtParameter(pParameter);

            using (TSZDB lDB = Global.DBStart())
            {
                // Mapping runs inside the using block because ErzeugeBuchungsResultat reads
                // related entities such as TBenutzer and TBuchungsArt, and those reads must happen
                // before the context is disposed.
                return ErzeugeBuchungPostResultat(LiefereBuchungen(lDB, pParameter));
            }
        }

        /// <summary>
        /// Only presence is required here: PersonalNr, AuftragsNr, the organisational units and
        /// AntragsID all stay optional filters.
        /// </summary>
        private static void PrüfePflichtParameter(BuchungPostParameter pParameter)
        {
            if (pParameter == null)
            {
                throw new ParameterUngültigException("Parameter fehlt!");
            }

            if (!pParameter.Von.HasValue)
            {
                throw new ParameterUngültigException("Von-Datum darf nicht leer sein!");
            }

            if (!pParameter.Bis.HasValue)
            {
                throw new ParameterUngültigException("Bis-Datum darf nicht leer sein!");
            }
        }

        private List<TBuchung> LiefereBuchungen(TSZDB pDB, BuchungPostParameter pParameter)
        {
            // Stays null when no order number is sent, so SucheBuchungen gets no order filter.
            Guid? lAuftragsID = null;

            if (pParameter.AuftragsNr.HatInhalt())
            {
                // GetValueOrDefault turns a missing lookup result into Guid.Empty, which lets the
                // next check treat "not found" the same way whether the lookup gave null or an
                // empty Guid.
                lAuftragsID = pDB.SucheAuftragsId(pParameter.AuftragsNr).GetValueOrDefault();
            }

            // An order number that was sent but could not be resolved is rejected. It is never
            // silently dropped, because that would widen the search to all orders.
            if (pParameter.AuftragsNr.HatInhalt() && ((lAuftragsID == null) || (lAuftragsID == Guid.Empty)))
            {
                throw new ParameterUngültigException($"Kein Auftrag mit der Nummer '{pParameter.AuftragsNr}' gefunden!");
            }

            // BestimmeUserIDListe combines the staff number, the single organisational unit and
            // the unit list into the user IDs to search for.
            List<Guid> lBenutzerIDListe = BestimmeUserIDListe(pDB, pParameter.PersonalNr, pParameter.Organisationseinheit, pParameter.OrganisationseinheitenListe);

            // By default the filter leaves out bookings marked for deletion. Only an explicit true
            // switches to the filter that includes them; null and false keep the default.
            TAnzeigeFilter lApptoolFilter = TAnzeigeFilter.UnverrechneteBuchungenNichtDelegieren;

            if (pParameter.InklusiveDeaktivierteBuchungen == true)
            {
                lApptoolFilter = TAnzeigeFilter.UnverrechneteBuchungenInklusiveMarkierteZumLöschenNichtDelegieren;
            }

            // The positional nulls leave the other search criteria open. The display filter and
            // AntragsID are passed by name after them.
            return pDB.SucheBuchungen(pParameter.Von, pParameter.Bis, null, lBenutzerIDListe, null, null, null, null, null, null, null, lAuftragsID, pAnzeigeFilter: lApptoolFilter, pAntragsID: pParameter.AntragsID);
        }

        /// <summary>
        /// Keeps the order in which SucheBuchungen returned the bookings. An empty list gives a
        /// result whose Datensätze list is empty, not null.
        /// </summary>
        private static BuchungResultat ErzeugeBuchungPostResultat(List<TBuchung> pBuchungsListe)
        {
            BuchungResultat lResultat = new BuchungResultat();

            foreach (TBuchung lBuchung in pBuchungsListe)
            {
                BuchungResultatEintrag lEinzelResultat = ErzeugeBuchungsResultat(lBuchung);

                lResultat.Datensätze.Add(lEinzelResultat);
            }

            return lResultat;
        }

        #endregion POST

        private BuchungResultatEintrag SpeichereBuchungsDaten(BuchungPutParameter pParameter, out bool pNeuerDatensatz)
        {
            if (pParameter == null)
            {
                throw new ParameterUngültigException("Parameter fehlt!");
            }

            // The out value must be assigned before the method returns normally. It becomes true
            // only when a new booking is created below.
            pNeuerDatensatz = false;

            // Global data is built fresh for each request. Its clock supplies both the creation
            // time of a new booking and the LetzteÄnderung stamp.
            var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);

            using (TSZDB lDB = Global.DBStart())
            {
                // Every referenced entity is looked up before anything is created or changed.
                // SucheZuParameter gets the lookup, the raw value and the property name. For a
                // missing ID, Nullable.ToString yields an empty string.
                TBuchung lBuchung = SucheZuParameter(() => lDB.SucheBuchungen(pBuchungsId: pParameter.ID).FirstOrDefault(), pParameter.ID.ToString(), nameof(BuchungPutParameter.ID));
                TBenutzer lBenutzer = SucheZuParameter(() => lDB.SucheMitarbeiter(pPersNr: pParameter.PersNr).FirstOrDefault(), pParameter.PersNr, nameof(BuchungPutParameter.PersNr));
                TAuftrag lAuftrag = SucheZuParameter(() => lDB.SucheAufträge(pNummer: pParameter.AuftragNr).FirstOrDefault(), pParameter.AuftragNr, nameof(BuchungPutParameter.AuftragNr));
                TArbeitsschritt lArbeitsschritt = SucheZuParameter(() => lDB.SucheArbeitsschritte(pNummer: pParameter.ArbeitsschrittNr).FirstOrDefault(), pParameter.ArbeitsschrittNr, nameof(BuchungPutParameter.ArbeitsschrittNr));
                // Buchungsart is matched on the exact Name, Fehler on the exact Beschreibung, and
                // the cost centre is searched with pExakteSuche set to true.
                TBuchungsArt lBuchungsArt = SucheZuParameter(() => lDB.tBuchungsArt.Where(o => o.Name.Equals(pParameter.Buchungsart)).FirstOrDefault(), pParameter.Buchungsart, nameof(BuchungPutParameter.Buchungsart));
                TFehlerArt lFehlerArt = SucheZuParameter(() => lDB.tFehlerArt.Where(o => o.Beschreibung.Equals(pParameter.Fehler)).FirstOrDefault(), pParameter.Fehler, nameof(BuchungPutParameter.Fehler));
                TKostenstelle lKostenstelle = SucheZuParameter(() => lDB.SucheKostenstellen(pNummer: pParameter.KostenstellNr, pExakteSuche: true).FirstOrDefault(), pParameter.KostenstellNr, nameof(BuchungPutParameter.KostenstellNr));
                TBenutzer lVisiertDurch = SucheZuParameter(() => lDB.SucheMitarbeiter(pPersNr: pParameter.VisiertDurchPersNr).FirstOrDefault(), pParameter.VisiertDurchPersNr, nameof(BuchungPutParameter.VisiertDurchPersNr));

                // A null booking here leads to a fresh one, and pNeuerDatensatz makes PUT answer
                // with Created.
                if (lBuchung is null)
                { 
                   pNeuerDatensatz = true;
                   lBuchung = ErzeugeNeueBuchung(lDB, lGlobaleDaten.Uhr);
                }

                // The entities resolved above are handed over. SpeichereParameterInBuchung assigns
                // only those whose field was actually sent.
                SpeichereParameterInBuchung(pParameter, ref lBuchung, lBenutzer, lAuftrag, lArbeitsschritt, lBuchungsArt, lFehlerArt, lKostenstelle);

                // The change time is stored as text, taken from the same clock as the creation
                // time.
                lBuchung.LetzteÄnderung = lGlobaleDaten.Uhr.AktuelleZeit.ToString();

                // QuittiereBuchung works on behalf of AngemeldeterMitarbeiter, so the "visiert
                // durch" employee is set as that employee for the call and cleared again right
                // after it.
                if (pParameter.VisiertDurchPersNrWurdeGesetzt)
                {
                    lGlobaleDaten.AngemeldeterMitarbeiter = lVisiertDurch;
                    BcBuchungen.QuittiereBuchung(lBuchung, lGlobaleDaten);
                    lGlobaleDaten.AngemeldeterMitarbeiter = null;
                }

                // Validation runs after all changes and before Global.SpeichereDB. A booking that
                // fails it never reaches the save call in this method.
                PrüfeParameter(lBuchung);

                Global.SpeichereDB(lDB);

                // The reply is built from the entity as it stands after saving.
                return ErzeugeBuchungsResultat(lBuchung);
            }
        }

        /// <summary>
        /// Every exception from BcBuchungen.ErzeugeNeueBuchung becomes an InvalidOperationException
        /// that carries only the message. PUT does not catch it, so it leaves the action.
        /// </summary>
        private static TBuchung ErzeugeNeueBuchung(TSZDB pDB, Common.Interfaces.IUhr pUhr)
        {
            try
            {
                return BcBuchungen.ErzeugeNeueBuchung(pDB, pUhr.AktuelleZeit);
            }
            catch (Exception lFehler)
            {
                throw new InvalidOperationException(lFehler.Message);
            }
        }

        /// <summary>
        /// Applies a partial update: each WurdeGesetzt flag tells "not sent" apart from "sent".
        /// When a flag is set, the resolved entity is assigned even if it is null. For example, a
        /// body without AuftragNr keeps the existing order, while a sent AuftragNr replaces the
        /// order with whatever the lookup returned.
        /// </summary>
        private static void SpeichereParameterInBuchung(BuchungPutParameter pParameter,
                                                        ref TBuchung pBuchung,
                                                        TBenutzer pBenutzer = null,
                                                        TAuftrag pAuftrag = null,
                                                        TArbeitsschritt pArbeitsschritt = null,
                                                        TBuchungsArt pBuchungsArt = null,
                                                        TFehlerArt pFehlerArt = null,
                                                        TKostenstelle pKostenstelle = null)
        {
            if (pParameter.PersNrWurdeGesetzt)
            {
                pBuchung.TBenutzer = pBenutzer;
            }

            if (pParameter.StartWurdeGesetzt)
            {
                pBuchung.Kommt = pParameter.Start;
            }

            if (pParameter.StopWurdeGesetzt)
            {
                pBuchung.Geht = pParameter.Stop;
            }

            if (pParameter.DatumWurdeGesetzt)
            {
                // If Datum is flagged as set but holds no value, .Value throws
                // InvalidOperationException.
                pBuchung.Datum = pParameter.Datum!.Value;
            }

            if (pParameter.DauerInMinutenWurdeGesetzt)
            {
                // The raw minutes go into Dauer, while the reply reports BerechneteDauer, which
                // can differ.
                pBuchung.Dauer = pParameter.DauerInMinuten;
            }

            if (pParameter.AuftragNrWurdeGesetzt)
            {
                pBuchung.TAuftrag = pAuftrag;
            }

            if (pParameter.ArbeitsschrittNrWurdeGesetzt)
            {
                pBuchung.TArbeitsschritt = pArbeitsschritt;
            }

            if (pParameter.BuchungsartWurdeGesetzt)
            {
                pBuchung.TBuchungsArt = pBuchungsArt;
            }

            if (pParameter.FehlerWurdeGesetzt)
            {
                pBuchung.TFehlerArt = pFehlerArt;
            }

            if (pParameter.KostenstellNrWurdeGesetzt)
            {
                pBuchung.TKostenstelle = pKostenstelle;
            }

            if (pParameter.DeaktivierenWurdeGesetzt)
            {
                // Deaktivieren maps onto the Geloescht flag, and the reply shows the negation of
                // that flag as Aktiv.
                pBuchung.Geloescht = pParameter.Deaktivieren!.Value;
            }

            if (pParameter.KommentarWurdeGesetzt)
            {
                pBuchung.FehlerKommentar = pParameter.Kommentar;
            }
        }

        /// <summary>
        /// Check order matters: the closing check reads TAbschluss, and the user check must come
        /// before the date check that dereferences TBenutzer.
        /// </summary>
        private void PrüfeParameter(TBuchung pBuchung)
        {

            if(pBuchung is null)
            {
                throw new ParameterUngültigException("Mit den übermittelten Parametern kann keine Buchung erstellt werden!");
            }

            if(pBuchung.TAbschluss is not null)
            {
                throw new ParameterUngültigException($"Die Buchung ist Teil des Abschlusses '{pBuchung.TAbschluss.Name}' und kann daher nicht bearbeitet werden!");
            }

            if (pBuchung.TBenutzer is null)
            {
                throw new ParameterUngültigException("Eine Buchung muss zwingend einem Mitarbeiter zugeordnet sein!");
            }

            if (pBuchung.TBuchungsArt is null)
            {
                throw new ParameterUngültigException("Eine Buchung benötigt zwingend eine Buchungsart!");
            }

            // The comparison includes equality. With the last closing on the 31st, a booking dated
            // the 31st is rejected and one dated the 1st of the next month passes.
            if (pBuchung.TBenutzer.DatumLetzterAbschluss >= pBuchung.Datum)
            {
                throw new ParameterUngültigException("Das Buchungs-Datum darf nicht vor dem letzten Abschluss des Mitarbeiters liegen!");
            }
        }

        /// <summary>
        /// TBenutzer and TBuchungsArt are dereferenced without a null check. For PUT,
        /// PrüfeParameter guarantees both are set. Order, work step and cost centre are optional
        /// and mapped with ?. so missing ones become null.
        /// </summary>
        private static BuchungResultatEintrag ErzeugeBuchungsResultat(TBuchung pBuchung)
        {
            return new BuchungResultatEintrag
            {
                ID = pBuchung.Id,
                PersNr = pBuchung.TBenutzer.PersonalNummer,
                Datum = pBuchung.Datum,
                Start = pBuchung.Kommt,
                Stop = pBuchung.Geht,
                DauerInMinuten = pBuchung.BerechneteDauer,
                AuftragNr = pBuchung.TAuftrag?.Auftragsnummer,
                ArbeitsschrittNr = pBuchung.TArbeitsschritt?.Nummer,
                Buchungsart = pBuchung.TBuchungsArt.Name,
                Fehler = pBuchung.cFehlerart,
                ErstelltAm = pBuchung.Erstellt,
                KostenstellNr = pBuchung.TKostenstelle?.Nummer,
                Status = pBuchung._BuchungsStatus.ToString(),
                Kommentar = pBuchung.FehlerKommentar,
                AntragsID = pBuchung.AntragsID,
                Aktiv = !pBuchung.Geloescht,
                VisiertDurch = pBuchung.visiert_durch,
                LetzteÄnderung = pBuchung.LetzteÄnderung
            };
        }

        #endregion Functions

        #region Properties

        #region Classes

        /// <summary>
        /// The POST body. Von and Bis are nullable so that a missing date can be reported by
        /// PrüfePflichtParameter.
        /// </summary>
        public class BuchungPostParameter
        {
            public string PersonalNr { get; set; }
            public string AuftragsNr { get; set; }
            public DateTime? Von { get; set; }
            public DateTime? Bis { get; set; }
            public string Organisationseinheit { get; set; }
            public List<string> OrganisationseinheitenListe { get; set; }
            /// <summary>
            /// Nullable: only the value true selects the filter that includes bookings marked for
            /// deletion.
            /// </summary>
            public bool? InklusiveDeaktivierteBuchungen { get; set; }
            public Guid? AntragsID { get; set; }
        }

        public class BuchungResultat
        {
            #region Fields

            /// <summary>
            /// Initialised inline and with a private setter, so the list is never null and callers
            /// can only add entries.
            /// </summary>
            public List<BuchungResultatEintrag> Datensätze { get; private set; } = new List<BuchungResultatEintrag>();

            #endregion Fields
        }

        public class BuchungResultatEintrag
        {
            public Guid ID { get; set; }
            public string PersNr { get; set; }
            public DateTime Datum { get; set; }
            public int? Start { get; set; }
            public int? Stop { get; set; }
            public int? DauerInMinuten { get; set; }
            public string AuftragNr { get; set; }
            public string ArbeitsschrittNr { get; set; }
            public string Buchungsart { get; set; }
            public string Fehler { get; set; }
            public DateTime ErstelltAm { get; set; }
            public string KostenstellNr { get; set; }
            public string Status { get; set; }
            public string Kommentar { get; set; }
            public Guid? AntragsID { get; set; }
            public bool Aktiv { get; set; }
            public string VisiertDurch { get; set; }
            public string LetzteÄnderung { get; set; }
        }

        /// <summary>
        /// The PUT body. Each property is backed by an OptionalerParameter that records whether it
        /// was set. The WurdeGesetzt flags are ignored in JSON, so a client cannot send them.
        /// </summary>
        public class BuchungPutParameter
        {
            #region Fields

            private OptionalerParameter<Guid?> mID = new OptionalerParameter<Guid?>();
            private OptionalerParameter<string> mPersNr = new OptionalerParameter<string>();
            private OptionalerParameter<DateTime?> mDatum = new OptionalerParameter<DateTime?>();
            private OptionalerParameter<int?> mStart = new OptionalerParameter<int?>();
            private OptionalerParameter<int?> mStop = new OptionalerParameter<int?>();
            private OptionalerParameter<int?> mDauerInMinuten = new OptionalerParameter<int?>();
            private OptionalerParameter<string> mAuftragNr = new OptionalerParameter<string>();
            private OptionalerParameter<string> mArbeitsschrittNr = new OptionalerParameter<string>();
            private OptionalerParameter<string> mBuchungsart = new OptionalerParameter<string>();
            private OptionalerParameter<string> mFehler = new OptionalerParameter<string>();
            private OptionalerParameter<DateTime?> mErstelltAm = new OptionalerParameter<DateTime?>();
            private OptionalerParameter<string> mKostenstellNr = new OptionalerParameter<string>();
            private OptionalerParameter<bool?> mDeaktivieren = new OptionalerParameter<bool?>();
            private OptionalerParameter<string> mKommentar = new OptionalerParameter<string>();
            private OptionalerParameter<string> mVisiertDurchPersNr = new OptionalerParameter<string>();

            #endregion Fields

            /// <summary>
            /// The getters use ?. although every backing field is created inline.
            /// </summary>
            public Guid? ID { get => mID?.Wert; set => mID.Wert = value; }
            [JsonIgnore]
            public bool IDWurdeGesetzt { get => mID.WertWurdeGesetzt; }
            public string PersNr { get => mPersNr?.Wert; set => mPersNr.Wert = value; }
            [JsonIgnore]
            public bool PersNrWurdeGesetzt { get => mPersNr.WertWurdeGesetzt; }
            /// <summary>
            /// The date is cut to its day both when set and when read, so a sent time such as 14:30
            /// is dropped and midnight of that day remains.
            /// </summary>
            public DateTime? Datum { get => mDatum?.Wert?.Date; set => mDatum.Wert = value?.Date; }
            [JsonIgnore]
            public bool DatumWurdeGesetzt { get => mDatum.WertWurdeGesetzt; }
            public int? Start { get => mStart?.Wert; set => mStart.Wert = value; }
            [JsonIgnore]
            public bool StartWurdeGesetzt { get => mStart.WertWurdeGesetzt; }
            public int? Stop { get => mStop?.Wert; set => mStop.Wert = value; }
            [JsonIgnore]
            public bool StopWurdeGesetzt { get => mStop.WertWurdeGesetzt; }
            public int? DauerInMinuten { get => mDauerInMinuten?.Wert; set => mDauerInMinuten.Wert = value; }
            [JsonIgnore]
            public bool DauerInMinutenWurdeGesetzt { get => mDauerInMinuten.WertWurdeGesetzt; }
            public string AuftragNr { get => mAuftragNr?.Wert; set => mAuftragNr.Wert = value; }
            [JsonIgnore]
            public bool AuftragNrWurdeGesetzt { get => mAuftragNr.WertWurdeGesetzt; }
            public string ArbeitsschrittNr { get => mArbeitsschrittNr?.Wert; set => mArbeitsschrittNr.Wert = value; }
            [JsonIgnore]
            public bool ArbeitsschrittNrWurdeGesetzt { get => mArbeitsschrittNr.WertWurdeGesetzt; }
            public string Buchungsart { get => mBuchungsart?.Wert; set => mBuchungsart.Wert = value; }
            [JsonIgnore]
            public bool BuchungsartWurdeGesetzt { get => mBuchungsart.WertWurdeGesetzt; }
            public string Fehler { get => mFehler?.Wert; set => mFehler.Wert = value; }
            [JsonIgnore]
            public bool FehlerWurdeGesetzt { get => mFehler.WertWurdeGesetzt; }
            public DateTime? ErstelltAm { get => mErstelltAm?.Wert; set => mErstelltAm.Wert = value; }
            [JsonIgnore]
            public bool ErstelltAmWurdeGesetzt { get => mErstelltAm.WertWurdeGesetzt; }
            public string KostenstellNr { get => mKostenstellNr?.Wert; set => mKostenstellNr.Wert = value; }
            [JsonIgnore]
            public bool KostenstellNrWurdeGesetzt { get => mKostenstellNr.WertWurdeGesetzt; }
            public bool? Deaktivieren { get => mDeaktivieren?.Wert; set => mDeaktivieren.Wert = value; }
            [JsonIgnore]
            public bool DeaktivierenWurdeGesetzt { get => mDeaktivieren.WertWurdeGesetzt; }
            public string Kommentar { get => mKommentar?.Wert; set => mKommentar.Wert = value; }
            [JsonIgnore]
            public bool KommentarWurdeGesetzt { get => mKommentar.WertWurdeGesetzt; }
            /// <summary>
            /// Not copied by SpeichereParameterInBuchung. When it is set, the resolved employee
            /// acknowledges the booking through QuittiereBuchung instead.
            /// </summary>
            public string VisiertDurchPersNr { get => mVisiertDurchPersNr?.Wert; set => mVisiertDurchPersNr.Wert = value; }
            [JsonIgnore]
            public bool VisiertDurchPersNrWurdeGesetzt { get => mVisiertDurchPersNr.WertWurdeGesetzt; }
        }

        #endregion Classes

        #region Indexers

        #endregion Indexers

        #endregion Properties

        #endregion Private
    }
}
