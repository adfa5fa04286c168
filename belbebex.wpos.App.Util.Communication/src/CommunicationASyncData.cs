/*
 * Carries the three values SendASync needs on its worker thread: the already-prefixed target ID,
 * the data to send and the optional callback. SendASync builds one instance per call and passes it
 * as the thread-start argument, and sendASyncWorker_DoWork casts it back and reads the properties.
 */
using System;

namespace belbebex.wpos.App.Util.Communication
{
    internal class CommunicationASyncData
    {
        /// <summary>
        /// 受信ハンドラ
        /// </summary>
        private ClientASyncReceivedDelegate receivedHandler = null;

        /// <summary>
        /// 要發送數據
        /// </summary>
        private CommunicationData communicationData = null;

        /// <summary>
        /// 进程间通信用识别ID
        /// </summary>
        private String communicationID = String.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CommunicationASyncData(String pCommunicationID, CommunicationData pCommunicationData, ClientASyncReceivedDelegate pReceivedHandler)
        {
            // The constructor goes through the property setters, so the field initialisers above
            // are always overwritten; a null ID or a null handler passed in stays null, and the
            // worker skips a null handler.
            this.CommunicationID = pCommunicationID;
            this.CommunicationData = pCommunicationData;
            this.ReceivedHandler = pReceivedHandler;
        }

        /// <summary>
        /// 进程间通信用识别ID
        /// </summary>
        public String CommunicationID
        {
            get
            {
                return this.communicationID;
            }
            set
            {
                this.communicationID = value;
            }
        }

        /// <summary>
        /// 受信ハンドラ
        /// </summary>
        public ClientASyncReceivedDelegate ReceivedHandler
        {
            get
            {
                return this.receivedHandler;
            }
            set
            {
                this.receivedHandler = value;
            }
        }

        /// <summary>
        /// 要發送數據
        /// </summary>
        public CommunicationData CommunicationData
        {
            get
            {
                return this.communicationData;
            }
            set
            {
                this.communicationData = value;
            }
        }
    }
}
