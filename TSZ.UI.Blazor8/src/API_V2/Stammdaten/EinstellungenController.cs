/*
 * Exposes the system settings over POST API/V2/Einstellungen as seven time accounts plus license
 * information. The action calls HoleSystemeinstellungen, which opens a database context, reads the
 * cached system settings and maps each account into the result list. An ApplicationException
 * becomes a 400 carrying its message, and other exceptions propagate.
 */
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.API_V1;

namespace TSZ.UI.Blazor8.API_V2.Stammdaten;
[Route("API/V2/Einstellungen")]
public class EinstellungenController : ControllerBasis
{
    [SwaggerResponse(200, Description = "Liefert die Systeminstellungen")]
    [HttpPost]
    public IActionResult POST()
    {
        try
        {
            EinstellungenPostResultat ergebnis = HoleSystemeinstellungen();
            return Ok(ergebnis);
        }
        catch (ApplicationException e)
        {
            return BadRequest(e.Message);
        }
    }

    private  EinstellungenPostResultat HoleSystemeinstellungen()
    {
        // The using declaration disposes the context when the method returns, after the settings
        // have been read.
        using var db = TSZDBFunktionen.NeueDBZumÄndern();

        EinstellungenPostResultat ergebnis = new EinstellungenPostResultat();

        var einstellungen = BcSystemeinstellungen.SystemEinstellungLesen(db).SystemEinstellungenCache;

        // Accounts 1 and 2 are always reported active, while 3 to 7 follow their ZKnSichtbar
        // flags, so a hidden account 5 still appears as Nummer 5 with Aktiv false.
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 1, Aktiv = true, Name = einstellungen.ZK1Bezeichnung, Kuerzel = einstellungen.ZK1Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 2, Aktiv = true, Name = einstellungen.ZK2Bezeichnung, Kuerzel = einstellungen.ZK2Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 3, Aktiv = einstellungen.ZK3Sichtbar, Name = einstellungen.ZK3Bezeichnung, Kuerzel = einstellungen.ZK3Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 4, Aktiv = einstellungen.ZK4Sichtbar, Name = einstellungen.ZK4Bezeichnung, Kuerzel = einstellungen.ZK4Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 5, Aktiv = einstellungen.ZK5Sichtbar, Name = einstellungen.ZK5Bezeichnung, Kuerzel = einstellungen.ZK5Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 6, Aktiv = einstellungen.ZK6Sichtbar, Name = einstellungen.ZK6Bezeichnung, Kuerzel = einstellungen.ZK6Kürzel });
        ergebnis.Zeitkonten.Add(new AntragsartPostResultatZeitkonto() { Nummer = 7, Aktiv = einstellungen.ZK7Sichtbar, Name = einstellungen.ZK7Bezeichnung, Kuerzel = einstellungen.ZK7Kürzel });

        // The license comes from the shared global data, not from the database read above.
        ergebnis.Lizenz = mGlobaleDaten.Value.Lizenz;

        return ergebnis;
    }

    public class EinstellungenPostResultat
    {
        public Cytanex.TimeSafeZeiterfassung.Common.Interfaces.ILizenzInformation Lizenz { get; internal set; }
        /// <summary>
        /// The private setter and initializer keep the list from being null, so callers append to
        /// it rather than replace it.
        /// </summary>
        public List<AntragsartPostResultatZeitkonto> Zeitkonten { get; private set; } = new List<AntragsartPostResultatZeitkonto>();
    }

    public class AntragsartPostResultatZeitkonto
    {
        public int Nummer { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The internal setters make these values assignable only within this assembly.
        /// </summary>
        public bool Aktiv { get; internal set; }
        public string Kuerzel { get; internal set; }
    }
}
