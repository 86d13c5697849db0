using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>The admin's login dialog (008 AnmeldeDialog.Anzeigen), filled and clicked as a user does (under Xvfb).</summary>
  [Collection("Mono")]
  public class AdminTests
  {
    private readonly MonoDatenbank D;
    public AdminTests(MonoDatenbank pDB) => D = pDB;

    [Fact]
    public void Anmeldedialog_nimmt_das_richtige_Passwort_an()
    {
      // while the modal dialog is open: login and password entered, OK clicked
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lDialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f is AnmeldeDialog);
        if (lDialog == null) return;
        lTimer.Stop();
        var lTexte = lDialog.Controls.OfType<TextBox>().ToList();
        lTexte[0].Text = "ben";
        lTexte[1].Text = "geheim";
        lDialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
      };
      lTimer.Start();
      TBenutzer lMitarbeiter;
      using (lTimer)
      using (var db = D.G.NeueTSZDB)
        Assert.Equal(DialogResult.OK, AnmeldeDialog.Anzeigen(null, db, out lMitarbeiter));
      Assert.Equal(D.Ben, lMitarbeiter.Id);
    }
  }
}
