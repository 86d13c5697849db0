/*
 * Backs a dialog that creates, edits or duplicates a booking, using a database context of its own
 * from which the booking, all dropdown lists and the final save come. The constructor first
 * determines the booking, then builds the employee selection model limited by the logged-in user's
 * rights. It applies any preselected employee and date and fills the booking type, cost centre,
 * work step and order lists, each extended by the booking's current value. When the selected
 * employee changes, cost centre, orders and work steps are re-derived and Geändert is raised.
 * Bestätigen validates, acknowledges and visas the booking and saves the context, while
 * DauerBearbeitenDialogAnzeigen edits the duration through a second dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using Serilog;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen.BuchungenDatagrid;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;

public class BuchungErstellenBearbeitenDialogModell
{
    private readonly IDialogService mDialogService;
    private readonly TSZKontext mKontext;
    private TSZStrings Strings;
    /// <summary>
    /// Every lookup, the booking entity and the save in Bestätigen go through this one context, so
    /// entities added to the dropdowns and the booking belong to the same context.
    /// </summary>
    private TSZDB mDBZumÄndern;
    /// <summary>
    /// True for edited and duplicated bookings; it fixes the employee selection to the booking's
    /// user and stops the cost centre from being overwritten on selection changes.
    /// </summary>
    private bool mBuchungIstBestehend;
    /// <summary>
    /// Raised after a selection change once the dependent lists were rebuilt, so the view can
    /// re-render.
    /// </summary>
    public System.Action Geändert { get; set; }

    public MitarbeiterOrgEinheitenEinfachModell MOFFModell { get; }

    public bool ValidierungsfehlerAnzeigen { get; set; }

    public BuchungErstellenBearbeitenDialogModell(IDialogService pDialogService, TSZKontext pKontext, TSZStrings pStrings,
                                                  System.Guid? pBuchungsId = null, bool? pErstelleDuplikat = null, TBenutzer pSelektierterMitarbeiter = null, System.DateTime? pSelektiertesDatum = null)
    {
        mDialogService = pDialogService;
        mKontext = pKontext;
        Strings = pStrings;
        mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

        // Order matters here: BestimmeMitarbeiterMOFModell reads Buchung.TBenutzer, and every
        // later step needs both Buchung and MOFFModell to be set.
        Buchung = BestimmeBuchung(pBuchungsId, pErstelleDuplikat, out var lBuchungIstBestehend);
        mBuchungIstBestehend = lBuchungIstBestehend;

        MOFFModell = BestimmeMitarbeiterMOFModell(mBuchungIstBestehend);

        // Replaces the selection made in BestimmeMitarbeiterMOFModell with the passed employee,
        // without an org unit.
        if (pSelektierterMitarbeiter != null)
            MOFFModell.SetzeAuswahl(pSelektierterMitarbeiter.Id, null);

        SetzeBuchungsDatum(pSelektiertesDatum);
        // Attached only after the initial selections, so the handler cannot run for them; the
        // constructor performs the same follow-up steps itself below.
        MOFFModell.Geändert += MOFFModell_Geändert;

        ÜbernehmeKostenstelleVomMitarbeiter();

        Buchungsarten = BestimmeBuchungsarten();
        // Appends the booking's current type if the search did not return it, so the dropdown can
        // still show the stored value.
        ErgänzeBuchungsart(Buchung.TBuchungsArt);
        // Cost centres do not depend on the selected employee, so unlike orders and work steps
        // they are loaded only once.
        Kostenstellen = mDBZumÄndern.SucheKostenstellen(null, null, true, true);
        ErgänzeKostenstelle(Buchung.TKostenstelle);
        SetzeDropDownArbeitsschritte();
        SetzeDropDownAufträge();

        // Flags for which order master data exist; the Ist...Sichtbar properties read them.
        VorhandeneAuftragsStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mDBZumÄndern, mKontext.GD.Lizenz);
    }

    private void MOFFModell_Geändert()
    {
        ÜbernehmeKostenstelleVomMitarbeiter();
        SetzeDropDownAufträge();
        SetzeDropDownArbeitsschritte();
        Geändert?.Invoke();
    }

    private void SetzeDropDownArbeitsschritte()
    {
        // Filtered by the selected employee's org units, or passes null when no employee is
        // selected; after sorting, the booking's own step may be appended at the end, out of
        // order.
        Arbeitsschritte = mDBZumÄndern.SucheArbeitsschritte(true, null, null, MOFFModell.SelektierterMitarbeiter?.OrgEinheiten);
        Arbeitsschritte = Arbeitsschritte.OrderBy(o => o.ListenBezeichnung).ToList();
        ErgänzeArbeitsschritt(Buchung.TArbeitsschritt);
    }

    private void SetzeDropDownAufträge()
    {
        Aufträge = mDBZumÄndern.SucheAufträge(true, null, null, MOFFModell.SelektierterMitarbeiter?.OrgEinheiten);
        Aufträge = Aufträge.OrderBy(o => o.ListenBezeichnung).ToList();
        ErgänzeAuftrag(Buchung.TAuftrag);
    }

    private void SetzeBuchungsDatum(System.DateTime? pBuchungsDatum)
    {
        // Without a date, the date set by BestimmeBuchung is kept.
        if (pBuchungsDatum is null)
            return;

        Buchung.Datum = pBuchungsDatum.Value;
    }

    private void ÜbernehmeKostenstelleVomMitarbeiter()
    {
        // Existing and duplicated bookings keep their stored cost centre.
        if (mBuchungIstBestehend)
            return;

        // For new bookings, each selection change overwrites the cost centre with the employee's,
        // and clears it when no employee is selected.
        Buchung.TKostenstelle = MOFFModell.SelektierterMitarbeiter?.TKostenstelle;
    }

    private MitarbeiterOrgEinheitenEinfachModell BestimmeMitarbeiterMOFModell(bool pBuchungIstBestehend)
    {
        // An existing booking's model is built from its own user alone and preselects that user.
        if (pBuchungIstBestehend)
        {
            var lMofModellFürBestehend = new MitarbeiterOrgEinheit(Buchung.TBenutzer);
            var lMofModell = new MitarbeiterOrgEinheitenEinfachModell(
                mKontext, lMofModellFürBestehend, null, null);
            lMofModell.SetzeAuswahl(Buchung.BenutzerID, null);
            return lMofModell;
        }
        else
        {
            // For new bookings, the set starts from the right for others' bookings, is then
            // corrected by the right for own bookings, and is preselected from the page's employee
            // filter.
            var lVerfügbareMitarbeiter = LiefereMitarbeiterLautBerechtigung(mKontext.Berechtigungen.WebFremdeBuchungenBearbeiten);

            ErgänzeRechtaufEigeneBuchungen(
                mKontext.Berechtigungen.WebBuchungenBearbeiten, lVerfügbareMitarbeiter);
            
            var lMofModell = new MitarbeiterOrgEinheitenEinfachModell(
                mKontext, lVerfügbareMitarbeiter,
                null, null);
            lMofModell.SetzeAuswahl(mKontext.MitarbeiterFilterDatenDetails.SelektierterMitarbeiterID,
                mKontext.MitarbeiterFilterDatenDetails.SelektierterOrgeinheitID);
            return lMofModell;
        }
    }

    private void ErgänzeBuchungsart(TBuchungsArt pBuchungsArt)
    {
        // Null is ignored and an entry already in the list is not added twice.
        if (pBuchungsArt is null)
            return;
        if (Buchungsarten.Contains(pBuchungsArt))
            return;
        Buchungsarten.Add(pBuchungsArt);
    }

    private TBuchung BestimmeBuchung(System.Guid? pBuchungsId, bool? pErstelleDuplikat, out bool pBuchungIstBestehend)
    {
        // Three cases: a duplicate of the stored booking (counted as existing), a loaded booking
        // when an id is given, or a new one. Example: pErstelleDuplikat true with id X gives a
        // copy of X and pBuchungIstBestehend true; pErstelleDuplikat null and no id gives a new
        // booking.
        if (pErstelleDuplikat == true)
        {
            var lDuplikat = ErzeugeDuplikat(pBuchungsId);
            pBuchungIstBestehend = true;
            return lDuplikat;
        }

        pBuchungIstBestehend = pBuchungsId != null;
        if (pBuchungIstBestehend)
        {
            return mDBZumÄndern.tBuchung.Find(pBuchungsId);
        }
        else
        {
            var lNeueBuchung = BcBuchungen.ErzeugeNeueBuchung(mDBZumÄndern, mKontext.GD.Uhr.AktuelleZeit, null);
            // The date comes from the system clock's DateTime.Today, the creation time from the
            // application clock in GD.Uhr.
            lNeueBuchung.Datum = System.DateTime.Today;
            lNeueBuchung.Erstellt = mKontext.GD.Uhr.AktuelleZeit;
            return lNeueBuchung;
        }
    }

    private TBuchung ErzeugeDuplikat(System.Guid? pBuchungsId)
    {
        // A duplicate needs the id of the booking to copy.
        if (pBuchungsId == null)
            throw new System.ApplicationException("Id der Buchung muss gesetzt sein!");

        var lOriginal = mDBZumÄndern.tBuchung.Find(pBuchungsId.Value);
        var lDuplikat = BcBuchungen.ErzeugeNeueBuchung(mDBZumÄndern, mKontext.GD.Uhr.AktuelleZeit, lOriginal);
        return lDuplikat;
    }

    private void ErgänzeAuftrag(TAuftrag pAuftrag)
    {
        if (pAuftrag is null)
            return;
        if (Aufträge.Contains(pAuftrag))
            return; 
        Aufträge.Add(pAuftrag);
    }

    private void ErgänzeArbeitsschritt(TArbeitsschritt pArbeitsschritt)
    {
        if (pArbeitsschritt is null)
            return;
        if (Arbeitsschritte.Contains(pArbeitsschritt))
            return;
        Arbeitsschritte.Add(pArbeitsschritt);
    }

    private void ErgänzeKostenstelle(TKostenstelle pKostenstelle)
    {
        if (pKostenstelle is null)
            return;
        if (Kostenstellen.Contains(pKostenstelle))
            return;
        Kostenstellen.Add(pKostenstelle);
    }

    public TBuchung Buchung { get; private set; }

    public List<TBuchungsArt> Buchungsarten { get; private set; } = new List<TBuchungsArt>();

    public TBuchungsArt Buchungsart
    {
        get => Buchung.TBuchungsArt;
        // The setter writes both the navigation and the foreign key and expects a non-null value,
        // since value.Id is read.
        set
        {
            Buchung.TBuchungsArt = value;
            Buchung.BuchungsArtID = value.Id;
        }
    }

    public List<TAuftrag> Aufträge { get; set; } = new List<TAuftrag>();
    public List<TArbeitsschritt> Arbeitsschritte { get; set; } = new List<TArbeitsschritt>();
    public List<TKostenstelle> Kostenstellen { get; set; } = new List<TKostenstelle>();
    public bool DauerWurdeGesetzt { get; private set; }

    public bool DauerWurdeBerechnet => Buchung.HatStartUndStop;
    public bool IstBuchungsartValide => Buchung.TBuchungsArt != null;
    /// <summary>
    /// The getter also resets and refills DatumVorLetzterAbschlussError. The booking date must be
    /// strictly after the last closing: with a closing on 31 Jan, a booking on 31 Jan fails and
    /// sets the message, while 1 Feb passes. Without a closing date, every date passes.
    /// </summary>
    public bool IstAbschlussDatumValide
    {
        get
        {
            DatumVorLetzterAbschlussError = string.Empty;

            var lAbschlussDatum = MOFFModell.SelektierterMitarbeiter?.DatumLetzterAbschluss;

            if (lAbschlussDatum is null)
                return true;

            if (Buchung.Datum > lAbschlussDatum)
                return true;

            DatumVorLetzterAbschlussError = string.Format(Strings["BuchungIstVorLetztemAbschluss"],
                                                          lAbschlussDatum.Value.ToString(
                                                              DatumsFormat.VollesFormatMitWochenTag));
            return false;
        }
    }

    /// <summary>
    /// True when start and stop are set or a duration is present.
    /// </summary>
    public bool IstKommtGehtOderDauerGesetzt
    {
        get
        {
            if (Buchung.HatStartUndStop == true)
                return true;
            if (Buchung.Dauer != null)
                return true;
            return false;
        }
    }

    public string DatumVorLetzterAbschlussError { get; set; }
    public bool IstKostenstelleSichtbar
    {
        // An existing value keeps the field visible even when no cost centre master data exist.
        get
        {
            if (Buchung.TKostenstelle != null)
                return true;
            if (VorhandeneAuftragsStammdaten.Kostenstellen == true)
                return true;
            return false;
        }
    }
    public bool IstArbeitsschritteSichtbar
    {
        get
        {
            if (Buchung.TArbeitsschritt != null)
                return true;
            if (VorhandeneAuftragsStammdaten.Arbeitssschritte == true)
                return true;
            return false;
        }
    }
    public bool IstAufträgeSichtbar
    {
        get
        {
            if (Buchung.TAuftrag != null)
                return true;
            if (VorhandeneAuftragsStammdaten.Aufträge == true)
                return true;
            return false;
        }
    }
    public bool IstBerechnungsButtonAktiv
    {
        get
        {
            return true;
        }
    }

    public BcAuftragstamm.VorhandeneStammdaten VorhandeneAuftragsStammdaten { get; private set; }

    public MudTextField<string> DauerTextfeld { get; set; }

    /// <summary>
    /// Maps the right for others' bookings to the offered employees: none, own only or read-only
    /// gives an empty set; the foreign-user rights give the org units reachable through the users
    /// relevant for substitution; the all rights give every org unit. Any other value throws
    /// NotImplementedException.
    /// </summary>
    private MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(RechtFremdeBuchungenImWeb pBerechtigung)
    {
        switch (pBerechtigung)
        {
            case RechtFremdeBuchungenImWeb.KeinRecht:
            case RechtFremdeBuchungenImWeb.NurEigene:
            case RechtFremdeBuchungenImWeb.FremdeNurLeseRecht:
                return new MitarbeiterOrgEinheit();
            case RechtFremdeBuchungenImWeb.FremdeBenutzer:
            case RechtFremdeBuchungenImWeb.FremdeVerschwiegen:
                var lBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDBZumÄndern, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
                var lOrgEinheiten = mDBZumÄndern.SucheOrgEinheiten();
                // Both FremdeBenutzer and FremdeVerschwiegen search with FremdeBenutzer.
                var lVerfügbareOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeBuchungenImWeb(lOrgEinheiten, lBenutzer, RechtFremdeBuchungenImWeb.FremdeBenutzer);
                return new MitarbeiterOrgEinheit(lVerfügbareOrgEinheiten);
            case RechtFremdeBuchungenImWeb.Alle:
            case RechtFremdeBuchungenImWeb.AlleVerschwiegen:
                var lOrgEinheiten2 = mDBZumÄndern.SucheOrgEinheiten();
                return new MitarbeiterOrgEinheit(lOrgEinheiten2);
            default:
                throw new System.NotImplementedException("Berechtigung nicht implementiert.");
        }
    }

    private void ErgänzeRechtaufEigeneBuchungen(RechtEigeneBuchungenImWeb pBerechtigung,
                                                       MitarbeiterOrgEinheit pBestehendeDaten)
    {
        // Removes the logged-in user for rights without own-booking editing and adds them for read
        // or edit rights; the user is loaded from mDBZumÄndern so that the entity belongs to this
        // context.
        switch (pBerechtigung)
        {
            case RechtEigeneBuchungenImWeb.NichtsSehen:
            case RechtEigeneBuchungenImWeb.SelbstdiagnoseApp:
            case RechtEigeneBuchungenImWeb.EigeneMitViewingartichelRecht:
                pBestehendeDaten.EntferneMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter.Id);
                break;
            case RechtEigeneBuchungenImWeb.EigeneLesen:
            case RechtEigeneBuchungenImWeb.EigeneBearbeiten:
                TBenutzer lBenutzer = mDBZumÄndern.tBenutzer.Find(mKontext.GD.AngemeldeterMitarbeiter.Id);
                pBestehendeDaten.ErgänzeMitarbeiter(lBenutzer);
                break;
            default:
                throw new System.NotImplementedException("Berechtigung nicht implementiert.");
        }
    }

    public bool Bestätigen()
    {
        // A failed validation returns false and nothing is saved.
        if (!ValidierungIstOk())
            return false;

        VisiereUndQuittiere();
        BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);

        return true;
    }

    private void VisiereUndQuittiere()
    {
        // The rights of the logged-in user and of the users relevant for substitution decide
        // whether the booking may be visaed.
        var lCCAngemeldeterMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDBZumÄndern, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
        var lZeiteinträgeBerechtigtefürisierung = ZeiteinträgeSeiteModell.LiefereMitarbeiterLautBerechtigung(mDBZumÄndern, mKontext, mKontext.Berechtigungen.WebZeiteinträge);
        var lBB = new BuchungsBerechtigung(Buchung, mKontext.GD.AngemeldeterMitarbeiter.Id, mKontext.Berechtigungen.WebBuchungenBearbeiten, lZeiteinträgeBerechtigtefürisierung, lCCAngemeldeterMitarbeiter);
        
        // The booking is acknowledged in every case; the visa is set when allowed and reset
        // otherwise.
        BcBuchungen.QuittiereBuchung(Buchung, mKontext.GD);
        if (lBB.VisierenMöglich)
            Buchung.SetzeVisierung(mKontext.GD);
        else
            Buchung.SetzeVisierungZurück();
    }

    public System.DateTime? BuchungsDatum
    {
        get => Buchung.Datum;
        // Clearing the date picker sets the date to today instead of null.
        set => Buchung.Datum = value.GetValueOrDefault(System.DateTime.Today);
    }

    public bool ValidierungIstOk()
    {
        // Set first so the view shows errors even when validation fails early.
        ValidierungsfehlerAnzeigen = true;

        // The booking's user is taken from the selection on each validation; with no selection,
        // validation fails.
        Buchung.TBenutzer = MOFFModell.SelektierterMitarbeiter;

        if (Buchung.TBenutzer is null)
            return false;

        if (!IstBuchungsartValide)
            return false;

        if (!IstAbschlussDatumValide)
            return false;

        // Runs only after all checks have passed, so normalising the foreign keys happens only
        // before a save.
        SetzeAuftragsdaten();

        return true;
    }

    private void SetzeAuftragsdaten()
    {
        // An empty Guid means that nothing was chosen; foreign key and navigation both become
        // null. Example: KostenstelleID Guid.Empty gives TKostenstelle null and KostenstelleID
        // null.
        if (Buchung.KostenstelleID == System.Guid.Empty)
        {
            Buchung.TKostenstelle = null;
            Buchung.KostenstelleID = null;
        }

        if (Buchung.ArbeitsschrittID == System.Guid.Empty)
        {
            Buchung.TArbeitsschritt = null;
            Buchung.ArbeitsschrittID = null;
        }

        if (Buchung.AuftragID == System.Guid.Empty)
        {
            Buchung.TAuftrag = null;
            Buchung.AuftragID = null;
        }
    }

    public List<TBuchungsArt> BestimmeBuchungsarten()
    {
        // Filtered by the logged-in user's org units, not the selected employee's, and sorted by
        // _Name.
        var lBuchungsarten = mDBZumÄndern.SucheBuchungsarten(null, true, null, mKontext.GD.AngemeldeterMitarbeiter.OrgEinheiten);
        return lBuchungsarten.OrderBy(p => p._Name).ToList();
    }

    public async void DauerBearbeitenDialogAnzeigen()
    {
        // With start and stop the duration follows from them and cannot be edited here.
        if (Buchung.HatStartUndStop == true)
            return;

        // A duration needs an employee, because the day total is looked up for that employee.
        if (MOFFModell.SelektierterMitarbeiter == null)
        {
            // Meldung "Bitte Mitarbeiter auswählen"
            var lMeldungDiablog = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["Bitte Mitarbeiter auswählen"], Strings["Buchung"], Strings["Ok"], Color.Error);
            return;
        }

        // Day total of the selected employee on the booking date; null when none exists.
        var lTagessumme = BcTagessummen.SucheTagessummen(mDBZumÄndern, [MOFFModell.SelektierterMitarbeiter.Id], Buchung.Datum, Buchung.Datum, mKontext.GD, true, out _).FirstOrDefault(); 
        // The dialog starts from the current duration, or zero minutes when none is set.
        var lDauerBearbeitenModell = new DauerBearbeitenDilaogModell(mKontext, Strings, Buchung.Dauer.GetValueOrDefault(), lTagessumme);

        var lDialog = await Dialoge.ÖffneDialog<DauerBearbeitenDialog, DauerBearbeitenDilaogModell>(
                mDialogService, x => x.Modell, lDauerBearbeitenModell);
        // On confirm the new duration text is taken; on cancel the text is rebuilt from the stored
        // minutes, which drops any unsaved typing in _Dauer.
        if (lDialog.Canceled == false)
            Buchung._Dauer = lDauerBearbeitenModell.Dauer;
        else
            Buchung._Dauer = KonvertierFunktionen.MinutenToString(Buchung.Dauer.GetValueOrDefault(), NL: false, TSZCLASSIC: false);

        // The text field reference comes from the view and may be unset, hence the null check.
        DauerTextfeld?.SetText(Buchung._Dauer);
    }
}
