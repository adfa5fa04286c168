using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.DTO.Process;

namespace belbebex.wpos.App.POS.Management
{
    /// <summary>
    /// Handles messages from sibling processes (MI.ServerReceived). The class of TransferData picks the subclass that
    /// updates the process table of SingletonEnvironment. The order monitor's allaZa.Management.Action does the same, but
    /// inside the monitor's exe and on the monitor's own table (whose instance makes its main form), so the POS keeps this
    /// copy for its own table (Activity.cs's StartAction derives from it).
    /// </summary>
    abstract class Action
    {
        protected CommunicationData receivedData;

        protected abstract CommunicationData Do();

        internal static Action GetInstance(CommunicationData receivedData)
        {
            if (receivedData.TransferData is StartProcessNotify)
            {
                WXLog.Info("通信要求为进程已启动");
                return new StartAction(receivedData);
            }
            else if (receivedData.TransferData is CloseProcessNotify)
            {
                WXLog.Info("通信要求为进程已结束");
                return new CloseAction(receivedData);
            }
            else
            {
                WXLog.Info("通信要求不明确");
                return null;
            }
        }

        internal static CommunicationData Answer(CommunicationData receivedData)
        {
            WXLog.Info("开始响应");
            try
            {
                if (receivedData == null || receivedData.TransferData == null)
                {
                    WXLog.Warn("收到的'通讯传递数据'为null。");
                    throw new CommonException("收到的'通讯传递数据'为null");
                }
                return GetInstance(receivedData).Do();
            }
            catch (Exception ex)
            {
                WXLog.Error("发生异常。", ex);
                return new CommunicationData(null); // 返回null导致通信不成功
            }
        }
    }

    // 进程关闭通知
    class CloseAction : Action
    {
        internal CloseAction(CommunicationData receivedData)
        {
            this.receivedData = receivedData;
        }

        protected override CommunicationData Do()
        {
            CloseProcessNotify transferData = receivedData.TransferData as CloseProcessNotify;
            SingletonEnvironment.Instance.RemoveProcess(transferData.CommunicationID, transferData.InstanceCommunicationID);
            return new CommunicationData(true, null);
        }
    }
}
