/*
 * Parses a connection string into machine, instance and database name, rebuilds the server name
 * when one part changes, and recognises an Azure SQL host by its name.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Xunit;

namespace TSZ.Tests.Common
{
    public class SQLServerConnStringTests
    {
        [Fact]
        public void Server_Instanz_und_Datenbank()
        {
            var lConn = new SQLServerConnString(@"Data Source=PC01\SQLEXPRESS;Initial Catalog=TSZ;User ID=tsz;Password=geheim");

            Assert.Equal("PC01", lConn.RechnerName);
            Assert.Equal("SQLEXPRESS", lConn.InstanzName);
            Assert.Equal("TSZ", lConn.DatenbankName);
            Assert.Equal(SQLServerConnString.BackendTyp.SQL_Server, lConn.Backend);

            lConn.RechnerName = "PC02";
            // Changing the machine keeps the instance: machine, backslash, instance.
            Assert.Equal(@"PC02\SQLEXPRESS", lConn.ServerName);
            lConn.InstanzName = "";
            // With an empty instance the backslash goes too.
            Assert.Equal("PC02", lConn.ServerName);
        }

        [Fact]
        public void Azure_am_Servernamen_erkannt()
        {
            // Recognised by the host name even with the port appended after the comma.
            var lConn = new SQLServerConnString("Server=x.database.windows.net,1433;Database=TSZ");
            Assert.Equal(SQLServerConnString.BackendTyp.AzureSQL, lConn.Backend);
        }
    }
}
