/*
 * Holds one environment for the whole process. It keeps the FrmMain monitor and a table of known
 * application processes, grouped by CommunicationID with a list of instances per ID. Instance
 * builds everything on first access. Its getter is synchronized, so concurrent first calls still
 * produce a single instance. Action's start and close notifications reach the table through
 * AddProcess and RemoveProcess.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.Common.Locator;

namespace allaZa.Management
{
    public class SingletonEnvironment
    {
        static SingletonEnvironment m_instance; // 唯一实例
        private FrmMain monitor = null;

        private SingletonEnvironment()
        {
        }

        internal static SingletonEnvironment Instance
        {
            // Synchronized on a static getter locks on the type for the whole getter.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SingletonEnvironment();
                    // The first access to Instance, even from AddProcess, also constructs a
                    // FrmMain on whichever thread makes that call.
                    m_instance.monitor = new FrmMain();
                    m_instance.processTable = new Dictionary<CommunicationID, List<ApplicationInfo>>();
                }

                return m_instance;
            }
        }

        internal static FrmMain Monitor
        {
            get
            {
                return SingletonEnvironment.Instance.monitor;
            }
            set
            {
                // Replaces the monitor form on the single instance, creating that instance first
                // if needed.
                SingletonEnvironment.Instance.monitor = value;
            }
        }

        #region 进程管理
        

        Dictionary<CommunicationID, List<ApplicationInfo>> processTable;

        /// <summary>
        /// 管理进程
        /// </summary>
        /// <param name="application"></param>
        internal void AddProcess(CommunicationID id, ApplicationInfo application)
        {
            // The list is created on the first add for an ID, or replaced when it is null.
            // Duplicates are not checked, so adding the same application twice stores two entries.
            if (!processTable.ContainsKey(id) || processTable[id] == null)
                processTable[id] = new List<ApplicationInfo>();

            processTable[id].Add(application);
        }

        internal void ReplaceProcess(ApplicationInfo application)
        {
            // Removes every entry with the application's instance ID under its symbol and then
            // adds it again, leaving one entry for that instance.
            RemoveProcess(application.CurrentProcessSymbol, application.CurrentProcessInstanceID);
            AddProcess(application.CurrentProcessSymbol, application);
        }

        internal void RemoveProcess(CommunicationID id,string instanceId)
        {
            if (!processTable.ContainsKey(id) || processTable[id] == null || processTable[id].Count < 1)
                return;

            // Matches by instance ID only within the given ID's list. An emptied list stays in the
            // table.
            processTable[id].RemoveAll(ii => ii.CurrentProcessInstanceID == instanceId);
        }

        internal ApplicationInfo[] GetAllProcessInstances()
        {
            List<ApplicationInfo> ret = new List<ApplicationInfo>();

            foreach (var item in processTable.Values)
            {
                // Null and empty lists contribute nothing.
                if (item == null || item.Count < 1)
                    continue;

                ret.AddRange(item);
            }

            return ret.ToArray();
        }

        internal ApplicationInfo GetProcessInstanceByID(string instanceID)
        {
            // Returns the first match found across all IDs, in dictionary enumeration order, or
            // null if none matches.
            foreach (var item in processTable.Values)
            {
                foreach (var app in item)
                {
                    if (app.CurrentProcessInstanceID == instanceID)
                        return app;
                }
            }

            return null;
        }

        #endregion
    }
}
