/*
 * Sends settings objects through text and back. Each is built from null text (its defaults), given
 * values, serialised and read again, and the derived properties of the read copy are checked.
 * Malformed text must throw, and the org-unit list must read both its own format and a single bare
 * GUID.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Xunit;

namespace TSZ.Tests.Common
{
    /// <summary>Settings and permissions written to text and read back through SerialisierbareKlasse.</summary>
    public class EinstellungenSerialisierungTests
    {
        [Fact]
        public void Systemeinstellungen_ueberstehen_Text_und_zurueck()
        {
            // Built from null text, so it starts from the defaults.
            var lEinstellungen = SystemEinstellungen.ErzeugeAusText(null);
            lEinstellungen.ExchangeServiceUrl = "https://mail.example.org/EWS/Exchange.asmx";
            lEinstellungen.ExchangeAbgleichWartezeit = "01:30";
            lEinstellungen.ExchangeZugriffArt = SystemEinstellungen.ExchangeZugriffArtWerte.ViaLoginUndPasswort;

            var lGelesen = SystemEinstellungen.ErzeugeAusText(lEinstellungen.Serialisieren());

            Assert.Equal("https://mail.example.org/EWS/Exchange.asmx", lGelesen.ExchangeServiceUrl);
            // "01:30" read as minutes and seconds gives 1 × 60 + 30 = 90 seconds.
            Assert.Equal(90, lGelesen.ExchangeAbgleichWartezeitInSek);
            // The access kind survives the round trip and shows in the flag derived from it.
            Assert.True(lGelesen.ExchangeZugriffViaLoginUndPasswort);
        }

        [Fact]
        public void Tagesprogramm_Parameter_melden_Aenderung_und_ueberstehen_Text()
        {
            var lParameter = TPParameter.ErzeugeAusText(null, "Normal");
            int lÄnderungen = 0;
            // Counts each Geändert a parameter change raises.
            lParameter.Geändert += (pQuelle, pParameter) => lÄnderungen++;
            lParameter.Sollzeit = "08:24";

            var lGelesen = TPParameter.ErzeugeAusText(lParameter.Serialisieren(), "Normal");

            // One property set raises Geändert exactly once.
            Assert.Equal(1, lÄnderungen);
            // "08:24" gives 8 × 60 + 24 = 504 minutes.
            Assert.Equal(504, lGelesen.IntSollzeit);
            Assert.Equal("Normal", lGelesen.TPName);
        }

        [Fact]
        public void Kaputter_Text_wirft()
        {
            // Text that is not XML must end in InvalidOperationException rather than in a default
            // object.
            Assert.Throws<InvalidOperationException>(() => SerialisierbareKlasse.ErzeugeAusText("<kein xml", typeof(Berechtigung)));
        }

        [Fact]
        public void OrgEinheitenListe_ueberstehen_Text_und_zurueck()
        {
            var lId = Guid.NewGuid();
            string lText = OrgEinheitenListe.SerialisiereListe(new System.Collections.Generic.List<object> { lId, Konstanten.GUID_Alle });

            // Order and values are kept, GUID_Alle included.
            Assert.Equal(new object[] { lId, Konstanten.GUID_Alle }, OrgEinheitenListe.ErzeugeListe(lText));
            // Null text gives an empty list, not an exception.
            Assert.Empty(OrgEinheitenListe.ErzeugeListe(null));
        }

        [Fact]
        public void OrgEinheitenListe_liest_die_einzelne_ID_eines_neuen_Eintrags()
        {
            // as BcAuftrag.ErzeugeNeuenAuftrag stores it: all org units
            Assert.Equal(new object[] { Konstanten.GUID_Alle }, OrgEinheitenListe.ErzeugeListe(Konstanten.GUID_Alle.ToString()));
        }
    }
}
