/*
 * Finds the employees whose stored fingerprints match a probe fingerprint and returns them best
 * match first. SucheMitarbeiter asks ErzeugeFingerabdruckListe for one candidate per non-empty
 * stored fingerprint of the probe's version, scores each candidate with Vergleichen, drops those
 * below the minimum and sorts the rest by score. Vergleichen handles two native matchers. V2007
 * pairs are stepped through AvzMatch levels 0 to 9, giving a 0–100 score. V2006 pairs use the raw
 * MXIdentify result.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation
{
    internal static class BcFingerabdruckVergleich
    {
        /// <summary>
        /// DLLimport AvzMatch
        /// </summary>
        /// <param name="pFeaturePuffer256Bytes1">Pointer auf Feature Puffer für FP 1</param>
        /// <param name="pFeaturePuffer256Bytes2">Pointer auf Feature Puffer für FP 2</param>
        /// <param name="pMatchingLevel">MatchingLevel</param>
        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzMatch(byte[] pFeaturePuffer256Bytes1, byte[] pFeaturePuffer256Bytes2, uint pMatchingLevel);


        /// <summary>
        /// Its return value is used unchanged as the score for a pair of V2006 fingerprints, so it
        /// is compared directly against the minimum score.
        /// </summary>
        [DllImport("MXOTDLL.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int MXIdentify(byte[] pFeatures1, byte[] pFeatures2);


        /// <summary>
        /// One comparison candidate; Score is -1 from creation until SucheMitarbeiter overwrites it
        /// with the comparison result.
        /// </summary>
        private class FingerabdruckScore
        {
            public int Score;
            public Fingerabdruck Fingerabdruck;
            public TBenutzer Mitarbeiter;

            public FingerabdruckScore(int pScore, TBenutzer pMitarbeiter, string pFingerabdruckAlsString)
            {
                Score = pScore;
                Fingerabdruck = new Fingerabdruck(pFingerabdruckAlsString);
                Mitarbeiter = pMitarbeiter;
            }
        }

        /// <summary>
        /// Builds candidates only from the stored fingerprints of the requested version; for any
        /// other version value the switch adds nothing and the list stays empty.
        /// </summary>
        private static List<FingerabdruckScore> ErzeugeFingerabdruckListe(List<TBenutzer> pMitarbeiterListe,
                                                                          Fingerabdruck.FingerpintVersion pVersion)
        {
            var lResultat = new List<FingerabdruckScore>();

            foreach (var lMitarbeiter in pMitarbeiterListe)
            {
                switch (pVersion)
                {
                    case Fingerabdruck.FingerpintVersion.V2006:
                        NeuerScore(lResultat, lMitarbeiter, lMitarbeiter.Fingerabdruck1V2006);
                        NeuerScore(lResultat, lMitarbeiter, lMitarbeiter.Fingerabdruck2V2006);
                        break;
                    case Fingerabdruck.FingerpintVersion.V2007:
                        NeuerScore(lResultat, lMitarbeiter, lMitarbeiter.Fingerabdruck1V2007);
                        NeuerScore(lResultat, lMitarbeiter, lMitarbeiter.Fingerabdruck2V2007);
                        break;
                }
            }
            return lResultat;

        }

        /// <summary>
        /// Empty or null fingerprint strings are skipped, so an employee contributes zero, one or
        /// two candidates.
        /// </summary>
        private static void NeuerScore(List<FingerabdruckScore> pResultat, TBenutzer pMitarbeiter, string pFingerabdruck)
        {
            if (!string.IsNullOrEmpty(pFingerabdruck))
                pResultat.Add(new FingerabdruckScore(-1, pMitarbeiter, pFingerabdruck));
        }


        /// <summary>
        /// Methode um einen Fingerabdruck mit bestehenden Fingerabdrücken abzugleichen.
        /// </summary>
        /// <param name="pFingerabdruck">Vergleichs-Fingerabdruck</param>
        /// <param name="pMindestScore">Angabe in Prozent</param>
        internal static List<TBenutzer> SucheMitarbeiter(Fingerabdruck pFingerabdruck, List<TBenutzer> pMitarbeiterListe, int pMindestScore = 50)
        {
            // A null probe yields null rather than an empty list, so callers must handle both.
            if (pFingerabdruck == null)
                return null;

            // Candidates are picked by the probe's version, so V2006 probes are scored only
            // against V2006 strings and V2007 probes only against V2007 strings.
            List<FingerabdruckScore> lAlleScores = ErzeugeFingerabdruckListe(pMitarbeiterListe, pFingerabdruck.Version);

            for (int i = 0; i < lAlleScores.Count; i++)
            {
                var lScore = lAlleScores[i];
                lScore.Score = Vergleichen(pFingerabdruck, lScore.Fingerabdruck);
            }

            // An employee whose two fingerprints both reach the minimum appears twice in the
            // result, once per finger.
            return lAlleScores.Where(lScore => lScore.Score >= pMindestScore).OrderByDescending(lScore => lScore.Score).Select(lScore => lScore.Mitarbeiter).ToList();
        }

        private static int Vergleichen(Fingerabdruck p1, Fingerabdruck p2)
        {
            if (p1.Version == Fingerabdruck.FingerpintVersion.V2007 && p2.Version == Fingerabdruck.FingerpintVersion.V2007)
            {
                // The score is ten times the first level that fails. Example: levels 0–5 match and
                // level 6 fails, giving 60. A failure at level 0 gives 0, and passing all ten
                // levels gives 100. With the default minimum of 50, levels 0–4 must match.
                for (uint lLevel = 0; lLevel <= 9; lLevel++)
                {
                    if (!VergleichenMitLevel(p1, p2, lLevel))
                        return (int)lLevel * 10;
                }
                return 100;
            }
            if (p1.Version == Fingerabdruck.FingerpintVersion.V2006 && p2.Version == Fingerabdruck.FingerpintVersion.V2006)
            {
                return MXIdentify(p1.AlsBinärDaten, p2.AlsBinärDaten);
            }

            // Pairs of mixed or other versions score 0, which falls below any positive minimum.
            return 0;
        }

        private static bool VergleichenMitLevel(Fingerabdruck p1, Fingerabdruck p2, uint pLevel)
        {
            int lErgebnis = AvzMatch(p1.AlsBinärDaten, p2.AlsBinärDaten, pLevel);
            // A result of 1 means no match at this level. A result of 2 aborts the whole search
            // with an exception. Every other value counts as a match.
            switch (lErgebnis)
            {
                case 1:
                    return false;
                case 2:
                    throw new System.Exception("OA99 System Error");
                default:
                    return true;
            }
        }
    }
}
