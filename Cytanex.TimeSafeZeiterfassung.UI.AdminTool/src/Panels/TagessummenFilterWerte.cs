/*
 * Holds the display switches for the daily totals view as plain public fields.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten;

    public class TagessummenFilterWerte
    {
        public bool FeiertageAnzeigen;
        public bool BuchungsstatusAnzeigen;
        public bool BuchungenAnzeigen;
        public bool AZModellAnzeigen;

        /// <summary>
        /// Depends only on BuchungenAnzeigen: true gives Buchungsstaus, false gives Ohne.
        /// BuchungsstatusAnzeigen plays no part here.
        /// </summary>
        public Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert Buchungsfarbe
        {
            get
            {
                return (this.BuchungenAnzeigen ? Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert.Buchungsstaus : Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert.Ohne);
            }
        }
    }
}
