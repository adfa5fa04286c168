using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.DAO;
using belbebex.wpos.App.DTO.Process.SQLAccess;
using belbebex.wpos.App.Util.Communication;
using CloudService;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The live updater (005) and the transition service (007), each started as the POS starts it.
    /// </summary>
    public class TransitionLiveUpdateTests
    {
        /// <summary>The processes descended from this one (the programs it started and those they started), by id.</summary>
        private static List<int> Started()
        {
            var parents = new Dictionary<int, int>();
            int id;
            foreach (string dir in Directory.GetDirectories("/proc"))
                if (int.TryParse(Path.GetFileName(dir), out id))
                    try
                    {
                        string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                        parents[id] = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
                    }
                    catch (IOException) { }
            var found = new List<int> { Process.GetCurrentProcess().Id };
            for (int i = 0; i < found.Count; i++) found.AddRange(parents.Where(p => p.Value == found[i]).Select(p => p.Key));
            found.RemoveAt(0);
            return found;
        }

        /// <summary>Ends the processes started since <paramref name="before"/>: each is stopped first, so none starts another meanwhile, then ended by its id.</summary>
        private static void EndStartedSince(List<int> before)
        {
            var started = new List<int>();
            var stops = new List<int>();
            for (List<int> more; (more = Started().Except(before).Except(started).Except(stops).ToList()).Count > 0; started.AddRange(more))
                using (Process stop = Process.Start("kill", "-STOP " + string.Join(" ", more)))
                {
                    stops.Add(stop.Id);
                    stop.WaitForExit();
                }
            if (started.Count > 0) Process.Start("kill", "-KILL " + string.Join(" ", started)).WaitForExit();
        }

        /// <summary>
        /// Runs the updater in its own application domain (its logger and server registration stay there), presses
        /// its "update now" button and answers the status view's two lines once it reports the last file copied.
        /// </summary>
        public class LiveUpdateDriver : MarshalByRefObject
        {
            private static object Field(object o, string name)
            {
                return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            }

            public string[] Run(string[] args, string lastFile)
            {
                Thread ui = new Thread(() => Assembly.Load("belbebex.wpos.App.LiveUpdate").EntryPoint.Invoke(null, new object[] { args }));
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Form form = null;
                for (int i = 0; i < 300 && (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "LiveUpdateStatusForm")) == null; i++) Thread.Sleep(100);
                // PerformClick does nothing until the button can be selected, i.e. the form is shown
                Button ok = (Button)Field(form, "buttonOk");
                for (int i = 0; i < 300 && !(form.IsHandleCreated && (bool)form.Invoke(new Func<bool>(() => ok.CanSelect))); i++) Thread.Sleep(100);
                form.Invoke(new Action(ok.PerformClick));
                object view = Field(form, "statusView");
                Func<string, string> text = name => (string)form.Invoke(new Func<string>(() => ((Control)Field(view, name)).Text));
                // the form's own line (label1) is shown over the status view when the update fails
                Label said = form.Controls.OfType<Label>().First();
                Func<string> failure = () => (string)form.Invoke(new Func<string>(() => said.Visible ? said.Text : ""));
                for (int i = 0; i < 300 && text("lblCurrentUpdate") != "正在更新文件：" + lastFile && failure() == ""; i++) Thread.Sleep(100);
                string[] shown = { text("lblCurrentUpdate"), text("lblPercentage"), failure() };
                // the outcome boxes that follow (the POS it restarts is not beside the tests) are closed as they open and
                // named after what was shown, the window itself once one has come (a refused package ends it alone)
                var followed = new List<string>();
                for (int i = 0; i < 100 && !ui.Join(100); i++)
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && (f != form || followed.Count > 0)).ToList())
                    {
                        if (open != form) followed.Add(open.GetType().Name);
                        open.BeginInvoke(new Action(open.Close));
                    }
                return shown.Concat(followed.Distinct()).ToArray();
            }

            /// <summary>Runs the updater as the POS starts it before its package is downloaded: it fetches the package and ends, within a minute.</summary>
            public bool Download(string[] args)
            {
                Thread ui = new Thread(() => Assembly.Load("belbebex.wpos.App.LiveUpdate").EntryPoint.Invoke(null, new object[] { args }));
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                return ui.Join(60000);
            }
        }

        [Fact]
        public void LiveUpdaterFetchesThePackageFromTheCloudCopiesItsFilesAndReportsDone()
        {
            Display();
            string root = AppDomain.CurrentDomain.BaseDirectory, work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string zip = Package(work), target = Path.Combine(root, "LiveUpdateTests.txt");
            // the package already downloaded once (Update.zip with the server's MD5) opens the updater's window
            Directory.CreateDirectory(Path.Combine(root, "Download"));
            File.Copy(zip, Path.Combine(root, "Download", "Update.zip"), true);
            List<int> before = Started();
            AppDomain domain = AppDomain.CreateDomain("LiveUpdate", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Assert.Equal(new[] { "正在更新文件：LiveUpdateTests.txt", "100%", "" }, RunUpdater(domain, work, Md5(zip)).Take(3));
                Assert.Equal("version 2", File.ReadAllText(target));
            }
            finally
            {
                AppDomain.Unload(domain);
                // the updater has started the POS again (belbebex.exe beside the tests), which starts the transition service
                EndStartedSince(before);
                File.Delete(target);
                Directory.Delete(Path.Combine(root, "Download"), true);
                if (Directory.Exists(Path.Combine(root, "BackUp"))) Directory.Delete(Path.Combine(root, "BackUp"), true);
                Directory.Delete(work, true);
            }
        }

        /// <summary>Gives this process and the programs it starts a display (Xvfb on a free number when there is none).</summary>
        private static void Display()
        {
            if (Environment.GetEnvironmentVariable("DISPLAY") == null)
            {
                // -terminate ends it when its last client disconnects
                Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp -terminate") { UseShellExecute = false, RedirectStandardOutput = true });
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
            }
        }

        [Fact]
        public void SqlRequestSentAsThePosSendsItIsAnsweredByTheTransitionService()
        {
            Display();
            // started as StartingUtil.AccessTransition starts it
            Process transition = belbebex.wpos.App.Common.Util.StartProcess(belbebex.wpos.App.Configuration.SystemFilePath.FilePathExeTransition);
            try
            {
                ICommunicationFacade facade = ServiceLocator.GetInstance<ICommunicationFacade>();
                // the check fails at once while nothing listens yet, so it is repeated until the service has started
                for (int i = 0; i < 100 && !facade.CheckServerStandby(CommunicationID.Transition, 0); i++) Thread.Sleep(100);
                // as DataAccess.QueryForSingleValue sends it from the POS (CommunicationID.NONE is Transition)
                QueryObjectNotify notify = new QueryObjectNotify("SELECT @a * 7", new[] { new DataAccessParameter("@a", 6) });
                CommunicationData answer = facade.Send(CommunicationID.NONE, new CommunicationData(notify));
                Assert.True(answer.Status);
                Assert.Equal(42L, Convert.ToInt64(((QueryObjectNotify)answer.TransferData).Results));
            }
            finally
            {
                transition.Kill();
            }
        }

        /// <summary>Makes the package (LiveUpdateTests.txt in a folder) as files/Update.zip under work, where the cloud stand-in serves it.</summary>
        private static string Package(string work)
        {
            Directory.CreateDirectory(Path.Combine(work, "package", "pkg"));
            Directory.CreateDirectory(Path.Combine(work, "files"));
            File.WriteAllText(Path.Combine(work, "package", "pkg", "LiveUpdateTests.txt"), "version 2");
            string zip = Path.Combine(work, "files", "Update.zip");
            new FastZip().CreateZip(zip, Path.Combine(work, "package"), true, null);
            return zip;
        }

        private static string Md5(string file)
        {
            return string.Concat(MD5.Create().ComputeHash(File.ReadAllBytes(file)).Select(b => b.ToString("x2")));
        }

        /// <summary>Runs the updater in the domain as the POS starts it, told md5 is the server's, on the package the cloud stand-in serves.</summary>
        private static string[] RunUpdater(AppDomain domain, string work, string md5)
        {
            int port = TestCloud.FreePort();
            using (CloudServer cloud = new CloudServer(port, Path.Combine(work, "cloud.json"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo-shop.json")))
            {
                cloud.Start();
                LiveUpdateDriver driver = (LiveUpdateDriver)domain.CreateInstanceAndUnwrap(typeof(LiveUpdateDriver).Assembly.FullName, typeof(LiveUpdateDriver).FullName);
                return driver.Run(new[] { "POS", "SUCCESS", md5, "1.0.0", "1.0.1", "http://127.0.0.1:" + port + "/files/Update.zip", "False" }, "LiveUpdateTests.txt");
            }
        }

        [Fact]
        public void LiveUpdaterFetchesAPackageSentWithoutItsLengthOnce()
        {
            Display();
            string root = AppDomain.CurrentDomain.BaseDirectory, work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string zip = Package(work);
            int port = TestCloud.FreePort(), requests = 0;
            AppDomain domain = AppDomain.CreateDomain("LiveUpdate", null, AppDomain.CurrentDomain.SetupInformation);
            using (HttpListener server = new HttpListener())
            {
                // the package sent in chunks, as a server does that does not know its length beforehand
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                byte[] package = File.ReadAllBytes(zip);
                new Thread(() =>
                {
                    // until the server is stopped
                    try
                    {
                        while (true)
                            using (HttpListenerResponse response = server.GetContext().Response)
                            {
                                requests++;
                                response.SendChunked = true;
                                response.OutputStream.Write(package, 0, package.Length);
                            }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                try
                {
                    LiveUpdateDriver driver = (LiveUpdateDriver)domain.CreateInstanceAndUnwrap(typeof(LiveUpdateDriver).Assembly.FullName, typeof(LiveUpdateDriver).FullName);
                    Assert.True(driver.Download(new[] { "POS", "SUCCESS", Md5(zip), "1.0.0", "1.0.1", "http://127.0.0.1:" + port + "/files/Update.zip", "False" }));
                    Assert.Equal(1, requests);
                    Assert.Equal(package, File.ReadAllBytes(Path.Combine(root, "Download", "Update.zip")));
                }
                finally
                {
                    server.Stop();
                    AppDomain.Unload(domain);
                    Directory.Delete(Path.Combine(root, "Download"), true);
                    if (Directory.Exists(Path.Combine(root, "BackUp"))) Directory.Delete(Path.Combine(root, "BackUp"), true);
                    Directory.Delete(work, true);
                }
            }
        }

        [Fact]
        public void LiveUpdaterInstallsNoPackageThatFailsItsMd5AndSaysSo()
        {
            Display();
            string root = AppDomain.CurrentDomain.BaseDirectory, work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Package(work);
            // the download the window opens for has the server's MD5; the package that 立即升级 fetches has changed since
            Directory.CreateDirectory(Path.Combine(root, "Download"));
            File.WriteAllText(Path.Combine(root, "Download", "Update.zip"), "the package checked before");
            AppDomain domain = AppDomain.CreateDomain("LiveUpdate", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // the refusal is all it shows: no outcome box follows
                Assert.Equal(new[] { "升级包校验失败，未安装" }, RunUpdater(domain, work, Md5(Path.Combine(root, "Download", "Update.zip"))).Skip(2));
                Assert.False(File.Exists(Path.Combine(root, "LiveUpdateTests.txt")));
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(Path.Combine(root, "Download"), true);
                if (Directory.Exists(Path.Combine(root, "BackUp"))) Directory.Delete(Path.Combine(root, "BackUp"), true);
                Directory.Delete(work, true);
            }
        }
    }
}
