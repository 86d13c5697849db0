/*
 * Derives target working times in minutes. The weekly total is the sum of the target times of a
 * work-time model's seven day programs, and the second method expresses one target time as a
 * percentage of a system-wide target.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;


namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcAZModell
    {
        /// <summary>
        /// Errechnet die Wochensollzeit eines Arbeitszeitmodells
        /// </summary>
        /// <param name="pAZModell"></param>
        /// <returns>Die Sollzeit in Minuten</returns>
        public static int BerechneWochensollzeitVonAZModell (TBenutzerArbeitszeitModell pAZModell)
        {
            if (pAZModell == null)
            {
                throw new ArgumentNullException(nameof(pAZModell));
            }
            // All seven day programs and their parameters must be set; a missing one fails here
            // rather than counting as zero.
            return pAZModell.ProgrammMontag._TPParameter.IntSollzeit +
                pAZModell.ProgrammDienstag._TPParameter.IntSollzeit +
                pAZModell.ProgrammMittwoch._TPParameter.IntSollzeit +
            pAZModell.ProgrammDonnerstag._TPParameter.IntSollzeit +
                pAZModell.ProgrammFreitag._TPParameter.IntSollzeit +
                pAZModell.ProgrammSamstag._TPParameter.IntSollzeit +
                pAZModell.ProgrammSonntag._TPParameter.IntSollzeit;
        }

        public static decimal? RechneProzenteAus(int pSollZeit, int? pSystemSollZeit)
        {
            // A zero or missing system target yields null instead of a percentage, so no division
            // by zero can occur.
            if (pSystemSollZeit == 0)
            {
                return null;
            }
            if (!pSystemSollZeit.HasValue)
            {
                return null;
            }

            decimal lSollZeitDecimal = Convert.ToDecimal(pSollZeit);
            decimal lSystemSollZeitDecimal = Convert.ToDecimal(pSystemSollZeit);
            // Example: 1000 against 2400 minutes gives 41.666…, which rounds to 41.7.
            decimal Prozente = (lSollZeitDecimal * 100.0m) / lSystemSollZeitDecimal;
            return Math.Round(Prozente, 1);
        }

    }
}
