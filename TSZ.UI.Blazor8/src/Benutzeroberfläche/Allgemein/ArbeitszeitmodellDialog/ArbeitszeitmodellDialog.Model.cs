using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ArbeitszeitmodellDialog
{
    /// <summary>
    /// Modell für den ArbeitszeitmodellDialog, enthält die einzubindende Fachlogik für den Komponenten
    /// </summary>
    public class ArbeitszeitmodellDialogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings mStrings;
        private readonly TSZDB mDBZumÄndern;
        private bool mArbeitszeitmodellBestehend;

        // Ereignis zum Aktualisieren der Komponente
        public event Action Geändert;

        public MudTextField<string> DauerUrlaubstagTextfeld { get; set; }

        /// <summary>
        /// Erzeugung des ModellObjekts
        /// </summary>
        public ArbeitszeitmodellDialogModell(TSZKontext pKontext, TSZDB pDB, TSZStrings pStrings, TBenutzerArbeitszeitModell pBenutzerArbeitszeitmodell, bool? pErzeugeNeuesAZModell = null, bool? pErstelleDuplikat = null)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = pDB;

            Arbeitszeitmodell = BestimmeArbeitszeitModell(pBenutzerArbeitszeitmodell, pErzeugeNeuesAZModell, pErstelleDuplikat, out bool lArbeitszeitmodellIstBestehend);
            // The placeholder name "_" is mapped to an empty string here, so
            // IstArbeitszeitmodellNameGültig is false and the dialog cannot be confirmed until a
            // real name is entered.
            if (Arbeitszeitmodell.Name == "_")
            {
                // Soll-Datensätze initial haben immer ihren Namen '_', fachlich gibt es im AZ-Modell jedoch keinen Namen; im Dialog weisen wir dagegen den leeren String zu
                Arbeitszeitmodell.Name = string.Empty;
            }

            mArbeitszeitmodellBestehend = lArbeitszeitmodellIstBestehend;

            // Listen vorladen für Values in a Select
            Berechtigungen = mDBZumÄndern.SucheBerechtigungen();
            Kostenstellen = mDBZumÄndern.SucheKostenstellen(null, null, true);
            List<TOrgEinheit> lOrgEinheiten = mDBZumÄndern.SucheOrgEinheiten();

            // Tagesarbeitszeitregeln:
            List<TTagesprogramm> lTagesArbeitszeitRegeln = mDBZumÄndern.SucheTagesprogramme(null, true);  // Liste der Tagesarbeitszeitregeln, die im System bekannt sind
            // Each list is built from the system rules plus the rules the model already uses, so a
            // current assignment stays selectable even if the search did not return it.
            List<TTagesprogramm> lStandardArbeitszeitRegeln = new List<TTagesprogramm>(lTagesArbeitszeitRegeln);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammMontag);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammDienstag);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammMittwoch);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammDonnerstag);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammFreitag);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammSamstag);
            lStandardArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.ProgrammSonntag);
            AuswählbareTagesArbeitszeitRegeln = SortiereTagesArbeitszeitRegeln(lStandardArbeitszeitRegeln);

            // The holiday list gets its own copy so that adding the holiday rule does not change
            // the weekday list.
            List<TTagesprogramm> lFeiertagsArbeitszeitRegeln = new List<TTagesprogramm>(lTagesArbeitszeitRegeln);
            lFeiertagsArbeitszeitRegeln.Ergänze(Arbeitszeitmodell.AZRegelFeiertag);
            AuswählbareTagesArbeitszeitRegelnFeiertag = SortiereTagesArbeitszeitRegeln(lFeiertagsArbeitszeitRegeln);

            // Wochenarbeitszeitregeln:
            List<TWochenprogramm> lWochenprogramme = mDBZumÄndern.SucheAZRegelnWoche();
            AuswählbareArbeitszeitRegelnWoche = new List<TWochenprogramm>(lWochenprogramme.OrderBy(rw => rw.Name));

            // Monatsarbeitszeitregeln:
            List<TAZRegelMonat> lMonatsArbeitszeitRegeln = mDBZumÄndern.SucheAZRegelnMonat();
            AuswählbareArbeitszeitRegelnMonat = new List<TAZRegelMonat>(lMonatsArbeitszeitRegeln.OrderBy(rm => rm.Name));

            // Feiertagskalender:
            List<TFeiertagsKalender> lFeiertagsKalender = mDBZumÄndern.SucheFeiertagskalender();
            AuswählbareFeiertagsKalender = new List<TFeiertagsKalender>(lFeiertagsKalender.OrderBy(fk => fk.Name));

            // Notifies subscribers once all selection lists are filled.
            Aktualisiere();
        }

        /// <summary>
        /// The property is true exactly when the Exchange sync setting is off, the negation is
        /// intended by the comparison as written.
        /// </summary>
        public bool ExchangeAbgleichMöglich => !mKontext.GD.SystemEinstellungen.ExchangeAbgleichAktiviert;
        public bool ExchangeAbgleichAllgmeinerKalenderMöglich => mKontext.GD.SystemEinstellungen.Exchange_AllgemeinerKalender_Aktiv;

        public TBenutzerArbeitszeitModell Arbeitszeitmodell { get; set; }
        public bool IstArbeitszeitmodellBestehend => mArbeitszeitmodellBestehend;

        public List<TTagesprogramm> AuswählbareTagesArbeitszeitRegeln { get; set; }
        public List<TTagesprogramm> AuswählbareTagesArbeitszeitRegelnFeiertag { get; set; }
        public List<TWochenprogramm> AuswählbareArbeitszeitRegelnWoche { get; set; }
        public List<TAZRegelMonat> AuswählbareArbeitszeitRegelnMonat { get; set; }
        public List<TFeiertagsKalender> AuswählbareFeiertagsKalender { get; set; }
        public List<TBerechtigung> Berechtigungen { get; set; }
        public List<TKostenstelle> Kostenstellen { get; set; }

        public string ArbeitszeitModellName
        {
            get => Arbeitszeitmodell.Name;
            set
            {
                Arbeitszeitmodell.Name = value?.Trim();
                // Trimming happens before the comparison, so " _ " also becomes null; a value of
                // only spaces becomes an empty string, and both count as invalid.
                if (Arbeitszeitmodell.Name == "_")
                {
                    // Soll-Datensätze initial haben immer ihren Namen '_', fachlich gibt es im AZ-Modell jedoch keinen Namen; hier weisen wir dagegen null zu
                    Arbeitszeitmodell.Name = null;
                }
            }
        }

        public bool IstArbeitszeitmodellNameGültig => !string.IsNullOrEmpty(Arbeitszeitmodell.Name);

        /// <summary>
        /// Die Namen aller auswählbaren Tagesarbeitszeitregeln, durch Komma getrennt
        /// </summary>
        public string AktiveTagesArbeitszeitRegelnString
        {
            get
            {
                string lAktiveTagesArbeitszeitRegeln = string.Join(", ", AuswählbareTagesArbeitszeitRegeln
                    .Select(o => o.Name));
                return lAktiveTagesArbeitszeitRegeln;
            }
        }

        /// <summary>
        /// Dauer in String von Tagesurlaub in Stunden:Minuten
        /// </summary>
        public string DauerUrlaubstag
        {
            get => KonvertierFunktionen.MinutenToString(Arbeitszeitmodell.AnzMinutenProUrlaubstag, false);
            // Parsing runs on every input, so the stored minutes always follow the last text
            // entered.
            set => Arbeitszeitmodell.AnzMinutenProUrlaubstag = KonvertierFunktionen.MinutenFromString(value);
        }

        /// <summary>
        /// Behandlung für das TextfeldDauerUrlaubsstagFokusVerloren-Event, dass bei MudTextField das OnBlur-Event ist
        /// </summary>
        public void TextfeldDauerFokusVerloren()
        {
            // Werte des Textfelds DauerUrlaubtag wieder in korrekte Formatierung durch SetText()
            DauerUrlaubstagTextfeld?.SetText(KonvertierFunktionen.MinutenToString(Arbeitszeitmodell.AnzMinutenProUrlaubstag, false));
        }

        /// <summary>
        /// Frühestmögliches GültigAb-Datum des Arbeitszeitmodells
        /// </summary>
        public DateTime GültigAbMinWert => BcMitarbeiter.BerechneGültigAbMinimum(Arbeitszeitmodell);

        /// <summary>
        /// Each weekday percentage relates that day's target minutes to the system-wide daily
        /// target; the result is nullable, so the display must handle no value.
        /// </summary>
        public decimal? SollzeitInProzentMontag => BcAZModell.RechneProzenteAus(
                   Arbeitszeitmodell.ProgrammMontag._TPParameter.IntSollzeit,
                   mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentDienstag => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammDienstag._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentMittwoch => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammMittwoch._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentDonnerstag => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammDonnerstag._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentFreitag => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammFreitag._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentSamstag => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammSamstag._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        public decimal? SollzeitInProzentSonntag => BcAZModell.RechneProzenteAus(
            Arbeitszeitmodell.ProgrammSonntag._TPParameter.IntSollzeit,
            mKontext.GD.SystemEinstellungen.TaeglicheSollZeit);

        /// <summary>
        /// Gesamtsumme aller Tagessollzeiten für die Woche
        /// </summary>
        public int SollzeitWoche =>
            Arbeitszeitmodell.ProgrammMontag._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammDienstag._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammMittwoch._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammDonnerstag._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammFreitag._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammSamstag._TPParameter.IntSollzeit +
            Arbeitszeitmodell.ProgrammSonntag._TPParameter.IntSollzeit;

        public decimal? SollzeitInProzentWoche => BcAZModell.RechneProzenteAus(
            SollzeitWoche,
            mKontext.GD.SystemEinstellungen.WochenSollZeit);

        public decimal? FerienAnspruchInWochen => BerechneFerienAnspruchInWochen(SollzeitWoche, Arbeitszeitmodell.AnzMinutenUrlaubProJahr);
        /// <summary>
        /// Vacation entitlement in weeks is annual vacation minutes divided by weekly target
        /// minutes, for example 12000 / 2400 = 5 weeks.
        /// </summary>
        private decimal? BerechneFerienAnspruchInWochen(int pWochenSollzeitInMinuten, decimal pJahresUrlaubsAnspruchInMinuten)
        {
            // A zero weekly target would divide by zero, so no value is shown instead.
            if (pWochenSollzeitInMinuten == 0)
            {
                return null;
            }

            // Without any annual entitlement no weeks are shown rather than 0.
            if (pJahresUrlaubsAnspruchInMinuten == decimal.Zero)
            {
                return null;
            }

            return pJahresUrlaubsAnspruchInMinuten / pWochenSollzeitInMinuten;
        }

        public string ÜbersetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            return pTagesprogramm?.Name;
        }
        public string ÜbersetzeWochenprogramm(TWochenprogramm pWochenprogramm)
        {
            return pWochenprogramm?.Name;
        }

        public string ÜbersetzeFeiertagskalender(TFeiertagsKalender pFeiertagskalender)
        {
            return pFeiertagskalender?.Name;
        }

        public string ÜbersetzeMonatsregel(TAZRegelMonat pRegelMonat)
        {
            return pRegelMonat?.Name;
        }

        /// <summary>
        /// Aktualisiert den Dialog auf dem Client (kann auch im Hintergrund-Thread aufgerufen werden)
        /// </summary>
        public void Aktualisiere()
        {
            // Only raises the event; the subscribing component is responsible for getting back
            // onto the render thread.
            Geändert?.Invoke();
        }

        public bool GültigkeitsDatumGesperrt => !BcMitarbeiter.KannDasGültigAbDatumGeändertwerden(Arbeitszeitmodell);
        public bool BearbeitenGesperrt => !BcMitarbeiter.KannAZModellGeändertwerden(Arbeitszeitmodell);

        /// <summary>
        /// Bestimme das Arbeitszeitmodell, das wir im DialogModel verwenden wollen: Entweder wir erzeugen ein neues Arbeitszeitmodell mit pErzeugeNeuesAZModell oder wir verwenden ein bestehendes Arbeitszeitmodell
        /// </summary>
        /// <param name="pArbeitszeitModell">Bestehendes Arbeitszeitmodell bzw. Vorlage für das neue Arbeitszeitmodell</param>
        /// <param name="pErstelleNeuesAZModell">Wunsch: Ein neues Arbeitszeitmodell erzeugen?</param>
        /// <param name="pErstelleDuplikat">Wunsch: Ein benanntes Duplikat erzeugen?</param>
        /// <param name="pArbeitszeitmodellIstBestehend">Ist das interne Arbeitszeitmodell bestehend?</param>
        private TBenutzerArbeitszeitModell BestimmeArbeitszeitModell(TBenutzerArbeitszeitModell pArbeitszeitModell, bool? pErstelleNeuesAZModell, bool? pErstelleDuplikat, out bool pArbeitszeitmodellIstBestehend)
        {
            // A requested copy takes precedence over editing in place; when both flags are null or
            // false the passed object itself is edited, so every change goes straight to the
            // tracked entity.
            if ((pErstelleNeuesAZModell ?? false) || (pErstelleDuplikat ?? false))
            {
                // Only a named duplicate gets a name; a plain new model keeps whatever name the
                // duplicate call sets, for example "_", which the constructor then clears.
                TBenutzerArbeitszeitModell lDuplikat = ErzeugeDuplikat(pArbeitszeitModell, pSetzeNamen: pErstelleDuplikat ?? false);

                pArbeitszeitmodellIstBestehend = false;

                return lDuplikat;
            } // ansonsten zeigt der Dialog die auf ihm zu verändernden Eigenschaften direkt im übergebenen Objekt an

            // This check only guards the in-place path; the copy path checks for null inside
            // ErzeugeDuplikat.
            if (pArbeitszeitModell is null)
            {
                throw new ApplicationException("Id des Arbeitszeitmodells muss gesetzt sein!");
            }

            pArbeitszeitmodellIstBestehend = true;
            return pArbeitszeitModell;
        }

        /// <summary>
        /// Erstelle eine Kopie (das Duplikat) des Arbeitszeitmodells, dass wir in die Datenbank speichern
        /// </summary>
        private TBenutzerArbeitszeitModell ErzeugeDuplikat(TBenutzerArbeitszeitModell pArbeitszeitModell, bool pSetzeNamen)
        {
            if (pArbeitszeitModell is null)
            {
                throw new ApplicationException("Das Arbeitszeitmodells muss gesetzt sein!");
            }

            // The copy is dated from today's date of the system clock, not from the validity date
            // of the template.
            TBenutzerArbeitszeitModell lNeuesZeitModell = BcMitarbeiter.DupliziereMitarbeiterAZModell(mDBZumÄndern, pArbeitszeitModell, mKontext.GD.Uhr.AktuelleZeit.Date);
            if (pSetzeNamen)
            {
                // Example: a template named "Vollzeit" yields "Vollzeit 2"; the suffix does not
                // check whether that name already exists.
                lNeuesZeitModell.Name = pArbeitszeitModell.Name + " 2";
            }

            return lNeuesZeitModell;
        }

        /// <summary>
        /// Sortiert die Liste der Verfügbaren Tagesarbeitszeitregeln
        /// </summary>
        private List<TTagesprogramm> SortiereTagesArbeitszeitRegeln(List<TTagesprogramm> pTagesArbeitszeitRegeln)
        {
            // A new list is returned so the caller's list is not reordered; sorting by name
            // ascending.
            return new List<TTagesprogramm>(pTagesArbeitszeitRegeln.OrderBy(taz => taz.Name));
        }

        /// <summary>
        /// Prüft, ob das Model valide ist, d.h. ob der Name des Arbeitszeitmodells gesetzt ist.
        /// </summary>
        /// <returns>true wenn es gültig ist, false wenn nicht.</returns>
        public bool ValidierungIstOk()
        {
            if (!IstArbeitszeitmodellNameGültig)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Keine eigene Speicherung nötig, da das Model bereits das DB-Objekt ist.
        /// </summary>
        /// <returns>immer true</returns>
        public bool SpeichereÄnderungen()
        {
            // Changes already sit in the tracked entity, and saving is left to the owner of the
            // database context.
            return true;
        }

        /// <summary>
        /// Räume auf nach der Abbruch-Schaltfläche: Lösche dabei ein neu erzeugtes Duplikat, das wir unverändert wieder verlassen möchten
        /// </summary>
        public void RäumeAufNachAbbruch()
        {
            if (!mArbeitszeitmodellBestehend)
            {
                // A copy or new model was created via the duplicate call against this context, so
                // on cancel it is removed again from the change-tracked set; an existing model
                // passed in is never removed here, only its in-place edits remain with the caller.
                mDBZumÄndern.tBenutzerArbeitszeitModell.Remove(Arbeitszeitmodell);
            }
        }
    }
}
