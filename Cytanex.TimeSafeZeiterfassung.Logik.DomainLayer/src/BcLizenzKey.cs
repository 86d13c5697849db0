using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex4.Common;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Inhalt des Lizenz Schlüssels
    /// </summary>
    public class BcLizenzKey : ILizenzInformation
    {
        private Exception mLizenzFehler;
        private String mKey;

        /// <summary>
        /// Kopiert den Key, aber ermittelt zugleich die Lizenz Info
        /// </summary>
        /// <param name="pKey"></param>
        /// <param name="pAktuelleUhrzeit">Im Auswerteserver muss ein Dummy ubergeben werden, im Server selber die aktuelle Uhrzeit</param>
        public BcLizenzKey(String pKey, DateTime pAktuelleUhrzeit)
        {
            // The key is stored unchanged, even when it fails to decode, so Key always returns
            // what was passed in.
            this.mKey = pKey;
            // A null or empty key yields a demo licence: unlimited, two users, all four modules.
            // LizenzStatus keeps its default value here.
            if (String.IsNullOrEmpty(pKey))
            {
                GültigBis = DateTime.MaxValue;
                UnlimitiertGültig = true;
                AnzahlUser = 2;
                KundenName = "DEMOVERSION";
                // Adding 15 to Personalzeiterfassung matches the bit encoding in the default
                // branch, where 15 sets all four module bits.
                ProduktNummer = (int)TProduktVariante.Personalzeiterfassung + 15;
                ModulAuftragszeiten = true;
                ModulPersonalzeiten = true;
                ModulPlanung = true;
                ModulLohnexport = true;
                return;
            }
            try
            {
                ProduktKeyDecoder key = new ProduktKeyDecoder(pKey);

                // A key already past GültigBis still counts as admissible, only with a status
                // marking it as about to expire. The time passed in decides this, so a dummy time
                // shifts the result.
                LizenzStatus = (key.GültigBis < pAktuelleUhrzeit) ? TLizenzStatus.ZulässigAberLäuftGleichAb : TLizenzStatus.IstZulässig;

                GültigBis = key.GültigBis;
                UnlimitiertGültig = key.UnlimitiertGültig;
                AnzahlUser = key.AnzahlUser;
                KundenName = key.KundenName;
                ProduktNummer = key.ProduktNummer;

                // The two named variants set the modules directly. Any other number is read as an
                // offset from Personalzeiterfassung carrying module bits.
                switch ((TProduktVariante)key.ProduktNummer)
                {
                    case TProduktVariante.Zeiterfassung_Komplett:
                        ModulPersonalzeiten
                            = ModulAuftragszeiten
                            = ModulPlanung
                            = ModulLohnexport
                            = true;
                        break;
                    case TProduktVariante.Personalzeiterfassung:
                        ModulPersonalzeiten = true;
                        ModulAuftragszeiten
                            = ModulPlanung
                            = ModulLohnexport
                            = false;
                        break;
                    default:
                        // Example: ProduktNummer = Personalzeiterfassung + 6 gives variante 6
                        // (binary 0110), which enables Auftragszeiten and Planung only.
                        int variante = ProduktNummer - (int)TProduktVariante.Personalzeiterfassung;
                        // An offset below zero or above 256 is rejected. The exception is caught
                        // below and only recorded.
                        if (variante < 0)
                            throw new ApplicationException("Falsche Produktvariante");
                        if (variante > 256)
                            throw new ApplicationException("Falsche Produktvariante");

                        // Bit 1 is Personalzeiten, bit 2 Auftragszeiten, bit 4 Planung and bit 8
                        // Lohnexport. Higher bits are ignored.
                        ModulPersonalzeiten = (variante & (1)) > 0;
                        ModulAuftragszeiten = (variante & (2)) > 0;
                        ModulPlanung = (variante & (4)) > 0;
                        ModulLohnexport = (variante & (8)) > 0;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // The constructor never throws. Any decode or variant error is kept in
                // mLizenzFehler, and properties not yet assigned keep their defaults.
                mLizenzFehler = ex;
            }
        }

        /// <summary>
        /// Neuer Lizenz Schlüssel: Gibt es Fehlerfälle? (Überzählige Nutzer etc)
        /// </summary>
        /// <param name="pNeuerKey"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        public static bool NeuerLizenzKey(String pNeuerKey, GlobaleDaten pGlobaleDaten)
        {
            try
            {
                // The key is judged against the current time from the global clock, not a dummy
                // time.
                BcLizenzKey prufenLizenzKey = new BcLizenzKey(pNeuerKey, pGlobaleDaten.Uhr.AktuelleZeit);
                switch (prufenLizenzKey.LizenzStatus)
                {
                    case TLizenzStatus.IstZulässig:
                        // Alles okay
                        break;

                    default:
                        // Statuses ordered below IstZulässig reject the key without an exception.
                        // Those above it, including ZulässigAberLäuftGleichAb, end in an
                        // exception.
                        if (prufenLizenzKey.LizenzStatus < TLizenzStatus.IstZulässig)
                            return false;
                        throw new ApplicationException("Ubekannter Lizenz Status " + prufenLizenzKey.LizenzStatus.ToString());
                }

                // More active staff than the licence allows blocks the change, and the stored key
                // stays untouched.
                int anzahlAktive = BcMitarbeiter.AnzahlAktiveMitarbeiter(pGlobaleDaten.NeueTSZDB);
                if (anzahlAktive > prufenLizenzKey.AnzahlUser)
                    throw new FacException(FacException.ExDetail.ZuVieleBenutzer, null, null, prufenLizenzKey.AnzahlUser, anzahlAktive);

                // The new key is only stored after every check has passed.
                pGlobaleDaten.SystemEinstellungen.LizenzKey = pNeuerKey;
                return true;
            }
            catch (FacException)
            {
                // FacExceptions such as ZuVieleBenutzer pass through unchanged, so callers can
                // tell them apart from wrapped errors.
                throw;
            }
            catch (Exception ex)
            {
                // All other errors are wrapped as UnbekannterFehler, keeping the original
                // exception as the inner exception.
                throw new FacException(FacException.ExDetail.UnbekannterFehler, "", ex);
            }
        }


        /// <summary>
        /// Rohinfo des Gültigkeitszustands
        /// </summary>
        public virtual TLizenzStatus LizenzStatus { get; private set; }

        /// <summary>
        /// Gültigkeitsdatum (!)
        /// </summary>
        public virtual DateTime GültigBis { get; private set; }
        /// <summary>
        /// Normalerweise unverständliches BIT
        /// </summary>
        public virtual bool UnlimitiertGültig { get; private set; }
        /// <summary>
        /// Name des Kunden
        /// </summary>
        public virtual string KundenName { get; private set; }
        /// <summary>
        /// AnzahlUser je nach Lizenz
        /// </summary>
        public virtual int AnzahlUser { get; private set; }
        /// <summary>
        /// Der Lizenz Schlüssen selber als Show
        /// </summary>
        public virtual string Key { get { return mKey; } }

        /// <summary>
        /// Lizenzierte ProduktVariante Wenn der Client mehr kann, gibt es eine Fehlermeldung
        /// </summary>
        public virtual int ProduktNummer { get; private set; }
        /// <summary>
        /// Personalzeiterfassung in dieser Lizenz enthalten
        /// </summary>
        public bool ModulPersonalzeiten { get; private set; }
        /// <summary>
        /// Auftragszeiterfassung in dieser Lizenz enthalten
        /// </summary>
        public bool ModulAuftragszeiten { get; private set; }
        /// <summary>
        /// Planung in dieser Lizenz enthalten
        /// </summary>
        public bool ModulPlanung { get; private set; }
        /// <summary>
        /// Schnittstelle Lohnexport in dieser Lizenz atändig
        /// </summary>
        public bool ModulLohnexport { get; private set; }

    }
}
