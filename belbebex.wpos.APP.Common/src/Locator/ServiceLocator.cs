/*
 * Keeps one process-wide ServiceLocator that holds the POS session state: current system, user,
 * application, task, settings, databases, open transactions, price and point rules, and the
 * registered communication ID. Each piece is reached through a static member that calls
 * GetInstance. The class also serves as a small object factory: SetInstanceToMem queues objects
 * per type, and GetInstance<T> hands out a queued object first, then a new instance of the type
 * mapped in defaultTable, then a new T. The non-generic GetInstance creates the singleton with
 * only the operation and transaction tables, and Init adds the factory tables the first time a
 * generic member runs. FormController, the default IController, opens WinForms forms either
 * modally or modelessly.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Collections;
using belbebex.wpos.App.Common.UserManagement;
using belbebex.wpos.App.Common.DBManagement;
using belbebex.wpos.App.Common.AccessControl;
using belbebex.wpos.App.Common.Strategy;
using belbebex.wpos.App.Common.AppManagement;
using belbebex.wpos.App.Common.MachineSettings;
using belbebex.wpos.App.Common.GlobalSettings;
using belbebex.wpos.App.Common.SystemSettings;
using belbebex.wpos.App.Util.Query;
using System.Net;

namespace belbebex.wpos.App.Common.Locator
{
    /// <summary>的ServiceLocator会将不同对象的类型和这些对象
    /// 的实例以一个Key和Value的方式存放起来，我们再通过这个类型
    /// 将对着的实例返回。
    /// </summary>
    public class ServiceLocator
    {

        /// <summary>
        /// ServiceLocator的实例
        /// </summary>
        private static ServiceLocator instance;

        
        /// <summary>
        /// Maps an interface to the concrete type GetInstance&lt;T&gt; creates when nothing is
        /// queued for it. Init fills it with two entries: IController to FormController and
        /// ICommunicationFacade to CommunicationFacade.
        /// </summary>
        private Dictionary<Type, Type> defaultTable;
        
        /// <summary>
        /// 存储某类型的对像队列的表
        /// </summary>
        private Dictionary<Type, Queue> objectTable;

        /// <summary>
        /// Default database在进行数据库操作的时候，如果没有显示
        /// 得到得到数据库连接对象，则调用该数据库对像。
        /// </summary>
        private DatabaseInfo defaultDB;

        /// <summary>
        /// 存储一系统的数据库表
        /// </summary>
        private Dictionary<string, DatabaseInfo> dbList;

        /// <summary>
        /// 当前Process的唯一通信 ID
        /// </summary>
        private CommunicationID currentProcessCommunicationID;

        private Dictionary<int, WXMutex> lockTableForInterlinearColumn;

        /// <summary>
        /// 保存Operation的列表
        /// </summary>
        private Dictionary<OperationType, OperationInfo> operationTable;

        /// <summary>
        /// 保存当前事务每个数据库事务
        /// </summary>
        private Dictionary<Guid, DbTransaction> transactionTable;

        /// <summary>
        /// Set by SetPriceRule and read by GetPriceRule; it is null until set, and pointRule
        /// behaves the same way.
        /// </summary>
        private IRules priceRule;
        

        /// <summary>
        /// 积分规则
        /// </summary>
        private IRules pointRule;

        


        /// <summary>
        /// 当前应用系统对象
        /// </summary>
        private SystemInfo currentSystem;

        /// <summary>
        /// 当前登录用户对象
        /// </summary>
        private UserInfo currentUser;

        private UserProfileInfo currentUserProfile;

        /// <summary>
        /// 当前正在运营的应用
        /// </summary>
        private ApplicationInfo currentApp;

        /// <summary>
        /// 当前正在进行的操作
        /// </summary>
        private TaskInfo task;

        /// <summary>
        /// 当前消息发送者的SessionFactory。
        /// 不用ThreadStorage的原因是，不同的应用程序（不同的进程）
        /// 之间可能需要进行数据交换，数据交换是一个双向的过程，要求响应
        /// 者能够对发送者的Session对象进行数据存取操作，而ThreadStorage
        /// 之存在于相同进程的空间中。
        /// </summary>
        private SessionFactory sessionFactory;

        /// <summary>
        /// Machine setting
        /// </summary>
        private MachineSettingInfo machineSetting;

        /// <summary>
        /// Global setting
        /// </summary>
        private GlobalSettingInfo globalSetting;

        /// <summary>
        /// User defined system setting
        /// </summary>
        private SystemSettingsInfo systemSettings;
        private CustomSettingInfo customSettings;
        /// <summary>
        /// Both GetInstance methods carry this attribute, which locks on the type for static
        /// methods, so calls to them run one at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]//确保进程安全的方法特性
        /// <summary>用静态方法来创建ServiceLocator的实力
        /// </summary>
        public static ServiceLocator GetInstance()
        {
            // The instance is created on the first call, and later calls return that same object.
            if (instance == null)
            {
                instance = new ServiceLocator();
                // The operation and transaction tables are created here because static accessors
                // read them straight after this call; objectTable and defaultTable are left null
                // until the generic overload, SetInstanceToMem or ResetCache runs Init.
                instance.operationTable = new Dictionary<OperationType, OperationInfo>(20);
                instance.transactionTable = new Dictionary<Guid, DbTransaction>();
            }

            return instance;
        }

        /// <summary>
        /// Shares the type lock with GetInstance() and resolves T in the order of the branches
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static T GetInstance<T>()
        {
            // A null objectTable means the instance came from the non-generic GetInstance; it is
            // kept with what was stored on it (application, user, settings) and its tables are set up.
            if (instance == null || instance.objectTable == null)
            {
                if (instance == null) instance = new ServiceLocator();
                instance.Init<T>();
            }

            // A queued object wins. After SetInstanceToMem<ICommunicationFacade>(mock), the next
            // GetInstance<ICommunicationFacade>() returns mock and the one after it returns a new
            // CommunicationFacade, because Dequeue drops the emptied queue.
            if (instance.objectTable.ContainsKey(typeof(T)))
            {

                return instance.Dequeue<T>();
            }
            else if (instance.defaultTable.ContainsKey(typeof(T)))
            {
                Type type = instance.defaultTable[typeof(T)];
                // A mapped type is created anew on each call through its parameterless
                // constructor, and nothing is cached.
                return (T)Activator.CreateInstance(type);
            }
            else
            {
                // T needs a public parameterless constructor; an interface or abstract type that
                // is missing from defaultTable throws here.
                return Activator.CreateInstance<T>();
            }


        }

        /// <summary>
        /// 初始化一个个ObjectTable的队列
        /// </summary>
        public void ResetCache<T>() 
        {
            if (instance == null || instance.objectTable == null)
            {
                if (instance == null) instance = new ServiceLocator();
                instance.Init<T>();
            }
            // This runs after any Init, so the table always ends up empty. Queued objects of every
            // type are dropped, not only those of T, while defaultTable and the other tables stay.
            instance.objectTable = new Dictionary<Type, Queue>();
            
        }

        /// <summary>
        /// 往ServiceLocator中加入某类型的单个对象
        /// </summary>
        public void SetInstanceToMem<T>(T obj)
        {
            if (instance == null || instance.objectTable == null)
            {
                if (instance == null) instance = new ServiceLocator();
                instance.Init<T>();
            }
           
            // The object is keyed by the T given here, so SetInstanceToMem<IController>(x) is
            // found only by GetInstance<IController>(), never by GetInstance<FormController>().
            // Objects of one type come back in the order they were queued.
            instance.Enqueue<T>(obj);
        }

        /// <summary>
        /// Each accessor goes through GetInstance, which creates the singleton if needed, so a read
        /// before any set returns null instead of throwing.
        /// </summary>
        public static SystemInfo CurrentSystemInfo
        {
            get
            {
                return (ServiceLocator.GetInstance()).currentSystem;
            }
            set
            {
                (ServiceLocator.GetInstance()).currentSystem = value;
            }
        }

        /// <summary>当前登陆用户
        /// </summary>
        public static UserInfo CurrentUser
        {
            get
            {
                return ServiceLocator.GetInstance().currentUser;
            }
            set
            {
                ServiceLocator.GetInstance().currentUser = value;
            }
        }

        public static UserProfileInfo CurrentUserProfile
        {
            get
            {
                return ServiceLocator.GetInstance().currentUserProfile;
            }
            set
            {
                ServiceLocator.GetInstance().currentUserProfile = value;
            }
        }

        /// <summary>当前执行的应用程序
        /// </summary>
        public static ApplicationInfo CurrentApplication
        {
            get
            {
                return ServiceLocator.GetInstance().currentApp;
            }
            set
            {
                ServiceLocator.GetInstance().currentApp = value;
            }
        }

        /// <summary>当前正在进行的操作：这是一个最具体的当前操作状态信息
        /// </summary>
        public static TaskInfo CurrentTask
        {
            get
            {
                return ServiceLocator.GetInstance().task;

            }
            set
            {
                ServiceLocator.GetInstance().task = value;
            }

        }

        /// <summary>是否为网络操作
        /// </summary>
        public static bool OnlineMode { get; set; }

        /// <summary>请求用户Session信息
        /// </summary>
        public static Guid RequestUserID { get; set; }

        /// <summary>
        /// This property and the other auto-properties around it are static fields of the class
        /// itself, kept apart from the singleton; they never call GetInstance.
        /// </summary>
        public static string TokenCode { get; set; }

        public static CookieContainer TempCookie { get; set; }
        /// <summary>当前企业Code
        /// </summary>
        public static String CurrentEnterpriseFlag { get; set; }
         /// <summary>当前企业对象
        /// </summary>
        public static EnterpriseInfo CurrentEnterprise { get; set; }
        /// <summary>当前企业列表
        /// </summary>
        public static List<EnterpriseInfo> CurrentEnterprises { get; set; }

        /// <summary>当前计算机
        /// </summary>
        public static ComputerInfo CurrentComputer { get; set; }
       
        /// <summary>注册默认的数据库
        /// </summary>
        /// <param name="defaultDB"></param>
        public static void RegisterDefaultDB(DatabaseInfo defaultDB)
        {
            (GetInstance()).defaultDB = defaultDB;
        }

        /// <summary>得到默认的数据库
        /// </summary>
        public static DatabaseInfo DefaultDB
        {
            get
            {
                return (GetInstance()).defaultDB;
            }
        }

        /// <summary>在服务定位器中注册数据库列表
        /// </summary>
        /// <param name="dbList"></param>
        public static void RegisterDBList(Dictionary<string, DatabaseInfo> dbList)
        {
            (GetInstance()).dbList = dbList;
        }

        /// <summary>根据数据库名称得到数据
        /// </summary>
        /// <param name="dbName"></param>
        public static DatabaseInfo GetDBInfoByName(string dbName)
        {
            // The lookup is lowered with the current culture, so dbList keys must be stored in
            // lower case. For example, GetDBInfoByName("Main") finds an entry keyed "main" but
            // never one keyed "Main".
            dbName = dbName.ToLower(System.Globalization.CultureInfo.CurrentCulture);
            // Returns null rather than throwing when no list has been registered or the name is
            // absent.
            if (GetInstance().dbList == null || !(GetInstance().dbList.ContainsKey(dbName))) return null;

            return (GetInstance().dbList)[dbName];
        }

        public static SessionFactory CurrentSessionFactory
        {
            get
            {
                return ServiceLocator.GetInstance().sessionFactory;
            }
            set
            {
                ServiceLocator.GetInstance().sessionFactory = value;
            }
        }

        /// <summary>根据事务的Guid得到事务对象
        /// </summary>
        /// <param name="transactionID"></param>
        public static DbTransaction GetTransaction(Guid transactionID)
        {
            // Reads instance directly instead of calling GetInstance, so the singleton must
            // already exist. An unregistered ID throws KeyNotFoundException.
            return instance.transactionTable[transactionID];
        }

        /// <summary>注册DbTransaction到ServiceLocator
        /// 
        /// </summary>
        /// <param name="transactionID"></param>
        /// <param name="transaction"></param>
        public static void SetTranasction(Guid transactionID, DbTransaction transaction)
        {
            (ServiceLocator.GetInstance()).transactionTable[transactionID] = transaction;
        }

        /// <summary>根据事务ID移除事务
        /// 
        /// </summary>
        /// <param name="transactionID"></param>
        public static void RemoveTransaction(Guid transactionID)
        {
            // An ID that is not registered is ignored.
            if ((ServiceLocator.GetInstance()).transactionTable.ContainsKey(transactionID))
            {
                (ServiceLocator.GetInstance()).transactionTable.Remove(transactionID);
            }
        }

        /// <summary>从系统中得到正在执行的价格规则
        /// 
        /// </summary>
        public static IRules GetPriceRule()
        {
            // Returns null until SetPriceRule has been called.
            return (ServiceLocator.GetInstance()).priceRule;
        }

        /// <summary>在ServiceLocator中设置价格规则
        /// 
        /// </summary>
        /// <param name="rule"></param>
        public static void SetPriceRule(IRules rule)
        {
            (ServiceLocator.GetInstance()).priceRule = rule;
        }

        /// <summary>从系统中得到正在执行的积分规则
        /// 
        /// </summary>
        public static IRules GetPointRule()
        {
            // Returns null until SetPointRule has been called.
            return (ServiceLocator.GetInstance()).pointRule;
        }

        /// <summary>在ServiceLocator中设置积分规则
        /// 
        /// </summary>
        /// <param name="rule"></param>
        public static void SetPointRule(IRules rule)
        {
            (ServiceLocator.GetInstance()).pointRule = rule;
        }

        /// <summary>根据OperationType得到OperationInfo对象
        /// 
        /// </summary>
        /// <param name="type"></param>
        public static OperationInfo GetOperation(OperationType type)
        {
            // The table starts empty and is filled through SetOperationTable, which replaces it;
            // asking for a type that is not in it throws KeyNotFoundException.
            return (ServiceLocator.GetInstance()).operationTable[type];
        }

        /// <summary>返回所有的操作组
        /// </summary>
        public static OperationInfo[] GetAllOperations()
        {
            if (!IsOperationTableInited()) OperationInfo.Initialize();
            return null;
        }

        /// <summary>用于初始化操作信息
        /// </summary>
        /// <param name="operationTable"></param>
        internal static void SetOperationTable(Dictionary<OperationType, OperationInfo> operationTable)
        {
            (GetInstance()).operationTable = operationTable;
        }

        /// <summary>
        /// 检测operation信息是否初始化
        /// </summary>
        internal static bool IsOperationTableInited()
        {
            return false;
        }

        /// <summary>Machine setting
        /// </summary>
        public static MachineSettingInfo MachineSetting
        {
            get
            {
                return (ServiceLocator.GetInstance()).machineSetting;
            }
            set
            {
                (ServiceLocator.GetInstance()).machineSetting = value;
            }
        }

        /// <summary>Global SystemSetting
        /// </summary>
        public static GlobalSettingInfo GlobalSetting
        {
            get
            {
                return (ServiceLocator.GetInstance()).globalSetting;
            }
            set
            {
                (ServiceLocator.GetInstance()).globalSetting = value;
            }
        }

        /// <summary>User defined system setting
        /// </summary>
        public static SystemSettingsInfo SystemSettings
        {
            get
            {
                return (ServiceLocator.GetInstance()).systemSettings;
            }
            set
            {
                (ServiceLocator.GetInstance()).systemSettings = value;
            }
        }

        public static CustomSettingInfo CustomSettings
        {
            get
            {
                return (ServiceLocator.GetInstance()).customSettings;
            }
            set
            {
                (ServiceLocator.GetInstance()).customSettings = value;
            }
        }

        /// <summary>在当前Process中注册Server
        /// </summary>
        /// <param name="communicationID"></param>
        public void RegisterServer(CommunicationID communicationID)
        {
            // Called by CommunicationFacade.RegisterServer after a successful registration. A
            // later call overwrites the ID, so the process keeps only one.
            this.currentProcessCommunicationID = communicationID;
        }

        /// <summary>得到当前Process的通信ID。注册通信ID是在Server起动之前确定的，
        /// 在通信的发送方请求当前Server的通信ID是一个只读的过程。
        /// </summary>
        public static CommunicationID RegisterServerID
        {
            get
            {
                // Returns whatever was last passed to RegisterServer, or the field's default value
                // before any registration.
                return ServiceLocator.GetInstance().currentProcessCommunicationID;
            }
        }

        /// <summary>获得DBList
        /// </summary>
        internal static Dictionary<string, DatabaseInfo> GetDBList()
        {
            // Returns the registered dictionary itself, so changes made through it are seen by
            // GetDBInfoByName.
            return ServiceLocator.GetInstance().dbList;
        }

        /// <summary>初始化表
        /// </summary>
        private void Init<T>() 
        {
            // defaultTable, objectTable and the lock table are replaced on every call, which
            // discards anything queued before.
            defaultTable = new Dictionary<Type, Type>();
            defaultTable.Add(typeof(IController), typeof(FormController));
            defaultTable.Add(typeof(ICommunicationFacade), typeof(CommunicationFacade));
            objectTable = new Dictionary<Type, Queue>();
            // The ?? keeps tables that GetInstance already created, so operations and transactions
            // registered before the first generic call survive Init.
            this.operationTable = this.operationTable ?? new Dictionary<OperationType, OperationInfo>(20);
            this.lockTableForInterlinearColumn = new Dictionary<int, WXMutex>();
            this.transactionTable = this.transactionTable ?? new Dictionary<Guid, DbTransaction>();
        }

        /// <summary>取出一个T类型的对象
        /// </summary>
        private T Dequeue<T>()
        {
            Type type = typeof(T);

            // Checked again here so that Dequeue returns default(T) for a type that has no queue.
            if (instance.objectTable.ContainsKey(typeof(T)))
            {
                Queue queue = objectTable[type];

                // When the last object is taken, the key is removed too. Later lookups then fall
                // through to defaultTable or Activator instead of dequeuing from an empty queue,
                // which would throw.
                if (queue.Count == 1)
                {
                    objectTable.Remove(type);
                }

                // Queue stores object, so the value is cast back to T; it was queued by Enqueue<T>
                // under the same typeof(T).
                return (T)queue.Dequeue();
            }

            return default(T);
        }

        /// <summary>往ObjectTable里加入对象
        /// </summary>
        /// <param name="obj"></param>
        private void Enqueue<T>(T obj)
        {
            Type type = typeof(T);

            if (instance.objectTable.ContainsKey(typeof(T)))
            {
                Queue queue = objectTable[type];
                queue.Enqueue(obj);
            }
            else
            {
                Queue queue = new Queue();
                queue.Enqueue(obj);
                // For the first object of a type, a new queue is created and registered under that
                // type.
                objectTable[type] = queue;
            }
        }


        /// <summary>
        /// The constructor is private, so only members of this class can create the singleton.
        /// </summary>
        private ServiceLocator() { }
    }//~End ServiceLocator

    /// <summary>
    /// FormController
    /// </summary>
    class FormController : IController
    {
        /// <summary>显示一个模态的FORM
        /// </summary>
        /// <param name="form"></param>
        public System.Windows.Forms.DialogResult ShowDialogForm(System.Windows.Forms.Form form)
        {
            // Blocks until the form closes, then returns the DialogResult the form set.
            return form.ShowDialog();
        }

        /// <summary>显示一个模态FORM
        /// </summary>
        /// <param name="form"></param>
        /// <param name="owner"></param>
        public System.Windows.Forms.DialogResult ShowDialogForm(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner)
        {
            // Works like the overload above, but with owner set as the owner window of the dialog.
            return form.ShowDialog(owner);
        } 

        public void ShowForm(System.Windows.Forms.Form form)
        {
            // Returns at once, and the form stays open alongside its caller.
            form.Show();
        }
    }//~End FormController
}
