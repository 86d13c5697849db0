using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcÜbersichten
    {
        public enum BuchungsfarbeWert
        {
            Keine,
            Buchungsfarbe,
            AnAbwesend,
            // Names other parts use for a value above (aliases, the same value).
            None = Keine,
            Ohne = Keine,
            NurSollzeit = Keine,
            Tagesart = Keine,
            Symbol = Keine,
            Standard = Buchungsfarbe,
            Buchungsstaus = Buchungsfarbe,
            WieBuchung = Buchungsfarbe,
            Arbeitszeit = Buchungsfarbe,
            Farbe = Buchungsfarbe,
            IstUndSollZeitMitBuchungen = Buchungsfarbe,
            Anwesenheit = AnAbwesend,
            IstUndSollZeitOhneBuchungen = AnAbwesend,
        }

        /// <summary>
        /// -1 stands for "no colour" throughout this class and is also used as white.
        /// </summary>
        private const int mFarbCodeWeiss = -1;

        #region Öffentliche Methoden

        /// <summary>
        /// Liefert die Informationen für den Infostring
        /// </summary>
        /// <param name="pBuchungen"></param>
        /// <param name="pFeiertag"></param>
        /// <param name="pTagesprogramm"></param>
        /// <param name="pDienstplan"></param>
        /// <param name="pToolTipFürBuchungen"></param>
        /// <param name="pToolTipFürModell"></param>
        /// <param name="pToolTipFürFeiertage"></param>
        public static string BestimmeÜbersichtsTooltip(List<TBuchung> pBuchungen, string pFeiertag, string pTagesprogramm, string pDienstplan, bool pTooltipFürBuchungen, bool pTooltipFürModell, bool pTooltipFürFeiertage)
        {
            var xStringBuilder = new System.Text.StringBuilder();

            // Shift plan text is in square brackets; holiday and day programme in braces.
            if (pTooltipFürModell && pDienstplan.HatInhalt())
                xStringBuilder.AppendLine("[" + pDienstplan + "]");

            if (pTooltipFürBuchungen)
            {
                var xBuchungen = BestimmeToolTipFürBuchungen(pBuchungen).Trim();
                if (xBuchungen.HatInhalt())
                    xStringBuilder.AppendLine(xBuchungen);
            }

            if (pTooltipFürFeiertage && pFeiertag.HatInhalt())
                xStringBuilder.AppendLine("{" + pFeiertag + "}");

            // The day programme line is added even when it is empty, giving an empty "{}" line.
            if (pTooltipFürModell)
                xStringBuilder.AppendLine("{" + pTagesprogramm + "}");
            return xStringBuilder.ToString();
        }

        /// <summary>
        /// Liefert die Beschreibung der Buchungen für den Tooltip
        /// </summary>
        /// <param name="pBuchungen"></param>
        private static string BestimmeToolTipFürBuchungen(List<TBuchung> pBuchungen)
        {
            // A null list yields no booking lines; an empty list gives the same result.
            if (pBuchungen == null) return string.Empty;

            var xBuchungen = new List<string>();
            foreach (var xBuchung in pBuchungen.Where(lBuchung => !lBuchung.Geloescht).OrderBy(lBuchung => lBuchung.Kommt))
            {
                string xBuchungVon = "";
                // Bookings with start and end show a time range, the rest show their duration in
                // minutes.
                if (xBuchung.HatStartUndStop)
                    xBuchungVon = xBuchung._Kommt + " - " + xBuchung._Geht;
                else
                    xBuchungVon = xBuchung.BerechneteDauer.MinutenToString(false, false);
                if (xBuchung._BuchungsStatus == Konstanten.BuchungsStatus.Fehlerbuchungen_gesetzt)
                    xBuchungen.Add("'" + xBuchung.TBuchungsArt.Name + "' " + xBuchung.TFehlerArt?.Beschreibung + " " + xBuchungVon);
                else
                    xBuchungen.Add("'" + xBuchung.TBuchungsArt.Name + "' " + xBuchungVon);
            }

            return String.Join(Environment.NewLine, xBuchungen);
        }

        /// <summary>
        /// Generiert ein Bild das dem übergebenen Parametern entspricht.
        /// </summary>
        /// <param name="pBildParameter"></param>
        /// <param name="pSeitenlänge"></param>
        public static System.Drawing.Image GeneriereBild(BildParameter pBildParameter, int pSeitenlänge)
        {
            System.Drawing.Image xVordergrundBild = null;
            System.Drawing.Image xHintergrundBild = null;

            Int32 xFirstColor = pBildParameter.Farbe1 ?? mFarbCodeWeiss;
            // A missing second colour falls back to the first, so one colour fills the whole day;
            // both missing gives -1.
            Int32 xSecondColor = pBildParameter.Farbe2 ?? pBildParameter.Farbe1 ?? mFarbCodeWeiss;

            if (pBildParameter.Symbol.HatInhalt())
                xVordergrundBild = Properties.Resources.ResourceManager.GetObject(pBildParameter.Symbol) as System.Drawing.Image;

            if (pBildParameter.Schraffur)
                xHintergrundBild = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert(xFirstColor, xSecondColor, pSeitenlänge);
            else
                xHintergrundBild = BcBitmaps.ErzeugeZweifarbigeTagesdarstellung(xFirstColor, xSecondColor, pSeitenlänge);

            return BcBitmaps.LegeBilderAufeinander(xVordergrundBild, xHintergrundBild);
        }

        /// <summary>
        /// Bestimmt die Farben für die Darstellung der Tagesübersichten
        /// </summary>
        /// <param name="pBuchungen"></param>
        private static Tuple<int, int> BestimmeFarben(IEnumerable<TBuchung> pBuchungen)
        {
            int xFarbe;

            //Initialisierung des ersten Farbwertes mit Farbe des früheste Buchungen ohne Start und Ende
            xFarbe = BestimmeEindeutigeFarbe(pBuchungen.Where(o => !o.Geloescht && o.Kommt == null && o.Geht == null));
            int xFarbCode1 = xFarbe;
            int xFarbCode2 = xFarbe;

            //Den ersten Farbwert ggf. mit Farbe der frühesten Buchung mit Start und einem Stop "The erly birds should have it..."
            xFarbe = BestimmeEindeutigeFarbe(pBuchungen.Where(o => !o.Geloescht && o.Kommt < 750));
            // A half is only overwritten when a single clear colour or mixed grey was found, never
            // by "no colour".
            if (xFarbe != mFarbCodeWeiss)
                xFarbCode1 = xFarbe;

            //Den zweiten Farbwert ggf. mit Farbe der letzten Buchung mit Start und einem Stop überschreiben
            xFarbe = BestimmeEindeutigeFarbe(pBuchungen.Where(o => !o.Geloescht && o.Geht > 750));
            if (xFarbe != mFarbCodeWeiss)
                xFarbCode2 = xFarbe;

            return new Tuple<int, int>(xFarbCode1, xFarbCode2);
        }

        /// <summary>
        /// Bestimmt die einzige Buchungsfarbe der übergebenen Buchungen
        /// </summary>
        /// <param name="pBuchungen"></param>
        private static int BestimmeEindeutigeFarbe(IEnumerable<TBuchung> pBuchungen)
        {
            //Die Liste der gefundenen Farben wird hier immer auf ihre Elemente untersucht(uneindeutig=2; Keine-1)
            var xFarben = pBuchungen.Where(lBu => lBu.TBuchungsArtDB.FarbCode != mFarbCodeWeiss)
                                                  .Select(lBu => lBu.TBuchungsArtDB.FarbCode).Distinct();

            switch (xFarben.Count())
            {
                case 0:
                    return mFarbCodeWeiss;//keine
                case 1:
                    return xFarben.First();
                default:
                    // Two or more distinct colours collapse to light grey.
                    return Color.LightGray.ToArgb();//uneindeutig
            }
        }

        /// <summary>
        /// Bestimmt den Bildparameter als Entscheidungsgrundlage für die Tagesauswertung
        /// </summary>
        /// <param name="pBuchungen"></param>
        public static BildParameter BestimmeBildParameter(List<TBuchung> pBuchungen, string pFeiertag, TTagesprogramm pTagesprogramm, bool pAZModellAnzeigen, BuchungsfarbeWert pBuchungsfarben, bool pBuchungsstatusAnzeigen, bool pFeiertageAnzeigen)
        {
            //Symbol auf Tag bestimmen
            var xTagesparameter = new BildParameter();
            xTagesparameter.Symbol = BestimmeSymbol(pBuchungen, pFeiertag, pBuchungsstatusAnzeigen, pFeiertageAnzeigen);
            SetzeBildParameterHintergrund(xTagesparameter, pBuchungen, pTagesprogramm, pBuchungsfarben, pAZModellAnzeigen);
            return xTagesparameter;
        }

        /// <summary>
        /// Bestimmt die Farbregeln für die Übersicht anhand der vorhanden Buchungen
        /// </summary>
        /// <param name="pParameter"></param>
        /// <param name="pBuchungen"></param>
        /// <param name="pTagesprogramm"></param>
        /// <param name="pBuchungsFarbe"></param>
        /// <param name="pAZModellAnzeigen"></param>
        private static void SetzeBildParameterHintergrund(BildParameter pParameter, List<TBuchung> pBuchungen, TTagesprogramm pTagesprogramm, BuchungsfarbeWert pBuchungsFarbe, bool pAZModellAnzeigen)
        {
            switch (pBuchungsFarbe)
            {
                case BuchungsfarbeWert.Buchungsfarbe:
                    var xFarben = BestimmeFarben(pBuchungen);
                    pParameter.Farbe1 = xFarben.Item1;
                    pParameter.Farbe2 = xFarben.Item2;
                    pParameter.Schraffur = false;
                    // The working-time model colour is used only when both halves came out white.
                    if (pParameter.Farbe1 != mFarbCodeWeiss || pParameter.Farbe2 != mFarbCodeWeiss)
                        return;//kein weiterer Durchgang wenn die Buchungsfarben greifen
                    goto case BuchungsfarbeWert.Keine;//Durchgang 2: Farbe von AZModell

                case BuchungsfarbeWert.AnAbwesend:
                    var xFarbe = BestimmeAnAbwesendFarbe(pBuchungen);
                    // Color.White.ToArgb() is not -1, so this always returns here and never falls
                    // through to the model colour.
                    pParameter.Farbe1 = pParameter.Farbe2 = xFarbe.ToArgb();
                    pParameter.Schraffur = false;
                    if (pParameter.Farbe1 != mFarbCodeWeiss || pParameter.Farbe2 != mFarbCodeWeiss)
                        return;//kein weiterer Durchgang wenn die Buchungsfarben greifen
                    goto case BuchungsfarbeWert.Keine;//Durchgang 2: Farbe von AZModell

                case BuchungsfarbeWert.Keine:
                    if (pAZModellAnzeigen)
                    {
                        // Without a day programme both colours become null and the image later
                        // falls back to white.
                        pParameter.Farbe1 = pTagesprogramm?._TPParameter.FarbCode;
                        pParameter.Farbe2 = pTagesprogramm?._TPParameter.FarbCode2;
                        // Model colours are drawn hatched so they stand apart from booking
                        // colours.
                        pParameter.Schraffur = true;
                    }
                    return;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Ermittelt die Farbe für die An-/Abwesenheit
        /// </summary>
        /// <param name="pBuchungen"></param>
        private static Color BestimmeAnAbwesendFarbe(List<TBuchung> pBuchungen)
        {
            // One absent booking is enough to make the day red, even if other bookings count as
            // present; deleted bookings are ignored.
            if (pBuchungen.Where(lBu => !lBu.Geloescht && !lBu.TBuchungsArtDB.AlsAnwesendAnzeigen).Any())
                return Color.Red;
            else if (pBuchungen.Where(lBu => !lBu.Geloescht && lBu.TBuchungsArtDB.AlsAnwesendAnzeigen).Any())
                return Color.Green;
            else
                return Color.White; //ohne Buchungen bleibt der Tag weiß
        }

        /// <summary>
        /// Bestimmt das zu anzuzeigende Symbol
        /// </summary>
        /// <param name="pBuchungen"></param>
        /// <param name="pFeiertag"></param>
        /// <param name="pBuchungsstatusAnzeigen"></param>
        /// <param name="pFeiertageAnzeigen"></param>
        private static string BestimmeSymbol(List<TBuchung> pBuchungen, string pFeiertag, bool pBuchungsstatusAnzeigen, bool pFeiertageAnzeigen)
        {
            if (pBuchungsstatusAnzeigen)
            {
                var xStatus = BestimmeBuchungsStatus(pBuchungen);

                switch (xStatus)
                {
                    case Konstanten.BuchungsStatus.OK:
                    // With no problem status the holiday symbol may still be shown.
                    case Konstanten.BuchungsStatus.NUll:
                        break;
                    case Konstanten.BuchungsStatus.Buchungen_fehlen:
                        return "caution_16";
                    case Konstanten.BuchungsStatus.Buchungen_manuell_vorgenommen:
                        return "caution_edit_16";
                    case Konstanten.BuchungsStatus.Buchungen_gesichert:
                        return "executive_16";
                    case Konstanten.BuchungsStatus.Fehlerbuchungen_gesetzt:
                        return "remove_16";
                    default:
                        // A status added to the enum without a symbol here throws at runtime.
                        throw new NotSupportedException();
                }
            }

            // A status symbol always takes precedence over the holiday symbol.
            if (pFeiertageAnzeigen && pFeiertag.HatInhalt())
                return "home_16";

            return null;
        }

        /// <summary>
        /// Bestimmt den zuletzt aufgetretenen Buchungsstatus aus den übergebenen Buchungen per Wertzuweisung
        /// </summary>
        /// <param name="pBuchungen"></param>
        private static Konstanten.BuchungsStatus BestimmeBuchungsStatus(List<TBuchung> pBuchungen)
        {
            // The status with the highest enum value wins, so the order of the enum values decides
            // priority, not when the booking was made.
            Konstanten.BuchungsStatus xStatus = Konstanten.BuchungsStatus.NUll;

            foreach (var xBuchung in pBuchungen)
                if (!xBuchung.Geloescht && xBuchung._BuchungsStatus > xStatus)
                    xStatus = xBuchung._BuchungsStatus;
            return xStatus;
        }
        #endregion Öffentliche Methoden
    }
}
