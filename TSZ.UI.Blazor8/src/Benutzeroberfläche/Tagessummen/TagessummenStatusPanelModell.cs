/*
 * Keeps the status of the shown daily totals for the panel above the table and tells listeners
 * when it changes. The owner passes a new status and the overdue-terminal flag to SetzeStatus,
 * which stores both and raises Geändert. The Zeige... properties then derive each message from the
 * stored values, and Dispose drops all handlers.
 */
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Zustand der angezeigten Tagessummen (Fehler, offene Anträge, überfällige Terminals ...) für das
    /// Statusfeld über der Tabelle.
    /// </summary>
    public class TagessummenStatusPanelModell : IDisposable
    {
        private readonly TSZStrings mStrings;

        public TagessummenStatusPanelModell(TSZStrings pStrings)
        {
            mStrings = pStrings;
            // Starts as error free, so before the first SetzeStatus the panel shows no warning and
            // ZeigeStatusAllesOk is true.
            Status = new BcTagessummen.TSStatus { BuchungenSindFehlerfrei = true };
        }

        public event Action Geändert;

        public BcTagessummen.TSStatus Status { get; private set; }

        public bool GeräteSindÜberfällig { get; private set; }

        /// <summary>
        /// pStatus must not be null, because the Zeige... properties read its fields directly.
        /// </summary>
        public void SetzeStatus(BcTagessummen.TSStatus pStatus, bool pGeräteSindÜberfällig)
        {
            Status = pStatus;
            GeräteSindÜberfällig = pGeräteSindÜberfällig;
            // Raised only after both values are stored, so handlers always read a matching pair.
            Geändert?.Invoke();
        }

        public bool ZeigeGeräteSindÜberfällig => GeräteSindÜberfällig;

        public bool ZeigeFehlerhafteBuchungen => !Status.BuchungenSindFehlerfrei;

        public bool ZeigeOffeneAnträge => Status.AntragOffen;

        public bool ZeigeProvisorischeBuchungVorhanden => Status.ProvisorischeBuchungVorhanden;

        public bool ZeigeAbschlüsseImZeitraumVorhanden => Status.AbschlüsseImZeitraumVorhanden;

        /// <summary>
        /// True only when none of the five messages applies. Any single true flag hides the all-ok
        /// display.
        /// </summary>
        public bool ZeigeStatusAllesOk => !ZeigeGeräteSindÜberfällig && !ZeigeFehlerhafteBuchungen && !ZeigeOffeneAnträge
                                          && !ZeigeProvisorischeBuchungVorhanden && !ZeigeAbschlüsseImZeitraumVorhanden;

        public void Dispose()
        {
            // Clearing the event releases every subscriber at once, so a disposed model no longer
            // holds references to the components that listened.
            Geändert = null;
        }
    }
}
