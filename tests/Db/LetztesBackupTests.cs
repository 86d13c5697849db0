using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Xunit;

namespace TSZ.Tests.Db
{
  /// <summary>TSZDBEx.LetztesBackup asks SQL Server's backup history; PostgreSQL keeps none, so no backup is known.</summary>
  public class LetztesBackupTests : LogikDatenbankBasis
  {
    public LetztesBackupTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void KeinBackupBekannt()
    {
      using (var db = G.NeueTSZDB)
        Assert.Null(db.LetztesBackup());
    }
  }
}
