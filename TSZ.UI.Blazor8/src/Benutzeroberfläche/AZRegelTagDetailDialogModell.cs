/*
 * Backs the dialog for editing one day work-time rule (a TTagesprogramm and its TPParameter). The
 * constructor opens a single change context and picks an existing rule, a duplicate or a new one.
 * It reads the booking types that the rule can reference and hands the rule to one sub-model per
 * section. The properties then read and write RegelParameter directly. Speichere validates the
 * name, writes RegelParameter back onto the rule and saves the whole context.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using System.Drawing;
using System.Drawing.Imaging;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZRegelTagDetailDialogModell
    {
        private readonly TSZKontext mKontext;

        private TSZStrings Strings;

        /// <summary>
        /// Single change context used for every lookup in this model and for the final save, so the
        /// sub-models' edits and the new or duplicated rule are committed together.
        /// </summary>
        private TSZDB? mDBZumÄndern;

        /// <summary>
        /// Chooses the name-uniqueness rule in ExistiertDerName: an existing rule may keep its own
        /// name, while a new or duplicated one may not match any stored name.
        /// </summary>
        private bool mArbeitszeitRegelIstBestehend;

        private TBuchungsArt? mAusgewählteBuchungsart;

        private readonly IDialogService mDialogService;

        /// <summary>
        /// Read once in the constructor from the system settings; it is the 100 % basis for
        /// Prozent.
        /// </summary>
        private int? mTagesSollZeit;

        private string? mFarbWert1;

        private string? mFarbWert2;

        /// <summary>
        /// Gates whether FarbWert1/FarbWert2 write through to RegelParameter; set by
        /// FarbwertWirdEditiert.
        /// </summary>
        private bool mFarbwertWirdEditiert;

        public Action? Geändert { get; set; }

        public TTagesprogramm ArbeitszeitregelTag { get; private set; }

        public TPParameter RegelParameter { get; private set; }

        public AZRegelTagDetailBlockzeitenModell BlockzeitenModell { get; private set; }

        public AZRegelTagDetailSperrzeitenModell SperrzeitenModell { get; private set; }

        public AZRegelTagDetailZuschlägeModell ZuschlägeModell { get; private set; }

        public AZRegelTagDetailMindestpausenModell MindestpausenModell { get; private set; }

        public AZRegelTagDetailBezahltepausenModell BezahltePausenModell { get; private set; }

        public AZRegelTagDetailEigeneRegelModell EigeneRegelModell { get; private set; }

        public AZRegelTagDetailLimitenModell LimitenModell { get; private set; }

        public AZRegelTagDetailVorholzeitModell VorholzeitModell { get; private set; }

        public AZRegelTagDetailArbeitszeitModell ArbeitszeitModell { get; private set; }

        public MudForm Form { get; set; } = new MudForm();

        /// <summary>
        /// The localized text contains a placeholder that is filled with the configured
        /// ZK1Bezeichnung.
        /// </summary>
        public string TextSaldoMaximumPrüfen => string.Format(Strings["Gleitzeit Saldo-Maximum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);

        public string TextSaldoMinimumPrüfen => string.Format(Strings["Gleitzeit Saldo-Minimum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);

        public bool ArbeitszeitWerteGesetzt => RegelParameter.ZeitüberschneidungenPrüfen || RegelParameter.AutoAbsenzAktiv || RegelParameter.AutoAbsenzAktiv;

        /// <summary>
        /// These ...Gesetzt flags are computed from RegelParameter on every read, so nothing is
        /// cached and nothing needs refreshing.
        /// </summary>
        public bool BlockzeitenGesetzt => RegelParameter.Blockzeiten.Count > 0;

        public bool SperrzeitenGesetzt => RegelParameter.Sperrzeiten.Count > 0;

        public bool ZuschlägeGesetzt => RegelParameter.ZuschlägeProTageszeit.Count > 0 || RegelParameter.FixerZuschlagAktiv;

        public bool MindestpausenGesetzt => RegelParameter.PflichtPausen.Count > 0;

        public bool BezahltepausenGesetzt => RegelParameter.IstBezPauseDefiniert;

        public bool VorholzeitenGesetzt => RegelParameter.Vorholzeit;

        public bool LimitenGesetzt => RegelParameter.TagesAZPrüfen || RegelParameter.GZSaldoMaximumPrüfen || RegelParameter.GZSaldoMinimumPrüfen;

        public bool EigeneRegelGesetzt => !string.IsNullOrEmpty(RegelParameter.KundenspezRegelCode);

        public List<TBuchungsArt> Buchungsarten { get; private set; }

        public TBuchungsArt? AusgewählteBuchungsart
        {
            get => mAusgewählteBuchungsart;
            set
            {
                mAusgewählteBuchungsart = value;
                // A null selection clears MaxKorrekturBuchungsArtID; otherwise the parameter
                // stores only the Id, not the object.
                RegelParameter.MaxKorrekturBuchungsArtID = mAusgewählteBuchungsart?.Id;
            }
        }

        public string? FarbWert1
        {
            get => mFarbWert1;
            set
            {
                mFarbWert1 = value;
                // Outside an edit phase only the local text changes, so RegelParameter.FarbCode is
                // left untouched; the preview image is rebuilt in either case.
                if (mFarbwertWirdEditiert)
                {
                    RegelParameter.FarbCode = IconLogik.KonvertiereHtmlToArgbFarbcode(value);
                }
                BildFarbdarstellung = ErzeugeBildFürFarbdarstellung();
            }
        }

        public string? FarbWert2
        {
            get => mFarbWert2;
            set
            {
                mFarbWert2 = value;
                if (mFarbwertWirdEditiert)
                {
                    // Same gating as FarbWert1, but it writes the second colour, FarbCode2.
                    RegelParameter.FarbCode2 = IconLogik.KonvertiereHtmlToArgbFarbcode(value);
                }
                BildFarbdarstellung = ErzeugeBildFürFarbdarstellung();
            }
        }

        public string BildFarbdarstellung { get; private set; }

        public MudTextField<string>? TextSollzeit { get; set; }

        public MudNumericField<decimal?>? NumericProzent { get; set; }

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public bool IstDerNameArbeitszeitGültig => IstArbeitszeitRegelNameGültig(ArbeitszeitregelTag.Name);

        /// <summary>
        /// Reports false for an empty name, so a missing name is reported only through the validity
        /// check and never also as a duplicate.
        /// </summary>
        public bool ExistiertDerNameBereits
        {
            get
            {
                if (!IstDerNameArbeitszeitGültig)
                {
                    return false;
                }
                return ExistiertDerName(ArbeitszeitregelTag.Name);
            }
        }

        /// <summary>
        /// Stays false until ValidierungIstOk has run once, so the field is not shown in error
        /// before the first save attempt.
        /// </summary>
        public bool ErrorNameDerBerechtigung
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen)
                {
                    return false;
                }
                if (!IstArbeitszeitRegelNameGültig(ArbeitszeitregelTag.Name))
                {
                    return true;
                }
                if (ExistiertDerName(ArbeitszeitregelTag.Name))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Follows the same order as ErrorNameDerBerechtigung: an empty name is reported before a
        /// duplicate name.
        /// </summary>
        public string ErrorTextNameDerBerechtigung
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen)
                {
                    return string.Empty;
                }
                if (!IstDerNameArbeitszeitGültig)
                {
                    return Strings["Bitte Name eingeben"];
                }
                if (ExistiertDerNameBereits)
                {
                    return Strings["NameExistiertBereits"];
                }
                return string.Empty;
            }
        }

        public decimal? Prozent
        {
            get
            {
                // Both zero and missing basis return null, which avoids dividing by zero.
                if (mTagesSollZeit == 0)
                {
                    return null;
                }
                if (!mTagesSollZeit.HasValue)
                {
                    return null;
                }
                decimal num = Convert.ToDecimal(RegelParameter.IntSollzeit);
                decimal num2 = Convert.ToDecimal(mTagesSollZeit);
                // This equals IntSollzeit * 100 / basis. Example: IntSollzeit 252 with basis 504
                // gives 25200 / 5040 * 10 = 50.0.
                decimal d = num * 1000m / (num2 * 10m);
                return Math.Round(d, 1);
            }
            set
            {
                decimal d = Convert.ToDecimal(mTagesSollZeit);
                // A cleared field (null) sets IntSollzeit to 0.
                decimal num = value ?? 0m;
                decimal num2 = num * d / 100.0m;
                // Subtracting the remainder truncates toward zero. Example: 33.3 % of 504 is
                // 167.832, and IntSollzeit becomes 167; reading Prozent back then gives 33.1, not
                // 33.3.
                decimal num3 = num2 % 1m;
                decimal num4 = num2 - num3;
                RegelParameter.IntSollzeit = Convert.ToInt32(num4);
            }
        }

        public AZRegelTagDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Guid? pArbeitszeitRegelId = null, bool pErstelleDuplikat = false)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            // Must be assigned before BestimmeArbeitszeitRegel and LeseBuchungsarten, because both
            // query this context.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            mTagesSollZeit = mKontext.GD.SystemEinstellungen.TaeglicheSollZeit;

            // Datenbank einlesen.
            ArbeitszeitregelTag = BestimmeArbeitszeitRegel(pArbeitszeitRegelId, pErstelleDuplikat, out bool ergArbeitszeitregelIstBestehend);
            mArbeitszeitRegelIstBestehend = ergArbeitszeitregelIstBestehend;

            // Parameter einlesen.
            RegelParameter = ArbeitszeitregelTag._TPParameter;
            // Runs before LeseBuchungsarten, which reads the booking-type IDs from RegelParameter;
            // an ID only ends up in the list if it is set on RegelParameter at that point.
            BcTagesprogramme.SetzeDefaultBuchungsarten(RegelParameter, pKontext.GD.SystemEinstellungen.BuchungsArtIDAutoFehler);

            // Buchungsarten einlesen.
            Buchungsarten = LeseBuchungsarten();

            // Modelle erzeugen.
            BlockzeitenModell = new AZRegelTagDetailBlockzeitenModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            SperrzeitenModell = new AZRegelTagDetailSperrzeitenModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            ZuschlägeModell =
                new AZRegelTagDetailZuschlägeModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            MindestpausenModell = new AZRegelTagDetailMindestpausenModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            BezahltePausenModell =
                new AZRegelTagDetailBezahltepausenModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            EigeneRegelModell = new AZRegelTagDetailEigeneRegelModell(pDialogService, pStrings, ArbeitszeitregelTag);
            LimitenModell = new AZRegelTagDetailLimitenModell(pKontext, pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);
            ArbeitszeitModell =
                new AZRegelTagDetailArbeitszeitModell(pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten);

            // Vorholzeiten PrüfArt-Parameter fehlende Vorholzeit Buchungsart einlesen,
            // falls die ID nicht mehr in der Buchungsarten Datenbank vorhanden ist.
            List<TBuchungsArt> vorholzeitBuchungsarten = mDBZumÄndern.SucheBuchungsarten().Where(b => b.IstZeit).ToList();
            foreach (Guid vorholzeitRelevanteBuchungsartId in RegelParameter.VorholzeitRelevanteBuchungsartIDs)
            {
                vorholzeitBuchungsarten.Ergänze(
                    mDBZumÄndern.SucheBuchungsarten(vorholzeitRelevanteBuchungsartId).FirstOrDefault());
            }

            VorholzeitModell = new AZRegelTagDetailVorholzeitModell(
                pDialogService, pStrings, ArbeitszeitregelTag, Buchungsarten, vorholzeitBuchungsarten);

            // Built last because it reads the colour codes from the fully initialized
            // RegelParameter.
            BildFarbdarstellung = ErzeugeBildFürFarbdarstellung();
        }

        /// <summary>
        /// Bestimme das Arbeitszeitregel Tagesprogramm.
        /// </summary>
        /// <param name="pArbeitszeitRegelId">Die ArbeitszeitregelID, welcher bearbeitet werden soll.</param>
        /// <param name="pErstelleDuplikat">
        /// Zeignt an, ob der angezeigte Arbeitszeitregeleintrag
        /// ein Duplikat ist.
        /// </param>
        /// <param name="pArbeitszeitregelIstBestehend">
        /// Zeigt an, ob der angezeigte Arbeitszeitregelneintrag
        /// in der Datenbank existiert.
        /// </param>
        /// <returns>Das angezeigte Arbeitszeitregel-Tagesprogramm.</returns>
        private TTagesprogramm BestimmeArbeitszeitRegel(Guid? pArbeitszeitRegelId, bool pErstelleDuplikat, out bool pArbeitszeitregelIstBestehend)
        {
            // Three cases: an ID with pErstelleDuplikat gives a copy created in the change context
            // that counts as not existing; an ID alone gives the stored rule itself; no ID gives a
            // new rule.
            if (pArbeitszeitRegelId != null)
            {
                TTagesprogramm arbeitszeitregel = mDBZumÄndern.tTagesprogramm.Find(pArbeitszeitRegelId)!;
                if (pErstelleDuplikat)
                {
                    pArbeitszeitregelIstBestehend = false;
                    return BcTagesprogramme.DupliziereTagesprogramm(mDBZumÄndern, arbeitszeitregel);
                }

                pArbeitszeitregelIstBestehend = true;
                return arbeitszeitregel;
            }

            pArbeitszeitregelIstBestehend = false;
            return BcTagesprogramme.NeuesTagesprogramm(mDBZumÄndern);
        }

        /// <summary>
        /// Liefert, ob der Name bereits existiert.
        /// </summary>
        /// <param name="pName">Name.</param>
        /// <returns>True, wenn der Name existiert.</returns>
        private bool ExistiertDerName(string pName)
        {
            // Looks up stored rules by name.
            List<TTagesprogramm> azList = mDBZumÄndern.SucheTagesprogramme(pName);
            if (!mArbeitszeitRegelIstBestehend)
            {
                // A new or duplicated rule is not yet one of the stored rules, so any hit counts
                // as a clash.
                return azList.Count() > 0;
            }

            // An existing rule is skipped by Id, so saving it again under its own name is allowed.
            // Example: renaming rule A to the name of rule B finds B, whose Id differs, and
            // returns true.
            return azList.Where(az => az.Id != ArbeitszeitregelTag.Id).Any();
        }

        /// <summary>
        /// Liefert, ob der Name der Arbeitszeitregel gültig ist.
        /// </summary>
        /// <param name="pName">Name</param>
        /// <returns>True, wenn der Name gültig ist.</returns>
        private bool IstArbeitszeitRegelNameGültig(string pName)
        {
            return !string.IsNullOrEmpty(pName);
        }

        /// <summary>
        /// Zeigt einen Bestätigungsdialog, ob eine neue eigene Regel erstellt werden soll
        /// und bestätigt gleichzeitig, dass eigene Regeln aktiviert werden.
        /// </summary>
        public async void ErstelleNeueEigeneRegel()
        {
            DialogResult bestätigung = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["EigeneRegelMeldung"], Strings["Abbrechen"], Strings["Ok"], MudBlazor.Color.Success, true);
            // On cancel, neither RegelParameter nor the Geändert subscriber is touched.
            if (bestätigung.Canceled)
            {
                return;
            }

            // Confirming replaces any current custom code with the standard template, then
            // notifies the Geändert subscriber so that EigeneRegelGesetzt is read again.
            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeStandard;
            Geändert?.Invoke();
        }

        /// <summary>
        /// Überprüft, ob die Validierung okay ist.
        /// </summary>
        /// <returns><c>true</c>, wenn die Validierung okay ist; andernfalls <c>false</c>.</returns>
        public bool ValidierungIstOk()
        {
            // Switched on first so that the error properties and ValidiereNameDerArbeitszeitRegel
            // start reporting from this call onward. The return value depends only on the two name
            // checks below, not on the form's own validation.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();

            if (!IstDerNameArbeitszeitGültig)
            {
                return false;
            }
            if (ExistiertDerNameBereits)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Speichere im Dialog veränderten Wert in die Datenbank.
        /// </summary>
        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            // Assigns the edited parameters back onto the rule before the context is saved.
            ArbeitszeitregelTag._TPParameter = RegelParameter;
            // Saves everything tracked by mDBZumÄndern, including a newly created or duplicated
            // rule.
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        /// <summary>
        /// Validiert den Namen der Arbeitszeitregel.
        /// </summary>
        /// <param name="pName">Name der Arbeitszeitregel.</param>
        /// <returns>
        /// Gibt die Fehlermeldung zurück, wenn die Arbeitszeitregel fehlerhaft ist.
        /// Andernfalls <c>null</c>.
        /// </returns>
        public string? ValidiereNameDerArbeitszeitRegel(string pName)
        {
            // Returns null (no error) until the first save attempt has set
            // ValidierungsfehlerAnzeigen.
            if (!ValidierungsfehlerAnzeigen)
            {
                return null;
            }

            if (!IstDerNameArbeitszeitGültig)
            {
                return Strings["Bitte Name eingeben"];
            }

            // Both checks read ArbeitszeitregelTag.Name. The duplicate message uses a different
            // string key than ErrorTextNameDerBerechtigung.
            if (ExistiertDerName(ArbeitszeitregelTag.Name))
            {
                return Strings["Eine Arbeitszeitregel mit diesem Namen existiert bereits"];
            }

            return null;
        }

        /// <summary>
        /// Liest die Buchungsarten aus der Datenbank ein.
        /// </summary>
        /// <returns>Die Buchungsarten.</returns>
        private List<TBuchungsArt> LeseBuchungsarten()
        {
            // Starts with all time booking types, then adds the type for each ID the rule
            // parameters already point at, even if that type is not a time type, so the selections
            // can still be displayed. A missing ID is looked up as Guid.Empty.
            List<TBuchungsArt> buchungsarten = mDBZumÄndern.SucheBuchungsarten().Where(b => b.IstZeit).ToList();
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.AutoAbsenzBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.MaxKorrekturBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.PausenKorrekturBuchungsartID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.SaldoLimiteBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.SperrzeitBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.ZuschlagBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.VorholzeitBuchungsArtID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.BezPausenBuchungsartID ?? Guid.Empty).FirstOrDefault());
            buchungsarten.Ergänze(
                mDBZumÄndern.SucheBuchungsarten(RegelParameter.BezPausenAbzugBuchungsartID ?? Guid.Empty).FirstOrDefault());

            // Sorted by name for display; the sub-models all receive this same sorted list.
            return buchungsarten.OrderBy(ba => ba._Name).ToList();
        }

        /// <summary>
        /// The field's target time: taken over at each key; a partial input ("08:") is no time yet
        /// and leaves the stored one as it is.
        /// </summary>
        public string Sollzeit
        {
            get => RegelParameter.Sollzeit;
            set
            {
                try
                {
                    RegelParameter.Sollzeit = value;
                }
                catch (FormatException)
                {
                }
            }
        }

        /// <summary>
        /// Writes the stored value back into the field when it loses focus, so a partial entry that
        /// the Sollzeit setter rejected is replaced by the last accepted value.
        /// </summary>
        public void TextSollzeitFokusVerloren()
        {
            TextSollzeit?.SetText(RegelParameter.Sollzeit);
        }

        public void FarbwertWirdEditiert(bool pWirdEditiert)
        {
            mFarbwertWirdEditiert = pWirdEditiert;
        }

        public void NumericProzentFokusVerloren()
        {
        }

        private string ErzeugeBildFürFarbdarstellung()
        {
            // With no first colour, -1 is passed. With no second colour, the first colour is
            // reused, so the image is drawn in one colour.
            int lFarbCode1 = RegelParameter.FarbCode ?? -1;
            int lFarbCode2 = RegelParameter.FarbCode2 ?? lFarbCode1;
            // The returned image is converted into a data URI string that can be bound directly as
            // an image source in the view.
            Image bitmap = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert(lFarbCode1, lFarbCode2, 44);
            return ConvertBitmapToBase64(bitmap);
        }

        private string ConvertBitmapToBase64(Image bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The whole image is buffered in memory and then Base64-encoded.
                bitmap.Save(ms, ImageFormat.Bmp);
                string base64String = Convert.ToBase64String(ms.ToArray());
                return "data:image/png;base64," + base64String;
            }
        }
    }
}
