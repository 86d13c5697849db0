/*
 * Backs the data deletion page: the user picks a cutoff date and either one employee or the
 * "<Alle>" entry, and the model deletes the data through BcDatenLöschen. BackupIstOK reports
 * whether the notice was confirmed and there is either a backup from the last eight hours or one
 * made another way. The model keeps a database object opened for changes, creates backups through
 * it, and rereads the last backup time and the employee list after each backup or deletion.
 * Progress from the deletion is appended to TextFortschritt, shown in a bound text field that is
 * scrolled to its end, and Geändert tells the page to rerender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcDatenLöschen;
using MudBlazor;
using Serilog;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche {
    public class DatenLöschenSeiteModell : IDisposable {
        private readonly TSZKontext mKontext;
        TSZStrings Strings;
        IDialogService mDialogService;

        public event Action Geändert;
        DateTime? mLetztesBackup;
        TSZScripts mScripts;
        FortschrittService mFortschrittService;

        public MarkupString Info {
            get {
                return (MarkupString)Strings["Daten löschen Hinweis"];
            }
        }

        public bool Verstanden { get; set; }

        public bool BackupAufAnderemWeg { get; set; }

        public string LetztesBackup {
            get {
                if(!mLetztesBackup.HasValue)
                    return Strings["<KEIN BACKUP>"];
                else
                    return mLetztesBackup.Value.ToString(Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DatumsFormat.DatumKompaktMitStundenMinutenSekunden);
            }
        }

        public DateTime? Stichtag { get; set; }

        public List<TBenutzer> MitarbeiterListe { get; private set; } = new();

        public TBenutzer AusgewählterMitarbeiter { get; set; }

        public string TextFortschritt { get; set; }

        public MudTextField<string> TextfeldFortschritt { get; set; }


        Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB mDB;
        public DatenLöschenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TSZScripts pScripts, FortschrittService pFortschrittService) {
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mScripts = pScripts;
            mFortschrittService = pFortschrittService;

            MitarbeiterListe = BestimmeMitarbeiter();

            // The default cutoff is 1 January of the year ten years before the current one.
            Stichtag = new DateTime(DateTime.Today.Year - 10, 1, 1);
            AktualisiereDaten();
        }

        /// <summary>
        /// With no backup, GetValueOrDefault yields DateTime.MinValue, so the gap is far above 8
        /// hours and this is false. A backup made 3 hours ago gives 3 &lt;= 8, which is true.
        /// </summary>
        public bool BackupIstAktuell { get { return DateTime.Now.Subtract(mLetztesBackup.GetValueOrDefault()).TotalHours <= 8; } }

        public bool BackupIstOK { get { return (BackupAufAnderemWeg || BackupIstAktuell) && Verstanden; } }

        public void BackupErstellen() {
            mFortschrittService.AnzeigenAsync(500, Strings["Sicherung jetzt erstellen"]);
            // The backup runs synchronously, and the last backup time is reread afterwards so
            // BackupIstAktuell reflects it.
            mDB.BackupDB();
            AktualisiereDaten();
            TextFortschritt = Strings["DatenLoeschenBackupErstellt"];
            Geändert?.Invoke();
        }

        public async Task DatenJetztLöschen() {
            try {
                mFortschrittService.AnzeigenAsync(500, Strings["Daten jetzt löschen"]);
                // With no employee selected, a fixed ID is used instead. The GUID_Alle ID becomes
                // null before it is passed to LöscheDaten as the employee argument.
                Guid? selMitarbeiterID = AusgewählterMitarbeiter?.Id ?? new Guid("{5BD187E3-A7E8-4316-9A2B-2C69DC455BC0}");
                if(selMitarbeiterID == Konstanten.GUID_Alle)
                    selMitarbeiterID = null;

                // Stichtag.Value throws when no date is set. Like any other failure here, that is
                // logged and shown in a dialog with the exception message.
                BcDatenLöschen.LöscheDaten(mDB, Stichtag.Value.Date, selMitarbeiterID, LoggeFortschritt, mKontext.GD);

                AktualisiereDaten();
                // The employee list was rebuilt with new objects, so the selection is cleared
                // instead of pointing at an old entry.
                AusgewählterMitarbeiter = null;
            } catch(Exception e) {
                Log.Error(e, "Fehler beim Daten löschen");
                await Logik.Dialoge.ZeigeBestätigungDialog(mDialogService, "Fehler beim Löschen der Daten", "", "OK", Color.Default, false, e.Message);
            }
        }

        public void SpeichereEinstellungen() {

        }

        public void Dispose() {
            mDB?.Dispose();
        }

        /// <summary>
        /// Gives the display text for the employee picker: null stays null, the GUID_Alle entry
        /// shows the localized "&lt;Alle&gt;", and any other entry shows its name.
        /// </summary>
        public string ÜbersetzeMitarbeiter(TBenutzer pMitarbeiter) {
            if(pMitarbeiter == null)
                return null;
            if(pMitarbeiter.Id == Konstanten.GUID_Alle)
                return Strings["<Alle>"];

            return pMitarbeiter._Name;
        }

        void AktualisiereDaten() {
            mLetztesBackup = mDB.LetztesBackup();
            MitarbeiterListe = BestimmeMitarbeiter();
        }


        List<TBenutzer> BestimmeMitarbeiter() {
            // OrderBy is stable, so the later descending sort by Aktiv becomes the main key:
            // active employees come first, and each group stays ordered by name.
            var liste = mDB.SucheMitarbeiter()
                        .OrderBy(m => m._Name)
                        .OrderByDescending(m => m.Aktiv)
                        .ToList();
            // A pseudo entry with GUID_Alle heads the list and stands for all employees.
            liste.Insert(0, new TBenutzer() {
                Id = Konstanten.GUID_Alle
            });
            return liste;
        }

        /// <summary>
        /// The text is looked up under "DatenLoeschen" plus the action name, and a missing one
        /// falls back to "?DatenLoeschen&lt;action&gt;?". The start or end of an employee begins a
        /// new line. Entries without an employee name are chained with ", ", while those with a
        /// name go on a new line as "name: text".
        /// </summary>
        void LoggeFortschritt(AktionWert pAktion, string pMitarbeiter = null) {
            string strId = $"DatenLoeschen{pAktion}";
            string text = Strings[strId];
            if(text == null)
                text = "?" + strId + "?";


            if(pAktion == AktionWert.MitarbeiterGestartet || pAktion == AktionWert.MitarbeiterBeendet) {
                TextFortschritt += Environment.NewLine;
            }

            if(string.IsNullOrEmpty(pMitarbeiter))
                TextFortschritt += text + ", ";
            else
                TextFortschritt += Environment.NewLine + pMitarbeiter + ": " + text;

            // Focus and caret placement at the end of the text are started without awaiting, and
            // the script call then scrolls the field to its last line.
            TextfeldFortschritt.FocusAsync();
            TextfeldFortschritt.SelectRangeAsync(TextFortschritt.Length, 0);
            ScrolleZumEnde();
            Geändert?.Invoke();
        }
        void ScrolleZumEnde() {
            // Does nothing until the page has bound the text field.
            if(TextfeldFortschritt != null) {
                var textfeldInhalt = TextfeldFortschritt.InputReference;
                mScripts.scrollTextFieldToEnd(textfeldInhalt.ElementReference);
            }

        }
    }
}
