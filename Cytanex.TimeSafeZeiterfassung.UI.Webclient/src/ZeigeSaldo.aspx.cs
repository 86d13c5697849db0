/*
 * Looks up the employee whose GUID arrives in the "ID" request parameter and writes that user's
 * cockpit info text straight into the response, but only when an ID is present and a user is
 * logged in.
 */
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using System;
using System.Web.UI;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
public partial class ZeigeSaldo : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        String lID = Request.Params["ID"];
        if (String.IsNullOrEmpty(lID))
            return;
        // Only for a logged-in user (the balance tooltips of Antraege and Planungsansicht).
        if (SessionDaten.Neu(this).AngemeldeterBenutzer == null)
            return;
        // An ID that is not in GUID format makes the Guid constructor throw a FormatException.
        Guid lMitarbeiterID = new Guid(lID);
        var lDB = Global.DBStart();
        GlobaleDaten lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);

        TBenutzer lBenutzer = lDB.tBenutzer.Find(lMitarbeiterID);
        // Cockpit data for that user are computed first, then turned into text using the system
        // settings and three Texte entries.
        String lRueckgabetext = BcCockpit.LiefereCockpitInfo(BcCockpit.LiefereCockpitDaten(lDB, lGlobaleDaten, lBenutzer), lGlobaleDaten.SystemEinstellungen, Texte.CockpitInfoPerGestern, Texte.CockpitInfoSaldo, Texte.CockpitInfoOffen);
        Response.Write(lRueckgabetext);
        Response.Flush();
    }

    protected override void InitializeCulture()
    {
		try
		{
			Mehrsprachigkeit.InitializeCulture(this);
		}
		catch (System.Web.HttpRequestValidationException)
		{
			// Returning here also skips base.InitializeCulture when ASP.NET flags the request
			// input during culture setup.
			return;
		}
        base.InitializeCulture();
    }
}
}
