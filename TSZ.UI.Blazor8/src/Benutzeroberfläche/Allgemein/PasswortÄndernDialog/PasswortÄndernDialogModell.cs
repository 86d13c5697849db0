/*
 * Holds the two password entries, the logged-in staff member's ID and an error message for the
 * password-change dialog. ÄnderePasswort opens a writable database, finds the member by ID and
 * checks the entries. It then stores the encrypted password and saves. Geändert is invoked after a
 * mismatch and after a successful save.
 */
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortEingabefeld;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortÄndernDialog;

public class PasswortÄndernDialogModell
{
    public PasswortEingabefeldModell NeuesPasswort { get; set; } = new PasswortEingabefeldModell();
    public PasswortEingabefeldModell NeuesPasswortBestätigung { get; set; } = new PasswortEingabefeldModell();
    private Guid mMitarbeiterID { get; set; }
    private TSZ.UI.Blazor8.Logik.TSZKontext mKontext = default!;
    public Action? Geändert { get; set; }
    public string? FehlerMeldung { get; set; }

    public PasswortÄndernDialogModell(TSZ.UI.Blazor8.Logik.TSZKontext pKontext)
    {
        // The ID is captured once, so the model always targets the member who was logged in when
        // it was created.
        mMitarbeiterID = pKontext.GD.AngemeldeterMitarbeiter.Id;
        mKontext = pKontext;
    }

    public bool ÄnderePasswort()
    {
        // The using block disposes the database on every return path, including the early false
        // returns.
        using (var lTSZDB = TSZ.UI.Blazor8.Logik.TSZDBFunktionen.NeueDBZumÄndern())
        {
            var lMitarbeiter = lTSZDB.tBenutzer.ToList().FirstOrDefault(o => o.Id == mMitarbeiterID);

            // An unknown member or an empty password fails silently: no message is set and
            // Geändert is not invoked.
            if (lMitarbeiter == null)
                return false;
            if (string.IsNullOrEmpty(NeuesPasswort.Passwort))
                return false;
            // Plain string comparison, so "abc" and "abc " count as a mismatch.
            if (NeuesPasswort.Passwort != NeuesPasswortBestätigung.Passwort)
            {
                FehlerMeldung = "Passwörter stimmen nicht überein!";
                Geändert?.Invoke();
                return false;
            }

            // Only the encrypted form of the password is stored on the member record.
            lMitarbeiter.WebPasswort = Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcMitarbeiter.VerschlüsslePasswort(NeuesPasswort.Passwort);

            TSZ.UI.Blazor8.Logik.TSZDBFunktionen.SpeichereTSZDB(lTSZDB, mKontext.GD);
            Geändert?.Invoke();


            return true;
        }
    }
}
