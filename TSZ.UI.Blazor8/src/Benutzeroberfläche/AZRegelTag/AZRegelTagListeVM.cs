/*
 * Wraps one TTagesprogramm as a list row and turns its TPParameter into display strings. Each
 * column yields an empty string when its setting is off, zero or absent, so the cell stays blank
 * instead of showing a default value. mStrings supplies the translated "Ja" for rules with their
 * own code. The colour preview is rendered once per row and kept as Base64.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    /// <summary>
    /// Eine Zeile der Liste der Tages-Arbeitszeitregeln: die Regel und ihre Parameter als Text.
    /// </summary>
    public class AZRegelTagListeVM
    {
        private readonly TSZStrings mStrings;
        private string mDarstellungBild;

        public AZRegelTagListeVM(TTagesprogramm pAZRegelTag, TSZStrings pStrings)
        {
            AZRegelTag = pAZRegelTag;
            mStrings = pStrings;
        }

        public TTagesprogramm AZRegelTag { get; }

        /// <summary>
        /// Read anew from AZRegelTag on every access; every column property below depends on it
        /// being non-null.
        /// </summary>
        public TPParameter RegelParameter => AZRegelTag._TPParameter;

        public string Name => AZRegelTag.Name;

        public bool Aktiv => AZRegelTag.Aktiv;

        public string LetzteAenderung => AZRegelTag.LetzteAenderung;

        public string SollZeit => RegelParameter.SollzeitDefiniert ? RegelParameter.Sollzeit : string.Empty;

        public string MaxZeit => RegelParameter.IntMaximaleArbeitszeit > 0 ? RegelParameter.MaximaleArbeitszeit : string.Empty;

        public string AutoAbsenzZeit => RegelParameter.AutoAbsenzAktiv ? RegelParameter.AutoAbsenzIstZeit : string.Empty;

        public string AnzPausen
        {
            get
            {
                // A null list counts as 0. For example, 2 PflichtPausen and a null BezPausen give
                // "2", while 0 + 0 gives an empty cell.
                int lAnzahl = (RegelParameter.PflichtPausen?.Count ?? 0) + (RegelParameter.BezPausen?.Count ?? 0);
                return lAnzahl > 0 ? lAnzahl.ToString() : string.Empty;
            }
        }

        public string Blockzeiten => Zeitbereiche(RegelParameter.Blockzeiten);

        public string Sperrzeiten => Zeitbereiche(RegelParameter.Sperrzeiten);

        public string ProzZuschlag => RegelParameter.FixerZuschlagAktiv ? $"{RegelParameter.ProzZuschlag}%" : string.Empty;

        /// <summary>
        /// When the list is null, ?.Count is a null int?, and comparing it with 0 gives false, so a
        /// missing list also shows blank.
        /// </summary>
        public string ZuschlägeProTageszeit => RegelParameter.ZuschlägeProTageszeit?.Count > 0 ? RegelParameter.ZuschlägeProTageszeit.Count.ToString() : string.Empty;

        public string SaldoLimiten
        {
            get
            {
                // Blank only when both limits are zero. If either is set, both are shown as
                // "minimum / maximum", including a zero one.
                if (RegelParameter.IntSaldoLimite == 0 && RegelParameter.IntSaldoLimiteMinmum == 0)
                {
                    return string.Empty;
                }
                return $"{RegelParameter.SaldoLimiteMinimum} / {RegelParameter.SaldoLimite}";
            }
        }

        public string VorholzeitMaximalwert => RegelParameter.Vorholzeit ? RegelParameter.VorholzeitMaximalwert : string.Empty;

        public string EigeneRegel => string.IsNullOrWhiteSpace(RegelParameter.KundenspezRegelCode) ? string.Empty : mStrings["Ja"];

        /// <summary>
        /// Farbbild der Regel (zweifarbig schraffiert), einmal erzeugt.
        /// </summary>
        public string DarstellungBild
        {
            get
            {
                // The image is built only on first access and reused for later renders of the same
                // row.
                if (mDarstellungBild == null)
                {
                    // -1 stands in when no colour code is set. The second colour falls back to the
                    // first, so a rule with one colour gets a single-coloured hatched image.
                    int lFarbe = RegelParameter.FarbCode ?? -1;
                    int lFarbe2 = RegelParameter.FarbCode2 ?? lFarbe;
                    System.Drawing.Image lBild = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert(lFarbe, lFarbe2, 16);
                    mDarstellungBild = IconLogik.ConvertBitmapToBase64(lBild);
                }
                return mDarstellungBild;
            }
        }

        /// <summary>
        /// Returns empty for a null or empty list. Otherwise ranges A–B and C–D become "A-B, C-D".
        /// </summary>
        private static string Zeitbereiche(List<Zeitbereich> pBereiche)
        {
            if (pBereiche == null || pBereiche.Count == 0)
            {
                return string.Empty;
            }
            return string.Join(", ", pBereiche.Select(b => $"{b._Von}-{b._Bis}"));
        }
    }
}
