using System.Linq;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Util.Query;
using belbebex.wpos.App.Util.Query.Configure;
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using Xunit;

namespace Tests
{
    public class UtilTests
    {
        [Fact]
        public void MessageSentToRegisteredIdReachesItsHandlerAndItsAnswerComesBack()
        {
            string id = "UtilTests" + System.Diagnostics.Process.GetCurrentProcess().Id;
            Assert.True(Communication.RegisterServer(id, data => new CommunicationData("got " + data.TransferData)));
            try
            {
                CommunicationData answer = Communication.Send(id, new CommunicationData("order 7"));
                Assert.True(answer.Status);
                Assert.Equal("got order 7", answer.TransferData);
            }
            finally
            {
                Communication.UnregisterServer();
            }
        }

        private static ParseSQL Parse(OPCode.Types op, params string[] values)
        {
            PO_Class[] classes = ConfigureReader.readConfiguraion(
                "<query><poclass name='Product' table='T_PRODUCT'><id name='id' column='ID'/><property name='price' column='PRICE'/>" +
                "<method name='query' param='byPrice' sql='SELECT * FROM T_PRODUCT WHERE 1=1 #price#'>" +
                "<queryKey name='price' column='PRICE' iType='1' sqlRL='#price#'/></method></poclass></query>");
            PO_QueryKey key = classes[0].method[0].queryKey[0];
            key.OPType = op;
            key.Condition = values;
            return Dialect.buildDialect("Data Source=127.0.0.1", "System.Data.SqlClient").getParseor(key.name, new IQueryCondition[] { key }, key.column);
        }

        [Theory]
        [InlineData(OPCode.Types.INCLUDE, "milk", " AND (PRICE LIKE @price)", "@price=%milk%")]
        [InlineData(OPCode.Types.NOTBETWEEN, "1,5", " AND (PRICE  NOT BETWEEN  @price_1 AND @price_2)", "@price_1=1 @price_2=5")]
        [InlineData(OPCode.Types.EXIST, "1,5", " AND (PRICE is not null )", "")]
        public void ConfiguredQueryKeyBecomesTheSqlServerWhereClauseWithParameters(OPCode.Types op, string values, string expected, string parameters)
        {
            ParseSQL where = Parse(op, values.Split(','));
            Assert.Equal(expected, where.WhereCondition);
            Assert.Equal(parameters, string.Join(" ", where.Parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}
