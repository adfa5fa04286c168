/*
 * A lazily created singleton keeps the main parent form and a table of running application
 * instances. The table is keyed by communication ID, and each key holds a list of ApplicationInfo
 * entries. StartAction handles a start notification by registering the announced application in
 * that table and replying with a true status. Replace, remove and lookup all match entries by
 * their instance ID string, and each runs on the one shared table.
 */
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.POS.POSMain;
using belbebex.wpos.App.Util.Communication;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DTO.Process;

namespace belbebex.wpos.App.POS.Management
{

    public class SingletonEnvironment
    {

        #region INSTANCE

        private static SingletonEnvironment m_instance;

        private FrmParentControl monitor;

        private SingletonEnvironment() { }

        private Dictionary<Common.Locator.CommunicationID, List<ApplicationInfo>> processTable;

        internal static SingletonEnvironment Instance
        {
            // Synchronized on a static accessor locks on the type, so concurrent first calls still
            // create exactly one instance together with its form and table.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SingletonEnvironment();
                    m_instance.monitor = new FrmParentControl();
                    m_instance.processTable = new Dictionary<Common.Locator.CommunicationID, List<ApplicationInfo>>();
                }
                return m_instance;
            }
        }

        #endregion INSTANCE

        #region 公共属性

        /// <summary>
        /// 主窗体
        /// </summary>
        internal static FrmParentControl Monitor
        {
            get { return Instance.monitor; }
            set { Instance.monitor = value; }
        }

        #endregion

        internal void AddProcess(Common.Locator.CommunicationID id,
            ApplicationInfo application)
        {
            // The list is created on first use for an id, or when the stored list is null.
            // Duplicates are not checked, so adding the same application twice stores it twice.
            if (!processTable.ContainsKey(id) || processTable[id] == null)
            {
                processTable[id] = new List<ApplicationInfo>();
            }

            processTable[id].Add(application);
        }

        internal void ReplaceProcess(ApplicationInfo application)
        {
            // The removal only looks under the application's current symbol. A stale entry with
            // the same instance ID filed under another id stays in the table.
            RemoveProcess(application.CurrentProcessSymbol,
                application.CurrentProcessInstanceID);

            AddProcess(application.CurrentProcessSymbol, application);
        }

        internal void RemoveProcess(Common.Locator.CommunicationID id,
            string instanceId)
        {
            if (!processTable.ContainsKey(id) || processTable[id] == null || processTable[id].Count < 1)
            {
                return;
            }

            // Every entry with a matching instance ID is removed, not just the first one.
            processTable[id].RemoveAll(ii => { return ii.CurrentProcessInstanceID == instanceId; });
        }

        internal ApplicationInfo[] GetAllProcessInstances()
        {
            List<ApplicationInfo> list = new List<ApplicationInfo>();
            // Null or empty lists are skipped. The caller gets a new array, so changing it leaves
            // the table as it was.
            foreach (var instanceLs in processTable.Values)
            {
                if (instanceLs != null && instanceLs.Count >= 1)
                {
                    list.AddRange(instanceLs);
                }
            }
            return list.ToArray();
        }

        internal ApplicationInfo GetProcessInstanceByID(string instanceID)
        {
            // The first match in dictionary enumeration order is returned, and null is returned
            // when no instance matches.
            foreach (var instanceLs in processTable.Values)
            {
                foreach (var app in instanceLs)
                {
                    if (app.CurrentProcessInstanceID == instanceID)
                    {
                        return app;
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// 启动指令
    /// </summary>
    internal class StartAction : Action
    {
        internal StartAction(CommunicationData receivedData)
        {
            this.receivedData = receivedData;
        }

        protected override CommunicationData Do()
        {
            // A StartProcessNotify payload is expected here. Its Application is filed under that
            // application's current symbol.
            StartProcessNotify nfy = receivedData.TransferData as StartProcessNotify;

            SingletonEnvironment.Instance.AddProcess(nfy.Application.CurrentProcessSymbol,
                nfy.Application);
            // The reply acknowledges with a true status and carries no payload.
            return new CommunicationData(true, null);
        }
    }
}
