using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>The balance text the service sends to the Anviz clocks (G1 and G2), with its placeholders filled.</summary>
    public class SaldoAnzeigeTests
    {
        [Fact]
        public void Platzhalter_der_Saldoanzeige_werden_unter_jedem_Namen_ersetzt()
        {
            // the default template and the alias names the Blazor site's balance dialog offers
            string lVorlage = SystemEinstellungen.ErzeugeAusText(null).SaldoAnzeigeVorlage.Text + " {UrlaubSaldo}{Fehler}";
            var lSaldo = new MitarbeiterSaldoInformation { Name = "Muster Anna", GZSaldo = "12:30", UrlSaldo = "7.5", Fehlerfrei = false };

            string lZeile = BcGeräte.ErsetzeTextmarken(lSaldo, " !!", lVorlage);

            Assert.DoesNotContain("{", lZeile);
            Assert.Contains("Saldo:12:30  !!", lZeile);
            Assert.EndsWith("Urlaub:7.5 7.5 !!", lZeile);
        }
    }
}
