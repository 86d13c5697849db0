/*
 * Turns raw time stamps into bookings and maintains those bookings afterwards. BildeBuchungen runs
 * three steps in order and saves after each step that changed something: it pairs stamps into
 * bookings for each employee, splits bookings that run past midnight into one booking per day, and
 * moves bookings that start early enough onto the previous day. Pairing walks each employee's
 * unbooked stamps in time order and hands each one to a handler chosen by its function's
 * behaviour. Every booking made while pairing is created by VerbucheZeiteintrag, which also moves
 * the employee's Pruefpunkt back. The public methods also cover bulk bookings over a date range,
 * acknowledging, deleting and copying bookings.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex4.Common.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
  public class BcBuchungen : IBcKomponente
  {
    private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Each access builds a fresh instance; the class keeps no instance state, so instances differ
    /// only as an IBcKomponente handle.
    /// </summary>
    internal static BcBuchungen Neu => new BcBuchungen();

    [TSZTransaktion]
    public static void BildeBuchungen(TSZDB pDB, GlobaleDaten pGlobaleDaten, bool pGeräteSindÜberfällig, Guid? pMitarbeiterID = null)
    {
      // Pairing is skipped entirely while devices are overdue, but the midnight split and the
      // previous-day shift still run. Each step saves on its own, so a later step queries data
      // that already holds the earlier step's changes.
      if (!pGeräteSindÜberfällig && BcBuchungen.VerbucheZeiteinträge(pDB, pGlobaleDaten, pMitarbeiterID))
        pDB.Speichere(true);
      if (pGlobaleDaten.SystemEinstellungen.BuchungenUmMitternachtAuftrennen && BcBuchungen.TrenneBuchungenUmMitternachtAuf(pDB, pMitarbeiterID, pGlobaleDaten.Uhr.AktuelleZeit))
        pDB.Speichere(true);
      // A setting of zero or below disables the previous-day shift; the final save only happens
      // when at least one booking was actually moved.
      if (pGlobaleDaten.SystemEinstellungen.BuchungenBisAufVortag <= 0 || !BcBuchungen.VerschiebeBuchungenAufVortag(pDB, pMitarbeiterID, pGlobaleDaten.SystemEinstellungen.BuchungenBisAufVortag))
        return;
      pDB.Speichere(true);
    }

    private static bool VerbucheZeiteinträge(TSZDB pDB, GlobaleDaten pGlobaleDaten, Guid? pMitarbeiterID)
    {
      bool lVerbucht = false;
      // Stamps found by the search are grouped by user, and each user is then processed from
      // midnight of their earliest found stamp. The result is true as soon as one group exists,
      // even if that user's pass books nothing.
      foreach (var lGruppe in TSZDBEx.SucheZeiteinträge(pDB, pMitarbeiterID, null, new bool?(true), new DateTime?(), new DateTime?(), new Guid?(), new DateTime?(), new int?()).GroupBy<TZeiteintrag, Guid>((Func<TZeiteintrag, Guid>) (lZE => lZE.BenutzerID)).Select(lMAGruppe => new { BenutzerID = lMAGruppe.Key, AbZeitpunkt = lMAGruppe.Min<TZeiteintrag, DateTime>(o => o.Zeitpunkt), Anzahl = lMAGruppe.Count<TZeiteintrag>() }))
      {
        BcBuchungen.VerbucheZeiteinträgeEinesMitarbeiters(pDB, pGlobaleDaten, lGruppe.BenutzerID, lGruppe.AbZeitpunkt.Date);
        lVerbucht = true;
      }
      return lVerbucht;
    }

    public static void VerbucheZeiteinträgeEinesMitarbeiters(TSZDB pDB, GlobaleDaten pGlobaleDaten, Guid pMitarbeiterID, DateTime pAbZeitpunkt)
    {
      // The date of the first element of AbschlüsseSortiertNachDatum is the cutoff; stamps on or
      // before that day are not paired normally but turned into deleted correction bookings.
      DateTime lLetztesAbschlussDatum = pDB.tBenutzer.Find((object) pMitarbeiterID).AbschlüsseSortiertNachDatum[0].Datum;
      // Loads every stamp of the user from the start date, booked ones included, because the
      // handlers search this list for follow-up stamps and double stamps.
      List<TZeiteintrag> lZeiteinträge = pDB.tZeiteintrag.Include("TBuchung").Where<TZeiteintrag>((System.Linq.Expressions.Expression<Func<TZeiteintrag, bool>>) (lZE => lZE.Zeitpunkt >= pAbZeitpunkt && lZE.BenutzerID == pMitarbeiterID)).ToList<TZeiteintrag>();
      // Double stamps are turned into deleted bookings first, so they already carry a booking and
      // are left out of the pairing below.
      BcBuchungen.VerbucheDoppelstempelungen(pDB, pGlobaleDaten, lZeiteinträge);
      // The unbooked stamps are copied into a sorted list so the loop is not disturbed while
      // bookings are attached to stamps inside it.
      foreach (TZeiteintrag pZeiteintrag in lZeiteinträge.Where<TZeiteintrag>((Func<TZeiteintrag, bool>) (lZE => lZE.TBuchung == null)).OrderBy<TZeiteintrag, DateTime>((Func<TZeiteintrag, DateTime>) (lZE => lZE.Zeitpunkt)).ToList<TZeiteintrag>())
      {
        // The booking check is repeated because an earlier iteration may already have used this
        // stamp as the end of a preceding booking.
        if (pZeiteintrag.TBuchung == null && !pZeiteintrag.BuchungsID.HasValue && BcBuchungen.KannZeiteintragVerbuchtWerden(pDB, pGlobaleDaten, pZeiteintrag, lLetztesAbschlussDatum))
        {
          // Ignorieren and Schicht become deleted, acknowledged bookings; Kommt and Auto open a
          // booking and look for its end; a Geht with no open start gets an error booking. Any
          // other behaviour throws.
          switch (pZeiteintrag.Funktion.Verhalten)
          {
            case TStempelFunktion.EnVerhalten.Ignorieren:
            case TStempelFunktion.EnVerhalten.Schicht:
              BcBuchungen.VerarbeiteIgnorierteFunktion(pDB, pGlobaleDaten, pZeiteintrag);
              continue;
            case TStempelFunktion.EnVerhalten.Kommt:
              BcBuchungen.VerarbeiteBeginn(pDB, pGlobaleDaten, pZeiteintrag, lZeiteinträge);
              continue;
            case TStempelFunktion.EnVerhalten.Geht:
              BcBuchungen.VerarbeiteEnde(pDB, pGlobaleDaten, pZeiteintrag, lZeiteinträge);
              continue;
            case TStempelFunktion.EnVerhalten.Auto:
              BcBuchungen.VerarbeiteBeginn(pDB, pGlobaleDaten, pZeiteintrag, lZeiteinträge);
              continue;
            default:
              throw new NotSupportedException();
          }
        }
      }
    }

    private static void VerarbeiteAuto(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag, List<TZeiteintrag> pZeiteinträge)
    {
    }

    /// <summary>
    /// Reached only for a Geht stamp that no earlier Kommt or Auto stamp consumed, so the booking
    /// gets the error KommtEintragFehlt and only an end time. The standard booking type is used
    /// when one exists, otherwise the configured auto-error type.
    /// </summary>
    private static void VerarbeiteEnde(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag, List<TZeiteintrag> pZeiteinträge)
    {
      Guid? lBuchungsArtID = BcStempelFunktion.SucheStandardBuchungsart(pDB);
      if (!lBuchungsArtID.HasValue)
        lBuchungsArtID = new Guid?(pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler);
      BcBuchungen.VerbucheZeiteintragMitFehler(pDB, pGlobaleDaten, pZeiteintrag, new Guid?(FehlerArt.KommtEintragFehlt), lBuchungsArtID, false, false, (string) null).SetzeEnde(pZeiteintrag);
    }

    /// <summary>
    /// Pairs a start stamp with the next unbooked Kommt, Geht or Auto stamp inside the time
    /// threshold. Example: a stamp at 08:00 with a threshold of 600 minutes looks for a partner
    /// after 08:00 and up to 18:00.
    /// </summary>
    private static void VerarbeiteBeginn(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag, List<TZeiteintrag> pZeiteinträge)
    {
      DateTime lVon = pZeiteintrag.Zeitpunkt;
      DateTime lBis = lVon.AddMinutes((double) pGlobaleDaten.SystemEinstellungen.StempelZeitschwelleInMinuten);
      List<TStempelFunktion.EnVerhalten> lVerhalten = new List<TStempelFunktion.EnVerhalten>() { TStempelFunktion.EnVerhalten.Auto, TStempelFunktion.EnVerhalten.Kommt, TStempelFunktion.EnVerhalten.Geht };
      TZeiteintrag lFolgeZeiteintrag = pZeiteinträge.Where<TZeiteintrag>((Func<TZeiteintrag, bool>) (lZE => lZE.Zeitpunkt > lVon && lZE.Zeitpunkt <= lBis && lZE.TBuchung == null && lVerhalten.Contains(lZE.Funktion.Verhalten))).OrderBy<TZeiteintrag, DateTime>((Func<TZeiteintrag, DateTime>) (lZE => lZE.Zeitpunkt)).FirstOrDefault<TZeiteintrag>();
      if (lFolgeZeiteintrag == null)
      {
        // With no partner and the window still open, the stamp is left unbooked so a later run can
        // pair it; once the window has passed it becomes an overdue booking.
        if (pGlobaleDaten.Uhr.AktuelleZeit <= lBis)
          return;
        TFehlerArt tfehlerArt = pDB.tFehlerArt.Find((object) FehlerArt.StempelEintragÜberfällig);
        BcBuchungen.VerbucheZeiteintragAlsÜberfällig(pDB, pZeiteintrag, pGlobaleDaten, tfehlerArt);
      }
      else
      {
        // Two stamps with the same function, order, cost centre and work step mean the start was
        // stamped again, with no end in between.
        bool lGleicheZuordnung = pZeiteintrag.FunktionDB == lFolgeZeiteintrag.FunktionDB
          && pZeiteintrag.AuftragID == lFolgeZeiteintrag.AuftragID
          && pZeiteintrag.KostenstelleID == lFolgeZeiteintrag.KostenstelleID
          && pZeiteintrag.ArbeitsschrittID == lFolgeZeiteintrag.ArbeitsschrittID;
        // For a repeated Kommt, the first stamp becomes a booking with only a start and the error
        // GehtEintragFehlt. The follow-up stays unbooked and is handled in its own iteration. A
        // repeated Auto stamp instead closes the booking.
        if (lGleicheZuordnung && pZeiteintrag.Funktion.Verhalten != TStempelFunktion.EnVerhalten.Auto)
        {
          BcBuchungen.VerbucheZeiteintragMitFehler(pDB, pGlobaleDaten, pZeiteintrag, new Guid?(FehlerArt.GehtEintragFehlt), pZeiteintrag.Funktion.buchungsartID, false, false, (string) null).SetzeBeginn(pZeiteintrag);
          return;
        }
        // The follow-up always sets the end time, but it is attached to the booking only when it
        // is a Geht or Auto stamp. A following Kommt stays unbooked and starts the next booking.
        TBuchung tbuchung = BcBuchungen.VerbucheZeiteintrag(pDB, pGlobaleDaten, pZeiteintrag);
        tbuchung.SetzeBeginn(pZeiteintrag);
        tbuchung.SetzeEnde(lFolgeZeiteintrag);
        if (lFolgeZeiteintrag.Funktion.Verhalten == TStempelFunktion.EnVerhalten.Geht)
          tbuchung.VerknüpfeZeiteintrag(lFolgeZeiteintrag);
        if (lFolgeZeiteintrag.Funktion.Verhalten != TStempelFunktion.EnVerhalten.Auto)
          return;
        tbuchung.VerknüpfeZeiteintrag(lFolgeZeiteintrag);
      }
    }

    /// <summary>
    /// Kommt and Geht count minutes from midnight of Datum, so moving back a day adds 1440.
    /// Example: Kommt 30 (00:30) on the 5th becomes 1470 on the 4th. A null value stays null.
    /// </summary>
    private static void VerschiebeAufVortag(TBuchung pBuchung)
    {
      pBuchung.Datum = pBuchung.Datum.AddDays(-1.0).Date;
      pBuchung.Kommt = pBuchung.Kommt + 1440;
      pBuchung.Geht = pBuchung.Geht + 1440;
    }

    private static bool VerschiebeBuchungenAufVortag(TSZDB pDB, Guid? pMitarbeiterID, int pBuchungenBisAufVortag)
    {
      // Only bookings that are not closed and not deleted, and that start before the configured
      // minute, are moved; no date filter applies. After the shift, Kommt has grown by 1440, so
      // with a threshold of at most 1440 a booking is not picked up again.
      IQueryable<TBuchung> queryable = pDB.tBuchung.AsQueryable<TBuchung>().Where<TBuchung>(o => o.AbschlussID == null).Where<TBuchung>(o => o.GelöschtDB == 0).Where<TBuchung>(o => o.Kommt < pBuchungenBisAufVortag);
      if (pMitarbeiterID.HasValue)
        queryable = queryable.Where<TBuchung>(o => o.BenutzerID == pMitarbeiterID.Value);
      bool lVerschoben = false;
      // Changes are made to the tracked entities while the query is enumerated; the caller saves
      // them.
      foreach (TBuchung pBuchung in (IEnumerable<TBuchung>) queryable)
      {
        BcBuchungen.VerschiebeAufVortag(pBuchung);
        lVerschoben = true;
      }
      return lVerschoben;
    }

    private static void VerarbeiteIgnorierteFunktion(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag) => BcBuchungen.VerbucheZeiteintragMitFehler(pDB, pGlobaleDaten, pZeiteintrag, new Guid?(), new Guid?(pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler), true, true, pZeiteintrag.Funktion.Bezeichnung);

    /// <summary>
    /// Each double stamp that has no booking yet becomes a booking of the auto-error type that is
    /// marked deleted and acknowledged at creation. The comment names the function and the time of
    /// day.
    /// </summary>
    private static void VerbucheDoppelstempelungen(TSZDB pDB, GlobaleDaten pGlobaleDaten, List<TZeiteintrag> lZeiteinträge)
    {
      List<TZeiteintrag> lDoppelstempelungen = BcZeiteinträge.SucheDoppelstempelungen(lZeiteinträge).Where<TZeiteintrag>((Func<TZeiteintrag, bool>) (o => !o.BuchungsID.HasValue)).ToList<TZeiteintrag>();
      TBuchungsArt tbuchungsArt = pDB.tBuchungsArt.Find((object) pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler);
      foreach (TZeiteintrag lZeiteintrag in lDoppelstempelungen)
      {
        if (!lZeiteintrag.BuchungsID.HasValue)
        {
          TBuchung tbuchung = BcBuchungen.VerbucheZeiteintrag(pDB, pGlobaleDaten, lZeiteintrag);
          tbuchung.TBuchungsArt = tbuchungsArt;
          tbuchung.LetzteÄderungUnterdrücken = true;
          tbuchung.Datum = lZeiteintrag.Zeitpunkt.Date;
          tbuchung.FehlerQuittiertAm = new DateTime?(tbuchung.Erstellt);
          tbuchung.Geloescht = true;
          tbuchung.TBenutzer = lZeiteintrag.TBenutzer;
          // Minutes since midnight of the stamp, formatted for the comment; for example 07:45
          // gives 465 minutes.
          string str = KonvertierFunktionen.MinutenToString(new int?((int) lZeiteintrag.Zeitpunkt.Subtract(lZeiteintrag.Zeitpunkt.Date).TotalMinutes), true, false);
          tbuchung.FehlerKommentar = "Doppelstempelung '" + lZeiteintrag.Funktion.Bezeichnung + "' um " + str;
        }
      }
    }

    /// <summary>
    /// Stamps dated on or before the last closing, and stamps more than 24 hours ahead of the
    /// current clock, are booked as deleted, acknowledged auto corrections. In both cases the
    /// method returns false, so the caller does not pair them, although they now carry a booking.
    /// </summary>
    private static bool KannZeiteintragVerbuchtWerden(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pOffenerZeiteintrag, DateTime pLetztesAbschlussDatum)
    {
      if (pOffenerZeiteintrag.Zeitpunkt.Date <= pLetztesAbschlussDatum.Date)
      {
        BcBuchungen.VerbucheZeiteintragMitFehler(pDB, pGlobaleDaten, pOffenerZeiteintrag, new Guid?(FehlerArt.AutoKorrektur), new Guid?(pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler), true, true, "Zeiteintrag vor Abschluss");
        return false;
      }
      if (!(pOffenerZeiteintrag.Zeitpunkt > pGlobaleDaten.Uhr.AktuelleZeit.AddHours(24.0)))
        return true;
      BcBuchungen.VerbucheZeiteintragMitFehler(pDB, pGlobaleDaten, pOffenerZeiteintrag, new Guid?(FehlerArt.AutoKorrektur), new Guid?(pGlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler), true, true, "Zeiteintrag in der Zukunft");
      return false;
    }

    private static void VerbucheÜberfälligeZeiteinträgePerJetzt(TSZDB pDB, List<TZeiteintrag> pListeDerOffenenZeiteinträge, GlobaleDaten pGlobaleDaten, TFehlerArt pFehlerArtÜberfällig)
    {
      List<TZeiteintrag> lOffeneZeiteinträge = pListeDerOffenenZeiteinträge.Where<TZeiteintrag>((Func<TZeiteintrag, bool>) (lZeiteintrag => lZeiteintrag.TBuchung == null)).OrderBy<TZeiteintrag, Guid>((Func<TZeiteintrag, Guid>) (lZeiteintrag => lZeiteintrag.TBenutzer.Id)).ToList<TZeiteintrag>();
      DateTime lJetzt = pGlobaleDaten.Uhr.AktuelleZeit;
      int lSchwelleInMinuten = pGlobaleDaten.SystemEinstellungen.StempelZeitschwelleInMinuten;
      foreach (TZeiteintrag pZeiteintrag in lOffeneZeiteinträge)
      {
        if (BcBuchungen.EintragÜberfällig(pZeiteintrag, lJetzt, lSchwelleInMinuten))
          BcBuchungen.VerbucheZeiteintragAlsÜberfällig(pDB, pZeiteintrag, pGlobaleDaten, pFehlerArtÜberfällig);
      }
    }

    private static void UnbekanntesVerhalten(TZeiteintrag pZeiteintrag) => throw new NotImplementedException("Das Stempelverhalten " + pZeiteintrag.Funktion.Verhalten.ToString() + " ist unbekannt");

    private static void UnbehandelteVariante(TZeiteintrag pZeiteintrag, TZeiteintrag pLetzterZeiteintrag) => throw new NotImplementedException("Unbehandelte Variante: " + pLetzterZeiteintrag.Funktion.Verhalten.ToString() + "-" + pZeiteintrag.Funktion.Verhalten.ToString());

    /// <summary>
    /// Books a start or an end that never found its partner. Only the side matching the stamp's
    /// behaviour is set, in minutes from the booking date; for example a Kommt at 08:15 gives Kommt
    /// 495 and leaves Geht empty.
    /// </summary>
    private static void VerbucheZeiteintragAlsÜberfällig(TSZDB pDB, TZeiteintrag pZeiteintrag, GlobaleDaten pGlobaleDaten, TFehlerArt pFehlerArt)
    {
      TBuchung lBuchung = BcBuchungen.VerbucheZeiteintrag(pDB, pGlobaleDaten, pZeiteintrag);
      // The stamp is tied to the booking here as well, so the pairing loop skips it when it comes
      // up again.
      pZeiteintrag.TBuchung = lBuchung;
      lBuchung.TFehlerArt = pFehlerArt;
      lBuchung.FehlerKommentar = "> " + pGlobaleDaten.SystemEinstellungen.StempelZeitschwelle + " h";
      TimeSpan timeSpan = pZeiteintrag.Zeitpunkt.Subtract(lBuchung.Datum);
      if (pZeiteintrag.Funktion.Verhalten == TStempelFunktion.EnVerhalten.Geht)
        lBuchung.Geht = new int?((int) timeSpan.TotalMinutes);
      else
        lBuchung.Kommt = new int?((int) timeSpan.TotalMinutes);
      lBuchung.TBenutzer.Pruefpunkt = lBuchung.Datum.AddDays(-1.0);
    }

    private static bool EinträgeÜberfällig(TZeiteintrag pZeiteintrag1, TZeiteintrag pZeiteintrag2, int pMaximaleDauerInMinuten) => pZeiteintrag2.Zeitpunkt.Subtract(pZeiteintrag1.Zeitpunkt).TotalMinutes > (double) pMaximaleDauerInMinuten;

    private static bool EintragÜberfällig(TZeiteintrag pZeiteintrag, DateTime pJetzt, int pMaximaleDauerInMinuten) => pZeiteintrag != null && pJetzt.Subtract(pZeiteintrag.Zeitpunkt).TotalMinutes > (double) pMaximaleDauerInMinuten;

    /// <summary>
    /// Runs the per-employee bulk creation for each user in the list. It collects every user whose
    /// requested start lay on or before their last closing and was therefore clipped.
    /// </summary>
    [TSZTransaktion]
    public static void ErzeugeMehrfachEintragFürMitarbeiterListe(TSZDB pDB, DateTime pDatumVon, DateTime pDatumBisUndMit, bool pNurTageMitSollzeit, List<TBenutzer> pBenutzer, TBuchungsArt pBuchungsArt, DauerOptionenWert pDauerOption, int? pUhrzeitVon, int? pUhrzeitBis, int? pDauer, int pProzAnteil, string pKommentar, TBuchung.VisierungsStatusWert pVisierungsStatus, GlobaleDaten pGlobaleDaten, List<DayOfWeek> pWochentage, out List<TBenutzer> pMitarbeiterOhneErstellteBuchung)
    {
      pMitarbeiterOhneErstellteBuchung = new List<TBenutzer>();
      foreach (TBenutzer lBenutzer in pBenutzer)
      {
        TBenutzer pBenutzerOhneErstellteBuchung;
        BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(pDB, pDatumVon, pDatumBisUndMit, pNurTageMitSollzeit, lBenutzer, pBuchungsArt, pDauerOption, pUhrzeitVon, pUhrzeitBis, pDauer, pProzAnteil, (TAntrag) null, pKommentar, pVisierungsStatus, pGlobaleDaten, pWochentage, out pBenutzerOhneErstellteBuchung);
        if (pBenutzerOhneErstellteBuchung != null)
          pMitarbeiterOhneErstellteBuchung.Add(pBenutzerOhneErstellteBuchung);
      }
    }

    /// <summary>
    /// Creates one booking per selected day from the start date through pDatumBisUndMit. A day is
    /// skipped when its weekday is not selected or no target time can be found, and further skips
    /// depend on the duration option. The returned list holds only the bookings created here.
    /// </summary>
    public static List<TBuchung> ErzeugeMehrfachEintragFürMitarbeiter(TSZDB pDB, DateTime pDatumVon, DateTime pDatumBisUndMit, bool pNurTageMitSollzeit, TBenutzer pBenutzer, TBuchungsArt pBuchungsArt, DauerOptionenWert pDauerOption, int? pUhrzeitVon, int? pUhrzeitBis, int? pDauer, int pProzAnteil, TAntrag pAntrag, string pKommentar, TBuchung.VisierungsStatusWert pVisierungsStatus, GlobaleDaten pGlobaleDaten, List<DayOfWeek> pWochentage, out TBenutzer pBenutzerOhneErstellteBuchung)
    {
      List<TBuchung> lBuchungen = new List<TBuchung>();
      new BcMitarbeiter();
      new BcFeiertage();
      DateTime lLetzterAbschluss = pBenutzer.LetzterAbschluss.Datum;
      DateTime lStart = pDatumVon.Date;
      pBenutzerOhneErstellteBuchung = (TBenutzer) null;
      // Days up to the last closing cannot be booked, so the start moves to the day after it and
      // the user is reported. The user is reported even when bookings are still created for later
      // days.
      if (lStart <= lLetzterAbschluss.Date)
      {
        lStart = lLetzterAbschluss.AddDays(1.0);
        pBenutzerOhneErstellteBuchung = pBenutzer;
      }
      // Plan days are loaded from the unclipped start through the day after the end, so every
      // looped date can be matched.
      List<TPlantag> lPlantage = TSZDBEx.SuchePlantage(pDB, new DateTime?(pDatumVon), new DateTime?(pDatumBisUndMit.AddDays(1.0)), new Guid?(pBenutzer.Id));
      for (DateTime lDatum = lStart.Date; lDatum <= pDatumBisUndMit.Date; lDatum = lDatum.AddDays(1.0))
      {
        if (BcBuchungen.IstWochentagSelektiert(lDatum, pWochentage))
        {
          int? lSollzeit = BcBuchungen.BestimmeSollzeit(lDatum, lPlantage, pBenutzer, pDB);
          // A missing target time (no working time model or no day program) skips the day for
          // every duration option.
          if (lSollzeit.HasValue)
          {
            int? lDauer = new int?();
            switch (pDauerOption)
            {
              case DauerOptionenWert.Feststehend:
                // A fixed duration skips days with a target time of zero or less only when
                // pNurTageMitSollzeit is set; otherwise the given duration is booked.
                if (pNurTageMitSollzeit && lSollzeit <= 0)
                  continue;
                lDauer = pDauer;
                break;
              case DauerOptionenWert.Prozentual:
              case DauerOptionenWert.Differenz:
                // Percentage and difference use the same calculation: the percentage share of the
                // target time minus the actual time already booked. A non-positive result skips
                // the day only when pNurTageMitSollzeit is set, otherwise it is booked with
                // duration zero.
                int lDifferenz = BcBuchungen.BestimmeDifferenzZuSollzeit(pDB, pBenutzer, lDatum, lSollzeit.Value, pProzAnteil);
                lDauer = new int?(lDifferenz);
                if (lDifferenz <= 0)
                {
                  if (pNurTageMitSollzeit)
                    continue;
                  lDauer = new int?(Math.Max(0, lDauer.GetValueOrDefault()));
                }
                break;
              // With ZeitVonZeitBis the duration stays null; the booking is defined by pUhrzeitVon
              // and pUhrzeitBis alone.
              case DauerOptionenWert.ZeitVonZeitBis:
                break;
              default:
                throw new NotSupportedException();
            }
            TBuchung tbuchung = BcBuchungen.ErzeugeNeueBuchung(pDB, pGlobaleDaten.Uhr.AktuelleZeit);
            lBuchungen.Add(tbuchung);
            tbuchung.TBenutzer = pBenutzer;
            tbuchung.TKostenstelle = pBenutzer.TKostenstelle;
            tbuchung.TBuchungsArt = pBuchungsArt;
            tbuchung.Datum = lDatum;
            tbuchung.Antrag = pAntrag;
            // Visiert also records who approved, which only SetzeVisierung does (the setter refuses it).
            if (pVisierungsStatus == TBuchung.VisierungsStatusWert.Visiert)
              tbuchung.SetzeVisierung(pGlobaleDaten);
            else
              tbuchung.VisierungsStatus = pVisierungsStatus;
            tbuchung.Erstellt = pGlobaleDaten.Uhr.AktuelleZeit;
            tbuchung.Geloescht = false;
            tbuchung.FehlerKommentar = pKommentar;
            // Bookings created from a request suppress the last-change marker.
            tbuchung.LetzteÄderungUnterdrücken = pAntrag != null;
            tbuchung.Kommt = pUhrzeitVon;
            tbuchung.Geht = pUhrzeitBis;
            tbuchung.Dauer = lDauer;
          }
        }
      }
      return lBuchungen;
    }

    /// <summary>
    /// A plan day whose base data asks for its own target time for bulk bookings overrides
    /// everything else. Otherwise the target time comes from the day program that the working time
    /// model chooses for the date, with holidays taken into account. Without a model or a day
    /// program, the result is null.
    /// </summary>
    private static int? BestimmeSollzeit(DateTime pDatum, List<TPlantag> pDienstpläne, TBenutzer pBenutzer, TSZDB pDB)
    {
      TPlantag tplantag = pDienstpläne.Where<TPlantag>((Func<TPlantag, bool>) (o => o.Datum == pDatum)).FirstOrDefault<TPlantag>();
      if (tplantag != null && tplantag.PlantagStamm.PlanSollzeitBeiMehrfachbuchungVerwenden)
        return new int?(tplantag.PlantagStamm.PlanSollzeit);
      TBenutzerArbeitszeitModell arbeitszeitModell = BcMitarbeiter.BestimmeAZModell(pBenutzer, pDatum);
      if (arbeitszeitModell == null)
        return new int?();
      Guid tagesprogrammId = BcMitarbeiter.BestimmeTagesprogrammID(arbeitszeitModell, pDatum, BcFeiertage.BestimmeFeiertag(arbeitszeitModell.TFeiertagsKalender, pDatum));
      TTagesprogramm ttagesprogramm = pDB.tTagesprogramm.Find((object) tagesprogrammId);
      return ttagesprogramm == null ? new int?() : new int?(BcTagessummen.BestimmeSollzeit(ttagesprogramm, arbeitszeitModell, pDatum));
    }

    private static int BestimmeDifferenzZuSollzeit(TSZDB pDB, TBenutzer pBenutzer, DateTime pDatum, int pSollzeit, int pProzAnteil)
    {
      // Adds up BerechneteIstzeit over the user's active bookings on that day; null values are
      // ignored, and no bookings give zero.
      int? lIstzeit = TSZDBEx.SucheBuchungen(pDB, new DateTime?(pDatum), new DateTime?(pDatum), new Guid?(pBenutzer.Id), null, new bool?(), new Guid?(), new Guid?(), new bool?(), new bool?(), new bool?(), new DateTime?(), new Guid?(), new Guid?(), new Guid?(), new bool?(), new TAnzeigeFilter?(TAnzeigeFilter.AktiveBuchungen), new Guid?(), null, null, null).Select<TBuchung, int?>((Func<TBuchung, int?>) (lBu => lBu.BerechneteIstzeit)).Sum();
      // Integer arithmetic truncates: 50 percent of 475 minutes gives 237, and with 100 minutes
      // already booked the result is 137. A negative result means more time is booked than the
      // share asks for.
      return pProzAnteil * pSollzeit / 100 - lIstzeit.GetValueOrDefault(0);
    }

    private static bool IstWochentagSelektiert(DateTime pDatum, List<DayOfWeek> pWochentage) => pWochentage.Contains(pDatum.DayOfWeek);

    /// <summary>
    /// Only open and visa-pending bookings change; bookings in any other known status are left as
    /// they are, and an unknown status throws.
    /// </summary>
    public static void QuittiereBuchung(TBuchung pBuchung, GlobaleDaten pGlobaleDaten)
    {
      switch (pBuchung._BuchungsStatus)
      {
        case BuchungsStatus.Offen:
          // The open case takes the current clock time as the acknowledgement time and then
          // records the visa.
          pBuchung.FehlerQuittiertAm = new DateTime?(pGlobaleDaten.Uhr.AktuelleZeit);
          pBuchung.SetzeVisierung(pGlobaleDaten);
          break;
        case BuchungsStatus.Visiert:
          pBuchung.SetzeVisierung(pGlobaleDaten);
          // After a booking is marked as visa'd, the recursive call acknowledges it as well;
          // SetzeVisierung has moved the status off Visiert (visa pending).
          BcBuchungen.QuittiereBuchung(pBuchung, pGlobaleDaten);
          break;
        case BuchungsStatus.Original:
        case BuchungsStatus.Modifiziert:
        case BuchungsStatus.AntragHängig:
        case BuchungsStatus.AntragHängigModifiziert:
        case BuchungsStatus.Ok:
        case BuchungsStatus.Quittiert:
        case BuchungsStatus.Gelöscht:
        case BuchungsStatus.Abgeschlossen:
          return;
        default:
          throw new NotImplementedException();
      }
    }

    public static void QuittiereBuchungen(List<TBuchung> pBuchungen, GlobaleDaten pGlobaleDaten)
    {
      foreach (TBuchung pBuchung in pBuchungen)
        BcBuchungen.QuittiereBuchung(pBuchung, pGlobaleDaten);
    }

    /// <summary>
    /// Refuses while a closing is attached to the booking. Stamps are detached through a copy of
    /// the collection, because the collection may change while they are detached; the stamps stay
    /// in the database and become unbooked.
    /// </summary>
    internal static void LöscheEndgültig(TSZDB pDB, TBuchung pBuchung)
    {
      if (pBuchung.TAbschluss != null)
        throw new FacException(FacException.ExDetail.BuchungsabschlussläuftNoch, pBuchung.TAbschluss.Name);
      foreach (TZeiteintrag zeiteintrag in new List<TZeiteintrag>((IEnumerable<TZeiteintrag>) pBuchung.Zeiteinträge))
        zeiteintrag.TBuchung = (TBuchung) null;
      TBenutzer tbenutzer = pBuchung.TBenutzer;
      DateTime dateTime = pBuchung.Datum;
      dateTime = dateTime.Date;
      DateTime date = dateTime.AddDays(-1.0);
      // Moving Pruefpunkt to the day before the booking makes that day count as changed before the
      // booking row is removed.
      tbenutzer.Pruefpunkt = date;
      pDB.tBuchung.Remove(pBuchung);
    }

    /// <summary>
    /// A null booking is ignored. A request that is still in progress is marked deleted in both
    /// modes.
    /// </summary>
    public static void Lösche(TSZDB pDB, TBuchung pBuchung, GlobaleDaten pGlobaleDaten, bool pEndgültig = false)
    {
      if (pBuchung == null)
        return;
      if (pBuchung.TAbschluss != null)
        throw new FacException(FacException.ExDetail.BuchungsabschlussläuftNoch, pBuchung.TAbschluss.Name);
      if (pBuchung.Antrag != null && pBuchung.Antrag.Status == TAntrag.AntragsStatus.InBearbeitung)
        pBuchung.Antrag.Status = TAntrag.AntragsStatus.Geloescht;
      if (pEndgültig)
      {
        BcBuchungen.LöscheEndgültig(pDB, pBuchung);
      }
      else
      {
        // A soft delete toggles the flag, so calling it again on a deleted booking restores it;
        // either way the booking is then acknowledged.
        pBuchung.Geloescht = !pBuchung.Geloescht;
        BcBuchungen.QuittiereBuchung(pBuchung, pGlobaleDaten);
      }
    }

    public static void Lösche(TSZDB pDB, List<TBuchung> pBuchungen, GlobaleDaten pGlobaleDaten, bool pEndgültig = false)
    {
      foreach (TBuchung pBuchung in pBuchungen)
        BcBuchungen.Lösche(pDB, pBuchung, pGlobaleDaten, pEndgültig);
    }

    /// <summary>
    /// The new booking is added to the set before any fields are set, gets a new Id and the given
    /// creation time. With a template, keys, related entities, date, duration and times are copied;
    /// error data, request and visa are not, and callers that need them copy them separately.
    /// </summary>
    public static TBuchung ErzeugeNeueBuchung(TSZDB pDB, DateTime pZeitpunkt, TBuchung pVorlage = null)
    {
      TBuchung lBuchung = pDB.tBuchung.Add(new TBuchung());
      lBuchung.Id = Guid.NewGuid();
      lBuchung.Erstellt = pZeitpunkt;
      if (pVorlage == null)
        return lBuchung;
      lBuchung.BenutzerID = pVorlage.BenutzerID;
      lBuchung.TBenutzer = pDB.tBenutzer.Find((object) pVorlage.BenutzerID);
      lBuchung.BuchungsArtID = pVorlage.BuchungsArtID;
      lBuchung.TBuchungsArt = pDB.tBuchungsArt.Find((object) pVorlage.BuchungsArtID);
      lBuchung.Datum = pVorlage.Datum;
      lBuchung.AuftragID = pVorlage.AuftragID;
      lBuchung.TAuftrag = pDB.tAuftrag.Find((object) pVorlage.AuftragID);
      lBuchung.KostenstelleID = pVorlage.KostenstelleID;
      lBuchung.TKostenstelle = pDB.tKostenstelle.Find((object) pVorlage.KostenstelleID);
      lBuchung.ArbeitsschrittID = pVorlage.ArbeitsschrittID;
      lBuchung.TArbeitsschritt = pDB.tArbeitsschritt.Find((object) pVorlage.ArbeitsschrittID);
      lBuchung.Dauer = pVorlage.Dauer;
      lBuchung.Geht = pVorlage.Geht;
      lBuchung.Kommt = pVorlage.Kommt;
      return lBuchung;
    }

    /// <summary>
    /// Builds a booking from a stamp's user, booking type, order, work step and cost centre, dated
    /// on the stamp's day. Pruefpunkt moves to the day before, so that day is treated as changed.
    /// </summary>
    private static TBuchung VerbucheZeiteintrag(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag)
    {
      TBuchung tbuchung = BcBuchungen.ErzeugeNeueBuchung(pDB, pGlobaleDaten.Uhr.AktuelleZeit);
      tbuchung.LetzteÄderungUnterdrücken = true;
      tbuchung.TBenutzer = pZeiteintrag.TBenutzer;
      tbuchung.TBuchungsArt = pZeiteintrag.Funktion.Buchungsart;
      tbuchung.TAuftrag = pZeiteintrag.TAuftrag;
      tbuchung.TArbeitsschritt = pZeiteintrag.TArbeitsschritt;
      tbuchung.TKostenstelle = pZeiteintrag.TKostenstelle;
      tbuchung.Datum = pZeiteintrag.Zeitpunkt.Date;
      tbuchung.VerknüpfeZeiteintrag(pZeiteintrag);
      tbuchung.TBenutzer.Pruefpunkt = tbuchung.Datum.AddDays(-1.0);
      return tbuchung;
    }

    /// <summary>
    /// The booking type given here replaces the type taken from the stamp, and a null id leaves the
    /// booking without a type. Acknowledgement uses the creation time, so the error counts as
    /// acknowledged at once.
    /// </summary>
    private static TBuchung VerbucheZeiteintragMitFehler(TSZDB pDB, GlobaleDaten pGlobaleDaten, TZeiteintrag pZeiteintrag, Guid? pFehlerArtID, Guid? pBuchungArtID, bool pLöschen, bool pFehlerQuittieren, string pKommentar)
    {
      TBuchung tbuchung = BcBuchungen.VerbucheZeiteintrag(pDB, pGlobaleDaten, pZeiteintrag);
      tbuchung.FehlerKommentar = pKommentar;
      tbuchung.TFehlerArt = pFehlerArtID.HasValue ? pDB.tFehlerArt.Find((object) pFehlerArtID.Value) : (TFehlerArt) null;
      tbuchung.TBuchungsArt = pBuchungArtID.HasValue ? pDB.tBuchungsArt.Find((object) pBuchungArtID.Value) : (TBuchungsArt) null;
      tbuchung.Geloescht = pLöschen;
      if (pFehlerQuittieren)
        tbuchung.FehlerQuittiertAm = new DateTime?(tbuchung.Erstellt);
      return tbuchung;
    }

    public static bool TrenneBuchungenUmMitternachtAuf(TSZDB pDB, Guid? pMitarbeiterID, DateTime pZeitpunkt)
    {
      // Picks open, undeleted bookings that start before midnight and end after it. Bookings that
      // start at or after minute 1440 are left to the previous-day shift instead.
      IQueryable<TBuchung> queryable = pDB.tBuchung.AsQueryable<TBuchung>().Where<TBuchung>(o => o.AbschlussID == null).Where<TBuchung>(o => o.GelöschtDB == 0).Where<TBuchung>(o => o.Geht > 1440).Where<TBuchung>(o => o.Kommt < 1440);
      if (pMitarbeiterID.HasValue)
        queryable = queryable.Where<TBuchung>(o => o.BenutzerID == pMitarbeiterID.Value);
      List<TBuchung> tbuchungList = queryable.ToList<TBuchung>();
      if (tbuchungList.Count <= 0)
        return false;
      BcBuchungen.TrenneBuchungenUmMitternachtAuf(pDB, pZeitpunkt, ref tbuchungList);
      return true;
    }

    /// <summary>
    /// The loop walks a copy because the new follow-on bookings are appended to pBuchungen. Each
    /// pass cuts the current booking at 1440 and carries the rest into a booking on the next day,
    /// starting at 0. Example: Kommt 1320, Geht 3000 gives 1320–1440, then 0–1440 on the next day,
    /// then 0–120 on the day after.
    /// </summary>
    private static void TrenneBuchungenUmMitternachtAuf(TSZDB pDB, DateTime pZeitpunkt, ref List<TBuchung> pBuchungen)
    {
      foreach (TBuchung lBuchung in new List<TBuchung>((IEnumerable<TBuchung>) pBuchungen))
      {
        TBuchung lTestBuchung = lBuchung;
        while (lTestBuchung.Geht.GetValueOrDefault() > 1440)
        {
          TBuchung tbuchung = BcBuchungen.ErzeugeNeueBuchung(pDB, pZeitpunkt, lTestBuchung);
          tbuchung.Kommt = new int?(0);
          tbuchung.Geht = new int?(lTestBuchung.Geht.Value - 1440);
          DateTime dateTime1 = lTestBuchung.Datum.Date;
          tbuchung.Datum = dateTime1.AddDays(1.0);
          DateTime dateTime2 = tbuchung.Datum.AddDays(-1.0);
          tbuchung.TBenutzer.Pruefpunkt = dateTime2;
          tbuchung.FehlerKommentar = lTestBuchung.FehlerKommentar;
          tbuchung.FehlerArtID = lTestBuchung.FehlerArtID;
          tbuchung.FehlerQuittiertAm = lTestBuchung.FehlerQuittiertAm;
          tbuchung.AntragsID = lTestBuchung.AntragsID;
          tbuchung.ArbeitsschrittID = lTestBuchung.ArbeitsschrittID;
          tbuchung.AuftragID = lTestBuchung.AuftragID;
          tbuchung.KostenstelleID = lTestBuchung.KostenstelleID;
          tbuchung.LetzteÄnderung = lTestBuchung.LetzteÄnderung;
          tbuchung.GelöschtDB = lTestBuchung.GelöschtDB;
          tbuchung.visiert_durch = lTestBuchung.visiert_durch;
          // The end stamp is found by its minutes from the current booking's date matching Geht,
          // so this lookup must run before Geht is cut to 1440. The stamp then moves to the
          // follow-on booking, where it matches again on the next pass.
          TZeiteintrag tzeiteintrag = lTestBuchung.Zeiteinträge.Where<TZeiteintrag>((Func<TZeiteintrag, bool>) (z => (int) z.Zeitpunkt.Subtract(lTestBuchung.Datum).TotalMinutes == lTestBuchung.Geht)).FirstOrDefault<TZeiteintrag>();
          if (tzeiteintrag != null)
          {
            tzeiteintrag.BuchungsID = new Guid?(tbuchung.Id);
            tbuchung.Zeiteinträge.Add(tzeiteintrag);
            lTestBuchung.Zeiteinträge.Remove(tzeiteintrag);
          }
          lTestBuchung.Geht = new int?(1440);
          pBuchungen.Add(tbuchung);
          // The follow-on booking becomes the one under test, so a remainder still over 1440 is
          // split again.
          lTestBuchung = tbuchung;
        }
      }
    }

    public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
    {
      // The object must be a TBuchung; any other type makes the cast throw.
      TBuchung tbuchung = (TBuchung) pObjekt;
      // Pruefpunkt ends up on the day before the earlier of the booking date and the original
      // date. Clearing CockpitDaten forces the cockpit view to be built again.
      tbuchung.TBenutzer.Pruefpunkt = tbuchung.Datum.Date.AddDays(-1.0);
      if (tbuchung.Originaldatum.Date < tbuchung.Datum.Date)
        tbuchung.TBenutzer.Pruefpunkt = tbuchung.Originaldatum.Date.AddDays(-1.0);
      tbuchung.TBenutzer.CockpitDaten = (string) null;
    }
  }
}
