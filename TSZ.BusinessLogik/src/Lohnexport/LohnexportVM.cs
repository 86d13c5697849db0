/*
 * Holds one payroll-export row: an employee, a cost center, a payroll type and the minutes booked.
 * The constructor derives the hours and the display texts. Anteil, this row's percentage of the
 * employee's total, is set afterwards through SetzeTotalFürMitarbeiter.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.BusinessLogik.Lohnexport;

public class LohnexportVM 
{
    public readonly TBenutzer _Mitarbeiter;
    public readonly TKostenstelle _Kostenstelle;
    public readonly TLohnart _Lohnart;

    public readonly int? _TotalMinuten;


    public LohnexportVM(TBenutzer pMitarbeiter, TKostenstelle pKostenstelle, int? pTotalMinuten, TLohnart pLohnart)
    {
        _Mitarbeiter = pMitarbeiter;
        _Kostenstelle = pKostenstelle;
        _Lohnart = pLohnart;

        _TotalMinuten = pTotalMinuten;

        // Minutes are converted to decimal hours: 450 gives 7.5. Null minutes give 0 here, while
        // _TotalMinuten stays null.
        Stunden = (decimal)pTotalMinuten.GetValueOrDefault() / 60;

        if (_Kostenstelle == null)
        {
            Kostenstelle = "- - -";
        }
        else
        {
            // The display text is "Nummer - Bezeichnung", for example "4100 - Werkstatt".
            Kostenstelle = _Kostenstelle?.Nummer + " - " + _Kostenstelle?.Bezeichnung;
        }

        if (pLohnart == null)
        {
            Lohnart = "- - -";
        }
        else
        {
            Lohnart = pLohnart._Beschreibung;
        }
    }



    public string Mitarbeiter => _Mitarbeiter?._Name;
    public string PersonalNr => _Mitarbeiter?.PersonalNummer;


    /// <summary>
    /// Für die Anzeige
    /// </summary>
    public string Lohnart { get; private set; }


    public decimal Stunden { get; private set; }


    /// <summary>
    /// Anteil becomes null when the employee total is null or zero, which avoids dividing by zero,
    /// or when this row has no minutes. Otherwise it is 100 × own minutes / total: 90 of 360 gives
    /// 25.
    /// </summary>
    internal void SetzeTotalFürMitarbeiter(int? pTotalFürMitarbeiter)
    {
        if (pTotalFürMitarbeiter == null)
        {
            Anteil = null;
            return;
        }

        decimal? vAnteil;

        if (pTotalFürMitarbeiter == 0)
        {
            Anteil = null;
            return;
        }
        else
        {
            if (_TotalMinuten == null)
            {
                Anteil = null;
                return;
            }

            vAnteil = 100m * _TotalMinuten / pTotalFürMitarbeiter;
        }


        // vAnteil is never null at this point, so GetValueOrDefault does not alter the value.
        Anteil = vAnteil.GetValueOrDefault();
    }

    public decimal? Anteil { get; set; }

    public string AnteilInProzent
    {
        get
        {
            if (Anteil == null)
            {
                return "- - -";
            }
            // N2 formats with the current culture's separators, so 25 becomes "25.00%" or
            // "25,00%".
            return Anteil.Value.ToString("N2") + "%";
        }
    }

    public string Kostenstelle { get; private set; }
}
