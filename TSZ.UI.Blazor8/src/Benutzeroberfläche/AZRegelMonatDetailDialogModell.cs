/*
 * Backs the dialog for one monthly working-time rule. The constructor opens its own
 * change-tracking database context and loads one of three things into ArbeitszeitregelMonat: an
 * existing rule, a duplicate of one, or a new rule. It then exposes that rule's _Parameter object
 * as RegelParameter for the view to bind. The name and booking-type checks query the same context.
 * The name properties report nothing until ValidierungIstOk switches on
 * ValidierungsfehlerAnzeigen. Speichere runs that validation and, if it passes, saves through the
 * dialog's context in one call. Edits made through RegelParameter and the custom-rule methods
 * reach the database only at that point.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System.Data.Entity;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZRegelMonatDetailDialogModell
    {
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        private TSZDB mDBZumÄndern;
        /// <summary>
        /// True only when an existing rule is edited in place. A new rule or a duplicate sets it to
        /// false, and this changes whether ExistiertDerName ignores a match on the rule's own Id.
        /// </summary>
        private bool mArbeitszeitRegelIstBestehend;
        public readonly IDialogService mDialogService;
        /// <summary>
        /// Backing field kept in step with RegelParameter by the AusgewählteBuchungsart setter.
        /// </summary>
        private TBuchungsArt? mAusgewählteBuchungsart;

        public Action? Geändert { get; set; }

        public TAZRegelMonat ArbeitszeitregelMonat { get; private set; }

        public AZRegelMonatParameter RegelParameter { get; private set; }

        /// <summary>
        /// ZK1Bezeichnung from the system settings is inserted into the localized template as
        /// argument {0}; the minimum text below uses the same argument.
        /// </summary>
        public string TextSaldoMaximumPrüfen => string.Format(
            Strings["Gleitzeit Saldo-Maximum prüfen"],
            mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);

        public string TextSaldoMinimumPrüfen => string.Format(
            Strings["Gleitzeit Saldo-Minimum prüfen"],
            mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);

        public List<TBuchungsArt> Buchungsarten { get; private set; }

        public TBuchungsArt? AusgewählteBuchungsart
        {
            get
            {
                return mAusgewählteBuchungsart;
            }

            // Assigning a selection writes its Id straight into
            // GZSaldoMaximumKorrekturBuchungsArtID, and null clears it. The constructor also goes
            // through this setter, so the selection and the stored Id agree from the start.
            set
            {
                mAusgewählteBuchungsart = value;
                RegelParameter.GZSaldoMaximumKorrekturBuchungsArtID = mAusgewählteBuchungsart?.Id;
            }
        }

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public MudTextField<string> TextfeldGZSaldoMaximum { get; set; }

        public MudTextField<string> TextfeldGZSaldoMinimum { get; set; }

        /// <summary>
        /// A null or empty name counts as invalid.
        /// </summary>
        public bool IstDerNameArbeitszeitGültig => IstArbeitszeitRegelNameGültig(ArbeitszeitregelMonat.Name);

        public bool ExistiertDerNameBereits
        {
            get
            {
                // An invalid name returns false at once, so the database is not searched for an
                // empty name.
                if (!IstDerNameArbeitszeitGültig)
                {
                    return false;
                }

                return ExistiertDerName(ArbeitszeitregelMonat.Name);
            }
        }

        /// <summary>
        /// Drives the error state of the name field. It stays false until validation has been
        /// requested, then becomes true for an empty name or for a name that another rule already
        /// uses.
        /// </summary>
        public bool ErrorNameDerBerechtigung
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen)
                {
                    return false;
                }

                if (!IstArbeitszeitRegelNameGültig(ArbeitszeitregelMonat.Name))
                {
                    return true;
                }

                if (ExistiertDerName(ArbeitszeitregelMonat.Name))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Checks in the same order as ErrorNameDerBerechtigung, so for an empty name the
        /// empty-name message takes precedence over the duplicate message.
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

        public bool IstBuchungsartGültig
        {
            get
            {
                // Valid when no correction of the saldo maximum is requested, or when one is
                // requested and a booking type is selected. For example, GZSaldoMaximumKorrigieren
                // true with no selection makes Speichere return false.
                return (!RegelParameter.GZSaldoMaximumKorrigieren || AusgewählteBuchungsart != null);
            }
        }

        /// <summary>
        /// Starts as a new form, so ValidierungIstOk can call Validate even if no form has been
        /// assigned from outside.
        /// </summary>
        public MudForm Form { get; set; } = new MudForm();

        public AZRegelMonatDetailDialogModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            Guid? pArbeitszeitRegelId = default,
            bool pErstelleDuplikat = false)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            // The context must exist before BestimmeArbeitszeitRegel and LeseBuchungsarten run,
            // because both read from it. The loaded rule stays in this context until Speichere
            // saves it.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            ArbeitszeitregelMonat = BestimmeArbeitszeitRegel(
                pArbeitszeitRegelId,
                pErstelleDuplikat,
                out bool lArbeitszeitregelIstBestehend);
            mArbeitszeitRegelIstBestehend = lArbeitszeitregelIstBestehend;
            // RegelParameter is read once here. Speichere assigns it back to the rule before
            // saving.
            RegelParameter = ArbeitszeitregelMonat._Parameter;

            // Buchungsarten must be loaded before the lookup below. If the stored Id is not in the
            // list, FirstOrDefault leaves the selection null.
            Buchungsarten = LeseBuchungsarten();
            if (RegelParameter.GZSaldoMaximumKorrekturBuchungsArtID != null)
            {
                AusgewählteBuchungsart = Buchungsarten.FirstOrDefault(
                    b => b.Id == RegelParameter.GZSaldoMaximumKorrekturBuchungsArtID.Value);
            }
        }

        /// <summary>
        /// An Id without the duplicate flag returns the entity found in this context, to be edited
        /// in place. An Id with the flag returns the copy built by DupliziereAZRegelMonat. No Id
        /// returns a new rule from ErzeugeNeueAZRegelMonat. Only the first case reports the rule as
        /// existing.
        /// </summary>
        private TAZRegelMonat BestimmeArbeitszeitRegel(
            Guid? pArbeitszeitRegelId,
            bool pErstelleDuplikat,
            out bool pArbeitszeitregelIstBestehend)
        {
            if (pArbeitszeitRegelId != null)
            {
                var lZuÄnderndeAZRegel = mDBZumÄndern.tAZRegelMonat.Find(pArbeitszeitRegelId);
                if (pErstelleDuplikat)
                {
                    pArbeitszeitregelIstBestehend = false;
                    return BcAZRegelnMonat.DupliziereAZRegelMonat(mDBZumÄndern, lZuÄnderndeAZRegel);
                }
                else
                {
                    pArbeitszeitregelIstBestehend = true;
                    return lZuÄnderndeAZRegel;
                }
            }
            else
            {
                pArbeitszeitregelIstBestehend = false;
                return BcAZRegelnMonat.ErzeugeNeueAZRegelMonat(mDBZumÄndern);
            }
        }

        private List<TBuchungsArt> LeseBuchungsarten()
        {
            // The web-visible booking types are combined through Ergänze with the type found for
            // the stored correction Id, then ordered by _Name for display.
            var lAlleAnzeigbaren = mDBZumÄndern.SucheBuchungsarten(pSichtbarImWeb: true).ToList();
            lAlleAnzeigbaren.Ergänze(mDBZumÄndern.tBuchungsArt.Find(RegelParameter.GZSaldoMaximumKorrekturBuchungsArtID.GetValueOrDefault()));
            return lAlleAnzeigbaren.OrderBy(ba => ba._Name).ToList();
        }

        /// <summary>
        /// For a new rule or a duplicate, any rule returned by the name search counts as a clash.
        /// When a rule is edited in place, its own Id is excluded, so saving it under its unchanged
        /// name is not reported as taken.
        /// </summary>
        private bool ExistiertDerName(string pName)
        {
            var lAZRegeln = mDBZumÄndern.SucheAZRegelnMonat(pName);
            if (!mArbeitszeitRegelIstBestehend)
            {
                return lAZRegeln.Count > 0;
            }
            else
            {
                return lAZRegeln.Where(az => az.Id != ArbeitszeitregelMonat.Id).Any();
            }
        }

        private bool IstArbeitszeitRegelNameGültig(string pName)
        {
            return !string.IsNullOrEmpty(pName);
        }

        /// <summary>
        /// Declared async void, so the caller cannot await it, and the change is signalled through
        /// Geändert. Cancelling leaves the code untouched. Confirming replaces any existing custom
        /// code with KundenspezRegelCodeStandard.
        /// </summary>
        public async void ErstelleNeueEigeneRegel()
        {
            DialogResult lResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["EigeneRegelMeldung"],
                Strings["Abbrechen"],
                Strings["Ok"],
                Color.Success,
                true);
            if (lResult.Canceled)
            {
                return;
            }

            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeStandard;
            Geändert?.Invoke();
        }

        /// <summary>
        /// Every \n is first replaced by a marker, then all \r are removed, then each marker
        /// becomes Environment.NewLine. For example, "a\r\nb" becomes "a#####NEWLINE#####b" and
        /// then "a" + NewLine + "b", so CRLF pairs do not turn into two line breaks.
        /// </summary>
        public void EntferneDoppelteZeilenumbrüche()
        {
            // Code-Snippet aus https://stackoverflow.com/a/30844003
            var lCode = RegelParameter.KundenspezRegelCode.Replace("\n", "#####NEWLINE#####");
            lCode = lCode.Replace("\r", "");
            lCode = lCode.Replace("#####NEWLINE#####", Environment.NewLine);
            RegelParameter.KundenspezRegelCode = lCode;
        }

        /// <summary>
        /// Resets the code to KundenspezRegelCodeLeer without asking for confirmation and without
        /// raising Geändert.
        /// </summary>
        public void LöscheEigeneRegel()
        {
            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeLeer;
        }

        public async void PrüfeEigeneRegel()
        {
            try
            {
                // Reading KundenspezRegel is the test itself. If reading it throws, the exception
                // message is appended to the error text; otherwise the success dialog is shown.
                var lTestRegel = RegelParameter.KundenspezRegel;
                await Dialoge.ZeigeBestätigungDialog(
                    mDialogService,
                    Strings["Code ist ok"],
                    Strings["Abbrechen"],
                    Strings["Ok"],
                    Color.Success);
            }
            catch (Exception lException)
            {
                await Dialoge.ZeigeBestätigungDialog(
                    mDialogService,
                    Strings["Fehler im Code"] + lException.Message,
                    Strings["Abbrechen"],
                    Strings["Ok"],
                    Color.Error);
            }
        }

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            // Parameter sind bereits im Objekt festgelegt, müssen nur persistiert werden.
            ArbeitszeitregelMonat._Parameter = RegelParameter;
            // Saves through the dialog's own context with pÄnderungMarkieren set. When validation
            // fails, the method returns false before reaching this point, and nothing is written.
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, pÄnderungMarkieren: true);
            return true;
        }

        /// <summary>
        /// Validation callback for the name field, where null means no error. It stays silent until
        /// validation has been requested.
        /// </summary>
        public string? ValidiereNameDerArbeitszeitRegel(string pName)
        {
            if (!ValidierungsfehlerAnzeigen)
            {
                return null;
            }

            if (!IstDerNameArbeitszeitGültig)
            {
                return Strings["Bitte Name eingeben"];
            }
            else
            {
                if (ExistiertDerName(ArbeitszeitregelMonat.Name))
                {
                    return Strings["Eine Arbeitszeitregel mit diesem Namen existiert bereits"];
                }
            }

            return null;
        }

        public bool ValidierungIstOk()
        {
            // Error display is switched on before anything else so that the name properties and
            // the form's validators start reporting. The checks then run in order (name present,
            // name unique, booking type) and the method returns at the first failure.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();

            if (!IstDerNameArbeitszeitGültig)
            {
                return false;
            }
            else
            {
                if (ExistiertDerNameBereits)
                {
                    return false;
                }
            }

            if (!IstBuchungsartGültig)
            {
                return false;
            }

            return true;
        }

        public void TextfeldGZSaldoMaximumFokusVerloren()
        {
            // Because of the null-conditional call, nothing happens while the text field reference
            // is unassigned. The same applies to the minimum handler below.
            TextfeldGZSaldoMaximum?.SetText(RegelParameter.GZSaldoMaximum); // Eingabe auf Gültigkeit prüfen
        }

        public void TextfeldGZSaldoMinimumFokusVerloren()
        {
            TextfeldGZSaldoMinimum?.SetText(RegelParameter.GZSaldoMinimum); // Eingabe auf Gültigkeit prüfen
        }
    }
}
