/*
 * Backs an Exchange sync settings page. It takes the system settings from the context and exposes
 * each option as a property whose setter writes into that settings object and then calls
 * SpeichereEinstellungen. The two ID fields keep their typed text separately, so input that is not
 * a valid Guid can be flagged without changing the stored value. The constructor gets a database
 * object to load booking types, refreshes the settings and builds the lists the page binds to;
 * Dispose releases that database. SpeichereEinstellungen writes only when a serialized snapshot
 * differs from the last one, then reloads and swaps the SystemEinstellungen reference, so callers
 * should read it again after any setter.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class EinstellungenExchangeAbgleichSeiteModell : IDisposable
    {
        public event Action Geändert;


        private readonly TSZKontext mKontext;

        private TSZStrings Strings;

        private IDialogService mDialogService;
        private TSZScripts mTSZScripts;

        /// <summary>
        /// Serialized snapshot from the last SpeichereEinstellungen call. It starts null, so the
        /// first call writes unless serialization also yields null.
        /// </summary>
        private string mEinstellungenSer;
        /// <summary>
        /// Raw text as entered, kept even when it is not a valid Guid so the field keeps showing
        /// what was typed.
        /// </summary>
        private string mExchangePermissionClientID;
        private string mExchangePermissionTenantID;

        private TSZDB mDB;

        public SystemEinstellungen SystemEinstellungen { get; private set; }


        public bool IstEchangeAbgleichAktiviert => SystemEinstellungen.ExchangeAbgleichAktiviert;

        public bool ExchangeAbgleichAktiviert
        {
            get => SystemEinstellungen.ExchangeAbgleichAktiviert;
            set
            {
                SystemEinstellungen.ExchangeAbgleichAktiviert = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Nullable element type so the list matches the nullable ExchangeZugriffArt the selection
        /// binds to.
        /// </summary>
        public List<SystemEinstellungen.ExchangeZugriffArtWerte?> ExchangeZugriffeArten { get; private set; }

        public SystemEinstellungen.ExchangeZugriffArtWerte? AusgwählteExchangeZugriffArt
        {
            get => SystemEinstellungen.ExchangeZugriffArt;
            set
            {
                SystemEinstellungen.ExchangeZugriffArt = value;
                SpeichereEinstellungen();
            }

        }

        public bool FehlerExchangePermissionClientID { get; private set; }
        /// <summary>
        /// The text is stored and the error flag cleared before parsing. Any exception, including
        /// one from saving, only sets the flag and leaves the stored ID unchanged. Example: "abc"
        /// makes the Guid constructor throw, so the flag becomes true and nothing is saved. An
        /// empty string stores null and saves.
        /// </summary>
        public string ExchangePermissionClientID { 
        get => mExchangePermissionClientID; 
            set
            {
                try
                {
                    mExchangePermissionClientID = value;
                    FehlerExchangePermissionClientID = false;

                    if (!string.IsNullOrEmpty(value))
                    {
                        Guid g = new Guid(value);
                        SystemEinstellungen.ExchangeAPIPermissionClientID = g;
                        SpeichereEinstellungen();
                    }
                    else
                    {
                        SystemEinstellungen.ExchangeAPIPermissionClientID = null;
                        SpeichereEinstellungen();
                    }
                }
                catch
                {
                    FehlerExchangePermissionClientID = true;
                }
            }
        }

        public bool FehlerExchangePermissionTenantID { get; private set; }
        /// <summary>
        /// Same handling as ExchangePermissionClientID, applied to the tenant ID.
        /// </summary>
        public string ExchangePermissionTenantID
        {
            get => mExchangePermissionTenantID;
            set
            {
                try
                {
                    mExchangePermissionTenantID = value;
                    FehlerExchangePermissionTenantID = false;

                    if (!string.IsNullOrEmpty(value))
                    {
                        Guid g = new Guid(value);
                        SystemEinstellungen.ExchangeAPIPermissionTenantID = g;
                        SpeichereEinstellungen();
                    }
                    else
                    {
                        SystemEinstellungen.ExchangeAPIPermissionTenantID = null;
                        SpeichereEinstellungen();
                    }
                }
                catch
                {
                    FehlerExchangePermissionTenantID = true;
                }
            }
        }

        /// <summary>
        /// Ob Feiertage abgeglichen werden soll
        /// </summary>
        public bool ExchangeAbgleichFeiertage
        {
            get
            {
                return SystemEinstellungen.ExchangeAbgleichFeiertageAktiv;
            }
            set
            {
                SystemEinstellungen.ExchangeAbgleichFeiertageAktiv = value;
                SpeichereEinstellungen();
            }
        }

        /// <summary>
        /// Ob Dienstpläne abgeglichen werden sollen
        /// </summary>
        public bool ExchangeAbgleichDienstpläne
        {
            get
            {
                return SystemEinstellungen.ExchangeAbgleichDienstpläneAktiv;
            }
            set
            {
                SystemEinstellungen.ExchangeAbgleichDienstpläneAktiv = value;
                SpeichereEinstellungen();
            }
        }


        public List<TBuchungsArt> Buchungsarten { get; private set; }

        public IEnumerable<TBuchungsArt> SelektierteBuchungsarten
        {
            get
            {
                // Keeps the name order of Buchungsarten and drops stored IDs that are no longer
                // loaded. Example: stored IDs {3, 7} with only 3 loaded returns one item.
                return Buchungsarten.Where(b => SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Contains(b.Id)).ToList();
            }
            set
            {
                // Replaces the whole stored list with the IDs of the passed items, so an empty
                // selection stores an empty list.
                SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten = value.Select(b => b.Id).ToList();
                SpeichereEinstellungen();
            }
        }

        public string PlatzhalterText { get; private set; }

        public EinstellungenExchangeAbgleichSeiteModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            TSZScripts pTSZScripts)
        {
            // Used here only to load booking types; released in Dispose.
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mTSZScripts = pTSZScripts;

            // Refreshes GD before taking the reference, so the page starts from the current stored
            // values.
            BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
            SystemEinstellungen = mKontext.GD.SystemEinstellungen;
            // GetValues returns one entry per defined name, so Distinct removes repeats where two
            // names share a value.
            ExchangeZugriffeArten = Enum.GetValues(typeof(SystemEinstellungen.ExchangeZugriffArtWerte)).Cast<SystemEinstellungen.ExchangeZugriffArtWerte?>().Distinct().ToList();

            // Sorted by name so the selection list and SelektierteBuchungsarten come out
            // alphabetically.
            Buchungsarten = mDB.SucheBuchungsarten(null, true, null, null).OrderBy(o => o.Name).ToList();

            PlatzhalterText = LieferePlatzhalterText();

            // A null ID becomes null text, which shows as an empty field.
            mExchangePermissionClientID = SystemEinstellungen.ExchangeAPIPermissionClientID?.ToString();
            mExchangePermissionTenantID = SystemEinstellungen.ExchangeAPIPermissionTenantID?.ToString();
        }

        /// <summary>
        /// Only the two listed values are translated; null or any other value returns null.
        /// </summary>
        public string ÜbersetzeExhangeZugriffsArten(SystemEinstellungen.ExchangeZugriffArtWerte? pWert)
        {
            switch (pWert)
            {
                case SystemEinstellungen.ExchangeZugriffArtWerte.ViaAPIZugriff:
                    return Strings["ExchangeZugriffArtWerte_ViaAPIZugriff"];

                case SystemEinstellungen.ExchangeZugriffArtWerte.ViaLoginUndPasswort:
                    return Strings["ExchangeZugriffArtWerte_ViaLoginUndPasswort"];
            }

            return null;
        }

        /// <summary>
        /// Checks run in order. 0 selected gives "&lt;Keine&gt;" and 1 gives that item's text. If
        /// exactly one booking type exists and it is selected, its name wins over "&lt;Alle&gt;".
        /// Otherwise, e.g. 2 of 5, it builds "2", the "von_" string, "5" and the "Buchungsarten"
        /// string.
        /// </summary>
        public string BuchungsartFilterText(List<TBuchungsArt> pSelektierte)
        {
            if (pSelektierte.Count() == 0)
                return Strings["<Keine>"];
            if (pSelektierte.Count() == 1)
                return pSelektierte[0].ToString();
            if (Buchungsarten.Count == pSelektierte.Count())
                return Strings["<Alle>"];
            return pSelektierte.Count() + " " + Strings["von_"] + " " 
                + Buchungsarten.Count + "  "+Strings["Buchungsarten"];
        }

        /// <summary>
        /// Löscht das Zertifikat nach Bestätigung und speichert die Einstellungen
        /// </summary>
        public async Task LöscheZertifikat() 
        {
            // The labels are swapped on purpose: the confirming button cancels and the declining
            // button, coloured red, deletes. Abbrechen, like dismissing the dialog, cancels the
            // result.
            var result = await Dialoge.ZeigeBestätigungDialog(mDialogService,
               Strings["ExchangeAPIZertifikatLöschenMeldung"],
               pBestätigungButtonBeschriftung: Strings["Abbrechen"],
                pAblehnungButtonBeschriftung: Strings["Löschen"],
                pAblehnungFarbe: MudBlazor.Color.Error);
            if (result.Canceled)
                return;

            // The removal only changes the settings object; the following save persists it because
            // the snapshot then differs.
            BcExchangeAPIZugriff.LöscheZertifikat(SystemEinstellungen);
            SpeichereEinstellungen();
        }


        /// <summary>
        /// Exportiert der Zertifikat (öffentlicher Teil)
        /// </summary>
        public async Task ExportiereZertifikat()
        {
            using (MemoryStream lStream = new MemoryStream())
            {

                // Flush is needed so the buffered text reaches the memory stream before ToArray;
                // the writer uses StreamWriter's default UTF-8 encoding.
                StreamWriter lStreamWriter = new StreamWriter(lStream);
                lStreamWriter.Write(SystemEinstellungen.ExchangeAPIPermissionZertifikat);
                lStreamWriter.Flush();

                lStream.Position = 0;
                var lDaten = lStream.ToArray();
                lStream.Close();
                // Hands the bytes to mTSZScripts.saveAsFile under a fixed file name.
                await mTSZScripts.saveAsFile("TimeSafe Zeiterfassung.cer", lDaten);
            }
        }


        /// <summary>
        /// Every setter on this model ends here, so each change is written at once rather than on a
        /// separate save step.
        /// </summary>
        public void SpeichereEinstellungen()
        {
            var lNeueEinstellungenSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);

            // Skips the write when nothing changed since the last snapshot, e.g. when a setter
            // assigns the value already held.
            if (this.mEinstellungenSer != lNeueEinstellungenSer)
            {
                BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
            }

            // The reload runs even when nothing was written, so the page reflects the stored
            // state.
            BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
            // The snapshot is taken before the reference is switched to the refreshed
            // GD.SystemEinstellungen on the next line.
            mEinstellungenSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);
            SystemEinstellungen = mKontext.GD.SystemEinstellungen;
        }


        public void Dispose()
        {
            // Null-conditional, so Dispose does not throw if the database object is null.
            mDB?.Dispose();
        }

        /// <summary>
        /// Lieferty den Platzhalter-Text
        /// </summary>
        private string LieferePlatzhalterText()
        {
            // Builds one line per placeholder enum value, wrapped in braces. Example: a value
            // named X yields "{X}".
            List<string> lItems = new List<string>();

            foreach (BcAppointment.Platzhalter lPlatzhalter in Enum.GetValues(typeof(BcAppointment.Platzhalter)))
            {
                var lText = "{" + lPlatzhalter.ToString() + "}";
                lItems.Add(lText);
            }

            // Lines are joined with the platform's newline sequence, with no trailing newline.
            return String.Join(Environment.NewLine, lItems);
        }

    }

}
