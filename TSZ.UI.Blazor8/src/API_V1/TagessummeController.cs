/*
 * Answers a POST on API/V1/Tagessumme with one row for each daily total found for the selected
 * employees in the Von to Bis range. HoleTagessumme first checks the body and opens a database
 * handle. It then lets ControllerBasis.BestimmeUserIDListe turn the personnel number, employee ID
 * and organisational-unit names or IDs into a user ID list. It asks BcGeräte whether devices are
 * overdue and hands that flag to BcTagessummen.SucheTagessummen. Each returned TTagessumme is
 * flattened into a TagessummePostResultatEintrag. Validation failures are thrown as
 * ApplicationException and turned into a BadRequest by POST, while other exceptions pass through.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.API_V1
{
    [Route("API/V1/Tagessumme")]
    public class TagessummeController : ControllerBasis
    {
        [SwaggerResponse(200,
            Description = "Liefert die Tagessummen eines Mitarbeiters im angegebenen Zeitraum.")]
        [HttpPost]
        public IActionResult POST([FromBody] TagessummePostParameter pParameter)
        {
            try
            {
                var lResultat = HoleTagessumme(pParameter);

                return Ok(lResultat);
            }
            catch (ApplicationException ex)
            {
                // The parameter object sent with the error message carries a sample range covering
                // the last day: Von is the current local time minus one day and Bis is the current
                // local time.
                return BadRequest(ex.Message, new TagessummePostParameter()
                {
                    Von = DateTime.Now.AddDays(-1),
                    Bis = DateTime.Now
                });
            }
        }

        private TagessummePostResultat HoleTagessumme(TagessummePostParameter pParameter)
        {
            if (pParameter == null)
            {
                throw new ApplicationException("Parameter fehlt!");
            }

            // Von and Bis are nullable, so a missing JSON field binds as null. These checks must
            // run first because the .Value reads passed to SucheTagessummen below would otherwise
            // throw InvalidOperationException.
            if (pParameter.Von == null)
            {
                throw new ApplicationException("Von-Datum darf nicht Leer sein!");
            }

            if (pParameter.Bis == null)
            {
                throw new ApplicationException("Bis-Datum darf nicht Leer sein!");
            }

            using var lDB = TSZDBFunktionen.NeueDBZumÄndern();
            // The fourth argument is passed as null. Every other selector comes from the body, and
            // BestimmeUserIDListe decides how they combine into user IDs.
            var lUserIDs = BestimmeUserIDListe(lDB, pParameter.PersonalNr, pParameter.MitarbeiterID, null,
            pParameter.OrganisationseinheitenListe, pParameter.OrganisationseinheitenIDListe);

            // The overdue-device flag is computed once per request and passed to SucheTagessummen
            // as an argument.
            var lGerätFehlt = BcGeräte.SindGeräteÜberfällig(lDB, mGlobaleDaten.Value);
            var lTagessummen = BcTagessummen.SucheTagessummen(lDB, lUserIDs, pParameter.Von.Value, pParameter.Bis.Value, mGlobaleDaten.Value, lGerätFehlt, out BcTagessummen.TSStatus lStatus);

            var lResultat = new TagessummePostResultat();

            foreach (var lTagessumme in lTagessummen)
            {
                // The holiday fields depend on AnzMinutenProUrlaubstag of the user's working-time
                // model. When it is 0, UrlaubsTagHatMinuten takes the raw FerienSaldo and
                // UrlaubsSaldoInTagen is fixed at 1.0 whatever the balance is. Otherwise the
                // minutes per day are reported, and the balance is divided by them as a decimal
                // and rounded to three places. For example, FerienSaldo 1000 with 480 minutes per
                // day gives 2.0833… and so 2.083, and 1260 with 504 gives 2.5. FehlerIstAktiv is
                // true only for BuchungsStatus.Fehler, while Status carries the enum name as text.
                var lEintrag = new TagessummePostResultatEintrag()
                {
                    PersonalNr = lTagessumme.TBenutzer.PersonalNummerDB,
                    Status = lTagessumme._BuchungsStatus.ToString(),
                    Datum = lTagessumme.Datum,
                    Sollzeit = lTagessumme.SollZeit,
                    Istzeit = lTagessumme.IstZeit,
                    Auftragszeit = lTagessumme.AuftragszeitTotal,
                    Gleitzeit = lTagessumme.GleitzeitSaldo,
                    Ferien = lTagessumme.FerienSaldo,
                    Zeitkonto3 = lTagessumme.ZK3Saldo,
                    Zeitkonto4 = lTagessumme.ZK4Saldo,
                    Zeitkonto5 = lTagessumme.ZK5Saldo,
                    Zeitkonto6 = lTagessumme.ZK6Saldo,
                    Zeitkonto7 = lTagessumme.ZK7Saldo,
                    Ruhezeit = lTagessumme.Ruhezeit,
                    Bemerkung = lTagessumme.Bemerkung,
                    Arbeitszeitregel = lTagessumme.TBenutzerAZModell?.Name,
                    FehlerIstAktiv = (lTagessumme._BuchungsStatus == BuchungsStatus.Fehler),

                    UrlaubsSaldoFormatiert = lTagessumme._UrlaubsSaldo,
                    UrlaubsTagHatMinuten = ((lTagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag == 0)
                        ? lTagessumme.FerienSaldo
                        : lTagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag),
                    UrlaubsSaldoInTagen = ((lTagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag == 0)
                        ? 1.0m
                        : Math.Round((decimal)lTagessumme.FerienSaldo / lTagessumme.TBenutzerAZModell.AnzMinutenProUrlaubstag, 3)),

                    TagesArbeitszeitRegel = lTagessumme.ColAZModell
                };

                // Entries are appended in the order SucheTagessummen returns them.
                lResultat.Datensätze.Add(lEintrag);
            }

            // The using declaration disposes the database handle when the method returns, which is
            // after all entries have been built.
            return lResultat;
        }
    }

    /// <summary>
    /// This is the request body for V1. Every field is optional at binding time, and HoleTagessumme
    /// then enforces only Von and Bis. MitarbeiterID has an internal setter, so code outside the
    /// assembly cannot assign it.
    /// </summary>
    public class TagessummePostParameter
    {
        public string? PersonalNr { get; set; }
        public List<String>? OrganisationseinheitenListe { get; set; }
        public List<Guid>? OrganisationseinheitenIDListe { get; set; }
        public Guid? MitarbeiterID { get; internal set; }
        public DateTime? Von { get; set; }
        public DateTime? Bis { get; set; }
    }

    /// <summary>
    /// Datensätze is created together with the object and can only be replaced inside the class, so
    /// callers add to it rather than assign a new list.
    /// </summary>
    public class TagessummePostResultat
    {
        public List<TagessummePostResultatEintrag> Datensätze { get; private set; } = new List<TagessummePostResultatEintrag>();
    }

    /// <summary>
    /// Each entry is a flattened view of one daily total. The int values are copied straight from
    /// TTagessumme without any unit conversion.
    /// </summary>
    public class TagessummePostResultatEintrag
    {
        public string? PersonalNr { get; set; }
        public string? Status { get; set; }
        public DateTime? Datum { get; set; }
        public int? Sollzeit { get; set; }
        public int? Istzeit { get; set; }
        public int? Auftragszeit { get; set; }
        public int? Gleitzeit { get; set; }
        public int? Ferien { get; set; }
        public int? Zeitkonto3 { get; set; }
        public int? Zeitkonto4 { get; set; }
        public int? Zeitkonto5 { get; set; }
        public int? Zeitkonto6 { get; set; }
        public int? Zeitkonto7 { get; set; }
        public int? Ruhezeit { get; set; }
        public string Bemerkung { get; set; }
        public string Arbeitszeitregel { get; set; }
        public bool FehlerIstAktiv { get; set; }
        public string UrlaubsSaldoFormatiert { get; set; }
        public decimal UrlaubsSaldoInTagen { get; set; }
        public int UrlaubsTagHatMinuten { get; set; }
        public string TagesArbeitszeitRegel { get; set; }
    }
}
