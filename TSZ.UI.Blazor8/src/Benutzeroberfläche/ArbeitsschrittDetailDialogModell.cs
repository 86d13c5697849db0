/*
 * Holds the editing state of one TArbeitsschritt in a dialog. The constructor opens a
 * change-tracking TSZDB and loads the step by id, or creates a new one with empty Nummer and
 * Bezeichnung. It also loads the org units sorted by name and preselects them from the step's
 * stored IDs, where Konstanten.GUID_Alle stands for every unit. Speichere first writes the
 * selection back onto the step, then validates, and saves only when the number is non-empty, the
 * description is non-empty and no other step has the same number. Field messages stay hidden until
 * ValidierungIstOk has run once.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;

using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
	public class ArbeitsschrittDetailDialogModell
	{
		private readonly TSZKontext mKontext;
		/// <summary>
		/// The single context that Arbeitsschritt comes from; duplicate lookups and the final
		/// BcTSZDB.Speichere go through it, so edits made to Arbeitsschritt are what gets saved.
		/// </summary>
		private TSZDB mDBZumÄndern;
		private bool mArbeitsschrittBestehend;
        private TSZStrings mStrings;

        /// <summary>
        /// Invoked by Update, which runs on every assignment to SelektierteOrgEinheiten.
        /// </summary>
        public Action Geändert { get; set; }
		public MudForm Form { get; set; } = new MudForm();
        public TArbeitsschritt Arbeitsschritt { get; private set; }
        public bool ValidierungsfehlerAnzeigen { get; private set; }
		public bool IstArbeitsschrittBestehend => mArbeitsschrittBestehend;
		public bool IstArbeitsschtrittnummerGültig => ArbeitsschtrittnummerIstGültig(Arbeitsschritt.Nummer);
		public bool IstBezeichnungDesArbeitsschrittsGültig => IstDerWertGültig(Arbeitsschritt.Bezeichnung);

        private IEnumerable<TOrgEinheit>? mSelektierteOrgEinheiten;

        public IEnumerable<TOrgEinheit> SelektierteOrgEinheiten
        {
            get => mSelektierteOrgEinheiten!;
            set
            {
                mSelektierteOrgEinheiten = value;
                Update();
            }
        }

        public List<TOrgEinheit> Organisationseinheiten { get; private set; } = new();



		public ArbeitsschrittDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings ,Guid? pArbeitsschrittId = null)
		{
			mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
			// The out argument sets mArbeitsschrittBestehend here, which ArbeitsschrittExistiert
			// later uses to exclude the step's own record.
			Arbeitsschritt = BestimmeArbeitsschritt(pArbeitsschrittId, out mArbeitsschrittBestehend);
            Organisationseinheiten = BestimmeOrganisationseinheiten();

            // The GUID_Alle marker selects all loaded units. Otherwise the Where below is
            // deferred, so it is evaluated again each time the selection is enumerated.
            if(Arbeitsschritt.OrgeinheitenIDs.Contains(Konstanten.GUID_Alle))
            {
                mSelektierteOrgEinheiten = Organisationseinheiten;
            }
            else
                mSelektierteOrgEinheiten = Organisationseinheiten.Where(oe => Arbeitsschritt.OrgeinheitenIDs.Contains(oe.Id));
		}

        public void Update()
        {
            Geändert?.Invoke();
        }

		/// <summary>
		/// With an id, the step is found in mDBZumÄndern and is taken to exist. Without one, a new
		/// step is created and its number and description are blanked, so the validity checks fail
		/// until both are filled.
		/// </summary>
		private TArbeitsschritt BestimmeArbeitsschritt(Guid? pArbeitsschrittId, out bool pArbeitsschrittBestehend)
		{
			pArbeitsschrittBestehend = pArbeitsschrittId != null;
			if (pArbeitsschrittBestehend)
				return mDBZumÄndern.tArbeitsschritt.Find(pArbeitsschrittId!.Value)!;
			
			TArbeitsschritt lArbeitsschritt = BcArbeitsschritt.ErzeugeNeuenArbeitsschritt(mDBZumÄndern);
			lArbeitsschritt.Nummer = string.Empty;
            lArbeitsschritt.Bezeichnung = string.Empty;
			return lArbeitsschritt;
		}

        public List<TOrgEinheit> BestimmeOrganisationseinheiten()
        {
            List<TOrgEinheit> lOrganisationseinheiten = TSZDBEx.SucheOrgEinheiten(mDBZumÄndern);
            return lOrganisationseinheiten.OrderBy(p => p.Name).ToList();
        }

        public bool ExistiertArbeitsschritt => ArbeitsschrittExistiert(Arbeitsschritt.Nummer);
        /// <summary>
        /// Checks run in order: 0 selected gives "&lt;Keine&gt;", then 1 gives that unit's name
        /// even when only one unit exists, then all gives "&lt;Alle&gt;". For example, 3 of 12
        /// gives "3 {von_} 12 {Org. Einheiten}" using the localized pieces.
        /// </summary>
        public string? SelektierteOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte)
        {
            int lAnzahlGesamt = Organisationseinheiten.Count();
            int lAnzahlSelektierte = pSelektierte.Count();

            if (lAnzahlSelektierte == 0)
            {
                return mStrings["<Keine>"];
            }

            if (lAnzahlSelektierte == 1)
            {
                return pSelektierte.FirstOrDefault()?.Name;
            }

            if (lAnzahlGesamt == lAnzahlSelektierte)
            {
                return mStrings["<Alle>"];
            }

            return $"{lAnzahlSelektierte} {mStrings["von_"]} {lAnzahlGesamt} {mStrings["Org. Einheiten"]}";
        }
        private bool IstDerWertGültig(string pWert) => !string.IsNullOrEmpty(pWert);

        private bool ArbeitsschtrittnummerIstGültig(string pNummer) => pNummer.Length > 0;

        private bool ArbeitsschrittExistiert(string pNummer)
        {
            List<TArbeitsschritt> prozesse = TSZDBEx.SucheArbeitsschritte(mDBZumÄndern, null, pNummer);
          
            // When editing, a match on the step's own Id is not a duplicate. For a new step, any
            // match is one.
            return mArbeitsschrittBestehend ? prozesse.Any(sf => sf.Id != Arbeitsschritt.Id) : prozesse.Count() > 0;
        }

        /// <summary>
        /// The selection is applied before validation, so it stays on the tracked step even when
        /// false is returned and nothing is saved.
        /// </summary>
        public bool Speichere()
        {
            ÜbernehmeDaten();

            if (!ValidierungIstOk())
                return false;
            
            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD, true);
            return true;
        }

        private void ÜbernehmeDaten()
        {
            // A full selection is stored as the GUID_Alle marker, not as a list. For example, 5 of
            // 5 gives the marker and 2 of 5 gives two IDs. With no units at all, 0 equals 0 and
            // the marker is stored too.
            if(mSelektierteOrgEinheiten.Count() == Organisationseinheiten.Count())
            {
                Arbeitsschritt.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString();
            }
            else
                Arbeitsschritt.OrgeinheitenIDs = mSelektierteOrgEinheiten.Select(oe => oe.Id).Cast<Object>().ToList();
        }

        /// <summary>
        /// Returns null, meaning no error, until ValidierungsfehlerAnzeigen is set. After that it
        /// reports an empty number first, then a duplicate.
        /// </summary>
        public string? ValidiereArbeitsschrittNummer(string pNummer)
        {
            if (!ValidierungsfehlerAnzeigen)
                return null;
            if (!ArbeitsschtrittnummerIstGültig(pNummer))
                return mStrings["Bitte Arbeitsschrittnummer eingeben"];
            if (ArbeitsschrittExistiert(pNummer))
                return mStrings["ArbeitsschrittExistiertBereits"];
            return null;
        }
        public bool ValidierungIstOk()
        {
            // The flag is set before Form.Validate so the field validators report errors in this
            // same pass. The outcome comes from the three checks below, not from the form.
            ValidierungsfehlerAnzeigen = true;
            Form.Validate();

            if (!IstArbeitsschtrittnummerGültig) return false;
            if (!IstBezeichnungDesArbeitsschrittsGültig) return false;
            if (ExistiertArbeitsschritt) return false;

            return true;
        }
    }
}
