/*
 * Backs a table that shows booking entries per employee and day. It fills missing days with blank
 * entries, works out cell classes, tooltips and background styles, and opens the day-total dialog
 * when the logged-in user's rights allow it. The display flags feed into both the tooltip and the
 * image parameters. Each generated cell image is cached under its parameter key, so cells with the
 * same look share one base64 string. Geändert is raised after the dialog closes so the view can
 * re-render.
 */
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.TagessummenDialog;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcBuchungsübersicht;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten;
using MudBlazor;
using System.Linq.Expressions;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungsübersichtTabelle
{
    public class BuchungsübersichtTabelleModell : IDisposable
    {
        private readonly TSZKontext mKontext;

        private TSZStrings Strings;
        private TSZDB mDBZumÄndern;
        private IDialogService mDialogService;


        public List<TBuchungsEintrag> Buchungseinträge { get; set; } = [];

        public List<Guid> SelektierteMitarbeiterIds { get; set; } = [];

        /// <summary>
        /// Ereignis das Ausgelöst wird, wenn sich am Modell eine Relevante Änderung ergeben hat.
        /// </summary>
        public Action? Geändert { get; set; }


        public string TabellenHeaderHintergrundFarbe { get; set; } = "background-color:lightgray;";
        public string ZellenStyle { get; set; } = "";

        public DateTime DatumVon => mKontext.DatumVon;
        public DateTime DatumBis => mKontext.DatumBis;

        /// <summary>
        /// Rebuilt from Buchungseinträge on every access, so it always matches the current list;
        /// users are deduplicated by Distinct and ordered by _Sortierung.
        /// </summary>
        public List<TBenutzer> Mitarbeiter => Buchungseinträge.Select(lBu => lBu.TBenutzer).Distinct().OrderBy(o => o._Sortierung).ToList();
        /// <summary>
        /// Returns one entry per day of the range for this employee, matched by Id. A day with no
        /// entry gets a blank entry carrying only Datum. Example: range 1st to 3rd with an entry on
        /// the 2nd gives blanks on the 1st and 3rd, sorted 1, 2, 3.
        /// </summary>
        public List<TBuchungsEintrag> BuchungseinträgeVon(TBenutzer pMitarbeiter)
        {
            var lBuchungseinträge = Buchungseinträge.Where(lBu => lBu.TBenutzer.Id == pMitarbeiter.Id).ToList();
            for (var lDatum = DatumVon.Date; lDatum <= DatumBis; lDatum = lDatum.AddDays(1))
                if (lBuchungseinträge.Any(x => x.Datum == lDatum) == false)
                    lBuchungseinträge.Add(new TBuchungsEintrag() { Datum = lDatum });
            return lBuchungseinträge.OrderBy(o => o.Datum).ToList();
        }

        /// <summary>
        /// Maps BildParameter.Schlüssel to a base64 PNG. It lives as long as the model and is never
        /// cleared.
        /// </summary>
        private readonly Dictionary<string, string?> mZellenHintergrundBilder = [];

        public BuchungsübersichtTabelleModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDBZumÄndern, IDialogService pDialogService)
        {
            mKontext = pKontext;
            mDBZumÄndern = pDBZumÄndern;
            Strings = pStrings;
            mDialogService = pDialogService;
        }

        public bool ArbeitszeitmodellAnzeigen { get; set; }
        public bool FeiertageAnzeigen { get; set; }
        public bool BuchungenAnzeigen { get; set; }
        public bool BuchungsstatusAnzeigen { get; set; }
        public bool DetailtexteAnzeigen { get; set; }
        public BuchungsfarbeWert Buchungsfarbe { get; set; }

        public void Aktualisieren()
        {
            Geändert?.Invoke();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Uses the same rights check as TagessummeDialogÖffnen, so a cell shows the pointer cursor
        /// exactly when clicking it can open the dialog.
        /// </summary>
        public string SpaltenKlasse(TBuchungsEintrag pBuchungsEintrag)
        {
            var lRechtAufTS = BestimmeZugriffAufTS(pBuchungsEintrag.TBenutzer);

            if (lRechtAufTS)
                return "p-0 cursor-pointer";
            else
                return "p-0";
        }

        /// <summary>
        /// Returns false for a null employee, which covers blank filler entries if their TBenutzer
        /// stays unset. niergends allows none. WennEigenerBenutzer allows only the logged-in
        /// employee's own row. WennElementInDerOe allows an employee with any org unit in
        /// OrgeinheitenWeb. ÜberAlleKategorien allows everyone. Any other value throws
        /// NotSupportedException.
        /// </summary>
        private bool BestimmeZugriffAufTS(TBenutzer pMitarbeiter)
        {
            if (pMitarbeiter == null)
                return false;

            switch (mKontext.Berechtigungen.WebTagessummen)
            {
                case RechtTagessummenImWeb.niergends: return false;

                case RechtTagessummenImWeb.WennEigenerBenutzer:
                    bool lIdsSindGleich = (pMitarbeiter.Id == mKontext.GD.AngemeldeterMitarbeiter.Id);
                    return lIdsSindGleich;

                case RechtTagessummenImWeb.WennElementInDerOe:
                    bool list = pMitarbeiter.OrgEinheiten.Any(lOE => mKontext.Berechtigungen.OrgeinheitenWeb.Contains(lOE.Id));
                    return list;

                case RechtTagessummenImWeb.ÜberAlleKategorien:
                    return true;

                default: throw new NotSupportedException();
            }

        }

        /// <summary>
        /// Liefert den Tooltip für das Buchungs-Objekt "pBuchungsEintrag"
        /// </summary>
        public string LiefereZellenToolTip(TBuchungsEintrag pBuchungsEintrag)
        {
            // Each detail flag is combined with DetailtexteAnzeigen, so turning detail texts off
            // leaves bookings, working-time model and holidays out of the tooltip whatever their
            // own flags say.
            var lToolTip = BestimmeÜbersichtsTooltip(
                 pBuchungsEintrag.Buchungen,
                 pBuchungsEintrag.TFeiertag?.Name,
                 pBuchungsEintrag.TTagesprogramm?.Name,
                 pBuchungsEintrag.Plantag?.PlantagStamm._KürzelBezeichnung,
                 BuchungenAnzeigen && DetailtexteAnzeigen,
                 ArbeitszeitmodellAnzeigen && DetailtexteAnzeigen,
                 FeiertageAnzeigen && DetailtexteAnzeigen);
            return lToolTip;
        }

        /// <summary>
        /// Öffnet den Tagessummendialog
        /// </summary>
        public async Task TagessummeDialogÖffnen(TBuchungsEintrag pEintrag)
        {
            // Stops a second dialog from opening while the first one is still awaited, for example
            // on a double click.
            if (lDialogIstOffen)
                return;

            var lRechtAufTS = BestimmeZugriffAufTS(pEintrag.TBenutzer);
            if (!lRechtAufTS)
                return;

            lDialogIstOffen = true;
            var lTSDModell = new TagessummenDialogModell(mKontext, Strings, mDBZumÄndern, mDialogService, pEintrag.Datum, pEintrag.TBenutzer.Id);
            await Dialoge.ÖffneDialog<TagessummenDialog.TagessummenDialog, TagessummenDialogModell>(mDialogService, x => x.TSDModell, lTSDModell);
            // Raises Geändert after the dialog closes, so the table can redraw with any day totals
            // that were changed.
            Aktualisieren();
            lDialogIstOffen = false;
        }

        private bool lDialogIstOffen = false;

        public string LiefereTabellenKopfHintergrundFarbe(DateTime pDatum)
        {
            // Saturday and Sunday headers get the configured background style; weekdays get an
            // empty style.
            if (pDatum.DayOfWeek == DayOfWeek.Saturday)
                return TabellenHeaderHintergrundFarbe;
            if (pDatum.DayOfWeek == DayOfWeek.Sunday)
                return TabellenHeaderHintergrundFarbe;
            return "";
        }

        public string LiefereZellenStyle(TBuchungsEintrag pBuchungsEintrag)
        {
            // An entry with null Buchungen, such as a filler day, always gets a plain gray image.
            // Otherwise the image parameters come from the bookings, the holiday name, the day
            // programme and the display flags.
            var lBildParameter = pBuchungsEintrag.Buchungen == null ?
                new BildParameter() { Farbe1 = System.Drawing.Color.Gray.ToArgb() } :
                BestimmeBildParameter(pBuchungsEintrag.Buchungen, pBuchungsEintrag.TFeiertag?.Name, pBuchungsEintrag.TTagesprogramm,
                ArbeitszeitmodellAnzeigen, Buchungsfarbe, BuchungsstatusAnzeigen, FeiertageAnzeigen);
            var lBase64String = GeneriereBase64StringAusBild(lBildParameter);


            // Embeds the PNG as a data URI in the inline style, drawn once without repeating.
            return "background-image: url('data:image/png;base64," + lBase64String + "');background-repeat: no-repeat;";
        }

        /// <summary>
        /// Red wins whenever any booking is not shown as present, so one present and one absent
        /// booking give red. If only present bookings exist the result is green, and with no
        /// bookings it is white.
        /// </summary>
        private BildParameter BestimmeAbwesenheit(TBuchungsEintrag pBuchungsEintrag)
        {
            var lHatEtwasNichtAnwesendes = pBuchungsEintrag.Buchungen.Where(lBu => lBu.TBuchungsArtDB.AlsAnwesendAnzeigen == false).Any();
            if (lHatEtwasNichtAnwesendes)
                return new BildParameter() { Farbe1 = System.Drawing.Color.Red.ToArgb() };

            var lHatEtwasAnwesendes = pBuchungsEintrag.Buchungen.Where(lBu => lBu.TBuchungsArtDB.AlsAnwesendAnzeigen).Any();
            if (lHatEtwasAnwesendes)
                return new BildParameter() { Farbe1 = System.Drawing.Color.Green.ToArgb() };

            return new BildParameter() { Farbe1 = System.Drawing.Color.White.ToArgb() };
        }

        /// <summary>
        /// The 26-pixel image is drawn only the first time a key is requested; later calls with the
        /// same key reuse the cached string. A null conversion result is not stored.
        /// </summary>
        public string? GeneriereBase64StringAusBild(BildParameter pBildParameter)
        {
            if (mZellenHintergrundBilder.ContainsKey(pBildParameter.Schlüssel) == false)
            {
                var lBase64String = Logik.HelferKlassen.BildverarbeitungsHelferKlasse.BildZuBase64String(GeneriereBild(pBildParameter, 26));

                if (lBase64String != null)
                    mZellenHintergrundBilder[pBildParameter.Schlüssel] = lBase64String;
            }

            return mZellenHintergrundBilder[pBildParameter.Schlüssel];
        }

        /// <summary>
        /// Steps one day at a time and includes both ends, keeping the start's time of day; a start
        /// after the end gives an empty list.
        /// </summary>
        public IEnumerable<DateTime> LiefereTäglichesDatumImMonat(DateTime pStartDatum, DateTime pEndDatum)
        {
            var lDates = new List<DateTime>();
            for (var lDate = pStartDatum; lDate <= pEndDatum; lDate = lDate.AddDays(1))
            {
                lDates.Add(lDate);
            }
            return lDates;
        }

        /// <summary>
        /// Puts the logged-in employee's own row in bold.
        /// </summary>
        public string LiefereAngemeldeterMitarbeiterKlasse(Guid pMitarbeiterId)
        {
            if (pMitarbeiterId == mKontext.GD.AngemeldeterMitarbeiter.Id)
            {
                return "fw-bold";
            }
            else
                return "";
        }
    }
}
