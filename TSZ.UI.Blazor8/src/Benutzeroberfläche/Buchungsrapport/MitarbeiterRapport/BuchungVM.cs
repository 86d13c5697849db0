/*
 * Wraps one TBuchung for the employee report grid, writing every edit straight into that booking
 * and routing change, permission and approval logic through it. Each editable property setter sets
 * Modifiziert, which calls the handler passed to the constructor so the owning model can react.
 * Edit, approve and deactivate rights come from a BuchungsBerechtigung built once in the
 * constructor. Visiere and Deaktiviere pass the booking on to BcBuchungen or reset its approval,
 * depending on the report's access right. A booking whose Id is Guid.Empty counts as a placeholder
 * row until VervollständigePseudoBuchung assigns a real Id.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen.BuchungenDatagrid;
using KF = Cytanex.TimeSafeZeiterfassung.Common.KonvertierFunktionen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport
{
    public class BuchungVM
    {
        private TBuchung mBuchung;
        private BuchungsBerechtigung mBuchungsBerechtigung;
        private bool mModifiziert;
        /// <summary>
        /// Change callback supplied by the owner; it is invoked only when Modifiziert is set to
        /// true.
        /// </summary>
        private Action mDatenModifiziert;

        /// <summary>
        /// Setting true notifies the owner each time, even if the row was already modified; setting
        /// false only clears the flag and raises no notification.
        /// </summary>
        public bool Modifiziert
        {
            get { return mModifiziert; }

            set
            {
                mModifiziert = value;
                if (value) mDatenModifiziert?.Invoke();
            }
        }

        public bool Titelfeldanzeigen { get; set; }


        public bool ÄndernMöglich => mBuchungsBerechtigung.BearbeitenMöglich;

        /// <summary>
        /// Approval is offered only while the booking is Ungeprüft or Fehlerhaft; in any other
        /// status this returns false whatever the permission says.
        /// </summary>
        public bool VisierenMöglich
        {
            get
            {
                bool aDarfVisieren = false;
                BuchungsStatus aStatus = mBuchung._BuchungsStatus;
                if (aStatus == BuchungsStatus.Ungeprüft | aStatus == BuchungsStatus.Fehlerhaft)
                {
                    aDarfVisieren = mBuchungsBerechtigung.VisierenMöglich;
                }

                return aDarfVisieren;
            }
        }

        public bool DeaktivierenMöglich => mBuchungsBerechtigung.DeaktivierenMöglich;

        /// <summary>
        /// The permission object is computed once from the booking as passed in, so later edits to
        /// the booking do not change ÄndernMöglich, VisierenMöglich or DeaktivierenMöglich.
        /// </summary>
        public BuchungVM(TBuchung pBuchung, Guid pAngemeldeterMitarbeiterID,
            RechtEigeneRapportierenImWeb pRechtAufEigeneBuchungen, List<TBenutzer> pRelevanteBenutzer,
            Action pDatenModifiziertHandler)
        {
            mDatenModifiziert = pDatenModifiziertHandler;
            mBuchung = pBuchung;
            mBuchungsBerechtigung = new BuchungsBerechtigung(mBuchung, pAngemeldeterMitarbeiterID,
                pRechtAufEigeneBuchungen, pRelevanteBenutzer);
        }

        #region Buchungseigenschaften

        /// <summary>
        /// Each setter below writes into the wrapped TBuchung itself, so the change is visible
        /// through Buchung immediately, and then marks the row modified.
        /// </summary>
        public TBuchungsArt BuchungsArt
        {
            get => mBuchung.TBuchungsArt;
            set
            {
                mBuchung.TBuchungsArt = value;
                Modifiziert = true;
            }
        }

        public TKostenstelle Kostenstelle
        {
            get => mBuchung.TKostenstelle;
            set
            {
                mBuchung.TKostenstelle = value;
                Modifiziert = true;
            }
        }


        public TAuftrag Auftrag
        {
            get => mBuchung.TAuftrag;
            set
            {
                mBuchung.TAuftrag = value;
                Modifiziert = true;
            }
        }

        public TArbeitsschritt Arbeitsschritt
        {
            get => mBuchung.TArbeitsschritt;
            set
            {
                mBuchung.TArbeitsschritt = value;
                Modifiziert = true;
            }
        }

        public string _Kommt
        {
            get => mBuchung._Kommt;

            set
            {
                mBuchung._Kommt = value;
                Modifiziert = true;
            }
        }

        public string _Geht
        {
            get => mBuchung._Geht;

            set
            {
                mBuchung._Geht = value;
                Modifiziert = true;
            }
        }

        public string _Dauer
        {
            get => mBuchung._Dauer;
            set
            {
                mBuchung._Dauer = value;
                Modifiziert = true;
            }
        }

        /// <summary>
        /// Assigning Id through this property also marks the row modified, unlike
        /// VervollständigePseudoBuchung.
        /// </summary>
        public Guid Id
        {
            get => mBuchung.Id;
            set
            {
                mBuchung.Id = value;
                Modifiziert = true;
            }
        }


        public string FehlerKommentar
        {
            get => mBuchung.FehlerKommentar;
            set
            {
                mBuchung.FehlerKommentar = value;
                Modifiziert = true;
            }
        }

        #endregion

        #region gekapselte Eigenschaften

        public BuchungsStatus _BuchungsStatus => mBuchung._BuchungsStatus;

        public bool Geloescht => mBuchung.Geloescht;

        public TBuchung.VisierungsStatusWert VisierungsStatus => mBuchung.VisierungsStatus;

        public TFehlerArt TFehlerArt => mBuchung.TFehlerArt;

        public string LetzteÄnderung => mBuchung.LetzteÄnderung;

        #endregion

        public TBuchung Buchung => mBuchung;

        /// <summary>
        /// With the default pNurModifizierte, untouched rows are skipped, so a bulk pass only
        /// affects edited bookings. KeinZugriff and NurLesen leave the booking unchanged,
        /// Provisorisch resets its approval, and Vollzugriff acknowledges it through BcBuchungen.
        /// </summary>
        internal void Visiere(RapportTag.ZugriffsRechtwert pZugriffsRecht, GlobaleDaten pGD,
            bool pNurModifizierte = true)
        {
            if (pNurModifizierte && (!Modifiziert))
                return;

            switch (pZugriffsRecht)
            {
                case RapportTag.ZugriffsRechtwert.KeinZugriff:
                    break;

                case RapportTag.ZugriffsRechtwert.NurLesen:
                    break;

                case RapportTag.ZugriffsRechtwert.Provisorisch:
                    mBuchung.SetzeVisierungZurück();
                    break;

                case RapportTag.ZugriffsRechtwert.Vollzugriff:
                    BcBuchungen.QuittiereBuchung(mBuchung, pGD);
                    break;
            }
        }

        /// <summary>
        /// Placeholder rows are created with Guid.Empty as their Id, so an empty Id marks a row
        /// that has not yet been completed.
        /// </summary>
        public bool IstPseudoBuchung => Guid.Empty == Id;

        /// <summary>
        /// Does nothing for real bookings. The Id is written to the booking directly, bypassing the
        /// Id setter, so completing a placeholder does not by itself mark the row modified.
        /// </summary>
        public void VervollständigePseudoBuchung()
        {
            if (!IstPseudoBuchung) return;
            mBuchung.Id = Guid.NewGuid();
        }

        /// <summary>
        /// The booking is acknowledged first and only then handed to Lösche.
        /// </summary>
        internal void Deaktiviere(GlobaleDaten pGlobaleDaten)
        {
            BcBuchungen.QuittiereBuchung(mBuchung, pGlobaleDaten);
            BcBuchungen.Lösche(null, mBuchung, pGlobaleDaten, false);
        }
    }
}
