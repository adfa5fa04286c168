using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAO;
using Xunit;

namespace Tests
{
    /// <summary>Part 011: DataAccess answers the SQL-access requests (each kind of notify of 012) on the local basic database.</summary>
    public class DaoTests
    {
        static DataAccessParameter[] Names() { return new[] { new DataAccessParameter("@Ftype", null), new DataAccessParameter("@OptName", null), new DataAccessParameter("@OptValue", null) }; }

        static DaoTests() { File.Delete(Path.Combine(SystemFilePath.DirBin, "Database", "BasicInfor.db")); }

        [Fact]
        public void EachKindOfSqlAccessRunsOnAFreshBasicDatabase()
        {
            var options = new List<PosOpt> { new PosOpt { Ftype = "1", OptName = "Client_Id", OptValue = "A" }, new PosOpt { Ftype = "1", OptName = "Shop", OptValue = "B" } };
            Assert.Equal(2, DataAccess.ExecuteNonQueryBatch(options, "insert into PosOpt values(@Ftype,@OptName,@OptValue)", true, Names()));
            Assert.Equal(1, DataAccess.ExecuteNonQuery("update PosOpt set OptValue=@v where OptName=@n", new[] { new DataAccessParameter("@v", "C"), new DataAccessParameter("@n", "Shop") }));
            List<PosOpt> rows = DataAccess.Query<PosOpt>("select * from PosOpt where Ftype=@t order by OptName desc", new DataAccessParameter("@t", "1"));
            Assert.Equal(new[] { "Shop:C", "Client_Id:A" }, rows.ConvertAll(r => r.OptName + ":" + r.OptValue));
            Assert.Equal("A", DataAccess.Query("select OptValue from PosOpt where OptName=@n", new DataAccessParameter("@n", "Client_Id"))[0]["OptValue"]);
            Assert.Equal(1, DataAccess.ExecuteNonQuery("delete from PosOpt where OptName='Shop'"));
            Assert.Equal(1L, DataAccess.QueryForSingleValue("select count(1) from PosOpt where Ftype='1'"));
        }

        [Fact]
        public void AFailedBatchInATransactionWritesNothingAndSqlErrorsReachTheUpgradeSteps()
        {
            var twice = new List<PosOpt> { new PosOpt { Ftype = "2", OptName = "X" }, new PosOpt { Ftype = "2", OptName = "X" } };
            Assert.Throws<DataAccessException>(() => DataAccess.ExecuteNonQueryBatch(twice, "insert into PosOpt values(@Ftype,@OptName,@OptValue)", true, Names()));
            Assert.Equal(0L, DataAccess.QueryForSingleValue("select count(1) from PosOpt where Ftype='2'"));
            Assert.Contains("no such table", Assert.Throws<SQLiteException>(() => DataAccess.ExecuteNonQuery("select 1 from Missing", null)).Message);
        }
    }
}
