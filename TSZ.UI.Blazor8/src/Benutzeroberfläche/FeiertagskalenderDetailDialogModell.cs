/*
 * Backs a dialog that edits one holiday calendar and its holidays, with a year filter and
 * copy-and-paste of holidays. The constructor opens a separate edit context, then picks an
 * existing, duplicated or new calendar in it and generates the yearly holidays for the current
 * year. Year changes, the holiday sub-dialogs and deletions all work on that same context. After
 * each of them the code re-reads the calendar and rebuilds the sorted Feiertage list, and Geändert
 * tells the view to redraw. Nothing reaches the database until Speichere passes the name
 * validation.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System.Globalization;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FeiertagskalenderDetailDialogModell
    {
        private readonly TSZ.UI.Blazor8.Logik.TSZKontext mKontext;
        private TSZ.UI.Blazor8.Logik.TSZStrings Strings;
        /// <summary>
        /// Every edit, sub-dialog and save goes through this context, so all changes stay pending
        /// together until Speichere runs.
        /// </summary>
        private TSZDB mDBZumÄndern;
        private int? mAusgewähltesJahr;
        public readonly IDialogService mDialogService;

        public Action Geändert { get; set; }

        public TFeiertagsKalender Feiertagskalender { get; private set; }
        public List<int?> Jahre { get; private set; }
        /// <summary>
        /// The setter first generates the yearly holidays for the new year and then refreshes the
        /// list; null (all years) skips generation. The constructor writes the backing field
        /// directly, which skips this.
        /// </summary>
        public int? AusgewähltesJahr
        {
            get => mAusgewähltesJahr;
            set
            {
                mAusgewähltesJahr = value;
                SetzeFeiertageZuKalender(Feiertagskalender, AusgewähltesJahr);
                AktualisiereFeiertage();
            }
        }

        public string TextDialogTitel => Strings["Feiertagskalender"] + " " + Feiertagskalender.Name;
        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public MudTextField<string> TextfeldGZSaldoMaximum { get; set; }
        public MudTextField<string> TextfeldGZSaldoMinimum { get; set; }

        public bool IstDerNameFeiertagskalenderGültig => !string.IsNullOrEmpty(Feiertagskalender.Name);
        /// <summary>
        /// Reports an error only after a validation attempt has set ValidierungsfehlerAnzeigen, so
        /// a freshly opened dialog with an empty name shows no error yet.
        /// </summary>
        public bool ErrorNameDesFeiertagskalenders
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen)
                {
                    return false;
                }
                if (!IstDerNameFeiertagskalenderGültig)
                {
                    return true;
                }
                return false;
            }
        }
        public string ErrorTextNameDesFeiertagskalenders
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen)
                {
                    return string.Empty;
                }

                if (!IstDerNameFeiertagskalenderGültig)
                {
                    return Strings["Bitte Name eingeben"];
                }

                return string.Empty;
            }
        }
        public HashSet<TFeiertag> AusgewählteFeiertage
        {
            get => mAusgewählteFeiertage;
            set
            {
                mAusgewählteFeiertage = value;
            }
        }
        /// <summary>
        /// The popover appears as soon as one or more holidays are selected.
        /// </summary>
        public bool PopoverAusgewählteFeiertageAnzeigen => mAusgewählteFeiertage.Count > 0;
        public string TextAnzahlFeiertageAusgewählt => string.Format(Strings["Anzahl Feiertage ausgewählt"], mAusgewählteFeiertage.Count);

        public bool IstFeiertageEinfügenMöglich => KopierteFeiertage.Count > 0;
        /// <summary>
        /// A concrete year is required, because FeiertagskalenderBerichtDialogÖffnen reads
        /// AusgewähltesJahr.Value.
        /// </summary>
        public bool KannBerichtGeöffnetWerden => AusgewähltesJahr != null;

        public List<TFeiertag> Feiertage { get; private set; } = new List<TFeiertag>();
        public List<TFeiertag> KopierteFeiertage { get; private set; } = new List<TFeiertag>();

        private HashSet<TFeiertag> mAusgewählteFeiertage = new();

        public MudForm Form { get; set; } = new MudForm();

        public FeiertagskalenderDetailDialogModell(TSZ.UI.Blazor8.Logik.TSZKontext pKontext, TSZ.UI.Blazor8.Logik.TSZStrings pStrings, IDialogService pDialogService,
            Guid? pFeiertagskalenderId = null, bool pErstelleDuplikat = false)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            // The context must exist before BestimmeFeiertagskalender, because that method finds
            // or creates the calendar inside it.
            mDBZumÄndern = TSZ.UI.Blazor8.Logik.TSZDBFunktionen.NeueDBZumÄndern();
            Feiertagskalender = BestimmeFeiertagskalender(pFeiertagskalenderId, pErstelleDuplikat);
            BcFeiertage.ErzeugeJährlicheFeiertage(mDBZumÄndern, mKontext.GD.Uhr.AktuelleZeit.Year, Feiertagskalender);
            Jahre = ErzeugeJahreListeFürFilter();
            // Sets the field rather than the property, because the holidays for this year were
            // already generated above.
            mAusgewähltesJahr = mKontext.GD.Uhr.AktuelleZeit.Year;
            AktualisiereFeiertage();
        }

        private void AktualisiereFeiertage()
        {
            mDBZumÄndern.ChangeTracker.DetectChanges(); // Aktualisiert die im Context enthaltenen Objekte
            // Find checks the context's tracked entities first, so an unsaved new or duplicated
            // calendar is found as well.
            Feiertagskalender = mDBZumÄndern.tFeiertagsKalender.Find(Feiertagskalender.Id);

            IEnumerable<TFeiertag> feiertage = null;

            if (AusgewähltesJahr != null)
            {
                // With year Y selected, only holidays whose Datum falls in Y are kept; with null,
                // every holiday of the calendar is kept.
                feiertage = Feiertagskalender.Feiertage.Where(f => f.Datum.Year == AusgewähltesJahr.Value);
            }
            else
            {
                feiertage = Feiertagskalender.Feiertage;
            }
            // ToList materialises the filtered, date-sorted result, so the view binds to a fixed
            // snapshot until the next refresh.
            Feiertage = feiertage.OrderBy(f => f.Datum).ToList();
        }

        /// <summary>
        /// Handles three cases: an id alone loads that calendar; an id with pErstelleDuplikat
        /// copies it; no id creates an empty new calendar. All three are created in mDBZumÄndern.
        /// </summary>
        private TFeiertagsKalender BestimmeFeiertagskalender(Guid? pFeiertagskalenderId, bool pErstelleDuplikat)
        {
            if (pFeiertagskalenderId != null)
            {
                var nFeiertagskalender = mDBZumÄndern.tFeiertagsKalender.Find(pFeiertagskalenderId);
                if (pErstelleDuplikat)
                {
                    var nKopie = BcFeiertage.NeuerFeiertagsKalender(mDBZumÄndern, nFeiertagskalender);
                    // For example, a calendar named "Standard" is copied as "Standard 2".
                    nKopie.Name = nFeiertagskalender.Name + " 2";
                    return nKopie;
                }
                return nFeiertagskalender;
            }
            return BcFeiertage.NeuerFeiertagsKalender(mDBZumÄndern);
        }

        /// <summary>Speichert die Änderungen in der DB und liefert True bei Erfolg</summary>
        public bool Speichere()
        {
            // ValidierungIstOk also switches on error display, so a failed save makes the name
            // error visible.
            if (ValidierungIstOk() == false)
                return false;

            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        /// <summary>
        /// The result depends on Feiertagskalender.Name, following the same rules as
        /// ErrorTextNameDesFeiertagskalenders. Null means no error.
        /// </summary>
        public string? ValidiereNameDerArbeitszeitRegel(string pName)
        {
            if (!ValidierungsfehlerAnzeigen)
            {
                return null;
            }

            if (!IstDerNameFeiertagskalenderGültig)
            {
                return Strings["Bitte Name eingeben"];
            }

            return null;
        }

        public void ButtonAktualisieren()
        {
            AktualisiereFeiertage();
        }

        /// <summary>
        /// A null year means "all years", and then no yearly holidays are generated.
        /// </summary>
        private void SetzeFeiertageZuKalender(TFeiertagsKalender pFeiertagskalender, int? pJahr)
        {
            if (pJahr == null)
            {
                return;
            }

            BcFeiertage.ErzeugeJährlicheFeiertage(mDBZumÄndern, pJahr.Value, pFeiertagskalender);
        }

        public async void FeiertagsDetailDialogAnzeigen(TFeiertag? pFeiertag)
        {
            // The sub-dialog receives the same context, so its changes become part of this
            // dialog's pending save.
            var nModell = new FeiertagDetailDialogModell(mDBZumÄndern, mKontext, Strings, mDialogService, pFeiertag?.Id, Feiertagskalender, AusgewähltesJahr);
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ÖffneDialog<TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender.FeiertagDetailDialog, FeiertagDetailDialogModell>(mDialogService, x =>
                x.Modell, nModell);

            // When the user cancels, the list is left as it is. After OK, the yearly holidays are
            // regenerated for the selected year before the refresh.
            if (nResultat.Canceled)
            {
                return;
            }
            SetzeFeiertageZuKalender(Feiertagskalender, AusgewähltesJahr);
            AktualisiereFeiertage();
            Geändert?.Invoke();
        }

        public async void FeiertagLöschen(TFeiertag pFeiertag)
        {
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["FeiertagLöschenFrage"], Strings["Abbrechen"],
                Strings["Löschen"], Color.Error, true, null);
            if (nResultat.Canceled)
            {
                return;
            }
            // The deletion only happens in the context and is written when Speichere runs.
            BcFeiertage.Lösche(mDBZumÄndern, pFeiertag);
            SetzeFeiertageZuKalender(Feiertagskalender, AusgewähltesJahr);
            AktualisiereFeiertage();
            Geändert?.Invoke();
        }

        public bool ValidierungIstOk()
        {
            // The flag is set before Form.Validate, so the form's validation callbacks report the
            // name error.
            ValidierungsfehlerAnzeigen = true;

            Form.Validate();
            // Only the name check decides the return value.
            if (!IstDerNameFeiertagskalenderGültig)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Null is shown as the localised "Alle". Years are formatted with the invariant culture,
        /// so they never get group separators.
        /// </summary>
        public string ÜbersetzeJahre(int? pJahr)
        {
            if (pJahr == null)
            {
                return Strings["Alle"];
            }
            return pJahr.Value.ToString(CultureInfo.InvariantCulture);
        }

        public void AlleFeieretageDeselektieren()
        {
            // Assigns a new empty set instead of clearing the old one.
            mAusgewählteFeiertage = new();
        }

        public void AusgewählteFeiertageKopieren()
        {
            // The spread builds a new list, so deselecting afterwards does not empty
            // KopierteFeiertage.
            KopierteFeiertage = [.. mAusgewählteFeiertage];
            AlleFeieretageDeselektieren();
        }

        public async void FeiertageEinfügen()
        {
            var nModell = new FeiertagEinfügenDialogModell(mDBZumÄndern, mKontext, Strings, mDialogService, KopierteFeiertage, Feiertagskalender, AusgewähltesJahr);
            var nResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ÖffneDialog<TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender.FeiertagEinfügenDialog, FeiertagEinfügenDialogModell>(mDialogService, x =>
                              x.Modell, nModell);
            // The list is refreshed and Geändert is raised whether the paste dialog was confirmed
            // or cancelled.
            AktualisiereFeiertage();
            Geändert?.Invoke();
        }

        public async Task FeiertagskalenderBerichtDialogÖffnen()
        {
            IBericht nBericht = FacBerichte.LiefereFeiertagsKalenderBericht(Feiertagskalender, AusgewähltesJahr.Value, mKontext.GD);
            await TSZ.UI.Blazor8.Logik.BerichtAnzeige.ZeigeBerichtAlsDialog(nBericht, mDialogService);
        }

        /// <summary>
        /// With current year Y the result is [null, Y-2, Y-1, Y, Y+1, Y+2, Y+3], seven entries. The
        /// leading null stands for "Alle".
        /// </summary>
        private List<int?> ErzeugeJahreListeFürFilter()
        {
            var nJahre = new List<int?>();
            nJahre.Add(null);
            var nJahrAktuell = mKontext.GD.Uhr.AktuelleZeit.Year;
            for (var nJahr = -2; nJahr < 4; nJahr++)
            {
                var nJahrBerechnet = nJahrAktuell + nJahr;
                nJahre.Add(nJahrBerechnet);
            }
            return nJahre;
        }
    }
}
