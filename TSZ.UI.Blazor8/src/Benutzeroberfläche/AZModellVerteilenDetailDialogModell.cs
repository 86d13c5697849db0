/*
 * A dialog model for assigning one existing working-time model to several other employees at once.
 * The constructor creates its own database instance and fills Mitarbeiter once, excluding the
 * model's owner and sorting by organisational unit name and then surname. The selection lives in a
 * HashSet, and group checkboxes report three states from it. VerteileArbeitszeitModell reloads the
 * model from that same instance, hands it with the selection to BcMitarbeiter.WeiseAZModellZu and
 * saves. Any exception is turned into an error dialog whose text depends on the FacException
 * detail.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZModellVerteilenDetailDialogModell
    {
        readonly TSZKontext mKontext;
        TSZStrings Strings;
        /// <summary>
        /// Created in the constructor and used for the employee search, the model lookup and the
        /// save, so everything the distribution changes is saved through this one instance.
        /// </summary>
        TSZDB mDBZumÄndern;
        public readonly IDialogService mDialogService;
        TBenutzerArbeitszeitModell mArbeitszeitModell;

        public Action Geändert { get; set; }

        /// <summary>
        /// Only replacing the whole set raises Geändert here. Add or Remove on the returned set do
        /// not, which is why GroupCheckboxGeändert invokes Geändert itself.
        /// </summary>
        public HashSet<TBenutzer> AusgewählteMitarbeiter
        {
            get
            {
                return mAusgewählteMitarbeiter;
            }
            set
            {
                mAusgewählteMitarbeiter = value;
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Distribution can start only once at least one employee is selected.
        /// </summary>
        public bool VerteilenButtonAktiv { get { return AusgewählteMitarbeiter.Count > 0; } }
        public List<TBenutzer> Mitarbeiter { get; private set; } = new();

        HashSet<TBenutzer> mAusgewählteMitarbeiter = new();

        public AZModellVerteilenDetailDialogModell(
            TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService
            , TBenutzerArbeitszeitModell pArbeitszeitModell)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            mArbeitszeitModell = pArbeitszeitModell;
            Mitarbeiter = BestimmeMitarbeiter();
        }

        private List<TBenutzer> BestimmeMitarbeiter()
        {
            var Liste = mDBZumÄndern.SucheMitarbeiter(null, null, null, null, null, null, true);
            // The employee who owns the model is left out, so it is never assigned to its own
            // owner.
            return Liste
                .Where(m => m.Id != mArbeitszeitModell.BenutzerID)
                .OrderBy(m => m.tOrgEinheitDB.Name)
                .ThenBy(m => m.Nachname)
                .ToList();
        }

        /// <summary>
        /// The lookup, assignment and save run before the first await, so they finish before
        /// control returns to the caller. Only the error dialog runs after that. Being async void,
        /// it cannot be awaited, and its exceptions cannot be caught by the caller.
        /// </summary>
        public async void VerteileArbeitszeitModell()
        {
            try
            {
                // The model is fetched by Id from mDBZumÄndern rather than passing
                // mArbeitszeitModell. This way the entity handed on belongs to the instance that
                // SpeichereTSZDB saves.
                var vDBArbeitszeitmodell = mDBZumÄndern.tBenutzerArbeitszeitModell.Find(mArbeitszeitModell.Id);
                BcMitarbeiter.WeiseAZModellZu(mDBZumÄndern, new List<TBenutzerArbeitszeitModell> { vDBArbeitszeitmodell }, AusgewählteMitarbeiter.ToList());
                TSZDBFunktionen.SpeichereTSZDB(mDBZumÄndern, mKontext.GD);
            }
            catch (Exception e)
            {
                // Two FacException details get their own message. Every other exception, including
                // a FacException with a different detail, falls through to the generic failure
                // message.
                if (e is Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException
                    && (e as Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException).Detail == Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException.ExDetail.AZModellVorAbschluss)
                {
                    await Dialoge.ZeigeBestätigungDialog(
                        mDialogService
                        , Strings["AZModellAdminAZModellVorAbschluss"]
                        , Strings["Abbrechen"]
                        , Strings["Ok"]
                        , Color.Error
                        , zeigeDelete: false
                    );
                }
                else if (e is Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException
                    && (e as Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException).Detail == Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException.ExDetail.Ex1tagAbrechnungsstatusName)
                {
                    await Dialoge.ZeigeBestätigungDialog(
                        mDialogService
                        , Strings["AZModellAdminDoubletteAmGleichenTagMeldung"]
                        , Strings["Abbrechen"]
                        , Strings["Ok"]
                        , Color.Error
                        , zeigeDelete: false
                    );
                }
                else
                {
                    await Dialoge.ZeigeBestätigungDialog(
                       mDialogService
                       , Strings["Verteilen der AZ Modelle fehlgeschlagen"]
                       , Strings["Abbrechen"]
                       , Strings["Ok"]
                       , Color.Error
                       , zeigeDelete: false
                   );
                }
            }
        }

        /// <summary>
        /// Tri-state result for a group checkbox. All members selected gives true, some gives null,
        /// none gives false. For example, 1 of 3 selected returns null. An empty group returns
        /// true, because All is true on no items.
        /// </summary>
        public bool? SindAlleMitarbeiterSelektiert(IGrouping<object, TBenutzer> pGruppe)
        {
            if (pGruppe.All(item => AusgewählteMitarbeiter.Contains(item)))
            {
                return true;
            }
            else if (pGruppe.Any(item => AusgewählteMitarbeiter.Contains(item)))
            {
                return null;
            }
            return false;
        }

        public void GroupCheckboxGeändert(bool? pWert, IGrouping<object, TBenutzer> pGruppe)
        {
            // A null value is handled like false, so that case removes every member of the group
            // from the selection.
            if (pWert != null && pWert.Value)
            {
                foreach (var item in pGruppe)
                {
                    AusgewählteMitarbeiter.Add(item);
                }
            }
            else
            {
                foreach (var item in pGruppe)
                {
                    AusgewählteMitarbeiter.Remove(item);
                }
            }
            Geändert?.Invoke();
        }
    }
}
