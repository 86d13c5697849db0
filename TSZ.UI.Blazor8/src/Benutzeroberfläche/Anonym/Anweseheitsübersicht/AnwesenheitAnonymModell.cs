/*
 * Model behind an anonymous attendance overview that needs no login but does require a SecID query
 * parameter. The constructor compares SecID with the configured web client ID. Only on a match
 * does it read the requested org-unit names, start a 60-second timer and load attendances at once.
 * Each refresh opens a writable database, rebuilds and saves bookings with regard to overdue
 * devices, gathers the active employees of the requested org units, and loads their attendances at
 * the current clock time ordered by employee sort order. It then turns them into tile models and
 * raises Geändert. The timer pauses during each refresh and always resumes afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Microsoft.Extensions.Primitives;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anwesenheit;
using TSZ.UI.Blazor8.Logik;
using Timer = System.Timers.Timer;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anonym.Anweseheitsübersicht
{
    public class AnwesenheitAnonymModell
    {
        private Timer                            mAktualisierungstimer;
        private readonly TSZKontext              mKontext;
        private TSZStrings                       Strings;

        /// <summary>
        /// When false, the tile list stays empty and the timer is never enabled.
        /// </summary>
        public bool               SicherheitsIDIstGesetzt { get; private set; }

        public event Action? Geändert;

        /// <summary>
        /// An entry of "*" stands for all org units; an empty array means no org unit, and
        /// therefore no tiles.
        /// </summary>
        private string[] mOENamen = Array.Empty<string>();

        public List<AnwesenheitKachelModell> AnwesenheitsKachelnModelle { get; set; } = new();

        #region Konstruktor

        public AnwesenheitAnonymModell(TSZKontext pKontext, TSZStrings pStrings, NavigationManager pNavigationManager)
        {
            mKontext = pKontext;
            Strings = pStrings;
            // The interval is in milliseconds. The timer is created unconditionally, so the Stop,
            // Start and Dispose calls elsewhere always have an instance to work on.
            mAktualisierungstimer = new Timer(60000);

            SicherheitsIDIstGesetzt = PrüfeSicherheitsID(pNavigationManager._QueryParameter());
            if (SicherheitsIDIstGesetzt)
            {
                mOENamen = BestimmeOENamen(pNavigationManager._QueryParameter());

                mAktualisierungstimer.Elapsed += AktualisierungstimerAbgelaufen;
                mAktualisierungstimer.Enabled =  true;
                AktualisiereAnwesenheiten();
            }
        }
        #endregion

        private bool PrüfeSicherheitsID(Dictionary<string, StringValues> pQueryParameter)
        {
            // Without a configured ID, access is refused whatever the query contains.
            if (string.IsNullOrEmpty(Program.ApplikationsEinstellungen.WebclientSecureID))
            {
                return false;
            }

            if (! pQueryParameter.ContainsKey("SecID"))
            {
                return false;
            }

            // If SecID appears more than once, only its first value counts; the comparison is
            // exact and case-sensitive.
            string lSecIDWert = pQueryParameter["SecID"].FirstOrDefault();

            return lSecIDWert == Program.ApplikationsEinstellungen.WebclientSecureID;
        }


        private string[] BestimmeOENamen(Dictionary<string, StringValues> pQueryParameter)
        {
            // A missing OEListe means all org units, while a present but empty value means none.
            // Example: "A; B,,C" splits on ',' and ';', drops empty parts and trims, giving
            // ["A","B","C"].
            if (! pQueryParameter.ContainsKey("OEListe"))
            {
                return new[] { "*" };
            }

            var lOEListe = pQueryParameter["OEListe"].FirstOrDefault();

            if (string.IsNullOrEmpty(lOEListe))
            {
                return Array.Empty<string>();
            }

            var lSeparator = ",;".ToCharArray();
            var lOENamen  = lOEListe.Split(lSeparator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

            return lOENamen;
        }

        private List<Guid> BestimmeMitarbeiterIDs(TSZDB pDB)
        {
            var lMAIDs = new List<Guid>();

            foreach (var lOENAme in mOENamen)
            {
                // The "*" entry is passed to the org-unit search as a null name instead of a
                // literal asterisk.
                var lName = lOENAme == "*" ? null : lOENAme;
                var lOEs = TSZDBEx.SucheOrgEinheiten(pDB, lName);

                foreach (var lOE in lOEs)
                {
                    lMAIDs.AddRange(lOE.Mitarbeiter
                                       .Where(lMA => lMA.Aktiv)
                                       .Select(lMA => lMA.IDDB));
                }
            }

            // Employees who belong to several requested org units, or to a name listed twice,
            // appear only once.
            return lMAIDs.Distinct().ToList();
        }


        private void AktualisierungstimerAbgelaufen(object pQuelle, ElapsedEventArgs e)
        {
		     // Elapsed fires on a thread-pool thread, so Geändert subscribers are called from
		     // there, not from the UI render context. Stopping first keeps ticks from overlapping
		     // while a refresh runs.
		     mAktualisierungstimer.Stop();
		     
             AktualisiereAnwesenheiten();

             mAktualisierungstimer.Start();
        }

        #region HandleEvents

        public void AktualisiereAnwesenheiten()
        {
	        // The finally block restarts the timer even when a database step throws, so the next
	        // attempt follows 60 seconds later.
	        mAktualisierungstimer.Stop();
            try
            {
            using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                var lGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(lDB, mKontext.GD);
                
                // Bookings are rebuilt and saved before attendances are read, so the tiles reflect
                // the bookings as just recomputed.
                BcBuchungen.BildeBuchungen(lDB, mKontext.GD, lGeräteÜberfällig, null);
                TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
                var lAnwesenheiten = LiefereAnwesenheiten(lDB, mKontext.GD.Uhr.AktuelleZeit);
                AnwesenheitsKachelnModelle = ErzeugeAnwesenheitsModelle(lAnwesenheiten, mKontext);
                Geändert?.Invoke();
            }
            }
            finally
            {
                mAktualisierungstimer.Start();
            }
        }

        /// <summary>
        /// A manual refresh also stops and restarts the timer, which resets the 60-second
        /// countdown.
        /// </summary>
        public void ButtonAktualisieren()
        {
            AktualisiereAnwesenheiten();
        }

        #endregion

        private List<TAnwesenheit> LiefereAnwesenheiten(TSZDB pDB, DateTime pJetzt)
        {
            var lMAIDs = BestimmeMitarbeiterIDs(pDB);

            var lAnwesenheiten = BcAnwesenheit.SucheAnwesenheiten(pDB, lMAIDs, pJetzt);

            // Employees are ordered by their _Sortierung value; OrderBy is stable, so entries with
            // equal values keep the order returned by the search.
            lAnwesenheiten = lAnwesenheiten.OrderBy(o => o.Mitarbeiter._Sortierung).ToList();

            return lAnwesenheiten;
        }


        private List<AnwesenheitKachelModell> ErzeugeAnwesenheitsModelle(List<TAnwesenheit> pAnwesenheiten, TSZKontext pKontext)
        {
            var lModelle = new List<AnwesenheitKachelModell>(pAnwesenheiten.Count());
            // Which details each tile shows comes from the global anonymous-overview setting and
            // is the same for all tiles.
            List<DetailsAnwesenheitsübersichtWert> lDetailsÜbersicht = pKontext.GD.Einstellungen.WebClientDetailsAnwesenheitAnonym;

            foreach (TAnwesenheit lAnwesenheit in pAnwesenheiten)
            {
                var lKachel = new AnwesenheitKachelModell(lAnwesenheit, lDetailsÜbersicht, pKontext, Strings);

                lModelle.Add(lKachel);
            }

            return lModelle;
        }

        /// <summary>
        /// Stops and releases the timer so that no further background refreshes run after the page
        /// is gone.
        /// </summary>
        public void Dispose()
        {
	        mAktualisierungstimer?.Stop();
	        mAktualisierungstimer?.Dispose();
        }
    }
}
