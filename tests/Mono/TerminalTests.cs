using System;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>The PC terminal (010) as a user works it: its main window, login panel and stamp buttons (under Xvfb).</summary>
  [Collection("Mono")]
  public class TerminalTests
  {
    private readonly MonoDatenbank D;
    public TerminalTests(MonoDatenbank pDB) => D = pDB;

    private static T Finde<T>(Control pWurzel, string pName) where T : Control => (T)pWurzel.Controls.Find(pName, true).First(c => c.Visible);

    private static void Anmelden(Form pFenster, string pLogin, string pPasswort)
    {
      Finde<Control>(pFenster, "mTextboxBenutzer").Text = pLogin;
      Finde<Control>(pFenster, "mTextboxPasswort").Text = pPasswort;
      Finde<Button>(pFenster, "mButtonAnmelden").PerformClick();
      Application.DoEvents();
    }

    [Fact]
    public void Anmeldung_mit_falschem_Passwort_wird_abgewiesen()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "falsch");
        Assert.Equal("Identifikation fehlgeschlagen", Finde<Control>(f, "mLabelStatus").Text);
        Assert.Empty(f.Controls.Find("mButtonAbmelden", true));   // still on the login panel
        f.Close();
      }
    }

    [Fact]
    public void Stempelknopf_schreibt_Zeiteintrag_mit_der_gewählten_Funktion()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "geheim");
        // the stamp buttons of the order panel, one per active stamp function (Kommen = 1, Gehen = 2)
        var lKnopf = f.Controls.Find("mButton", true).OfType<Button>().Single(b => b.Text == "Gehen");
        lKnopf.PerformClick();
        Application.DoEvents();
        using (var db = D.G.NeueTSZDB)
        {
          var z = db.SucheZeiteinträge(pMitarbeiterID: D.Ben);
          Assert.Single(z);
          Assert.Equal(2, z[0].Funktion.FunktionsNummer);
        }
        f.Close();
      }
    }
  }
}
