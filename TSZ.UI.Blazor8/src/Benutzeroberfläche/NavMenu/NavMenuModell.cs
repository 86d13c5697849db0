/*
 * Decides which navigation menu entries the current user may see, deriving each flag from the
 * permission levels in the shared TSZKontext and, for some entries, from licensed modules. Group
 * flags such as ZeitkontrolleSichtbar and ÜbersichtenSichtbar are true when any of their child
 * entries is visible, so a group appears only if it has something to show. A timer started by
 * AktiviereAktualiserungAnträge and stopped by Dispose periodically raises the context's
 * request-change notification. AktualisiereAnzahlAnträge separately counts pending requests for
 * the badge that AnzahlAnträgeSichtbar controls.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.NavMenu
{
    public class NavMenuModell
    {
        private TSZKontext mKontext;
        /// <summary>
        /// Null until AktiviereAktualiserungAnträge runs, and null again after Dispose; the null
        /// check there treats it as the marker for an active timer.
        /// </summary>
        private System.Timers.Timer mTimer;

        public Berechtigung Berechtigungen => mKontext.Berechtigungen;

        public NavMenuModell(TSZKontext pKontext)
        {
            mKontext = pKontext;
        }

        public void Dispose()
        {
            mTimer?.Stop();
            mTimer?.Dispose();
            mTimer = null;
        }

        /// <summary>
        /// Only the first call starts a timer, and later calls keep the existing interval. Elapsed
        /// is raised on a thread-pool thread, so OnAnträgeGeändert runs outside the UI thread.
        /// </summary>
        public void AktiviereAktualiserungAnträge(int pIntervallInSekunden)
        {
            if (mTimer != null)                return;

            // Seconds are converted to milliseconds, so 30 gives 30000. A value of zero or less
            // makes the Timer constructor throw.
            mTimer = new(pIntervallInSekunden * 1000);
            mTimer.Elapsed += (a, b) =>
            {
                mKontext.OnAnträgeGeändert();
            };
            mTimer.Enabled = true;
        }

        public bool ZeitkontrolleSichtbar => ZeiteinträgeSichtbar || BuchungenSichtbar || BuchungsrapportSichtbar || TagessummenSichtbar;

        public bool ÜbersichtenSichtbar => AnwesenheitSichtbar || BuchungsübersichtSichtbar || AnträgeSichtbar || JahresübersichtSichtbar || PlanungsansichtSichtbar || DienstpläneSichtbar;

        public bool LohnexportSichtbar => mKontext.GD.Lizenz.ModulLohnexport && PersonalVollzugriff;
        public bool LohnartenSichtbar => mKontext.GD.Lizenz.ModulLohnexport && StammdatenSichtbar;

        public bool WebterminalSichtbar => Berechtigungen.WebStempeln > 0;
        public bool AnwesenheitSichtbar => Berechtigungen.WebAnwesenheitsübersicht > 0;
        public bool ZeiteinträgeSichtbar => Berechtigungen.WebZeiteinträge > 0;
        public bool BuchungenSichtbar => Berechtigungen.WebBuchungenBearbeiten > 0 || Berechtigungen.WebFremdeBuchungenBearbeiten > 0;
        public bool TagessummenSichtbar => Berechtigungen.WebTagessummen > 0;
        public bool BuchungsübersichtSichtbar => Berechtigungen.WebBuchungsübersicht > 0;
        public bool AnträgeSichtbar => Berechtigungen.WebAnträge > 0;
        public bool BuchungsrapportSichtbar => Berechtigungen.WebEigeneRapportieren > 0 || Berechtigungen.WebFremdeRapportieren > 0;
        public bool PlanungsansichtSichtbar
        {
            get
            {
                // Without the planning module licence the entry stays hidden, whatever the user's
                // permissions are.
                if (!mKontext.GD.Lizenz.ModulPlanung)                    return false;

                var lSichtbar = Berechtigungen.WebPlanungsansicht > 0
                                || Berechtigungen.Einsatzplanung >= RechtEinsatzplanung.PlanenGemässListe;

                return lSichtbar;
            }
        }

        public bool DienstpläneSichtbar
        {
            get
            {
                if (!mKontext.GD.Lizenz.ModulPlanung)                    return false;

                return StammdatenSichtbar;
            }
        }

        /// <summary>
        /// These comparisons use the enums' underlying values: &gt; KeinZugriff means any access,
        /// while &gt;= Vollzugriff means full access only.
        /// </summary>
        public bool PersonalSichtbar => Berechtigungen.Personal > RechtAufPersonal.KeinZugriff;
        public bool PersonalVollzugriff => Berechtigungen.Personal >= RechtAufPersonal.Vollzugriff;

        public bool StammdatenSichtbar => Berechtigungen.Arbeitsmodell > Recht.KeinZugriff;


        public bool SystemSichtbar => Berechtigungen.System > Recht.KeinZugriff;

        public bool JahresübersichtSichtbar => Berechtigungen.WebJahresübersicht > RechtJahresübersichtImWeb.KeinZugriff;

        public bool AufträgeSichtbar
        {
            get
            {
                if (!mKontext.GD.Lizenz.ModulAuftragszeiten)                        return false;

                return Berechtigungen.Auftragszeiten >= RechtAufAuftragszeiten.Vollzugriff;
            }
        }

        /// <summary>
        /// Stays 0 until AktualisiereAnzahlAnträge sets it. The early returns there keep the
        /// previous count.
        /// </summary>
        internal int AnzahlAnträge { get; private set; } = 0;

        internal bool AnzahlAnträgeSichtbar => AnzahlAnträge > 0;

        public void AktualisiereAnzahlAnträge()
        {
            // With no context, no global data or no signed-in employee there is nothing to count,
            // so the previous count is kept.
            if (mKontext?.GD?.AngemeldeterMitarbeiter is null)
                return;

            if (!AnträgeSichtbar)                return;
            
            using TSZDB lDB = TSZDBFunktionen.NeueDB();

            // Uses a TSZDB instance created just above, which the using declaration disposes when
            // the method returns. Only the number of pending requests returned is kept.
            var lAnträge = BcAntrag.SuchePendenteAnträgeImWeb(lDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
            AnzahlAnträge = lAnträge.Count;
        }
    }
}
