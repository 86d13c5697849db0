/*
 * Backs the edit dialog for one permission group. The constructor loads, duplicates or creates the
 * TBerechtigung through its own TSZDB, builds the options offered for each right, and turns the
 * group's stored org-unit ids into TOrgEinheit objects. The Übersetze methods turn each option
 * into display text via TSZStrings, and the Selektierte methods join chosen values into one
 * summary line. Detail selections write straight into Berechtigung._Berechtigung, while the three
 * org-unit selections are held apart and copied back as id lists only in Speichere, after
 * ValidierungIstOk has passed. Name errors stay hidden until the first validation call turns them
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class BerechtigungsDetailModell
    {
        /// <summary>
        /// Kept only to pass its GD to BcTSZDB.Speichere when saving.
        /// </summary>
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        /// <summary>
        /// Created once per model. Every load, duplicate, new record, name search and the final
        /// save go through this one instance, so the Berechtigung edited here is the one handed to
        /// the save.
        /// </summary>
        private TSZDB mDBZumÄndern;

        /// <summary>
        /// Starts false so a freshly opened dialog shows no name error. ValidierungIstOk sets it to
        /// true and nothing resets it, so from the first save attempt on, the error properties
        /// report live results.
        /// </summary>
        bool mZeigeValidierungsMeldungen = false;

        public Action? Geändert { get; set; }

        /// <summary>
        /// Set once in the constructor by BestimmeBerechtigung; the properties below read and write
        /// its _Berechtigung member directly.
        /// </summary>
        public TBerechtigung Berechtigung { get; private set; }

        public List<RechtWebterminal> RechteWebTerminal { get; private set; }
        public List<RechtEigeneBuchungenImWeb> RechteEigeneBuchungenImWeb { get; private set; }
        public List<RechtWebZeiteinträge> RechteWebZeiteinträge { get; private set; }
        public List<RechtFremdeBuchungenImWeb> RechteFremdeBuchungenImWeb { get; private set; }
        public List<RechtEigeneRapportierenImWeb> RechteEigenerRapportImWeb { get; private set; }
        public List<RechtFremdeRapportierenImWeb> RechteFremderRapportImWeb { get; private set; }
        public List<RechtTagessummenImWeb> RechteTagessummenImWeb { get; private set; }
        public List<RechtAnträgeStellenImWeb> RechteAnträgeStellenImWeb { get; private set; }
        public List<RechtAnträgeBewilligenImWeb> RechteAnträgeBewilligenImWeb { get; private set; }
        public List<RechtAnwesenheitsübersicht> RechteAnwesenheitsübersicht { get; private set; }
        public List<DetailsAnwesenheitsübersichtWert> DetailsAnwesenheitsübersichtImWeb { get; private set; }
        public List<RechtBuchungsübersicht> RechteBuchungsübersichtImWeb { get; set; }
        public List<DetailsBuchungsübersichtWert> DetailsBuchungsübersichtImWeb { get; private set; }
        public List<RechtPlanungsansichtWeb> RechtePlanungsansichtImWeb { get; set; }
        public List<DetailsPlanungsübersichtWert> DetailsPlanungsübersichtImWeb { get; private set; }
        public List<RechtJahresübersichtImWeb> RechteJahresübersichtImWeb { get; set; }
        public List<RechtAufPersonal> RechteAufPersonal { get; set; }
        public List<RechtAufAuftragszeiten> RechteAufAufträge { get; set; }
        public List<Recht> RechteAufStammdaten { get; set; }
        public List<Recht> RechteSystem { get; set; }
        /// <summary>
        /// Built from the current name on each read, so it follows edits; e.g. the name "Team"
        /// gives the translated "Berechtigungsgruppe" text, a space, then "Team".
        /// </summary>
        public string DialogTitel { get => Strings["Berechtigungsgruppe"] + " " + Berechtigung.Name; }
        public bool ValidierungsMeldungenAnzeigen => mZeigeValidierungsMeldungen;
        /// <summary>
        /// The empty name is checked first, so ExistiertBerechtigung only queries the database for
        /// a non-empty name. Both checks run again on every read of this property.
        /// </summary>
        public bool ErrorNameDerBerechtigung
        {
            get
            {
                if (!mZeigeValidierungsMeldungen)
                    return false;
                if (!IstBerechtigungNameGültig())
                    return true;
                if (ExistiertBerechtigung())
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Mirrors ErrorNameDerBerechtigung case by case, so the text is empty exactly when that
        /// flag is false, and a missing name wins over a duplicate one.
        /// </summary>
        public string ErrorTextNameDerBerechtigung
        {
            get
            {
                if (!mZeigeValidierungsMeldungen)
                    return string.Empty;
                if (!IstBerechtigungNameGültig())
                    return Strings["Bitte Name eingeben"];
                if (ExistiertBerechtigung())
                    return Strings["NameExistiertBereits"];
                return string.Empty;
            }
        }
        public bool KostenstelleDeaktiviert => Berechtigung._Berechtigung.WebStempeln != RechtWebterminal.Vollzugriff;        // Nur wenn Web-Terminal Vollzugriff ist darf selektiert werden auf welchen Kostenstellen gestempelt werden darf.
        /// <summary>
        /// A read returns the stored list itself. A write replaces it with a new list copied from
        /// the given sequence, so the selection takes effect in Berechtigung at once, without
        /// waiting for Speichere.
        /// </summary>
        public IEnumerable<DetailsAnwesenheitsübersichtWert> SelektierteAnwesenheitDetailsWeb { get => Berechtigung._Berechtigung.DetailsAnwesenheit; set => Berechtigung._Berechtigung.DetailsAnwesenheit = value.ToList(); }
        public IEnumerable<DetailsBuchungsübersichtWert> SelektierteBuchungsübersichtDetailsWeb { get => Berechtigung._Berechtigung.DetailsBuchungsübersicht; set => Berechtigung._Berechtigung.DetailsBuchungsübersicht = value.ToList(); }
        public IEnumerable<DetailsPlanungsübersichtWert> SelektiertePlanungsansichtssDetailsWeb { get => Berechtigung._Berechtigung.DetailsPlanungsübersicht; set => Berechtigung._Berechtigung.DetailsPlanungsübersicht = value.ToList(); }

        /// <summary>
        /// True as soon as one of these web rights holds one of its list-based values; with every
        /// right on a value not named here, it is false.
        /// </summary>
        public bool MüssenOrgEinheitenWebAngezeigtWerden
        {
            get
            {
                return Berechtigung._Berechtigung.WebZeiteinträge == RechtWebZeiteinträge.LesenGemäßListeInkEigene ||
                       Berechtigung._Berechtigung.WebFremdeBuchungenBearbeiten == RechtFremdeBuchungenImWeb.LesenGemäßListe ||
                       Berechtigung._Berechtigung.WebFremdeBuchungenBearbeiten == RechtFremdeBuchungenImWeb.ProvisorischGemäßListe ||
                       Berechtigung._Berechtigung.WebFremdeBuchungenBearbeiten == RechtFremdeBuchungenImWeb.VollzugriffGemäßListe ||
                       Berechtigung._Berechtigung.WebFremdeRapportieren == RechtFremdeRapportierenImWeb.LesenGemäßListe ||
                       Berechtigung._Berechtigung.WebFremdeRapportieren == RechtFremdeRapportierenImWeb.ProvisorischGemäßListe ||
                       Berechtigung._Berechtigung.WebFremdeRapportieren == RechtFremdeRapportierenImWeb.VollzugriffGemäßListe ||
                       Berechtigung._Berechtigung.WebTagessummen == RechtTagessummenImWeb.LesenGemäßListeInkEigene ||
                       Berechtigung._Berechtigung.WebAnträgeStellen == RechtAnträgeStellenImWeb.AntragStellenGemäßListe ||
                       Berechtigung._Berechtigung.WebAnträge == RechtAnträgeBewilligenImWeb.BewilligenGemäßListe ||
                       Berechtigung._Berechtigung.WebAnträge == RechtAnträgeBewilligenImWeb.BewilligenGemäßListeAusserEigene;
            }
        }

        /// <summary>
        /// Same check for the four overview rights, each of which counts only with its
        /// LesenGemäßListeInkEigene value.
        /// </summary>
        public bool MüssenOrgEinheitenÜbersichtenAngezeigtWerden
        {
            get
            {
                return Berechtigung._Berechtigung.WebAnwesenheitsübersicht == RechtAnwesenheitsübersicht.LesenGemäßListeInkEigene ||
                       Berechtigung._Berechtigung.WebBuchungsübersicht == RechtBuchungsübersicht.LesenGemäßListeInkEigene ||
                       Berechtigung._Berechtigung.WebPlanungsansicht == RechtPlanungsansichtWeb.LesenGemäßListeInkEigene ||
                       Berechtigung._Berechtigung.WebJahresübersicht == RechtJahresübersichtImWeb.LesenGemäßListeInkEigene;
            }
        }

        /// <summary>
        /// Only the VollzugriffGemäßListe value of the Personal right makes this true.
        /// </summary>
        public bool MüssenOrgEinheitenAllgemeinAngezeigtWerden
        {
            get => Berechtigung._Berechtigung.Personal == RechtAufPersonal.VollzugriffGemäßListe;
        }

        /// <summary>
        /// Filled in the constructor by LiefereOrgEinheiten, so it holds the own-org-unit entry
        /// first and then all units sorted by name. The three selections below are subsets of these
        /// same objects.
        /// </summary>
        public List<TOrgEinheit> OrgEinheitenZurAuswahl { get; private set; } = new();
        /// <summary>
        /// Held as objects apart from Berechtigung. They are written to the permission as an id
        /// list only by Speichere, and only after validation succeeds.
        /// </summary>
        public IEnumerable<TOrgEinheit> SelektierteOrgEinheitenWeb { get; set; } = new List<TOrgEinheit>();
        public IEnumerable<TOrgEinheit> SelektierteOrgEinheitenAllgemein { get; set; } = new List<TOrgEinheit>();
        public IEnumerable<TOrgEinheit> SelektierteOrgEinheitenÜbersichten { get; set; } = new List<TOrgEinheit>();

        /// <summary>
        /// Order matters here. Berechtigung must be set before the org-unit selections and the
        /// Auftragszeiten filter at the end, since both read its stored values, and
        /// OrgEinheitenZurAuswahl must exist before the selections are picked from it.
        /// </summary>
        public BerechtigungsDetailModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pBerechtigungId, bool? pErstelleDuplikat = null)
        {
            mKontext = pKontext;
            Strings = pStrings;
            // Created before BestimmeBerechtigung runs, because that method finds, duplicates or
            // creates the record through this instance.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            // Three cases are handled: a duplicate of pBerechtigungId, the existing record for
            // that id, or a new group when the id is null.
            Berechtigung = BestimmeBerechtigung(pBerechtigungId, pErstelleDuplikat);
            // Passing true puts the own-org-unit entry first, so it can be selected and saved by
            // Id like any unit from the database.
            OrgEinheitenZurAuswahl = LiefereOrgEinheiten(mDBZumÄndern, true);
            // Each stored id list is matched against the same option objects, so the selections
            // hold references taken from OrgEinheitenZurAuswahl.
            SelektierteOrgEinheitenWeb = LiefereSelektierteOrgEinheiten(mDBZumÄndern, OrgEinheitenZurAuswahl, Berechtigung._Berechtigung.OrgeinheitenWeb);       // Webzeiteinträge = OE
            SelektierteOrgEinheitenÜbersichten = LiefereSelektierteOrgEinheiten(mDBZumÄndern, OrgEinheitenZurAuswahl, Berechtigung._Berechtigung.OrgeinheitenWebUebersichten);
            SelektierteOrgEinheitenAllgemein = LiefereSelektierteOrgEinheiten(mDBZumÄndern, OrgEinheitenZurAuswahl, Berechtigung._Berechtigung.VollzugriffOrgeinheiten);

            // Enum.GetValues yields one entry per member name, so Distinct drops aliases that
            // share a numeric value. KeinZugriff_TZ is left out of the choices, although
            // ÜbersetzeRechteWebterminal still gives it a label for a stored value.
            RechteWebTerminal = Enum.GetValues(typeof(RechtWebterminal)).Cast<RechtWebterminal>().Distinct().Where(r => r != RechtWebterminal.KeinZugriff_TZ).ToList();
            RechteEigeneBuchungenImWeb = Enum.GetValues(typeof(RechtEigeneBuchungenImWeb)).Cast<RechtEigeneBuchungenImWeb>().Distinct().Where(r => r != RechtEigeneBuchungenImWeb.KeinZugriff_TZ).ToList();
            RechteWebZeiteinträge = Enum.GetValues(typeof(RechtWebZeiteinträge)).Cast<RechtWebZeiteinträge>().Distinct().ToList();
            RechteFremdeBuchungenImWeb = Enum.GetValues(typeof(RechtFremdeBuchungenImWeb)).Cast<RechtFremdeBuchungenImWeb>().Distinct().ToList();
            RechteEigenerRapportImWeb = new List<RechtEigeneRapportierenImWeb>();        // Entferne Option Zugriff gemäss Liste
            foreach (RechtEigeneRapportierenImWeb rEigenerRapport in Enum.GetValues(typeof(RechtEigeneRapportierenImWeb)).Cast<RechtEigeneRapportierenImWeb>().Distinct())
            {
                if ((rEigenerRapport != RechtEigeneRapportierenImWeb.Vollzugriff_gemäss_OE_Rechten) && (rEigenerRapport != RechtEigeneRapportierenImWeb.Provisorisch_gemäss_OE_Rechten))
                    RechteEigenerRapportImWeb.Add(rEigenerRapport);
            }
            RechteFremderRapportImWeb = Enum.GetValues(typeof(RechtFremdeRapportierenImWeb)).Cast<RechtFremdeRapportierenImWeb>().Distinct().ToList();
            RechteTagessummenImWeb = Enum.GetValues(typeof(RechtTagessummenImWeb)).Cast<RechtTagessummenImWeb>().Distinct().ToList();
            RechteAnträgeStellenImWeb = Enum.GetValues(typeof(RechtAnträgeStellenImWeb)).Cast<RechtAnträgeStellenImWeb>().Distinct().ToList();
            // Vollzugriff_gemäss_Urlaubsanspruch is not offered; a stored value of it is still
            // translated by ÜbersetzeRechteAnträgeBewilligenImWeb.
            RechteAnträgeBewilligenImWeb = Enum.GetValues(typeof(RechtAnträgeBewilligenImWeb)).Cast<RechtAnträgeBewilligenImWeb>().Distinct().Where(r => r != RechtAnträgeBewilligenImWeb.Vollzugriff_gemäss_Urlaubsanspruch).ToList();
            RechteAnwesenheitsübersicht = Enum.GetValues(typeof(RechtAnwesenheitsübersicht)).Cast<RechtAnwesenheitsübersicht>().Distinct().ToList();
            // Sorted by the translated text, so the options appear in the alphabetical order of
            // the current language rather than in enum order.
            DetailsAnwesenheitsübersichtImWeb = Enum.GetValues(typeof(DetailsAnwesenheitsübersichtWert)).Cast<DetailsAnwesenheitsübersichtWert>().Distinct().OrderBy(d => ÜbersetzeDetailsAnwesenheitsübersicht(d)).ToList();
            RechteBuchungsübersichtImWeb = Enum.GetValues(typeof(RechtBuchungsübersicht)).Cast<RechtBuchungsübersicht>().Distinct().ToList();
            // Offered are the details the booking overview (BuchungsübersichtSeiteModell) asks for; the
            // enum's other values are those of other parts.
            DetailsBuchungsübersichtImWeb = new[] { DetailsBuchungsübersichtWert.Buchungen, DetailsBuchungsübersichtWert.Status, DetailsBuchungsübersichtWert.Sollzeit, DetailsBuchungsübersichtWert.Feiertag, DetailsBuchungsübersichtWert.Haltepunkte }.OrderBy(d => ÜbersetzeDetailsBuchungsübersicht(d)).ToList();
            RechtePlanungsansichtImWeb = Enum.GetValues(typeof(RechtPlanungsansichtWeb)).Cast<RechtPlanungsansichtWeb>().Distinct().ToList();
            // Offered are the details the planning view (PlanungsansichtGridModell) asks for.
            DetailsPlanungsübersichtImWeb = new[] { DetailsPlanungsübersichtWert.TeiersaldoEinblenden, DetailsPlanungsübersichtWert.ToolTipEinblenden }.OrderBy(d => ÜbersetzeDetailsPlanungsübersicht(d)).ToList();
            RechteJahresübersichtImWeb = Enum.GetValues(typeof(RechtJahresübersichtImWeb)).Cast<RechtJahresübersichtImWeb>().Distinct().ToList();
            RechteAufPersonal = Enum.GetValues(typeof(RechtAufPersonal)).Cast<RechtAufPersonal>().Distinct().ToList();
            // The same full Recht list serves both master-data and system rights, as two separate
            // List instances, so changing one leaves the other as it is.
            RechteAufStammdaten = Enum.GetValues(typeof(Recht)).Cast<Recht>().Distinct().ToList();
            RechteSystem = Enum.GetValues(typeof(Recht)).Cast<Recht>().Distinct().ToList();
            RechteAufAufträge = Enum.GetValues(typeof(RechtAufAuftragszeiten)).Cast<RechtAufAuftragszeiten>().Distinct().ToList();
            // The list is filtered once, from the value found at construction. If the user then
            // picks another value, Lesezugriff gemäss Liste stays offered until the model is built
            // again.
            if (Berechtigung._Berechtigung.Auftragszeiten != RechtAufAuftragszeiten.Lesezugriff__gemäss_Liste)   // Lesezugriff gemäss Liste wird nur angezeigt wenn dieses Recht bereits gesetzt ist.
                RechteAufAufträge.Remove(RechtAufAuftragszeiten.Lesezugriff__gemäss_Liste);
        }

        /// <summary>
        /// Builds the summary text for one of the three selections; e.g. an empty selection gives
        /// "&lt;Keine&gt;" and a single one gives that unit's name.
        /// </summary>
        public string SelektierteOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte)
        {
            // The total includes the own-org-unit entry from LiefereOrgEinheiten. With 4 units in
            // the database it is 5, so selecting 3 yields 3, the "von_" text, 5, then the "Org.
            // Einheiten" text.
            int lGesamt = OrgEinheitenZurAuswahl.Count();
            int lSelektiert = pSelektierte.Count();
            if (lSelektiert == 0)
                return Strings["<Keine>"];
            else
            {
                // A single selection shows its name before the all-check runs, so with only one
                // option in total, selecting it gives the name and not "<Alle>".
                if (lSelektiert == 1)
                    return pSelektierte.FirstOrDefault()?.Name;
                else
                {
                    // Only the counts are compared, not the members; this branch is reached with
                    // two or more units selected.
                    if (lGesamt == lSelektiert)
                        return Strings["<Alle>"];
                    else
                        return $"{lSelektiert} {Strings["von_"]} {lGesamt} {Strings["Org. Einheiten"]}";
                }
            }
        }
        /// <summary>
        /// Maps each value to a translated label. A value without a case throws
        /// ApplicationException, so a new member of this enum needs a case here, or displaying it
        /// fails.
        /// </summary>
        public string ÜbersetzeRechteWebterminal(RechtWebterminal pRechtWebterminal)
        {
            switch (pRechtWebterminal)
            {
                case RechtWebterminal.KeinZugriff:
                    return Strings["Kein Zugriff"];
                // Filtered out of RechteWebTerminal but still translated, so a group that already
                // stores it displays "Kein Zugriff".
                case RechtWebterminal.KeinZugriff_TZ:
                    return Strings["Kein Zugriff"];
                case RechtWebterminal.Lesezugriff_TZ:
                    return Strings["Nur Lesen"];
                case RechtWebterminal.Vollzugriff:
                    return Strings["Vollzugriff"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtWebterminal}");
            }
        }
        public string ÜbersetzeRechteEigeneBuchungImWeb(RechtEigeneBuchungenImWeb pRechtEigeneBuchungen)
        {
            switch (pRechtEigeneBuchungen)
            {
                case RechtEigeneBuchungenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                // As in ÜbersetzeRechteWebterminal, KeinZugriff_TZ is left out of
                // RechteEigeneBuchungenImWeb yet keeps a label for stored values.
                case RechtEigeneBuchungenImWeb.KeinZugriff_TZ:
                    return Strings["Kein Zugriff"];
                case RechtEigeneBuchungenImWeb.Lesezugriff_TZ:
                    return Strings["Nur Lesen"];
                case RechtEigeneBuchungenImWeb.Vollzugriff:
                    return Strings["Vollzugriff"];
                case RechtEigeneBuchungenImWeb.Provisorisch:
                    return Strings["Provisorisch"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtEigeneBuchungen}");
            }
        }
        public string ÜbersetzeRechteWebZeiteinträge(RechtWebZeiteinträge pRechtWebZeiteinträge)
        {
            switch (pRechtWebZeiteinträge)
            {
                case RechtWebZeiteinträge.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtWebZeiteinträge.LesenNurEigeneZeiteinträge:
                    return Strings["Lesen nur eigene"];
                case RechtWebZeiteinträge.LesenAlleZeiteinträgeIm_TZ:
                    return Strings["Lesen alle"];
                case RechtWebZeiteinträge.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtWebZeiteinträge}");
            }
        }
        /// <summary>
        /// Of the seven values, three are list-based, and exactly those three are tested by
        /// MüssenOrgEinheitenWebAngezeigtWerden.
        /// </summary>
        public string ÜbersetzeRechteFremdeBuchungen(RechtFremdeBuchungenImWeb pRechtFremdeBuchungen)
        {
            switch (pRechtFremdeBuchungen)
            {
                case RechtFremdeBuchungenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtFremdeBuchungenImWeb.LesenAlle:
                    return Strings["Lesen alle"];
                case RechtFremdeBuchungenImWeb.LesenGemäßListe:
                    return Strings["Lesen gemäss Liste"];
                case RechtFremdeBuchungenImWeb.Provisorisch:
                    return Strings["Provisorisch"];
                case RechtFremdeBuchungenImWeb.ProvisorischGemäßListe:
                    return Strings["Provisorisch gemäss Liste"];
                case RechtFremdeBuchungenImWeb.Vollzugriff:
                    return Strings["Vollzugriff"];
                case RechtFremdeBuchungenImWeb.VollzugriffGemäßListe:
                    return Strings["Vollzugriff gemäss Liste"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtFremdeBuchungen}");
            }
        }
        public string ÜbersetzeRechteEigenerRapportImWeb(RechtEigeneRapportierenImWeb pRechtEigenerRapport)
        {
            switch (pRechtEigenerRapport)
            {
                case RechtEigeneRapportierenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtEigeneRapportierenImWeb.LesenZugriff:
                    return Strings["Nur Lesen"];
                case RechtEigeneRapportierenImWeb.Provisorisch:
                    return Strings["Provisorisch"];
                case RechtEigeneRapportierenImWeb.Vollzugriff:
                    return Strings["Vollzugriff"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtEigenerRapport}");
            }
        }
        /// <summary>
        /// Uses the same labels as ÜbersetzeRechteFremdeBuchungen, and its three list-based values
        /// count in MüssenOrgEinheitenWebAngezeigtWerden as well.
        /// </summary>
        public string ÜbersetzeRechteFremderRapportImWeb(RechtFremdeRapportierenImWeb pRechtFremderRapport)
        {
            switch (pRechtFremderRapport)
            {
                case RechtFremdeRapportierenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtFremdeRapportierenImWeb.LesenAlle:
                    return Strings["Lesen alle"];
                case RechtFremdeRapportierenImWeb.LesenGemäßListe:
                    return Strings["Lesen gemäss Liste"];
                case RechtFremdeRapportierenImWeb.Provisorisch:
                    return Strings["Provisorisch"];
                case RechtFremdeRapportierenImWeb.ProvisorischGemäßListe:
                    return Strings["Provisorisch gemäss Liste"];
                case RechtFremdeRapportierenImWeb.Vollzugriff:
                    return Strings["Vollzugriff"];
                case RechtFremdeRapportierenImWeb.VollzugriffGemäßListe:
                    return Strings["Vollzugriff gemäss Liste"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtFremderRapport}");
            }
        }
        public string ÜbersetzeRechteTagessummenImWeb(RechtTagessummenImWeb pRechtTagessummen)
        {
            switch (pRechtTagessummen)
            {
                case RechtTagessummenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtTagessummenImWeb.LesenNurEigeneZeiteinträge:
                    return Strings["Lesen nur eigene"];
                case RechtTagessummenImWeb.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                case RechtTagessummenImWeb.LesenAlleZeiteinträgeIm_TZ:
                    return Strings["Lesen alle"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtTagessummen}");
            }
        }
        public string ÜbersetzeRechteAnträgeStellenImWeb(RechtAnträgeStellenImWeb pRechtAnträgeStellen)
        {
            switch (pRechtAnträgeStellen)
            {
                case RechtAnträgeStellenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtAnträgeStellenImWeb.AntragStellenNurEigene:
                    return Strings["Antrag stellen nur eigene"];
                case RechtAnträgeStellenImWeb.AntragStellenGemäßListe:
                    return Strings["Antrag stellen gemäss Liste"];
                case RechtAnträgeStellenImWeb.AntragStellenAlle:
                    return Strings["Antrag stellen für alle"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtAnträgeStellen}");
            }
        }
        public string ÜbersetzeRechteAnträgeBewilligenImWeb(RechtAnträgeBewilligenImWeb pRechtAnträgeBewilligen)
        {
            switch (pRechtAnträgeBewilligen)
            {
                case RechtAnträgeBewilligenImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtAnträgeBewilligenImWeb.BewilligenGemäßListeAusserEigene:
                    return Strings["Bewilligen gemäss Liste ausser eigene"];
                case RechtAnträgeBewilligenImWeb.BewilligenGemäßListe:
                    return Strings["Bewilligen gemäss Liste"];
                case RechtAnträgeBewilligenImWeb.Vollzugriff:
                    return Strings["Vollzugriff"];                
                case RechtAnträgeBewilligenImWeb.Vollzugriff_gemäss_Urlaubsanspruch:
                    return Strings["Antrag stellen"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtAnträgeBewilligen}");
            }
        }
        /// <summary>
        /// Lesen_gemäss_TZ_Rechten is labelled "Lesen alle", the same text the other rights use for
        /// their all-records values.
        /// </summary>
        public string ÜbersetzeRechteAnwesenheitsübersichtImWeb(RechtAnwesenheitsübersicht pRechtAnwesenheitsübersicht)
        {
            switch (pRechtAnwesenheitsübersicht)
            {
                case RechtAnwesenheitsübersicht.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtAnwesenheitsübersicht.Lesen_gemäss_TZ_Rechten:
                    return Strings["Lesen alle"];
                case RechtAnwesenheitsübersicht.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtAnwesenheitsübersicht}");
            }
        }
        public string ÜbersetzeRechteBuchungsübersichtImWeb(RechtBuchungsübersicht pRechtBuchungsübersicht)
        {
            switch (pRechtBuchungsübersicht)
            {
                case RechtBuchungsübersicht.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtBuchungsübersicht.Lesen_gemäss_TZ_Rechten:
                    return Strings["Lesen alle"];
                case RechtBuchungsübersicht.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtBuchungsübersicht}");
            }
        }
        public string ÜbersetzeRechtePlanungsansichtImWeb(RechtPlanungsansichtWeb pRechtPlanungsansicht)
        {
            switch (pRechtPlanungsansicht)
            {
                case RechtPlanungsansichtWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtPlanungsansichtWeb.Lesen_gemäss_TZ_Rechten:
                    return Strings["Lesen alle"];
                case RechtPlanungsansichtWeb.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtPlanungsansicht}");
            }
        }
        public string ÜbersetzeRechteJahresübersichtImWeb(RechtJahresübersichtImWeb pRechtJahresübersicht)
        {
            switch (pRechtJahresübersicht)
            {
                case RechtJahresübersichtImWeb.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case RechtJahresübersichtImWeb.LesenNurEigene:
                    return Strings["Lesen nur eigene"];
                case RechtJahresübersichtImWeb.LesenGemäßListeInkEigene:
                    return Strings["Lesen gemäss Liste inkl eigene"];
                case RechtJahresübersichtImWeb.LesenGemäß_TZ_Rechten:
                    return Strings["Lesen alle"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtJahresübersicht}");
            }
        }

        public string ÜbersetzeRechteAufPersonal(RechtAufPersonal pRechtAufPersonal)
        {
            switch (pRechtAufPersonal)
            {
                case RechtAufPersonal.Kein_Zugriff:
                    return Strings["Kein Zugriff"];
                case RechtAufPersonal.VollzugriffGemäßListe:
                    return Strings["Vollzugriff gemäss Liste"];
                case RechtAufPersonal.Vollzugriff:
                    return Strings["Vollzugriff"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtAufPersonal}");
            }
        }

        public string ÜbersetzeRechteAufAufträge(RechtAufAuftragszeiten pRecht)
        {
            switch (pRecht)
            {
                case RechtAufAuftragszeiten.Kein_Zugriff:
                    return Strings["Kein Zugriff"];
                case RechtAufAuftragszeiten.Lesezugriff__gemäss_Liste:
                    return Strings["Lesen alle"];
                case RechtAufAuftragszeiten.Vollzugriff:
                    return Strings["Vollzugriff"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRecht}");
            }
        }

        /// <summary>
        /// Only KeinZugriff and Vollzugriff have labels. Any other Recht value in
        /// RechteAufStammdaten or RechteSystem throws when translated.
        /// </summary>
        public string ÜbersetzeRechteAufStammdaten(Recht pRechtAufStammdaten)
        {
            switch (pRechtAufStammdaten)
            {
                case Recht.KeinZugriff:
                    return Strings["Kein Zugriff"];
                case Recht.Vollzugriff:
                    return Strings["Vollzugriff"];
                default:
                    throw new ApplicationException($"Unbekannter Enum-Wert {pRechtAufStammdaten}");
            }
        }

        /// <summary>
        /// Uses the enum member name as the TSZStrings key, with no switch, so a new member never
        /// throws here but needs a matching key in TSZStrings.
        /// </summary>
        public string ÜbersetzeDetailsAnwesenheitsübersicht(DetailsAnwesenheitsübersichtWert pDetailAnwesenheitsübersicht)
        {
            return Strings[pDetailAnwesenheitsübersicht.ToString()];
        }
        /// <summary>
        /// Several values share one label: DetailTexte and Haltepunkte both give "Detailtexte", and
        /// GAZRegeln and Feiertag both give "Feiertage".
        /// </summary>
        public string ÜbersetzeDetailsBuchungsübersicht(DetailsBuchungsübersichtWert pDetailBuchungsübersicht)
        {
            switch (pDetailBuchungsübersicht)
            {
                case DetailsBuchungsübersichtWert.EAZ:
                    return Strings["Arbeitszeitregeln"];
                case DetailsBuchungsübersichtWert.DetailTexte:
                case DetailsBuchungsübersichtWert.Haltepunkte:
                    return Strings["Detailtexte"];
                case DetailsBuchungsübersichtWert.GAZRegeln:
                case DetailsBuchungsübersichtWert.Feiertag:
                    return Strings["Feiertage"];
                case DetailsBuchungsübersichtWert.Kommen_Gehen:
                    return Strings["Buchungen"];
                case DetailsBuchungsübersichtWert.Kommen_Gehen_Status:
                    return Strings["Buchungsstatus"];
                case DetailsBuchungsübersichtWert.Tagessumme:
                    return Strings["Tagessummen"];
                // An empty label shows up in the joined summaries as an empty item; e.g.
                // [unbekannt, Tagessumme] gives ", Tagessummen".
                case DetailsBuchungsübersichtWert.unbekannt:
                    return string.Empty;
                default:
                    // Values of other parts (e.g. the defaults BcBerechtigungen gives) are kept and shown by name.
                    return Strings[pDetailBuchungsübersicht.ToString()];
            }
        }
        /// <summary>
        /// Only two values get labels of their own. All others use their member name as the
        /// TSZStrings key, as ÜbersetzeDetailsAnwesenheitsübersicht does.
        /// </summary>
        public string ÜbersetzeDetailsPlanungsübersicht(DetailsPlanungsübersichtWert pDetailPlanungsübersicht)
        {
            switch (pDetailPlanungsübersicht)
            {
                case DetailsPlanungsübersichtWert.MitTageszielIstSaldo:
                    return Strings["Saldo"];
                case DetailsPlanungsübersichtWert.MitZeiteintraegen:
                    return Strings["Buchungen"];
                default:
                    return Strings[pDetailPlanungsübersicht.ToString()];
            }
        }
        /// <summary>
        /// Joins labels in the order of the stored list, not the sorted option order, and an empty
        /// list gives an empty string.
        /// </summary>
        public string SelektierteAnwesenheitsübersichtsWerte(List<DetailsAnwesenheitsübersichtWert> pSelektierte)
        {
            return string.Join(", ", pSelektierte.Select(d => ÜbersetzeDetailsAnwesenheitsübersicht(d)));
        }
        public string SelektierteDetailsBuchungsübersicht(List<DetailsBuchungsübersichtWert> pSelektierte)
        {
            // Other parts' names of one value (e.g. Brutto, NettoIV, NettoOV) are one detail: shown once.
            return string.Join(", ", pSelektierte.Distinct().Select(d => ÜbersetzeDetailsBuchungsübersicht(d)));
        }
        public string SelektiertePlanungsansichtsWerte(List<DetailsPlanungsübersichtWert> pSelektierte)
        {
            return string.Join(", ", pSelektierte.Select(d => ÜbersetzeDetailsPlanungsübersicht(d)));
        }

        /// <summary>
        /// Only pErstelleDuplikat == true duplicates; null and false behave alike. Duplicating
        /// needs a non-null id, since .Value on an empty Guid? throws InvalidOperationException.
        /// </summary>
        private TBerechtigung BestimmeBerechtigung(Guid? pBerechtigung, bool? pErstelleDuplikat)
        {
            if (pErstelleDuplikat == true)
            {
                var lBerechtigung = mDBZumÄndern.tBerechtigung.Find(pBerechtigung.Value);
                // The copy is made with mDBZumÄndern passed in, the same instance that Speichere
                // later hands to the save.
                var lDuplikat = BcBerechtigungen.DupliziereBerechtigung(mDBZumÄndern, lBerechtigung);
                return lDuplikat;
            }
            else if (pBerechtigung != null)
                return mDBZumÄndern.tBerechtigung.Find(pBerechtigung.Value);
            else
            {
                var lBerechtigung = BcBerechtigungen.NeueBerechtigung(mDBZumÄndern);
                return lBerechtigung;
            }
        }
        /// <summary>
        /// Sorting happens before the insert, so the own entry always sits at index 0.
        /// pMitEintragEigene defaults to true, and the constructor passes true.
        /// </summary>
        private List<TOrgEinheit> LiefereOrgEinheiten(TSZDB pDB, bool pMitEintragEigene = true)
        {
            var lOrgEinheiten = pDB.tOrgEinheit.OrderBy(o => o.Name).ToList();
            if (pMitEintragEigene)
                lOrgEinheiten.Insert(0, BcOrgEinheiten.LiefereOrgEinheitEintrag(Strings["EigeneOrgEinheit"]));
            return lOrgEinheiten;
        }
        /// <summary>
        /// The result follows the order of lAlleOrgeinheiten, not pListe, and duplicate ids yield
        /// one entry. Stored ids with no matching unit are dropped, and since Speichere rebuilds
        /// the id lists from these selections, such ids leave the permission on the next save.
        /// </summary>
        private List<TOrgEinheit> LiefereSelektierteOrgEinheiten(TSZDB pDB, List<TOrgEinheit> lAlleOrgeinheiten, List<Guid> pListe)
        {
            return lAlleOrgeinheiten.Where(oe => pListe.Contains(oe.Id)).ToList();
        }
        /// <summary>
        /// Excludes the record's own Id, so an existing group is not reported as clashing with its
        /// own unchanged name.
        /// </summary>
        private bool ExistiertBerechtigung()
        {
            // The search result is filtered here on name and Id, and the query runs again on each
            // read of the two error properties.
            var lExistiert = mDBZumÄndern.SucheBerechtigungen(null).Where(a => a.Name == Berechtigung.Name && a.Id != Berechtigung.Id);
            return lExistiert.Any();
        }
        /// <summary>
        /// Only a null or empty name fails; a name made of spaces passes.
        /// </summary>
        private bool IstBerechtigungNameGültig()
        {
            return !string.IsNullOrEmpty(Berechtigung.Name);
        }
        /// <summary>
        /// Returns false without touching the stored org-unit lists when validation fails.
        /// Otherwise it copies the three selections into Berechtigung as id lists and then saves.
        /// </summary>
        public bool Speichere()
        {
            if (!ValidierungIstOk())
                return false;
            // Ids are taken in option order; e.g. choosing the own entry and one unit stores two
            // ids, with the own entry's id first.
            Berechtigung._Berechtigung.OrgeinheitenWeb = SelektierteOrgEinheitenWeb.Select(oe => oe.Id).ToList();
            Berechtigung._Berechtigung.OrgeinheitenWebUebersichten = SelektierteOrgEinheitenÜbersichten.Select(oe => oe.Id).ToList();
            Berechtigung._Berechtigung.VollzugriffOrgeinheiten = SelektierteOrgEinheitenAllgemein.Select(oe => oe.Id).ToList();
            Berechtigung._Berechtigung = Berechtigung._Berechtigung;       // "Save für Daten in Text ceProp_DetailsAnwesenheitsübersicht"

            // The whole mDBZumÄndern is passed, the instance that holds every change made through
            // this model, detail selections included.
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        /// <summary>
        /// Also turns the validation messages on for good, so after the first call
        /// ErrorNameDerBerechtigung and its text show live results. Returns false for an empty or
        /// duplicate name.
        /// </summary>
        public bool ValidierungIstOk()
        {
            mZeigeValidierungsMeldungen = true;
            if (ErrorNameDerBerechtigung)
                return false;
            return true;
        }
    }
}
