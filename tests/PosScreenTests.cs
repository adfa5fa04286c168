using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belbebex.wpos.App.Components.DoubleShow.Screen.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.Configuration;
using ICSharpCode.SharpZipLib.Zip;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosConfig;
using belbebex.wpos.App.POS.PosReport;
using Xunit;

namespace Tests
{
    /// <summary>The POS screens a new POS opens: its database's default rows, report and customer-display grids, the settings pages, 关于 and its log upload.</summary>
    public class PosScreenTests
    {
        public PosScreenTests()
        {
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
        }

        [Fact]
        public void NewDatabaseHoldsTheRowsTheUpgradeStepsWrite()
        {
            var file = string.Format("Data Source =\"{0}\";", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
            var db = new BasicInfor(new SQLiteConnection(file));

            Assert.Equal(36, db.UserShortCut.Count());
            UserShortCut card = db.UserShortCut.Single(s => s.name == "kawuchuzhichaxun");
            Assert.Equal(new object[] { "F5", 116, false }, new object[] { card.keyString, card.keyValue, card.isBaseKey });
            Assert.Equal("Alt", db.UserShortCut.Single(s => s.name == "huizhifu").baseKey);
            Assert.Equal("M", db.ShortcutKey.Single(k => k.keyname == "码录入").keyvalue);
            PosPrintPlan label = db.PosPrintPlan.Single(p => p.planname == "空白标签");
            Assert.Equal(new int?[] { 3, 30, 20, 2, 3 }, new[] { label.plantype, label.lableWidth, label.lableHeight, label.columnCount, label.columnDiatance });
            Assert.Equal(5, db.PosPrintTagConfig.Count(t => t.printplanid == label.localid));
            Assert.Equal("true", db.PosOpt.Single(o => o.OptName == "isOpenOutCatering").OptValue);
        }

        [Fact]
        public void GridColumnsSetNarrowerThanTheirMinimumTakeTheMinimum()
        {
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            foreach (string report in new[] { "tuicai", "zengsong", "zhifu", "ribanci" })
            {
                var frm = new FrmReportData { Tag = report };
                frm.SetInit();
                frm.Dispose();
            }
            var view = new DoubleScreenProdView();
            view.setColumnWidth(322);
            Assert.Equal(view.ProdGridView.Columns[1].MinimumWidth, view.ProdGridView.Columns[1].Width);
            Assert.Equal(140, view.ProdGridView.Columns[0].Width);
        }

        [Fact]
        public void SettingsPagesOpenAtTheSizeOfTheirSiblings()
        {
            CurrUserLogin.CurrentUserRight = new CashierRight { CashierID = 1, CashierName = "Ann" };
            var main = new FrmConfigMain();
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            string dataFile;
            // 会员管理 lists the members from the cloud
            using (TestCloud.Start(out dataFile))
                foreach (string button in new[] { "metroButton4_Click", "metroButton3_Click", "metroButton8_Click", "metroButton13_Click" })
                {
                    typeof(FrmConfigMain).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
                    Form page = Application.OpenForms.Cast<Form>().Last();
                    Assert.Equal(screen, page.Bounds);
                }
            Form third = Application.OpenForms.Cast<Form>().Last();
            Assert.IsType<FrmThirdInit>(third);
            third.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "返回").PerformClick();
            Assert.True(third.IsDisposed);
        }

        [Fact]
        public void AboutPageOpensAndItsLogUploadReachesTheCloud()
        {
            string dataFile;
            using (var server = TestCloud.Start(out dataFile))
            {
                // SetInit ends in ShowDate, which asks the cloud for the validity through Invoke (SetInit's version label
                // reads the entry assembly, which a test run lacks).
                var about = new FrmAboutCongfig();
                typeof(FrmAboutCongfig).GetMethod("ShowDate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(about, null);
                about.Dispose();

                CurrUserLogin.PosCode = Guid.NewGuid().ToString("N");
                Directory.CreateDirectory(SystemFilePath.DirLog);
                File.WriteAllText(Path.Combine(SystemFilePath.DirLog, "upload.log"), "a line to upload");
                StartingUtil.InitDatabase();
                Assert.True(new HistLsBC().UploadFile());

                string folder = Directory.GetDirectories(Path.Combine(Path.GetDirectoryName(dataFile), "logs"), "*" + CurrUserLogin.PosCode).Single();
                using (var zip = new ZipFile(Path.Combine(folder, "upload.log.zip")))
                using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("upload.log"))))
                    Assert.Equal("a line to upload", reader.ReadToEnd());
                Assert.True(File.Exists(Path.Combine(folder, "BasicInforForOrderTempForUpload.db")));
            }
            File.Delete(dataFile);
        }

        /// <summary>The customer display's picture rotation over a folder whose only picture cannot be read says that there is no
        /// picture instead of trying it again without end.</summary>
        [Fact]
        public void CustomerDisplayOverAnUnreadablePictureSaysThereIsNone()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.jpg"), "not a picture");
            CurrUserLogin.CurrReadAllOpt.DoubleScreen = new belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel.DoubleScreenS { Dir = dir, ShowTime = 1, VideoInfos = new System.Collections.Generic.List<belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel.VideoInfo>() };
            using (var screen = new DoubleScreen())
            {
                screen.SetInit(1024, 768);
                screen.Show();
                Control note = screen.Controls.Find("labNote", true)[0];
                for (int i = 0; i < 40 && note.Text != "文件夹不存在图片"; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
                Assert.Equal("文件夹不存在图片", note.Text);
            }
            Directory.Delete(dir, true);
        }
    }
}
