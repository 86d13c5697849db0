/*
 * Read-only view of license data: status, customer, validity, user count, product number, enabled
 * modules and key.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using System;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
  public interface ILizenzInformation
  {
    TLizenzStatus LizenzStatus { get; }

    String KundenName { get; }
    Boolean UnlimitiertGültig { get; }
    /// <summary>
    /// Non-nullable, so it always returns a date; UnlimitiertGültig distinguishes unlimited
    /// licenses.
    /// </summary>
    DateTime GültigBis { get; }

    int AnzahlUser { get; }

    int ProduktNummer { get; }

    Boolean ModulPersonalzeiten { get; }
    Boolean ModulAuftragszeiten { get; }
    Boolean ModulPlanung { get; }
    Boolean ModulLohnexport { get; }

    String Key { get; }
  }
}
