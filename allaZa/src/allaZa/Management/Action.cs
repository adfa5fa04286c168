/*
 * Handles process notifications. Answer checks the message, and GetInstance picks a subclass by
 * the runtime type of TransferData. The subclass's Do then updates the process table in
 * SingletonEnvironment. A start notification adds the sending application, and a close
 * notification removes it by communication ID and instance ID. Every failure, including an
 * unrecognised payload, ends in Answer's catch and produces an empty CommunicationData.
 */
using System;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.DTO.Process;

namespace allaZa.Management
{
    abstract class Action
    {
        /// <summary>
        /// Set by each subclass constructor and read by Do.
        /// </summary>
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
                // Answer then calls Do on this null, and the NullReferenceException ends in its
                // catch.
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

                // Do runs synchronously, and its result is the reply sent back.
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
            // The as-cast cannot yield null here, because GetInstance creates CloseAction only for
            // a CloseProcessNotify payload.
            CloseProcessNotify transferData = receivedData.TransferData as CloseProcessNotify;
            SingletonEnvironment.Instance.RemoveProcess(transferData.CommunicationID, transferData.InstanceCommunicationID);
            // Success reply with no payload.
            return new CommunicationData(true, null);
        }
    }

    // 进程开启通知
    class StartAction : Action
    {
        internal StartAction(CommunicationData receivedData)
        {
            this.receivedData = receivedData;
        }

        protected override CommunicationData Do()
        {
            StartProcessNotify transferData = receivedData.TransferData as StartProcessNotify;
            // The entry is keyed by the application's own CurrentProcessSymbol taken from the
            // payload.
            SingletonEnvironment.Instance.AddProcess(transferData.Application.CurrentProcessSymbol, transferData.Application);
            return new CommunicationData(true, null);
        }
    }
}
