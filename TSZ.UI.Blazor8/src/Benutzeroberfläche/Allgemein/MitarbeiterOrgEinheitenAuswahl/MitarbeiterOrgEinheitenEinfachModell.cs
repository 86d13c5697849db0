/*
 * Keeps the selection state for a two-step picker: an organisational unit and then an employee
 * within it, both taken from the lists held by the MitarbeiterOrgEinheit instance. SetzeAuswahl
 * presets both choices, the unit setter resets the employee, and the employee list is filtered by
 * the current unit. Every change is reported through the Geändert event, which the surrounding UI
 * can use to re-render.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl
{
    public class MitarbeiterOrgEinheitenEinfachModell
    {
        private readonly TSZKontext mKontext;
        private TSZ.UI.Blazor8.Logik.MitarbeiterOrgEinheit mMitarbeiterOrgEinheit;
        private TOrgEinheit mSelektierteOrgeinheit;

        private TBenutzer mSelektierterMitarbeiter;

        /// <summary>
        /// Subscribers cannot attach before the constructor returns, so the Geändert raised by this
        /// preset reaches no handlers.
        /// </summary>
        public MitarbeiterOrgEinheitenEinfachModell(TSZKontext pKontext, TSZ.UI.Blazor8.Logik.MitarbeiterOrgEinheit pMitarbeiterOrgeinheit, Guid? pSelektiereMitarbeiterID = null, Guid? pSelektiereOrgEinheitID = null)
        {
            mKontext = pKontext;
            mMitarbeiterOrgEinheit = pMitarbeiterOrgeinheit;

            SetzeAuswahl(pSelektiereMitarbeiterID, pSelektiereOrgEinheitID);
        }

        public event Action Geändert;

        public string SelektierteOrgeinheitAlsText
        {
            get
            {
                return SelektierteOrgeinheit == null ? string.Empty : SelektierteOrgeinheit.Name;
            }
        }

        public TOrgEinheit SelektierteOrgeinheit
        {
            get
            {
                return mSelektierteOrgeinheit;
            }
            set
            {
                // Units are compared by Id, so assigning a different instance of the same unit, or
                // null when none is set, changes nothing and raises no event.
                if (value?.Id == mSelektierteOrgeinheit?.Id)
                {
                    return;
                }

                // The new unit is stored before the employee is cleared, so the Geändert that
                // clearing raises sees the new unit and its employee list.
                mSelektierteOrgeinheit = value;
                SelektierterMitarbeiter = null;
            }
        }

        public List<TOrgEinheit> Orgeinheiten
        {
            get
            {
                // Sorts into a new list on every read.
                return mMitarbeiterOrgEinheit.Orgeinheiten.OrderBy(x => x.Name).ToList();
            }
        }

        public bool IstOrgeinheitSelektiert
        {
            get
            {
                return SelektierteOrgeinheit != null;
            }
        }
        public bool IstMitarbeiterSelektiert
        {
            get
            {
                return SelektierterMitarbeiter != null;
            }
        }

        public TBenutzer SelektierterMitarbeiter
        {
            get
            {
                return mSelektierterMitarbeiter;
            }
            set
            {
                // Unlike the unit setter there is no equality check, so assigning the current
                // employee again still raises Geändert.
                mSelektierterMitarbeiter = value;
                Geändert?.Invoke();
            }
        }
        public string SelektierterMitarbeiterAlsText
        {
            get
            {
                return SelektierterMitarbeiter == null ? string.Empty : SelektierterMitarbeiter._Name;
            }
        }

        public List<TBenutzer> MitarbeiterListe
        {
            get
            {
                if (SelektierteOrgeinheit == null)
                {
                    return new List<TBenutzer>();
                }

                // An employee matches through the home unit or any additional unit. DistinctBy
                // keeps the first of several entries with the same Id, after the sort by name.
                var lListe = mMitarbeiterOrgEinheit.Mitarbeiter.Where(lMitarbeiter =>
                        lMitarbeiter.OrgEinheitID == SelektierteOrgeinheit.Id || lMitarbeiter._WeitereOrgEinheiten.Any(o =>
                                o.Id == SelektierteOrgeinheit.Id)).OrderBy(lMitarbeiter => lMitarbeiter._Name).DistinctBy(x => x.Id).ToList();

                return lListe;
            }
        }
        private void SetzeMitarbeiterOrgeinheitVorauswahl(Guid? pSelektiereMitarbeiterID)
        {
            SetzeAuswahl(pSelektiereMitarbeiterID, null);
        }
        public void SetzeAuswahl(Guid? pMitarbeiterId, Guid? pOrgEinheitId)
        {
            // Writes the fields directly, bypassing the setters, so the unit setter does not clear
            // the employee and only the single Aktualisieren call raises Geändert. An unknown Id
            // leaves the employee null.
            if (pMitarbeiterId != null)
                mSelektierterMitarbeiter = mMitarbeiterOrgEinheit.Mitarbeiter.FirstOrDefault(o => o.Id == pMitarbeiterId);
            else
                mSelektierterMitarbeiter = null;

            if ( pOrgEinheitId != null)
                mSelektierteOrgeinheit = mMitarbeiterOrgEinheit.Orgeinheiten.FirstOrDefault(o => o.Id == pOrgEinheitId);
            else
                mSelektierteOrgeinheit = mMitarbeiterOrgEinheit.LiefereErsteOrgeinheitDesMitarbeiters(SelektierterMitarbeiter);

            Aktualisieren();
        }

        public void Aktualisieren()
        {
            Geändert?.Invoke();
        }
    }
}
