using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using TSZ.UI.Blazor8.API_V1;

namespace TSZ.UI.Blazor8.API_V2;

public class TagessummePostParameter
{
    public List<Guid> OrganisationseinheitenIDListe { get; set; }
    public Guid? MitarbeiterID { get; set; }
    public DateTime? Von { get; set; }
    public DateTime? Bis { get; set; }
}

public class TagessummePostResultat
{
    public List<TagessummePostResultatEintrag> Datensätze { get; private set; } = new List<TagessummePostResultatEintrag>();
}

public class TagessummePostResultatEintrag
{
    public string PersonalNr { get; set; }
    public string Status { get; set; }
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
    public Guid MitarbeiterID { get; set; }
}
