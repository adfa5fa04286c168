using System;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.DTO.Process.LiveUpdate;
using belbebex.wpos.App.LiveUpdate.Business;
using belbebex.wpos.App.Util.Communication;

namespace belbebex.wpos.App.LiveUpdate
{
    /// <summary>
    /// The live updater, started by StartingUtil.NeedLiveUpdate with the arguments
    /// processSymbol Result Md5 currentVersion supportVersion DownloadUrl IsMustUpload.
    /// </summary>
    static class LiveUpdateProgram
    {
        internal static LiveUpdateController Controller;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Log.SetLogger("LiveUpdate");
            Controller = new LiveUpdateController();
            Controller.processSymbol = (CommunicationID)Enum.Parse(typeof(CommunicationID), args[0]);
            Controller.Result = args[1];
            Controller.MD5 = args[2];
            Controller.CurrentVersion = args[3];
            Controller.ServerSupportVersion = args[4];
            Controller.LiveUpdateURL = args[5];
            Controller.IsMustUpload = args[6];
            ServiceLocator.GetInstance<ICommunicationFacade>().RegisterServer(CommunicationID.LiveUpdate, ServerReceived);
            Controller.Run();
        }

        /// <summary>
        /// Answers the standby probe and CheckLiveUpdateProcessNotify (whether an update is under way).
        /// </summary>
        private static CommunicationData ServerReceived(CommunicationData receivedData)
        {
            if (receivedData.IsStandby)
            {
                receivedData.Status = true;
                return receivedData;
            }
            return new CommunicationData(true, new CheckLiveUpdateProcessNotifyResult(Controller.NeedLiveUpdate));
        }
    }
}
