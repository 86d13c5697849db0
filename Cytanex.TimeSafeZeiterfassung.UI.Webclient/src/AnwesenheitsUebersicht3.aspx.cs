using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  public class AnwesenheitsUebersicht3 : Page
  {
    protected TSZDB mTSZDB;
    protected SessionDaten mSessionDaten;

		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.HiddenField AnzahlSpalten;
		protected global::System.Web.UI.WebControls.HiddenField DetailsAnzeigen;
		protected global::System.Web.UI.WebControls.HyperLink mWebTerminal;
		protected global::System.Web.UI.WebControls.Table mTabellePersonal;
		protected global::System.Web.UI.WebControls.Label mLabelVersion;
		protected global::System.Web.UI.WebControls.Label mLabelLizenz;
		protected global::System.Web.UI.WebControls.HyperLink mLinkSupport;

		protected void Page_Load(object sender, EventArgs e)
    {
      CSSHilfsklasse.StyleSheetDefinieren(Page);

      // Cache neu laden.
      Response.CacheControl = "no-cache";

      mSessionDaten = SessionDaten.Neu(this);

      mTSZDB = Global.DBStart();

      try
      {
        if (IsPostBack == false)
        {

          // The lookup runs twice, once to test for null and once to assign. A user is only set on
          // the session when the request identifies one.
          if(Authentifizierungsfunktionen.SucheMitarbeiterAusRequstInformationen(mTSZDB, this) != null)
          {
            mSessionDaten.AngemeldeterBenutzer = Authentifizierungsfunktionen.SucheMitarbeiterAusRequstInformationen(mTSZDB, this);
          }

          // Version.
          mLabelVersion.Text = string.Format(mLabelVersion.Text, BcSystemeinstellungen.ProgrammVersion);
          // Lizenz.
          mLabelLizenz.Text = string.Format(mLabelLizenz.Text, mSessionDaten.Lizenz.KundenName);
          // Support-Webseite.
          mLinkSupport.NavigateUrl = BcSystemeinstellungen.LiefereSupportURL(mSessionDaten.GlobaleDaten);
        }
      }
      catch (Exception lEx)
      {
        mSessionDaten.AktuellerFehler = lEx;
        Server.Transfer("Fehler.aspx");
      }
    }

    protected override void OnPreRender(EventArgs e)
    {
      try
      {

        base.OnPreRender(e);

        // Soll die Geräteabfrage aktiviert werden?
        bool lImportiere = BcGeräte.SindGeräteÜberfällig(mTSZDB, mSessionDaten.GlobaleDaten);

        BcBuchungen.BildeBuchungen(mTSZDB, mSessionDaten.GlobaleDaten, lImportiere);

        // OrgEinheitsanzeige
        var BasisOEIDFürAnzeige = BasisSeite.SucheIDInURL("OrgEinheitID", Request);
        // A missing OrgEinheitID becomes Guid.Empty, so .Value below never throws.
        if (BasisOEIDFürAnzeige == null) BasisOEIDFürAnzeige = Guid.Empty;

        // Art der Anzeige.
        bool lMitDetails = DetailsAnzeigen.Value.ToLower().Equals(true.ToString().ToLower());

        // Convert.ToInt32 throws if the hidden column count is empty or not numeric. The catch
        // below then shows the error.
        AnwesenheitsUebersicht.Anzeige(mTSZDB, Convert.ToInt32(AnzahlSpalten.Value), mTabellePersonal, this, lMitDetails, mSessionDaten.GlobaleDaten, BasisOEIDFürAnzeige.Value);
      }
      catch (Exception lEx)
      {
        BasisSeite.FehlerAnzeigen(lEx, mSessionDaten, this);
      }

    }

    /// <summary>
    /// Eigene Initialisierung:
    /// Hier legen wir die Kultur explizit fest. So müssen wir uns nicht auf Voreinstellungen verlassen.
    /// Hintergrund: Zwar läuft unser Code überall auf der Welt gleich und überall steht unsere Technical Invariant Culture zur Verfügung, 
    /// aber das Number- und DateFormat stimmt halt nicht überein (besonders bei einer .NET Anwendung). 
    /// Ohne diese Festlegung verwendet die ausführende Maschine aber den vorinstallierten Culture-Code.
    /// </summary>
    protected override void InitializeCulture()
    {
      // The database is started here because InitializeCulture runs before Page_Load, but the
      // returned context is not kept.
      Global.DBStart();
      // Standardisierung der UICulture anhand eines Cookies.
      Mehrsprachigkeit.InitializeCulture(this);

      base.InitializeCulture();
    }
    
    /// <summary>
    /// OnUnload.
    /// </summary>
    /// <param name="e">Eventargumente</param>
    protected override void OnUnload(EventArgs e)
		{
      // Datenbankeinträge freigebn.
			mTSZDB.Dispose();

			base.OnUnload(e);
    }

	}
}
