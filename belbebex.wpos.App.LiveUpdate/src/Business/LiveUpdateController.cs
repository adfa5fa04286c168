/*
 * Updates the application from a remote package. Run reads the version check results held on the
 * shared LiveUpdateProgram.Controller and sets the status form's view from them. It then either
 * shows the form, when a package already on disk has the expected MD5, or downloads the package
 * synchronously through DownLoadFile. StartUpdate runs DoWork on a BackgroundWorker, which
 * downloads the package, checks its MD5, unzips it into the backup folder and copies each file
 * out, reporting progress to the form. RunWorkerCompleted then either saves the files that were
 * not updated to LiveUpdates.xml after waiting for listed processes to close, or starts the POS
 * executable. DoWork and Exit share updateLocker, so the form cannot be closed while the worker
 * holds it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Security.Cryptography;
using belbebex.wpos.App.Util.Utility;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.Common.LiveUpdate;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Common.Locator;
using System.Runtime.ConstrainedExecution;
using belbebex.wpos.App.LiveUpdate.View;

namespace belbebex.wpos.App.LiveUpdate.Business
{
    class LiveUpdateController
    {
        /// <summary>
        /// These action labels go into UpgradeProgressInfo.ActionState so the form can tell the
        /// phases apart. DOWNLOADING comes with byte progress, EXTRACT is sent once at 100, and
        /// COPYING comes with per-file progress.
        /// </summary>
        private const string DOWNLOADING = "Downloading";
              
        private const string COPYING = "Copying";
        
        private const string EXTRACT = "Extracting";

        //字段
        public LiveUpdateStatusForm statusForm= null; //升级画面
        /// <summary>
        /// StartUpdate saves this and RunWorkerCompleted reads it back, handing it to GetFilePath
        /// to choose the executable to start.
        /// </summary>
        internal CommunicationID processSymbol;
        private LiveUpdateInfo updateInfo;
        private bool needLiveUpdate=false;
        /// <summary>
        /// DoWork holds this lock for its whole run and Exit takes it too, so a close requested
        /// while the worker downloads or copies waits until that work ends.
        /// </summary>
        private object updateLocker = new object();
        /// <summary>
        /// This lock guards only the needLiveUpdate flag, so reading or setting the flag never
        /// waits on the long-held updateLocker.
        /// </summary>
        private object needLiveUpdateLocker = new object();
        /// <summary>
        /// CheckVersion sets this to the path of the downloaded version file. RunWorkerCompleted
        /// deletes that file once every package file was updated.
        /// </summary>
        private string versionFilePath;
        /// <summary>
        /// Each StartUpdate call replaces this with a new worker; DoWork reports progress through
        /// the current one.
        /// </summary>
        private BackgroundWorker bw; 
        private LiveUpdateInfoList liveUpdateInfoList; //升级文件信息列表


        /// <summary>
        /// 升级画面
        /// </summary>
        public LiveUpdateStatusForm StatusForm
        {
            get { return statusForm; }
            set { statusForm = value; }
        }


        /// <summary>
        /// 升级文件信息列表
        /// </summary>
        public LiveUpdateInfoList LiveUpdateInfoList
        {
            get { return liveUpdateInfoList; }
            set { liveUpdateInfoList = value; }
        }

        /// <summary>
        /// 远程升级包地址
        /// </summary>
        public string LiveUpdateURL { get; set; }

        /// <summary>
        /// 是否重新启动
        /// </summary>
        public bool NeedRefresh { get; set; }

        /// <summary>
        /// 等待下载文件列表
        /// </summary>
        public LiveUpdateFileInfoList LiveUpdateFileInfoList { get; set; }

        /// <summary>
        /// StartUpdate checks this flag and starts no worker while it is false. Run and
        /// CheckVersionThread clear it for the up-to-date, higher-version and failed cases.
        /// </summary>
        internal bool NeedLiveUpdate
        {
            get
            {
                lock (needLiveUpdateLocker)
                {
                    return needLiveUpdate;
                }
            }
            set
            {
                lock (needLiveUpdateLocker)
                {
                    needLiveUpdate = value;
                }
            }
        }

        /// <summary>
        /// Run reads these through LiveUpdateProgram.Controller. Result must equal "SUCCESS" for
        /// the version branches to be used, and MD5 is compared with the hash of the package file.
        /// Each value is dereferenced with Equals or ToUpper, so a null one throws into Run's
        /// catch.
        /// </summary>
        public string Result { get; set; }
        public string MD5 { get; set; }
        public string CurrentVersion { get; set; }
        public string ServerSupportVersion { get; set; }


        /// <summary>
        /// Run reads this as text. Only the exact string "False" selects the optional NeedUpdate
        /// prompt; any other value, "false" included, leads to MustUpdate.
        /// </summary>
        public string IsMustUpload { get; set; }



        //构造函数
        internal LiveUpdateController()
        {
            // The form is built here so that Run, CheckVersionThread and the worker handlers can
            // set its state before Application.Run shows it.
            statusForm = new LiveUpdateStatusForm(); //升级画面

        }

        /// <summary>
        /// 启动更新程序
        /// </summary>
        internal void Run()
        {

            try
            {
                WXLog.Debug("启动升级主画面-Start");
              
                // The branches are tried in order. Equal versions give the Complete view with
                // "New". Next, a CurrentVersion for which CompareVersion, given it as its server
                // argument, returns true gives "Hight". Otherwise IsMustUpload picks the prompt.
                // Any other Result marks the check as failed.
                if (LiveUpdateProgram.Controller.Result.Equals("SUCCESS"))
                {
                    // Equals is an exact string match, so "1.0" and "1.0.0" count as different
                    // here and fall through to CompareVersion.
                    if(LiveUpdateProgram.Controller.CurrentVersion.Equals(LiveUpdateProgram.Controller.ServerSupportVersion))
                    {
                        LiveUpdateProgram.Controller.NeedLiveUpdate = false;
                        LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Complete;
                        LiveUpdateProgram.Controller.StatusForm.CompleteViewMessageType = "New";

                    }
                    else if (CompareVersion(LiveUpdateProgram.Controller.CurrentVersion, LiveUpdateProgram.Controller.ServerSupportVersion))
                    {
                        LiveUpdateProgram.Controller.NeedLiveUpdate = false;
                        LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Complete;
                        LiveUpdateProgram.Controller.StatusForm.CompleteViewMessageType = "Hight";
                    }
                    else if (LiveUpdateProgram.Controller.IsMustUpload.Equals("False"))
                    {
                        LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Status;
                        CheckVersionThread(LiveUpdateCheckState.NeedUpdate);

                    }
                    else
                    {
                        LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Status;
                        CheckVersionThread(LiveUpdateCheckState.MustUpdate);
                    }

                }
                else
                {

                    LiveUpdateProgram.Controller.NeedLiveUpdate = false;
                    CheckVersionThread(LiveUpdateCheckState.CheckFaild);
                    
                }


                // 创建下载目录
                string dirDownload = SystemFilePath.DirDownload;
                // The download folder has to exist before the package is hashed or written;
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(dirDownload))
                {
                    System.IO.Directory.CreateDirectory(dirDownload);
                }


                String updateFileMd5 = "";
                // The hash is taken only when a package file is already on disk from an earlier
                // download.
                if (File.Exists(SystemFilePath.UpdateFileName))
                {
                    updateFileMd5 = GetMd5HashFromFile(SystemFilePath.UpdateFileName);
                    WXLog.Debug("文件的MD5值为：" + updateFileMd5);
                }

                // ToUpper on both sides makes the match case-insensitive, because
                // GetMd5HashFromFile returns lowercase hex. On a match the status form becomes the
                // message loop and Run blocks until it closes. Otherwise the package is fetched
                // again synchronously with no form shown, and the named process is killed.
                if (updateFileMd5.ToUpper().Equals(LiveUpdateProgram.Controller.MD5.ToUpper()))
                {
                    Application.Run(statusForm);
                }
                else
                {
                                      
                    DownLoadFile();
                    // Every running process whose name is exactly this string is ended.
                    KillProcess("wpos.app.liveupdate");
                }
                
            }
            catch (Exception ex)
            {
                // An exception from the version branches, hashing, download or form loop ends Run
                // here after logging; any state already set on the controller or form stays as it
                // is.
                WXLog.Error("LiveUpdateController.Run failed,", ex);
            }
            finally
            {

                WXLog.Debug("启动升级主画面-end");
            }
        }

        /// <summary>
        /// 判断是否需要升级线程
        /// </summary>
        internal void CheckVersionThread(LiveUpdateCheckState state)
        {
            // This runs on the caller's thread and only sets state on the shared controller's
            // form. NeedNotUpdate and CheckFaild both clear NeedLiveUpdate, so a later StartUpdate
            // does nothing. The two update states keep the flag and select the Dialog view with
            // the matching check state.
            switch (state)
            {
                case LiveUpdateCheckState.NeedNotUpdate:
                    WXLog.Debug("启动升级完成画面-Start");
                    LiveUpdateProgram.Controller.NeedLiveUpdate = false;
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Complete;
                    WXLog.Debug("启动升级完成画面-End");
                    break;
                case LiveUpdateCheckState.NeedUpdate:
                    WXLog.Debug("启动升级确认画面 NeedUpdate-Start");
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateCheckState = LiveUpdateCheckState.NeedUpdate;
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Dialog;
                    WXLog.Debug("启动升级确认画面 NeedUpdate-End");


                    break;
                case LiveUpdateCheckState.MustUpdate:
                    WXLog.Debug("启动升级确认画面 MustUpdate-Start");
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateCheckState = LiveUpdateCheckState.MustUpdate;
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Dialog;
                    WXLog.Debug("启动升级确认画面 MustUpdate-End");


                    break;
                case LiveUpdateCheckState.CheckFaild:

                    LiveUpdateProgram.Controller.NeedLiveUpdate = false;
                    LiveUpdateProgram.Controller.StatusForm.LiveUpdateViewState = LiveUpdateViewState.Complete;
                    LiveUpdateProgram.Controller.StatusForm.CompleteViewMessageType="Faild";




                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// 进行升级
        /// </summary>
        internal void StartUpdate(CommunicationID processSymbol)
        {

            // While NeedLiveUpdate is false the call returns at once, so no worker, progress
            // report or completion handler runs.
            if (!NeedLiveUpdate)
            {

                return;
            }
            this.processSymbol = processSymbol;

            // A new worker is made on each call, so IsBusy below is false for it; an earlier
            // worker is not cancelled, and its DoWork would hold updateLocker until done.
            bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(DoWork);
            bw.WorkerReportsProgress = true;
            // ProgressChanged and RunWorkerCompleted are raised through the synchronization
            // context in effect when RunWorkerAsync is called. Calling StartUpdate from the form's
            // UI thread therefore lets those handlers touch the form directly.
            bw.ProgressChanged += new ProgressChangedEventHandler(ProgressChanged);
            bw.WorkerSupportsCancellation = true;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);


            if (!bw.IsBusy)
            {

                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        internal void Exit()
        {
            // Because DoWork holds this lock for its whole body, Exit called from another thread
            // blocks until the worker is done. A null or already disposed form makes a second call
            // return at once.
            lock (updateLocker)
            {
                if (StatusForm == null || StatusForm.IsDisposed)
                {
                   
                    return;
                }

              
                StatusForm.Close();
            }
        }
        /// <summary>
        /// 获取服务器版本文件，并判断版本是否需要更新，升级文件信息列表放入系统配置
        /// </summary>
        /// <returns>判断结果</returns>
        public LiveUpdateCheckState CheckVersion()
        {
            LiveUpdateCheckState result;
            // The three steps depend on this order: download the version file, deserialize it into
            // LiveUpdateInfoList, then compare. An exception from parsing or comparing becomes
            // CheckFaild. A failed download does not throw here, because GetUpdateFileFromServer
            // catches it and returns an empty path.
            try
            {
                versionFilePath = GetUpdateFileFromServer();

                InitLiveUpdateInfoList();

                result = StartCheckVersion();
            }
            catch (Exception ex)
            {
                WXLog.Error("LiveUpdateController.CheckVersion failed", ex);
                result = LiveUpdateCheckState.CheckFaild;
            }
            finally
            {

                WXLog.Debug("LiveUpdateController.CheckVersion Need LiveUpdate: " + NeedLiveUpdate);
            }
            return result;
        }

        /// <summary>
        /// 开始版本检查
        /// </summary>
        /// <returns></returns>
        public static LiveUpdateCheckState StartCheckVersion()
        {
            // The result starts at NeedNotUpdate, so an empty list leaves it so. Each entry that
            // CompareVersion ranks above CurrentVersion raises the result to NeedUpdate. The first
            // such entry with MustUpdate set makes it MustUpdate and stops the loop. Example: if
            // the second of three entries is newer and has MustUpdate, the result is MustUpdate
            // whatever the third holds.
            LiveUpdateCheckState result = LiveUpdateCheckState.NeedNotUpdate;
            foreach (LiveUpdateInfo lui in LiveUpdateProgram.Controller.LiveUpdateInfoList.LiveUpdateInfos)
            {
                bool bn = CompareVersion(lui.ServerVersion, LiveUpdateProgram.Controller.CurrentVersion);
                bool bi = CompareVersion(LiveUpdateProgram.Controller.ServerSupportVersion, lui.ServerVersion);


                if (CompareVersion(lui.ServerVersion, LiveUpdateProgram.Controller.CurrentVersion))

                {
                    if (lui.MustUpdate)
                    {
                        result = LiveUpdateCheckState.MustUpdate;
                        break;
                    }
                    result = LiveUpdateCheckState.NeedUpdate;


                }
            }
           


            return result;
        }



        /// <summary>
        /// 判断两个版本号的大小
        /// </summary>
        /// <param name="serverVersion">服务器版本</param>
        /// <param name="appVersion">应用程序版本</param>
        /// <returns>比较结果</returns>
        private static bool CompareVersion(string serverVersion, string appVersion)
        {
            // APPVersionInfo.Compare receives the arguments in swapped order, app version first,
            // and only a strictly positive result counts, so two versions that compare equal give
            // false.
            APPVersionInfo serverVersionInfo = new APPVersionInfo(serverVersion);
            APPVersionInfo appVersionInfo = new APPVersionInfo(appVersion);
            return (APPVersionInfo.Compare(appVersionInfo, serverVersionInfo) > 0); //服务器版本比应用程序版本大，则返回正数
        }

        /// <summary>
        /// 判断两个版本号的大小
        /// </summary>
        /// <param name="serverVersion">服务器版本</param>
        /// <param name="appVersion">应用程序版本</param>
        /// <returns>比较结果</returns>
        private static bool CompareVersion2(string serverVersion, string appVersion)
        {
            APPVersionInfo serverVersionInfo = new APPVersionInfo(serverVersion);
            APPVersionInfo appVersionInfo = new APPVersionInfo(appVersion);
            return (APPVersionInfo.Compare(appVersionInfo, serverVersionInfo) >= 0); //服务器版本比应用程序版本大，则返回正数
        }

        /// <summary>
        /// 检查升级文件，需要升级则返回文件名，否则返回空
        /// </summary>
        /// <returns>需要升级的文件名</returns>
        private string GetUpdateFileFromServer()
        {
            // The remote file at LiveUpdateURL is saved over FilePathLiveUpdates. A download error
            // is logged and an empty path returned instead of an exception, and CheckVersion still
            // parses whatever file lies at FilePathLiveUpdates.
            WebClientUtil webClientUtil = new WebClientUtil();
            try
            {
                // 下载指定的文件到本地指定的目录
                  webClientUtil.DownloadFile(LiveUpdateURL, SystemFilePath.FilePathLiveUpdates);
            }
            catch (Exception ex)
            {
                WXLog.Error("LiveUpdateController.GetUpdateFileFromServer failed", ex);
                return string.Empty;
            }
            return SystemFilePath.FilePathLiveUpdates;
        }


        /// <summary>
        /// 初始化升级信息列表
        /// </summary>
        private static bool InitLiveUpdateInfoList()
        {
            
            // WXXMLFile reads the file as a TempFile, and it is deserialized with "LiveUpdates" as
            // the root element name. The result replaces the list on the shared controller, and
            // true is returned whenever nothing throws.
            LiveUpdateProgram.Controller.LiveUpdateInfoList = XMLUtil.XmlDeserialize<LiveUpdateInfoList>(WXXMLFile.GetXML(ConfigureFileType.TempFile, SystemFilePath.FilePathLiveUpdates), "LiveUpdates");

            return true;
        }









        /// <summary>
        /// 检查需要升级的文件列表
        /// </summary>
        /// <returns>检查结果，升级文件列表放入系统配置</returns>
        public static bool CalculateDowdloadFile()
        {
            try
            {


                // The list is rebuilt on each call. Files are gathered from each entry newer than
                // CurrentVersion, in list order. A file whose FileName and TargetFolder both match
                // one already taken is skipped, so the earliest entry listing it wins. Any
                // exception returns false and leaves whatever was added so far.
                LiveUpdateProgram.Controller.LiveUpdateFileInfoList = new LiveUpdateFileInfoList();

                foreach (LiveUpdateInfo lui in LiveUpdateProgram.Controller.LiveUpdateInfoList.LiveUpdateInfos)
                {
                    if (CompareVersion(lui.ServerVersion, LiveUpdateProgram.Controller.CurrentVersion))
                    {
                        foreach (LiveUpdateFileInfo finfo in lui.UpdateFiles)
                        {
                            //检查是否有同名文件信息，有的话就不添加
                            if (LiveUpdateProgram.Controller.LiveUpdateFileInfoList.LiveUpdateFileInfos.FindAll(s => s.FileName == finfo.FileName && s.TargetFolder == finfo.TargetFolder).Count == 0)
                            {
                                LiveUpdateProgram.Controller.LiveUpdateFileInfoList.LiveUpdateFileInfos.Add(finfo);
                            }
                        }
                    }
                }
                               

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 解析下载文件内容
        /// </summary>
        /// <returns></returns>
        private static LiveUpdateInfo GetNeedUpdateFiles(string versionFile)
        {
            return new LiveUpdateInfo();
        }

        /// <summary>
        /// 线程执行的函数
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // The whole update runs under updateLocker. The backup folder is created if
                // missing and then emptied, so files from an earlier run are not picked up by
                // GetAllFile after extraction. DeleteFolder needs the folder to exist, which is
                // why it is created first.
                lock (updateLocker)
                {
	                if (!Directory.Exists(SystemFilePath.DirBackUp))
	                {
	                    Directory.CreateDirectory(SystemFilePath.DirBackUp);
	                }
	                WXLog.Debug("LiveUpdate DoWork Start。");
	                DeleteFolder(SystemFilePath.DirBackUp);
	
	                Thread.Sleep(2000);
                    
	                WebClientUtil webClientUtil = new WebClientUtil();
	
	                // 创建下载目录
	                string dirDownload = SystemFilePath.DirDownload;
	                if (!Directory.Exists(dirDownload))
	                {
	                    System.IO.Directory.CreateDirectory(dirDownload);
	                }
		
                    float fPercentage = 0;
                    // This record stands for the package only in progress reports; it carries a
                    // name but no path or copy mode.
                    LiveUpdateFileInfo finfo = new LiveUpdateFileInfo();
                    finfo.FileName = "WposSetUp.exe";

                    try
                    {

                        // LiveUpdateURL is also the address GetUpdateFileFromServer downloads
                        // from; here the response body is written out as the package.
                        HttpWebRequest Myrq = (HttpWebRequest)HttpWebRequest.Create(LiveUpdateProgram.Controller.LiveUpdateURL);
                        HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                        long totalBytes = myrp.ContentLength;
                        Stream st = myrp.GetResponseStream();
                        Stream so = new System.IO.FileStream(SystemFilePath.UpdateFileName, System.IO.FileMode.Create);
                        long totalDownloadedByte = 0;
                        byte[] buffer = new byte[1024];
                        // Reads of up to 1 KB repeat until Read returns 0 at the end of the
                        // stream. Each chunk is written before the next read, and the running
                        // total drives the percentage. Example: with ContentLength 4096, once 2048
                        // bytes are written the report is 50.
                        int bytesRead = st.Read(buffer, 0, buffer.Length);
                        while (bytesRead > 0)
                        {
                            totalDownloadedByte = bytesRead + totalDownloadedByte;
                            System.Windows.Forms.Application.DoEvents();
                            so.Write(buffer, 0, bytesRead);
                            bytesRead = st.Read(buffer, 0, buffer.Length);

                            fPercentage = (float)totalDownloadedByte / (float)totalBytes * 100;
                            UpgradeProgressInfo info = new UpgradeProgressInfo { File = finfo, ProgressPercentage = (int)fPercentage, ActionState = DOWNLOADING };
                            bw.ReportProgress((int)fPercentage, info);


                        }


                        // Both streams are closed before hashing, so the whole file is flushed to
                        // disk and GetMd5HashFromFile can open it again.
                        so.Close();
                        st.Close();

                        // 只安装MD5与服务器给出的一致的升级包
                        if (!GetMd5HashFromFile(SystemFilePath.UpdateFileName).Equals(LiveUpdateProgram.Controller.MD5, StringComparison.OrdinalIgnoreCase))
                        {
                            WXLog.Warn("升级包MD5校验失败，未安装：" + LiveUpdateProgram.Controller.LiveUpdateURL);
                            // The label change is passed to the UI thread with Invoke because
                            // DoWork runs on a pool thread; the two-second sleep keeps the message
                            // visible before the worker ends.
                            statusForm.Invoke(new ThreadStart(delegate { StatusForm.label1.Visible = true; StatusForm.label1.Text = "升级包校验失败，未安装"; }));
                            System.Threading.Thread.Sleep(2000);
                            // With e.Cancel set, RunWorkerCompleted sees Cancelled and only calls
                            // Exit.
                            e.Cancel = true;
                            return;
                        }

                        // 解压升级包，把其中的文件复制到程序目录
                        bw.ReportProgress(100, new UpgradeProgressInfo { File = finfo, ProgressPercentage = 100, ActionState = EXTRACT });
                        // DoWork does not check unZipFile's return value; entries it skips or
                        // fails on simply do not appear in the list GetAllFile builds.
                        unZipFile(SystemFilePath.UpdateFileName, SystemFilePath.DirBackUp);
                        // This instance's list is replaced by the extracted files, so the count,
                        // Updated flags and saved XML in RunWorkerCompleted describe this package
                        // only.
                        LiveUpdateFileInfoList = new LiveUpdateFileInfoList();
                        GetAllFile(SystemFilePath.DirBackUp, LiveUpdateFileInfoList.LiveUpdateFileInfos);
                        int copied = 0;
                        foreach (LiveUpdateFileInfo file in LiveUpdateFileInfoList.LiveUpdateFileInfos)
                        {
                            // Updated holds CopyFile's result, which is also true when the copy
                            // mode says to leave the file alone. Example: with 4 files, the third
                            // one copied reports 75.
                            file.Updated = CopyFile(file.File.FullName, file.LocalFilePath, file.CopyMode);
                            fPercentage = (float)++copied / LiveUpdateFileInfoList.LiveUpdateFileInfos.Count * 100;
                            bw.ReportProgress((int)fPercentage, new UpgradeProgressInfo { File = file, ProgressPercentage = (int)fPercentage, ActionState = COPYING });
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures in download, hashing, extraction or copying land here. The
                        // message is shown on the form, and DoWork then returns normally, so
                        // RunWorkerCompleted runs without Cancelled set.
                        WXLog.Debug("LiveUpdateProgram.Controller.LiveUpdateURL:" + LiveUpdateProgram.Controller.LiveUpdateURL);
                        statusForm.Invoke(new ThreadStart(delegate { StatusForm.label1.Visible = true; StatusForm.label1.Text = "网络异常，请检查网络是否正常连接"; })); //由于跨线程调用控件的方法，故通过该方法调用
                        System.Threading.Thread.Sleep(2000);
                        
                    }
	            }
	            
            }
            catch (Exception ex)
            {
            }
            finally
            {
                
            }
        }
         


        /// <summary>
        /// This synchronous form of the download in DoWork is used by Run. It empties the backup
        /// folder and deletes any old package first, so after a failed request no older package
        /// remains at that path. It then streams the package to UpdateFileName with no progress
        /// reports, hashing or extraction.
        /// </summary>
        private void DownLoadFile()
        {

            if (!Directory.Exists(SystemFilePath.DirBackUp))
            {
                Directory.CreateDirectory(SystemFilePath.DirBackUp);
            }

            DeleteFolder(SystemFilePath.DirBackUp);




            WebClientUtil webClientUtil = new WebClientUtil();

            // 创建下载目录
            string dirDownload = SystemFilePath.DirDownload;
            if (!Directory.Exists(dirDownload))
            {
                System.IO.Directory.CreateDirectory(dirDownload);
            }


            if(File.Exists(SystemFilePath.UpdateFileName))
            {
                File.Delete(SystemFilePath.UpdateFileName);
            }


            LiveUpdateFileInfo finfo = new LiveUpdateFileInfo();
            finfo.FileName = "WposSetUp.exe";


            try
            {

                HttpWebRequest Myrq = (HttpWebRequest)HttpWebRequest.Create(LiveUpdateProgram.Controller.LiveUpdateURL);
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                Stream st = myrp.GetResponseStream();
                Stream so = new System.IO.FileStream(SystemFilePath.UpdateFileName, System.IO.FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] buffer = new byte[1024];
                int bytesRead = st.Read(buffer, 0, buffer.Length);
                while (bytesRead > 0)
                {
                    totalDownloadedByte = bytesRead + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(buffer, 0, bytesRead);
                    bytesRead = st.Read(buffer, 0, buffer.Length);
                }


                so.Close();
                st.Close();

                // With no length from the server (-1), the download is whole when the stream ends.
                if(totalBytes != -1 && totalDownloadedByte != totalBytes)
                {

                    // When the server gave a length and the byte count differs, the whole routine
                    // runs again from the start as a nested call. Example: ContentLength 5000 with
                    // 4096 bytes received starts a new download.
                    DownLoadFile();
                }
            }
            catch (Exception ex)
            {

                // Errors are logged at Debug level and not passed on, so Run goes on to
                // KillProcess after a failed download.
                WXLog.Debug("DownLoadFile Failed:" + ex.Message);
            }
        }



        public string GetMd5HashFromFile(string fileName)
        {
            try
            {
                // Each of the 16 hash bytes becomes two lowercase hex digits ("x2"), giving 32
                // characters; for example, byte 0x0A becomes "0a". Any error, such as a missing or
                // locked file, is rethrown as a plain Exception that carries only the message.
                FileStream file = new FileStream(fileName, FileMode.Open);
                System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                throw new System.Exception("GetMD5HashFromFile() fail,error:" + ex.Message);
            }
        } //end of GetMD5HashFromFile()


        private static void DeleteFolder(string dir)
        {

            // This empties dir but leaves the folder itself. A file's read-only flag is cleared
            // first, because File.Delete fails on read-only files; the test looks for "ReadOnly"
            // in the flags' text, such as "ReadOnly, Archive". Subfolders with content are emptied
            // recursively before Directory.Delete, which needs an empty folder. The folder must
            // exist, or GetFileSystemEntries throws.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    FileInfo fi = new FileInfo(d);
                    if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);
                }
                else
                {
                    DirectoryInfo subFolder = new DirectoryInfo(d);
                    if (subFolder.GetFileSystemInfos().Length != 0)
                    {
                        DeleteFolder(subFolder.FullName);
                    }
                    Directory.Delete(d);
                }
            }
        }

        /// <summary>
        /// 当线程报告进度的变化时
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                WXLog.Debug("LiveUpdate ProgressChanged Start。");
                // UserState is cast with as, so anything other than an UpgradeProgressInfo reaches
                // the form as null. When StartUpdate ran on the UI thread, this handler runs there
                // too, so the form is updated without Invoke.
                statusForm.ReportProgress(e.UserState as UpgradeProgressInfo);
            }
            catch (Exception ex)
            {
                WXLog.Error("LiveUpdateController.ProgressChanged failed,", ex);
            }
            finally
            {
                WXLog.Debug("LiveUpdate ProgressChanged End。");
            }
        }



        /// <summary>
        /// 当线程完成时
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                WXLog.Debug("LiveUpdate RunWorkerCompleted Start。");
                // 升级包未安装（校验失败）：只留其提示，结束
                if (e.Cancelled)
                {
                    Exit();
                    return;
                }

                WXLog.Info("判断是否存在未更新的文件。");
                // The first dialog shows how many files were extracted from this package.
                string number = LiveUpdateFileInfoList.LiveUpdateFileInfos.Count.ToString();
                FrmConfirmDialog myDialog = new FrmConfirmDialog();
                myDialog.SetInit(number, false);
                myDialog.ShowDialog();
                // When any file has Updated false, NeedRefresh is set, the handler waits until no
                // matching processes remain, and the list is saved as XML with root "Updates" to
                // LiveUpdates.xml in the download folder. When all files were handled, the version
                // file is deleted and the executable from GetFilePath is started with "False" as
                // its argument.
                if (LiveUpdateFileInfoList.LiveUpdateFileInfos.FindAll(ii => ii.Updated == false).Count > 0)
                {
                    NeedRefresh = true;
                    WXLog.Info("存在未更新的文件");                    
                    // CheckUnClosedProcess blocks this handler until the process check finds
                    // nothing; if the worker was started from the UI thread, that thread is
                    // blocked as well.
                    CheckUnClosedProcess();                                      
                    WXLog.Debug("开始保存LiveUpdates.xml");
                    WXXMLFile.SaveXML(ConfigureFileType.TempFile, XMLUtil.XmlSerialize<LiveUpdateFileInfoList>(LiveUpdateFileInfoList, "Updates"), SystemFilePath.DirDownload + "\\LiveUpdates.xml");
                    WXLog.Debug("完成保存LiveUpdates.xml");
                }
                else
                {                    
                    if (versionFilePath != null) File.Delete(versionFilePath);
                    belbebex.wpos.App.Common.Util.StartProcess(GetFilePath(processSymbol), "False");
                }

                // The success dialog follows either branch and comes after the file-count dialog.
                FrmConfirmDialog myDialog2 = new FrmConfirmDialog();
                myDialog2.SetInit("下载成功", false);
                myDialog2.ShowDialog();
            }
            catch (Exception ex)
            {
                // An exception from the dialogs, file handling, XML saving or process start shows
                // the failure dialog and closes the form through Exit.
                WXLog.Error("LiveUpdateController.RunWorkerCompleted failed,", ex);
                FrmConfirmDialog myDialog = new FrmConfirmDialog();
                myDialog.SetInit("下载失败", false);
                myDialog.ShowDialog();

                Exit();
            }
            finally
            {
                WXLog.Debug("LiveUpdate RunWorkerCompleted End。");
            }
        }

 

        private static string GetFilePath(CommunicationID processSymbol)
        {
        
            // The result is FilePathExePOS for every processSymbol; the argument does not change
            // it.
            return  SystemFilePath.FilePathExePOS ;
        }



        public void StartRefreshProcess(CommunicationID processSymbol, string fileName, string version)
        {
            try
            {
                // The executable path, file name and version are joined with single spaces into
                // one argument string for the refresh executable. Any exception is swallowed, so
                // the caller gets no sign of failure.
                String param = GetFilePath(processSymbol) + " " + fileName + " " + version;
                belbebex.wpos.App.Common.Util.StartProcess( SystemFilePath.FilePathExeRefresh, param);
            }
            catch (Exception ex)
            {
                
            }
        }

        private static bool CopyFile(string sourceFileName, string destFileName, LiveUpdateFileCopyMode mode)
        {
            try
            {
                // NONMode skips the file. NOOWMode copies only when the target is absent, OWMode
                // copies only when the target already exists, and other modes always copy with
                // overwrite. A skipped file still returns true; false means a missing source, a
                // target folder that could not be created, or an exception.
                if (mode == LiveUpdateFileCopyMode.NONMode)
                {
                    return true;
                }

                if (File.Exists(sourceFileName))
                {
                    FileInfo fi = new FileInfo(destFileName);
                    if (!fi.Directory.Exists)
                    {
                        DirectoryInfo di = Directory.CreateDirectory(fi.DirectoryName);
                        if (!di.Exists) return false;
                    }
                    // Clearing the source's attributes keeps the copy from inheriting read-only.
                    // Clearing an existing target's attributes lets File.Copy overwrite it.
                    File.SetAttributes(sourceFileName, FileAttributes.Normal);
                    if (File.Exists(destFileName))
                    {
                        if (mode == LiveUpdateFileCopyMode.NOOWMode)
                        {
                            return true;
                        }
                        File.SetAttributes(destFileName, FileAttributes.Normal);
                    }
                    else
                    {
                        if (mode == LiveUpdateFileCopyMode.OWMode)
                        {
                            return true;
                        }
                    }

                    File.Copy(sourceFileName, destFileName, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WXLog.Info("LiveUpdateController.CopyFiles failed", ex);
                return false;
            }

        }


        public string ReadFile(string strReadFilePath)
        {
            // Encoding.Default depends on the runtime: the system ANSI code page on .NET
            // Framework, UTF-8 on .NET Core. The loop body runs at most once, since ReadToEnd
            // consumes the stream, and an empty file yields string.Empty.
            StreamReader sr = new StreamReader(strReadFilePath, Encoding.Default);
            string strResult = string.Empty;
            while (!sr.EndOfStream)
            {
                strResult = sr.ReadToEnd();
            }
            sr.Close();
            return strResult;
        }




        /// <summary>
        /// 关闭相应程序
        /// </summary>
        private  void CheckUnClosedProcess()
        {
            // This polls once a second and returns only when CheckBTPTools reports no matching
            // process. There is no time limit, so a process that never exits keeps the caller
            // waiting.
            List<String> list = CheckBTPTools();
            while (list.Count > 0)
            {
                String pList = String.Join("/n", list.ToArray());
                Thread.Sleep(1000);
                list = CheckBTPTools();
            }
        }


        /// <summary>
        /// 杀掉进程
        /// </summary>
        private void KillProcess(string processName)
        {
            //获取正在运行的进程
            Process[] procs = Process.GetProcessesByName(processName);
            // Each process returned is killed; Kill does not wait for the process to exit.
            foreach (Process proc in procs)
            {
                //如果进程等于传入的参数       
                if (proc.ProcessName == processName)
                    proc.Kill();
                }
            }

        


        private static List<String> CheckBTPTools()
        {
            List<String> list = new List<string>();
            Process[] procs = Process.GetProcesses();
            foreach (Process proc in procs)
            {
                // Id 0 is the idle pseudo-process on Windows, which has no real executable name.
                if (proc.Id == 0)
                {
                    continue;
                }
                // Mono reads each name when first asked (then keeps it): a process that has ended since the
                // list was taken throws there and is skipped; under .NET the names come with the list.
                try { _ = proc.ProcessName; } catch (InvalidOperationException) { continue; }

                // A name is kept when the prefix is found at index 0 and neither excluded
                // substring appears in it. The match is case-sensitive, and the same name can be
                // listed once per running instance.
                if (proc.ProcessName.IndexOf("BribeBex") == 0 &&
                    !proc.ProcessName.Contains("BribeBex.LiveUpdate") &&
                    !proc.ProcessName.Contains("BribeBex.Transition"))
                {
                    list.Add(proc.ProcessName);
                }
            }
            return list;
        }

        public string unZipFile(string TargetFile, string fileDir)
        {
            // Entries are read in order from a SharpZipLib ZipInputStream. For each entry a folder
            // is created under fileDir, and the file data is copied out in 2 KB reads until the
            // entry ends. The returned string starts with "1; " and the exception message on
            // failure, and files written before the error stay on disk.
            string rootFile = " ";
            try
            {
                //读取压缩文件(zip文件)，准备解压缩
                ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(TargetFile.Trim()));
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                string path = fileDir;
                string rootDir = " ";
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // rootDir keeps the entry's first folder level. For "pkg\bin\a.dll" the
                    // directory is "pkg\bin" and rootDir becomes "pkg\". For "pkg\a.dll" it stays
                    // "pkg", which equals dir and sends the file to fileDir\pkg.
                    rootDir = Path.GetDirectoryName(theEntry.Name);
                    if (rootDir.IndexOf("\\") >= 0)
                    {
                        rootDir = rootDir.Substring(0, rootDir.IndexOf("\\") + 1);
                    }
                    string dir = Path.GetDirectoryName(theEntry.Name);  //获取目录
                    string fileName = Path.GetFileName(theEntry.Name);   //获取文件名，不带路径
                    //生成解压目录
                    if (!IsInsideFolder(fileDir, fileDir + "\\" + dir))
                    {
                        continue;
                    }
                    if (dir != " ")
                    {
                        path = fileDir + "\\" + dir;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                    }
                    //解压文件到指定的目录
                    else if (dir == " " && fileName != "")
                    {
                        path = fileDir;
                        rootFile = fileName;
                    }
                    else if (dir != " " && fileName != "")
                    {
                        //表示文件名含有上级目录
                        if (dir.IndexOf("\\") > 0)
                        {
                            path = fileDir + "\\" + dir;
                        }
                    }

                    if (dir == rootDir)  //如果文件直接放在根目录里，执行else
                    {
                        //解压目录下存在这层目录，即要解压的文件包含上级目录
                        path = fileDir + "\\" + rootDir;
                    }

                    // The full file path is checked again before writing; an empty file name means
                    // a folder-only entry, and nothing is written for it.
                    if (fileName != String.Empty && IsInsideFolder(fileDir, path + "\\" + fileName))  //跳过文件名为"的文件 
                    {
                        // File.Create truncates an existing file of that name, so a later entry
                        // with the same path replaces an earlier one.
                        FileStream streamWriter = File.Create(path + "\\" + fileName);//创建写入的文件
                        int size = 2048;  //设置一次从流中读取的字节数
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            //每次从压缩文件(zip文件)中读入2KB的数据
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                //向目录文件写入数据
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                    }
                }
                s.Close();
                return rootFile;
            }
            catch (Exception ex)
            {
                return "1; " + ex.Message;
            }
        }

        /// <summary>
        /// Both paths are made absolute, which resolves ".." parts, and root ends in exactly one
        /// separator. The target passes if it lies under root or is root itself, compared
        /// case-insensitively. Example with baseDir C:\bak: C:\bak\sub\a.dll passes,
        /// C:\bak\..\a.dll becomes C:\a.dll and fails, and C:\bak2\a.dll fails because the trailing
        /// separator stops the prefix match.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string target)
        {
            string root = Path.GetFullPath(baseDir + "\\").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(target);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                || string.Equals(full.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase);
        }



        /// <summary>
        /// Files in every subfolder of path, at any depth, are listed, but files lying directly in
        /// path are not, and a missing path returns the list unchanged. Each file gets TargetFolder
        /// Root, or SQL when its extension is ".sql" in that exact case, so ".SQL" stays Root.
        /// Entries are appended to the given list, which is also returned.
        /// </summary>
        private List<LiveUpdateFileInfo> GetAllFile(String path, List<LiveUpdateFileInfo> liveUpdateFileInfos)
        {
            if (!Directory.Exists(path))
            {
                return liveUpdateFileInfos;
                
            }
            foreach (String dir in Directory.GetDirectories(path, "*", SearchOption.AllDirectories))//所有的文件目录
            {

                String[] files = Directory.GetFiles(dir);//目录下的所有文件
                if (files.Length > 0)
                {

                    foreach (String aFile in files)
                    {

                        FileInfo fi = new FileInfo(aFile);
                        LiveUpdateFileInfo liveUpdateFileInfo = new LiveUpdateFileInfo();
                   
                        liveUpdateFileInfo.File = fi;
                        liveUpdateFileInfo.FileName = fi.Name;
                        liveUpdateFileInfo.TargetFolder = LiveUpdateFolderType.Root;

                        if(fi.Extension.Equals(".sql"))
                        {
                            liveUpdateFileInfo.TargetFolder = LiveUpdateFolderType.SQL;
                        }
                        

                        liveUpdateFileInfos.Add(liveUpdateFileInfo);


                    }
                }
            }
            return liveUpdateFileInfos;
        }

    }
}
