using System.Collections.Generic;
using System.IO;
using System.Linq;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.CheckData;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Configuration;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The sold-out (沽清) screen's BC shows the downloaded shop's main categories and goods and keeps a goods' sold-out quantity for today.</summary>
    public class SoldOutTests
    {
        [Fact]
        public void DownloadedCategoriesAndGoodsCanBeMarkedSoldOut()
        {
            Directory.CreateDirectory(Path.Combine(SystemFilePath.DirBin, "Database"));
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                PosApi.CheckData(PosApi.ObjectToJson(new CheckDataS()));
                var tables = new Dictionary<string, JArray>();
                JObject page = JObject.Parse(PosApi.DownloadData(""));
                for (; (string)page["TableName"] != null; page = JObject.Parse(PosApi.DownloadData("{\"LastTableName\":\"" + page["TableName"] + "\",\"EndIndex\":\"" + page["EndIndex"] + "\"}")))
                    tables[(string)page["TableName"]] = (JArray)page["Data"];
                CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories = tables["Category"].Select(x => DowloadBaseDate.JsonToCategory((JObject)x)).ToList();
                CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses = tables["Goods"].Select(x => DowloadBaseDate.JsonToGoods((JObject)x)).ToList();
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
