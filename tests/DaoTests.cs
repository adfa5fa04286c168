using System;
using System.Collections.Generic;
using System.Data.SQLite;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.Util.Query;
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using Xunit;

namespace Tests
{
    /// <summary>Part 011: DataAccess answers the SQL-access requests (each kind of notify of 012) on the local basic database, made from 010's schema when missing.</summary>
    public class DaoTests
    {
        static DataAccessParameter[] Names() { return new[] { new DataAccessParameter("@Ftype", null), new DataAccessParameter("@OptName", null), new DataAccessParameter("@OptValue", null) }; }

        readonly string mark = Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void EachKindOfSqlAccessRunsOnTheBasicDatabase()
        {
            var options = new List<PosOpt> { new PosOpt { Ftype = "9", OptName = mark + "A", OptValue = "A" }, new PosOpt { Ftype = "9", OptName = mark + "B", OptValue = "B" } };
            Assert.Equal(2, DataAccess.ExecuteNonQueryBatch(options, "insert into PosOpt values(@Ftype,@OptName,@OptValue)", true, Names()));
            Assert.Equal(1, DataAccess.ExecuteNonQuery("update PosOpt set OptValue=@v where OptName=@n", new[] { new DataAccessParameter("@v", "C"), new DataAccessParameter("@n", mark + "B") }));
            List<PosOpt> rows = DataAccess.Query<PosOpt>("select * from PosOpt where OptName like @m order by OptName desc", new DataAccessParameter("@m", mark + "%"));
            Assert.Equal(new[] { mark + "B:C", mark + "A:A" }, rows.ConvertAll(r => r.OptName + ":" + r.OptValue));
            Assert.Equal("A", DataAccess.Query("select OptValue from PosOpt where OptName=@n", new DataAccessParameter("@n", mark + "A"))[0]["OptValue"]);
            Assert.Equal(1, DataAccess.ExecuteNonQuery("delete from PosOpt where OptName=@n", new[] { new DataAccessParameter("@n", mark + "B") }));
            Assert.Equal(1L, DataAccess.QueryForSingleValue("select count(1) from PosOpt where OptName like @m", new DataAccessParameter("@m", mark + "%")));
        }

        [Fact]
        public void AFailedBatchInATransactionWritesNothingAndSqlErrorsReachTheUpgradeSteps()
        {
            var twice = new List<PosOpt> { new PosOpt { Ftype = "9", OptName = mark }, new PosOpt { Ftype = "9", OptName = mark } };
            Assert.Throws<DataAccessException>(() => DataAccess.ExecuteNonQueryBatch(twice, "insert into PosOpt values(@Ftype,@OptName,@OptValue)", true, Names()));
            Assert.Equal(0L, DataAccess.QueryForSingleValue("select count(1) from PosOpt where OptName=@m", new DataAccessParameter("@m", mark)));
            Assert.Contains("no such table", Assert.Throws<SQLiteException>(() => DataAccess.ExecuteNonQuery("select 1 from Missing", null)).Message);
        }

        [Fact]
        public void APagedQueryWithAnAliasedConditionReturnsThatPagesRows()
        {
            int first = 1000000000 + new Random().Next(100000) * 10;
            var rows = new List<GiveBackReason>();
            for (int i = 1; i <= 5; i++) { rows.Add(new GiveBackReason { id = first + i, memo = mark }); }
            DataAccess.ExecuteNonQueryBatch(rows, "insert into Give_Back_Reason (id, memo) values (@id, @memo)", true, new[] { new DataAccessParameter("@id", null), new DataAccessParameter("@memo", null) });
            try
            {
                int all = 0;
                List<GiveBackReason> page = DataAccess.Query<GiveBackReason>("a.id", "Give_Back_Reason as a", "a.memo=@m", "Give_Back_Reason", "a.id", "a.id desc", 2, 2, ref all, new DataAccessParameter("@m", mark));
                Assert.Equal(5, all);
                Assert.Equal(new[] { first + 3, first + 2 }, page.ConvertAll(r => r.id));
            }
            finally
            {
                DataAccess.ExecuteNonQuery("delete from Give_Back_Reason where memo=@m", new[] { new DataAccessParameter("@m", mark) });
            }
        }

        [Fact]
        public void AContainsConditionOfSeveralValuesFindsTheRowsContainingAnyOfThem()
        {
            var options = new List<PosOpt> { new PosOpt { Ftype = "9", OptName = mark + " hot milk" }, new PosOpt { Ftype = "9", OptName = mark + " green tea" }, new PosOpt { Ftype = "9", OptName = mark + " coffee" } };
            DataAccess.ExecuteNonQueryBatch(options, "insert into PosOpt values(@Ftype,@OptName,@OptValue)", true, Names());
            try
            {
                // the where clause a configured query key gives for "name contains milk or tea"
                PO_QueryKey key = new PO_QueryKey { name = "name", column = "OptName", OPType = OPCode.Types.INCLUDE, Condition = new[] { "milk", "tea" } };
                ParseSQL where = Dialect.buildDialect("Data Source=127.0.0.1", "System.Data.SqlClient").getParseor(key.name, new IQueryCondition[] { key }, key.column);
                var parameters = new List<DataAccessParameter> { new DataAccessParameter("@m", mark + "%") };
                foreach (KeyValuePair<string, object> p in where.Parameters) parameters.Add(new DataAccessParameter(p.Key, p.Value));
                List<PosOpt> rows = DataAccess.Query<PosOpt>("select * from PosOpt where OptName like @m" + where.WhereCondition + " order by OptName", parameters.ToArray());
                Assert.Equal(new[] { mark + " green tea", mark + " hot milk" }, rows.ConvertAll(r => r.OptName));
            }
            finally
            {
                DataAccess.ExecuteNonQuery("delete from PosOpt where OptName like @m", new[] { new DataAccessParameter("@m", mark + "%") });
            }
        }
    }
}
