using Cytanex.TimeSafeZeiterfassung.Common;
using Xunit;

namespace TSZ.Tests.Common
{
    /// <summary>Value names of different parts for one permission level are the same stored value.</summary>
    public class BerechtigungAliasTests
    {
        [Fact]
        public void Vorgaben_sind_die_Stufen_der_Blazor_Namen()
        {
            var lGelesen = Berechtigung.ErzeugeAusText(Berechtigung.ErzeugeAusText(null).Serialisieren());

            Assert.Equal(Berechtigung.RechtTagessummenImWeb.Selbst, lGelesen.WebTagessummen);
            Assert.Equal(Berechtigung.RechtJahresübersichtImWeb.NURSICH, lGelesen.WebJahresübersicht);
            Assert.Equal(Berechtigung.RechtWebZeiteinträge.NurEigeneMASeinesGeräts, lGelesen.WebZeiteinträge);
            Assert.Equal(Berechtigung.RechtPlanungsansichtWeb.NurAngemeldeteOrgEinheiten, lGelesen.WebPlanungsansicht);
            Assert.Equal(Berechtigung.RechtAnträgeStellenImWeb.NurEigeneAntraegeStellen, lGelesen.WebAnträgeStellen);
        }

        [Fact]
        public void Name_eines_Teils_wird_als_Stufe_gespeichert_und_gelesen()
        {
            var lBerechtigung = Berechtigung.ErzeugeAusText(null);
            lBerechtigung.WebFremdeBuchungenBearbeiten = Berechtigung.RechtFremdeBuchungenImWeb.DelegierteMitarbeiter;
            lBerechtigung.WebAnträge = Berechtigung.RechtAnträgeBewilligenImWeb.InstellvertretungAntraegeBewilligen;

            var lGelesen = Berechtigung.ErzeugeAusText(lBerechtigung.Serialisieren());

            Assert.Equal(Berechtigung.RechtFremdeBuchungenImWeb.ProvisorischGemässListe, lGelesen.WebFremdeBuchungenBearbeiten);
            Assert.Equal(Berechtigung.RechtAnträgeBewilligenImWeb.BewilligenGemässListeAusserEigene, lGelesen.WebAnträge);
            Assert.True(lGelesen.BenutzerKönnenImWebClientAnträgeBewilligen);
        }
    }
}
