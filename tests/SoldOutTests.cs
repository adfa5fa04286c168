using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>The sold-out (沽清) screen's BC shows the downloaded shop's main categories and goods and keeps a goods' sold-out quantity for today.</summary>
    public class SoldOutTests
    {
        [Fact]
        public void DownloadedCategoriesAndGoodsCanBeMarkedSoldOut()
        {
            // A POS that has downloaded nothing yet brings the shop's data as the link step does, then reads it as a login does.
            var db = new BasicInfor(ReadAllOpt.GetConnectionNew());
            foreach (string table in new[] { "Pos_Download", "Category", "Goods" }) db.ExecuteCommand("DELETE FROM " + table);
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                DowloadBaseDate.DoCheckData();
                DowloadBaseDate.CommitData();
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                ReadAllOpt.InitParam();
                var bc = new PosConfigBC();
                Assert.Equal(new[] { "主食", "饮品" }, bc.GetCategoriesList().Select(c => c.catname).ToArray());
                Assert.Equal(new[] { "牛肉面", "炒饭" }, bc.GetGoodsesList(1).Select(g => g.goodsname).ToArray());
                bc.SaveStock(0m, 1);
                Assert.Equal(0m, bc.GetPosStackSellById(1).quantity);
            }
            File.Delete(dataFile);
        }
    }
}
