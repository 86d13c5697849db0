/*
 * Backs the web terminal page for the logged-in employee: it holds the cockpit figures (presence,
 * target and actual time, balances), the punch functions allowed on this device, open requests,
 * substitutions and the order, step and cost-centre selections. The constructor loads the
 * employee, clock deviation and default cost centre, runs a first cockpit load and starts a
 * one-second timer. Each tick raises Geändert so the page can redraw the clock, and every 30
 * seconds the cockpit is reloaded on the page's dispatcher. Punching by button or by parameter
 * goes through ErzeugeStempelung, which writes in its own database context and then reloads the
 * cockpit. The shared mDB is replaced on every reload and is read by SetzeAuftragsdaten and
 * LiefereStellvertretungen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Components;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.JSInterop;
using MudBlazor;
using System.Timers;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.WebTerminal
{
    public class WebTerminalSeiteModell : IDisposable
    {
        #region Membervariablen

        /// <summary>
        /// Session context supplying the user ID, terminal name, permissions, geo position and GD,
        /// which holds the corrected clock, system settings and logged-in employee.
        /// </summary>
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        /// <summary>
        /// Current database context. AktualisiereCockpit disposes it and opens a new one, so
        /// entities read before a reload came from a context that is already disposed.
        /// </summary>
        private TSZDB mDB;
        private readonly IJSRuntime mJSRuntime;
        private readonly NavigationManager mNavigationManager;
        private readonly HttpAufruf mHttpAufruf;
        /// <summary>
        /// Ticks every 1000 ms; the handler switches it off while it runs and back on afterwards.
        /// </summary>
        private readonly System.Timers.Timer mAktualisierungstimer;
        // The page's dispatcher, current while the page makes this model in Initialisiere. The
        // timer's cockpit reload runs on it, so it does not overlap rendering or a click.
        private readonly System.Threading.SynchronizationContext mSeitenKontext = System.Threading.SynchronizationContext.Current;
        /// <summary>
        /// Time of the next cockpit reload. If a load finishes at 10:00:00, the first tick at or
        /// after 10:00:30 reloads and moves it 30 seconds on again.
        /// </summary>
        private DateTime mNächsterCockpitAbgleich = DateTime.MinValue;
        /// <summary>
        /// Set only by AktualisiereCockpit when the employee is found; the display properties below
        /// read it directly, so they need a completed load.
        /// </summary>
        CockpitDaten mCockpit;
        /// <summary>
        /// Replaced on each reload that finds the employee; otherwise the previous value stays.
        /// </summary>
        private TBenutzer mMitarbeiter;
        /// <summary>
        /// Set by SetzeAuftragsdaten: true when none of orders, steps or cost centres exist.
        /// </summary>
        bool mAuftragsDatenPanelNichtSichtbar;
        #endregion
        #region Öffentliche Methoden
        #region Konstruktor

        /// <summary>
        /// The order of steps matters: the first context serves the employee lookup, clock
        /// deviation and default cost centre, then AktualisiereCockpit disposes it and opens the
        /// context kept afterwards. The timer starts only after that first load, so the first tick
        /// finds cockpit data.
        /// </summary>
        public WebTerminalSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IJSRuntime pJSRuntime,
            IDialogService pDialogService, NavigationManager pNavigationManager, HttpAufruf pHttpAufruf)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDB = TSZDBFunktionen.NeueDB();
            mJSRuntime = pJSRuntime;
            mNavigationManager = pNavigationManager;
            mHttpAufruf = pHttpAufruf;
            mMitarbeiter = mDB.tBenutzer.Find(mKontext.UserID);
            mKontext.GD.Uhr.BestimmeAbweichung(mDB);
            GewählteKostenstelle = BestimmeKostenstellle(mDB, mMitarbeiter, mKontext.TerminalName);
            GewählterArbeitsschritt = null;
            AktualisiereCockpit();
            // The next reload is due 30 seconds after this first load, not on the first tick.
            mNächsterCockpitAbgleich = DateTime.Now.AddSeconds(30);
            mAktualisierungstimer = new System.Timers.Timer(1000);
            mAktualisierungstimer.Elapsed += AktualisierungstimerAbgelaufen;
            mAktualisierungstimer.Enabled = true;
            GDLModell = new Allgemein.GeoDatenLokalisierung.GeoDatenLokalisierungModell(mKontext, mJSRuntime);
        }

        /// <summary>
        /// Bestimmt die beim Stempeln einzufügende Kostenstelle, deren ID erst beim Stempeln an
        /// den Server übergeben wird 
        /// 2015-04-09
        /// Basiert ausschließlich auf dem im WEB-Clients ogf. auf dem abweichend davon im Mitarbeiterstamm voreingestellten Wert 
        /// </summary>
        /// <param name="pDB">DB, in der evt. zu suchen ist</param>
        /// <param name="pMitarbeiter">Mitarbeiter für den die Voreinstellung gilt</param>
        /// <param name="pTerminalName">Name des WEB-Clients ohne IP-Adresse</param>
        /// <returns>Ggf. die gefundene Kostenstelle mit ihrer ID, sonst null</returns>
        private TKostenstelle? BestimmeKostenstellle(TSZDB pDB, TBenutzer pMitarbeiter, string pTerminalName)
        {
            // Looks up this terminal's device by name; the result may be null and is passed on as
            // is.
            TGerät? lWebterm = BcGeräte.WebClient(pDB, pTerminalName);
            TKostenstelle? lKostenstelle = BcKostenstelle.BestimmeStandardKostenstelle(lWebterm, pMitarbeiter);
            return lKostenstelle;
        }
        #endregion
        #region Datenbindung
        public event Action? Geändert;
        public Berechtigung Berechtigungen => mKontext.Berechtigungen;
        /// <summary>
        /// These checks rely on the order of the permission enum values: more than KeinZugriff
        /// shows the page, more than NurLesen enables the punch buttons.
        /// </summary>
        public bool HatBerechtigungFürWebterminalSeite => Berechtigungen.WebStempeln > Berechtigung.RechtWebterminal.KeinZugriff;
        public bool HatBerechtigungFürStempelButtons => Berechtigungen.WebStempeln > Berechtigung.RechtWebterminal.NurLesen;
        public bool HatBerechtigungAntragStellen => Berechtigungen.WebAnträgeStellen > Berechtigung.RechtAnträgeStellenImWeb.KeinZugriff;
        /// <summary>
        /// Unlike the checks above, this one uses &gt;=, so read-only access is enough to show
        /// one's own bookings.
        /// </summary>
        public bool DürfenEigeneBuchungenAngezeigtWerden => Berechtigungen.WebBuchungenBearbeiten >= Berechtigung.RechtEigeneBuchungenImWeb.NurLesen;
        public List<TAntrag> Anträge { get; set; } = new List<TAntrag>();
        public List<TStellvertretung> Stellvertretungen { get; set; } = new List<TStellvertretung>();
        public bool SaldoInfoAnzeigen { get; set; }
        public bool SindBuchungsFehlerVorhanden => mCockpit.FehlerVorhanden;
        public string URLFehlerbuchungen => "Buchungen?MeineFehler";
        /// <summary>
        /// Builds the localized status text of a request; approved and rejected texts include the
        /// name of the deciding person. Any other status throws NotImplementedException with a
        /// localized message.
        /// </summary>
        public string ÜberprüfeAntragsStatus(TAntrag pAntrag)
        {
            switch (pAntrag.Status)
            {
                case TAntrag.AntragsStatus.offen:
                    return Strings["ist noch offen"];
                case TAntrag.AntragsStatus.bewilligt:
                    return $"{Strings["wurde von"]} {pAntrag.EntschiedenDurch._Name} {Strings["bewilligt"]}";
                case TAntrag.AntragsStatus.abgelehnt:
                    return $"{Strings["wurde von"]} {pAntrag.EntschiedenDurch._Name} {Strings["abgelehnt"]}";
                case TAntrag.AntragsStatus.modifiziert:
                    return Strings["wurde modifiziert und ist noch offen"];
                default:
                    throw new NotImplementedException(Strings["Diese Antragsart ist nicht implementiert"]);
            }
        }
        public Allgemein.GeoDatenLokalisierung.GeoDatenLokalisierungModell GDLModell { get; set; }

        /// <summary>
        /// The timer is stopped before the context is disposed, so no new tick starts a reload on a
        /// disposed context; the bound lists are then emptied.
        /// </summary>
        public void Dispose()
        {
            mAktualisierungstimer?.Stop();
            mAktualisierungstimer?.Dispose();
            mDB?.Dispose();
            Aufträge?.Clear();
            Kostenstellen?.Clear();
            Arbeitsschritte?.Clear();
            Anträge?.Clear();
        }

        /// <summary>
        /// Builds a data URI that declares the bytes as JPEG; it returns an empty string when there
        /// is no employee or there are no image bytes.
        /// </summary>
        public string BenutzerBildAlsBase64
        {
            get
            {
                byte[] lBild = mMitarbeiter?.TBenutzerPassbild.passbildBytes;
                if (lBild == null)
                {
                    return string.Empty;
                }
                return "data:image/jpeg;base64," + Convert.ToBase64String(lBild);
            }
        }
        /// <summary>
        /// Uses the same null test as BenutzerBildAlsBase64, without encoding the bytes.
        /// </summary>
        public bool BenutzerBildVorhanden
        {
            get
            {
                var lBild = mMitarbeiter?.TBenutzerPassbild.passbildBytes;
                if (lBild == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Both values come from the GD clock, whose deviation the constructor determines. The time
        /// uses 24-hour format; the date uses the current culture's abbreviated weekday and a
        /// two-digit day, month and year.
        /// </summary>
        public string Zeit => mKontext.GD.Uhr.AktuelleZeit.ToString("HH:mm:ss");
        public string Datum => mKontext.GD.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yy");
        /// <summary>
        /// Starts from the current booking type's name in single quotes, or the localized
        /// "Abwesend" text, and lets BcCockpit complete it with the localized "Seit" word.
        /// </summary>
        public string AnAbwesend
        {
            get
            {
                string lAnAbwesend = "";
                if (mCockpit.BuchungsArt != null)
                {
                    lAnAbwesend += "'" + mCockpit.BuchungsArt.Name + "'";
                }
                else
                {
                    lAnAbwesend += Strings["Abwesend"];
                }
                lAnAbwesend = BcCockpit.LiefereAnwesenheitsText(lAnAbwesend, mCockpit, Strings["Seit"]);
                return lAnAbwesend;
            }
        }
        public bool IstAnwesend => mCockpit.IstAnwesend;

        public string HeuteIstZeit => mCockpit.HeuteIstZeit;
        public string HeuteSollZeit => mCockpit.HeuteSollZeit;
        public string HeuteDifferenz => mCockpit.HeuteDifferenz;
        public string ZK3Saldo => mCockpit.ZK3Saldo;
        public string ZK4Saldo => mCockpit.ZK4Saldo;
        public string ZK5Saldo => mCockpit.ZK5Saldo;
        public string ZK6Saldo => mCockpit.ZK6Saldo;
        public string ZK7Saldo => mCockpit.ZK7Saldo;
        public string UrlaubRestanspruch => mCockpit.UrlaubRestanspruch;
        public string Urlaubssaldo => mCockpit.Urlaubssaldo;
        public string GZSaldo => mCockpit.GZSaldo;

        public bool GeoDatenAbfragen => mKontext.GD.SystemEinstellungen.PositionsdatenAbfragen;
        public bool GeoDatenZwingend => mKontext.GD.SystemEinstellungen.PositionsdatenZwingend;
        public bool GeoDatenSichtbar => mKontext.GeoPosition != null ? true : false;
        /// <summary>
        /// False only when the position is mandatory and no position is known; otherwise true.
        /// </summary>
        public bool GeoDatenOk
        {
            get
            {
                if (!GeoDatenZwingend)
                {
                    return true;
                }
                if (mKontext.GeoPosition == null)
                {
                    return false;
                }
                return true;
            }
        }

        public string GeoPosition
        {
            get
            {
                return KonvertierFunktionen.KoordinatenInString(mKontext.GeoPosition);
            }
        }

        /// <summary>
        /// Returns null without a position. The map URL template gets N as {0} and E as {1},
        /// written in invariant culture, so a German UI still produces 48.1 and not 48,1.
        /// </summary>
        public string GeoURL
        {
            get
            {
                if (mKontext.GeoPosition == null)
                {
                    return null;
                }
                KonvertierFunktionen.Koordinaten lPos = mKontext.GeoPosition.Value;
                return String.Format(mKontext.GD.SystemEinstellungen.URLFürKarte, lPos.N.ToString(CultureInfo.InvariantCulture),
                    lPos.E.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// A button is active only when the geo check passes and any order or step that the
        /// function demands is selected; the cost centre is not checked here.
        /// </summary>
        public bool StempelbuttonAktiv(TStempelFunktion pStempelfunktion)
        {
            if (!GeoDatenOk)
            {
                return false;
            }
            if (pStempelfunktion.AuftragZwingend && GewählterAuftrag == null)
            {
                return false;
            }
            if (pStempelfunktion.ArbeitsschrittZwingend && GewählterArbeitsschritt == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Exposes the same list instance that AktualisiereCockpit clears and refills in place, so
        /// bindings keep one reference.
        /// </summary>
        public List<TStempelFunktion> Stempelfunktionen => _Stempelfunktionen;
        private List<TStempelFunktion> _Stempelfunktionen { get; } = new List<TStempelFunktion>();

        /// <summary>
        /// These three lists are replaced by SetzeAuftragsdaten and emptied by Dispose.
        /// </summary>
        public List<TAuftrag> Aufträge { get; private set; } = new List<TAuftrag>();
        public List<TArbeitsschritt> Arbeitsschritte { get; private set; } = new List<TArbeitsschritt>();
        public List<TKostenstelle> Kostenstellen { get; private set; } = new List<TKostenstelle>();

        public bool IstArbeitsschrittSichtbar { get; private set; }
        public bool IstAuftragSichtbar { get; private set; }
        public bool IstKostenstelleSichtbar { get; private set; }

        /// <summary>
        /// Numbers entered or passed in; SetzeAuftragsdaten resolves them with SucheAuftragsdaten
        /// to preselect entries.
        /// </summary>
        public string AuftragsNummer { get; set; }
        public string ArbeitsschrittNummer { get; set;}
        public string KostenstellenNummer { get; set;}

        /// <summary>
        /// ErzeugeStempelung reloads each selected entry by its Id in its own context before
        /// punching; null means the booking carries no such entry.
        /// </summary>
        public TAuftrag? GewählterAuftrag { get; set; }
        public TArbeitsschritt? GewählterArbeitsschritt { get; set; }
        public TKostenstelle? GewählteKostenstelle { get; set; }

        #endregion Datenbindung
        #region Hilfsfunktionen
        /// <summary>
        /// Ignores blank or non-integer input. For example, "3" punches with function number 3,
        /// while "abc" or "3.5" does nothing. The number is not checked against Stempelfunktionen
        /// here.
        /// </summary>
        public void AutomatischStempeln(string pStempelParameter)
        {
            if (string.IsNullOrWhiteSpace(pStempelParameter))
            {
                return;
            }
            bool lIstGültigeZahl;
            int lFunktionsNr;
            lIstGültigeZahl = int.TryParse(pStempelParameter, out lFunktionsNr);
            if (!lIstGültigeZahl)
            {
                return;
            }
            ErzeugeStempelung(lFunktionsNr);
        }

        /// <summary>
        /// Does nothing without a user ID. Otherwise it swaps in a new writable context and reloads
        /// the cockpit, punch functions, requests and substitutions from it.
        /// </summary>
        public void AktualisiereCockpit()
        {
            if (mKontext.UserID == null)
            {
                return;
            }
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            TBenutzer lMitarbeiter = mDB.tBenutzer.Find(mKontext.UserID);
            // If the employee is not found, the previous employee and cockpit data stay, but the
            // lists below are still reloaded.
            if (lMitarbeiter != null)
            {
                mMitarbeiter = lMitarbeiter;
                mCockpit = BcCockpit.LiefereCockpitDaten(mDB, mKontext?.GD, lMitarbeiter);
            }
            Stempelfunktionen.Clear();
            List<TStempelFunktion> lStempelfunktionen = mDB.SucheStempelFunktionen(true, null, true);
            var lEigenesGerät = BcGeräte.WebClient(mDB, mKontext.TerminalName);
            // Keeps only the punch functions allowed for this terminal's device.
            lStempelfunktionen = BcGeräte.FiltereStempelfunktionenNachGerät(lEigenesGerät, lStempelfunktionen);
            _Stempelfunktionen.AddRange(lStempelfunktionen);
            // Selects the logged-in employee's requests that end today or later, or whose status
            // value is 0 or 100 whatever their date, ordered by end date ascending.
            var lAnträge = mDB.tAntrag.Where(lAntrag => lAntrag.MitarbeiterID == mKontext.GD.AngemeldeterMitarbeiter.IDDB &&
                                    (lAntrag.Bis >= DateTime.Today || lAntrag.statusInt == 0 || lAntrag.statusInt == 100)).OrderBy(lAntrag => lAntrag.Bis);
            Anträge = lAnträge.ToList();
            Stellvertretungen = LiefereStellvertretungen();
        }

        /// <summary>
        /// Runs on a timer thread, not the render thread; the cockpit reload is sent to the page's
        /// dispatcher and waited for. The timer is switched off while the
        /// handler works, so a slow cockpit reload cannot overlap the next tick. The finally block
        /// always switches it back on, even if the reload throws.
        /// </summary>
        private void AktualisierungstimerAbgelaufen(object? pQuelle, ElapsedEventArgs e)
        {
            try
            {
                mAktualisierungstimer.Enabled = false;
                var lSprache = System.Globalization.CultureInfo.CurrentUICulture;
                if (DateTime.Now >= mNächsterCockpitAbgleich)
                {
                    // Send blocks until the reload has run on the page's context; the next due
                    // time is taken after it finishes, so a slow reload pushes the schedule back.
                    mSeitenKontext.Send(_ => AktualisiereCockpit(), null);
                    mNächsterCockpitAbgleich = DateTime.Now.AddSeconds(30);
                }
                // Raised on every tick that reaches this point, reload or not, so the page can
                // redraw Zeit each second.
                this.Geändert?.Invoke();
            }
            finally
            {
                // An exception from switching the timer back on, for instance after Dispose ran
                // during the tick, is caught so it does not escape on the timer thread.
                try
                {
                    mAktualisierungstimer.Enabled = true;
                }
                catch (Exception)
                {
                }
            }
        }

        public void StempelButtonGeklickt(TStempelFunktion pFunktion)
        {
            ErzeugeStempelung(pFunktion.FunktionsNummer);
        }

        /// <summary>
        /// Bestimmt die gewählten voreinstellungen der Benutzeroberfläche und erzeugt damit eine Stempelung
        /// 2015-04-09
        /// Berücksichtigt ... im WEB-Client gewählte Voreinstellungen (z.B. Abteilung)
        /// ... globale Einstellungen im Mitarbeiterstamm (Standardeinstellung)
        /// ... im Webbrowser händisch erfolgte Eintragungen 
        /// </summary>
        /// <param name="pStempelFunktionsNr">Nummer der Stempelfunktion für Kommen/Gehen usw</param>
        private void ErzeugeStempelung(int pStempelFunktionsNr)
        {
            // The booking is written in a separate writable context, independent of mDB, that is
            // disposed right after saving.
            using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                // The booking time comes from the corrected GD clock, not the server's local time.
                DateTime lBuchungZeit = mKontext.GD.Uhr.AktuelleZeit;
                string lGeoPosition = "";

                if (mKontext.GeoPosition != null)
                {
                    // Written as "N;E" with the current culture's number format, unlike GeoURL,
                    // which uses invariant culture.
                    lGeoPosition = $"{mKontext.GeoPosition.Value.N};{mKontext.GeoPosition.Value.E}";
                }

                // The selections are reloaded by Id in lDB so the booking refers to entities of
                // this context and not to those of mDB.
                TAuftrag lZeiteintragAuftrag = null;
                if (GewählterAuftrag != null) lZeiteintragAuftrag = lDB.SucheAuftrag(GewählterAuftrag.Id);
                TArbeitsschritt lZeiteintragArbeitsschritt = null;
                if (GewählterArbeitsschritt != null) lZeiteintragArbeitsschritt = lDB.SucheArbeitsschritt(GewählterArbeitsschritt.Id);
                TKostenstelle lZeiteintragKostenstelle = null;
                if (GewählteKostenstelle != null) lZeiteintragKostenstelle = lDB.SucheKostenstelle(GewählteKostenstelle.Id);

                // Without a user ID the default value of its type is passed. The comment is
                // trimmed, so the initial single space becomes an empty string.
                BcZeiteinträge.Stempeln(lDB, mKontext.UserID.GetValueOrDefault(), pStempelFunktionsNr, lBuchungZeit,
                                              lZeiteintragAuftrag, lZeiteintragArbeitsschritt, lZeiteintragKostenstelle,
                                              "Webclient", mKontext.TerminalName, mHttpAufruf.ClientIP,
                                              lGeoPosition, Kommentar?.Trim());

                TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
                // Resets the comment to its initial single space after a successful save.
                Kommentar = " ";
            }
            // Reloads the cockpit so the new presence state shows, then tells the page to redraw.
            AktualisiereCockpit();
            Geändert?.Invoke();
        }
        /// <summary>
        /// Decides which of the order, step and cost-centre lists are shown, loads them and
        /// preselects entries from the last booking or the employee's default cost centre, and from
        /// the entered numbers.
        /// </summary>
        public void SetzeAuftragsdaten()
        {
            //Nachschlagen, was alles sichtbar ist
            var  lVorhandeneStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mDB, mKontext.GD.Lizenz);
            // The panel is hidden only when none of the three kinds of master data exist;
            // returning early leaves the visibility flags, lists and selections as they were.
            mAuftragsDatenPanelNichtSichtbar = !lVorhandeneStammdaten.Arbeitssschritte && !lVorhandeneStammdaten.Aufträge && !lVorhandeneStammdaten.Kostenstellen;
            if (mAuftragsDatenPanelNichtSichtbar)
            {
                //Sieht der MA nichts, also gleich raus
                return;
            }
            Berechtigung lMitarbeiterBerechtigung = mKontext.GD.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung;
            // Cost centres are shown only when the employee may see them and cost centres exist.
            if (lMitarbeiterBerechtigung.WebKSTAnzeigen)
            {
                IstKostenstelleSichtbar = lVorhandeneStammdaten.Kostenstellen;
            }
            else
            {
                IstKostenstelleSichtbar = false;
            }
            IstAuftragSichtbar = lVorhandeneStammdaten.Aufträge;
            IstArbeitsschrittSichtbar = lVorhandeneStammdaten.Arbeitssschritte;

            IAuftragsObjekt? lLetzteZeitbuchung;
            // With preselection switched on, the last order information up to now is used.
            // Otherwise a blank time entry is built that carries only the employee's default cost
            // centre, if there is one.
            if (mKontext.GD.SystemEinstellungen.AuftragsdatenVorwählen)
            {
                lLetzteZeitbuchung = BcAuftragsbuchung.LiefereLetzteAuftragsInformation(mDB, mKontext.GD.AngemeldeterMitarbeiter.Id, mKontext.GD.Uhr.AktuelleZeit);
            }
            else
            {
                var lZeiteintrag = new TZeiteintrag();
                Guid? lKostenstellenID;
                lKostenstellenID = mKontext.GD.AngemeldeterMitarbeiter.KostenstellenID;
                if (lKostenstellenID != null)
                {
                    lZeiteintrag.TKostenstelle = TSZDBEx.SucheKostenstelle(mDB, lKostenstellenID.Value);
                }
                lLetzteZeitbuchung = lZeiteintrag;
            }
            var lUmgebuchteAuftragsdaten = BcAuftragsbuchung.SucheAuftragsdaten(mDB, AuftragsNummer, ArbeitsschrittNummer, KostenstellenNummer);

            Aufträge = mDB.SucheAufträge(pAktiv: true, 
                                         pZugelassenFürOrgeinheiten: mKontext.GD.AngemeldeterMitarbeiter.OrgEinheiten)
                                    .OrderBy(lAuftrag => lAuftrag.ListenBezeichnung).
                                     ToList();
            // Both checks run for every entry, so when the last booking and the entered numbers
            // point to different entries, the one that comes later in the sorted list wins. If
            // nothing matches, the earlier selection stays.
            foreach (TAuftrag lAuftrag in Aufträge)
            {
                if (lAuftrag.Id == lLetzteZeitbuchung?.TAuftrag?.Id)
                {
                    GewählterAuftrag = lAuftrag;
                }
                if (lAuftrag.Id == lUmgebuchteAuftragsdaten?.TAuftrag?.Id)
                {
                    GewählterAuftrag = lAuftrag;
                }
            }

            Arbeitsschritte = mDB.SucheArbeitsschritte(pAktiv: true,
                                                       pZugelassenFürOrgeinheiten: mKontext.GD.AngemeldeterMitarbeiter.OrgEinheiten)
                                            .OrderBy(lArbeitsschritt => lArbeitsschritt.ListenBezeichnung)
                                            .ToList();
            foreach (TArbeitsschritt lArbeitsschritt in Arbeitsschritte)
            {
                if (lArbeitsschritt.Id == lLetzteZeitbuchung?.TArbeitsschritt?.Id)
                {
                    GewählterArbeitsschritt = lArbeitsschritt;
                }
                if (lArbeitsschritt.Id == lUmgebuchteAuftragsdaten?.TArbeitsschritt?.Id)
                {
                    GewählterArbeitsschritt = lArbeitsschritt;
                }
            }

            // Cost centres are sorted like the other lists but are not restricted to the
            // employee's organisational units in this call.
            Kostenstellen = mDB.SucheKostenstellen(null, null, true, true, null)
                                            .OrderBy(lKostenstelle => lKostenstelle.ListenBezeichnung).ToList();
            foreach (TKostenstelle lKostenstelle in Kostenstellen)
            {
                if (lKostenstelle.Id == lLetzteZeitbuchung?.TKostenstelle?.Id)
                {
                    GewählteKostenstelle = lKostenstelle;
                }
                if (lKostenstelle.Id == lUmgebuchteAuftragsdaten?.TKostenstelle?.Id)
                {
                    GewählteKostenstelle = lKostenstelle;
                }
            }
        }
        /// <summary>
        /// Returns null for a null order.
        /// </summary>
        public string FormatiereAuftrag(TAuftrag pAuftrag)
        {
            return pAuftrag?.ListenBezeichnung;
        }

        /// <summary>
        /// Reads from the shared mDB; running substitutions come first, then future ones, each
        /// sorted by start and then by the substituted employee's name, so a running one always
        /// precedes a future one.
        /// </summary>
        public List<TStellvertretung> LiefereStellvertretungen()
        {
            List<TStellvertretung> lLaufendeStvs = BcStellvertretungen.LiefereLaufendeStellvertretungen(mDB, mKontext.GD.AngemeldeterMitarbeiter, mKontext.GD.Uhr.AktuelleZeit);
            var lLaufendeSortiert = lLaufendeStvs.OrderBy(lStv => lStv.Von).ThenBy(lStv => lStv._NameZuVertretenderMitarbeiter);
            List<TStellvertretung> lKünftigeStvs = BcStellvertretungen.LiefereKünftigeStellvertretungen(mDB, mKontext.GD.AngemeldeterMitarbeiter, mKontext.GD.Uhr.AktuelleZeit);
            var lKünftigeSortiert = lKünftigeStvs.OrderBy(lStv => lStv.Von).ThenBy(lStv => lStv._NameZuVertretenderMitarbeiter);
            List<TStellvertretung> lAlleStvs = new List<TStellvertretung>();
            lAlleStvs.AddRange(lLaufendeSortiert);
            lAlleStvs.AddRange(lKünftigeSortiert);
            return lAlleStvs;
        }
        #endregion Öffentliche Methoden

        /// <summary>
        /// Starts as a single space; ErzeugeStempelung trims it before booking and resets it to
        /// this value afterwards.
        /// </summary>
        public string Kommentar { get; set; } = " ";

        #endregion
    }
}
