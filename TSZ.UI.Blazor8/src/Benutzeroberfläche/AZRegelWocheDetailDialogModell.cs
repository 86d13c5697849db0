using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelWoche;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Das Modell für den <see cref="AZRegelWocheDetailDialog"/>.
    /// </summary>
    public class AZRegelWocheDetailDialogModell
    {
        #region Konstruktor und private Felder

        /// <summary>
        /// enthält den Kontext.
        /// </summary>
        private readonly TSZKontext mKontext;

        private TSZStrings Strings;
        private TSZDB mDBZumÄndern;
        private bool mArbeitszeitRegelIstBestehend = false;
        private TBuchungsArt? mAusgewählteBuchungsart;


        /// <summary>
        ///  Ermöglicht das öffnen von Dialogen
        /// </summary>
        public readonly IDialogService mDialogService;

        /// <summary>
        /// Tritt auf, wenn sich ein Wert im Modell geändert hat.
        /// </summary>
        public Action? Geändert { get; set; }

        public AZRegelWocheDetailDialogModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            Guid? pArbeitszeitRegelId = null,
            bool pErstelleDuplikat = false)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            // The out value records whether an existing rule is edited; the name check uses it to
            // exclude the rule itself from duplicates.
            ArbeitszeitregelWoche = BestimmeArbeitszeitRegel(pArbeitszeitRegelId, pErstelleDuplikat, out var lArbeitszeitRegelIstBestehend);
            mArbeitszeitRegelIstBestehend = lArbeitszeitRegelIstBestehend;
            RegelParameter = ArbeitszeitregelWoche._WPParameter;
            Buchungsarten = LeseBuchungsarten();

            // The stored booking type is preselected; assigning through the property also writes
            // its Id back into the parameters.
            if (RegelParameter.MaxKorrekturBuchungsArtID != null)
            {
                AusgewählteBuchungsart = Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.MaxKorrekturBuchungsArtID!.Value);
            }
        }
        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Das Modell
        /// </summary>
        public TWochenprogramm ArbeitszeitregelWoche { get; private set; }

        /// <summary>
        /// Ruft die RegelParameter ab
        /// </summary>
        public WPParameter RegelParameter { get; private set; }

        /// <summary>
        /// Ruft den Text für SaldoMaximumPrüfen ab
        /// </summary>
        public string TextSaldoMaximumPrüfen
        {
            get
            {
                return string.Format(Strings["Gleitzeit Saldo-Maximum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);
            }
        }

        /// <summary>
        /// Ruft den Text f,r SaldoMinimumPrüfen ab
        /// </summary>
        public string TextSaldoMinimumPrüfen
        {
            get
            {
                return string.Format(Strings["Gleitzeit Saldo-Minimum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);
            }
        }

        /// <summary>
        /// Die Buchungsarten
        /// </summary>
        public List<TBuchungsArt> Buchungsarten { get; private set; }

        /// <summary>
        /// Die Instanz des MudForm
        /// </summary>
        public MudForm Form { get; set; } = new MudForm();

        /// <summary>
        /// Das TextfeldMaximaleArbeitszeit
        /// </summary>
        public MudTextField<string> TextfeldMaximaleArbeitszeit { get; set; }

        /// <summary>
        /// Ruft die AusgewähltSte Buchungsart ab bzw. setzt sie
        /// </summary>
        public TBuchungsArt AusgewählteBuchungsart
        {
            get
            {
                return mAusgewählteBuchungsart;
            }
            set
            {
                mAusgewählteBuchungsart = value;
                // The selection and the stored Id stay in step: clearing the selection sets the Id
                // to null.
                RegelParameter.MaxKorrekturBuchungsArtID = mAusgewählteBuchungsart?.Id;
            }
        }

        /// <summary>
        /// Erhält den Wert, ob der Anwender sich den Validierungsfehler anzeigen lassen will.
        /// </summary>
        public bool ValidierungsfehlerAnzeigen { get; private set; } = false;

        /// <summary>
        /// Ruft einen Wert ab, ob der Name der Berechtigung gültig ist.
        /// </summary>
        public bool IstDerNameArbeitszeitGültig
        {
            get
            {
                return IstArbeitszeitRegelNameGültig(ArbeitszeitregelWoche.Name);
            }
        }

        /// <summary>
        /// Ruft einen Wert ab, ob der zu erstellende Name bereits
        /// existiert.
        /// </summary>
        public bool ExistiertDerNameBereits
        {
            get
            {
                // An empty name is reported as invalid, not as a duplicate, so only one of the two
                // messages applies.
                if (!IstDerNameArbeitszeitGültig)
                {
                    return false;
                }

                return ExistiertDerName(ArbeitszeitregelWoche.Name);
            }
        }

        /// <summary>
        /// Ruft einen Wert ab, ob ein ernster Fehler beim Namen aufgetreten ist.
        /// </summary>
        public bool ErrorNameDerBerechtigung
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen) { return false; }
                if (!IstArbeitszeitRegelNameGültig(ArbeitszeitregelWoche.Name)) { return true; }
                if (ExistiertDerName(ArbeitszeitregelWoche.Name)) { return true; }

                return false;
            }
        }

        /// <summary>
        /// Ruft eine Fehlermeldung ab, die im ernsten Fehlerfall
        /// angezeigt wird.
        /// </summary>
        public string ErrorTextNameDerBerechtigung
        {
            get
            {
                if (!ValidierungsfehlerAnzeigen) { return string.Empty; }
                if (!IstDerNameArbeitszeitGültig) { return Strings["Bitte Name eingeben"]; }
                if (ExistiertDerNameBereits) { return Strings["NameExistiertBereits"]; }

                return string.Empty;
            }
        }

        /// <summary>
        /// Ruft einen Wert ab, ob die ausgewählte BuchungsArt gültig
        /// ist.
        /// </summary>
        public bool IstBuchungsartGültig
        {
            get
            {
                    // A booking type is required only when exceeding the maximum working time is
                    // to be corrected.
                    return !RegelParameter.MaximaleArbeitszeitÜberschreitungKorrigieren || AusgewählteBuchungsart != null;
            }
        }
        #endregion

        #region AnzeigeMethoden

        /// <summary>
        /// Ermittelt die benötigte Ressource
        /// </summary>
        /// <param name="pArbeitszeitRegelId">Die Id der Arbeitszeitregel.</param>
        /// <param name="pErstelleDuplikat">Kennung, ob Duplikat erstellt werden soll.</param>
        /// <returns>Eine neue Arbeitszeitregel</returns>
        private TWochenprogramm BestimmeArbeitszeitRegel(Guid? pArbeitszeitRegelId, bool pErstelleDuplikat, out bool pArbeitszeitregelIstBestehend)
        {
            // Three cases: Id with duplicate flag gives a copy, Id alone gives the loaded rule, no
            // Id gives a new rule. Find can return null for an unknown Id.
            if (pArbeitszeitRegelId is not null)
            {
                TWochenprogramm? lArbeitszeitRegel = mDBZumÄndern.tWochenprogramm.Find(pArbeitszeitRegelId);
                if (pErstelleDuplikat)
                {
                    pArbeitszeitregelIstBestehend = false;
                    return BcWochenprogramme.DupliziereWochenprogramm(mDBZumÄndern, lArbeitszeitRegel);
                }

                pArbeitszeitregelIstBestehend = true;
                return lArbeitszeitRegel;
            }

            pArbeitszeitregelIstBestehend = false;
            return BcWochenprogramme.NeuesWochenprogramm(mDBZumÄndern);
        }

        /// <summary>
        /// liefert die Buchungsarten die für diese AZRegel benötigt werden.
        /// </summary>
        private List<TBuchungsArt> LeseBuchungsarten()
        {
            List<TBuchungsArt> lBuchungsarten = mDBZumÄndern.SucheBuchungsarten(null, true);
            // The booking type already stored in the rule is added to the searched list so it can
            // still be selected even if the search does not return it; Guid.Empty stands for none
            // stored.
            lBuchungsarten.Ergänze(mDBZumÄndern.tBuchungsArt.Find(RegelParameter.MaxKorrekturBuchungsArtID ?? Guid.Empty));

            // Sorted by name for the selection list.
            return lBuchungsarten.OrderBy(ba => ba._Name).ToList();
        }

        /// <summary>
        /// Ermittelt, ob der Name der Arbeitszeitregel bereits in der Datenbank
        /// existiert.
        /// </summary>
        /// <param name="pName">Der zu prüfende Name.</param>
        /// <returns>Ein Wert, ob der Name bereits in der Datenbank existiert.</returns>
        private bool ExistiertDerName(string pName)
        {
            List<TWochenprogramm> lListe = mDBZumÄndern.SucheAZRegelnWoche(pName);

            // For a new or duplicated rule any match with that name counts; an existing rule does
            // not collide with itself.
            if (!mArbeitszeitRegelIstBestehend)
            {
                return lListe.Count() > 0;
            }
            else
            {
                return lListe.Where(az => az.Id != ArbeitszeitregelWoche.Id).Any();
            }
        }

        /// <summary>
        /// Prüft, ob der angegebene Name der Arbeitszeitregel gültig ist.
        /// </summary>
        /// <param name="pName">Der zu prüfende Name der Arbeitszeitregel.</param>
        /// <returns>Ein Wert, ob der Name der Berechtigung gültig ist.</returns>
        private bool IstArbeitszeitRegelNameGültig(string pName)
        {
            return !string.IsNullOrEmpty(pName);
        }

        /// <summary>
        /// async void: callers cannot await it. Only after confirmation is the custom code replaced
        /// by the default code.
        /// </summary>
        public async void ErstelleNeueEigeneRegel()
        {
            DialogResult? lDialogResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["EigeneRegelMeldung"],
                Strings["Abbrechen"],
                Strings["Ok"],
                Color.Success,
                true);

            if (lDialogResult!.Canceled)
            {
                return;
            }

            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeStandard;
            Geändert?.Invoke();
        }

        public void EntferneDoppelteZeilenumbrüche()

        {
                // Collapses CRLF and lone LF into Environment.NewLine and drops any remaining CR.
                // A marker is used so that CRLF does not produce a double break. A null code
                // throws here.
                string txt = RegelParameter.KundenspezRegelCode!.Replace("\n", "#####NEWLINE#####");
                txt = txt.Replace("\r", "");
                txt = txt.Replace("#####NEWLINE#####", Environment.NewLine);

                RegelParameter.KundenspezRegelCode = txt;
        }

        public void LöscheEigeneRegel()
        {
            RegelParameter.KundenspezRegelCode = RegelParameter.KundenspezRegelCodeLeer;
        }

        public async void PrüfeEigeneRegel()
        {
            try
            {
                // Reading the rule is what checks the code; an exception is shown to the user with
                // its message instead of being passed on.
                IRegel lRegel = RegelParameter.KundenspezRegel;
                DialogResult? lDialogResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["Code ist ok"],
                Strings["Abbrechen"],
                Strings["Ok"],
                Color.Success,
                false);
            }
            catch (Exception ex)
            {
                DialogResult? lDialogResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["Fehler im Code"] + ex.Message,
                Strings["Abbrechen"],
                Strings["Ok"],
                Color.Error,
                false);
            }
        }

        /// <summary>
        /// Speichert die Änderungen an der Arbeitszeitregel, sofern die Validierung erfolgreich ist.
        /// </summary>
        /// <returns>True, wenn die Arbeitszeitregel gespeichert wurde, andernfalls false.</returns>
        public bool Speichere()
        {
            // Nothing is written unless validation passes; validation also switches on the error
            // display.
            if (!ValidierungIstOk())
            {
                return false;
            }

            // The parameters are assigned back so that changes to the parameter object are part of
            // what gets saved.
            ArbeitszeitregelWoche._WPParameter = RegelParameter;

            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        /// <summary>
        /// Prüft, ob Arbeitszeitregelname gültig ist.
        /// </summary>
        /// <param name="pName">Der zu prüfende Name.</param>
        /// <returns>Ein Fehlertext oder <c>null</c>, wenn der Name gültig ist.</returns>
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

            if (ExistiertDerName(ArbeitszeitregelWoche.Name))
            {
                return Strings["Eine Arbeitszeitregel mit diesem Namen existiert bereits"];
            }

            return null;
        }

        /// <summary>
        /// Form.Validate runs the field validators for display, but only the checks that follow
        /// decide the result.
        /// </summary>
        public bool ValidierungIstOk()
        {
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

            if (!IstBuchungsartGültig)
            {
                return false;
            }

            return true;
        }

        public void TextfeldMaximaleArbeitszeitFokusVerloren()
        {
            // Shows the stored maximum working time again after focus is lost, as the model holds
            // it.
            TextfeldMaximaleArbeitszeit?.SetText(RegelParameter.MaximaleArbeitszeit);
        }
        #endregion
    }
}
