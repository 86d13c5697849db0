/*
 * Plain data holder with public fields for a dashboard snapshot: presence flag, today's times and
 * balances as preformatted strings, an optional from–to period, and a booking type. Being a
 * struct, it is copied on assignment, so edits to a copy never reach the original.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
  public struct CockpitDaten
  {
    public bool FehlerVorhanden;
    public bool IstAnwesend;
    public DateTime? AnAbwesendSeit;
    public string LetzteStempelFunktion;
    public string HeuteIstZeit;
    public string HeuteSollZeit;
    public string HeuteDifferenz;
    public string GZSaldo;
    public string ZK3Saldo;
    public string ZK4Saldo;
    public string ZK5Saldo;
    public string ZK6Saldo;
    public string ZK7Saldo;
    public DateTime? AntragVon;
    public DateTime? AntragBis;
    public string Urlaubssaldo;
    public string UrlaubRestanspruch;

    public TBuchungsArt BuchungsArt;

    /// <summary>
    /// Not nullable, unlike the dates above, so an unset value reads as DateTime.MinValue.
    /// </summary>
    public DateTime PerDatum;
  }
}
