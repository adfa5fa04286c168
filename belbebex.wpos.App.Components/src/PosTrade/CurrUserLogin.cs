/*
 * Keeps the point-of-sale session state in one shared object: the terminal, tenant, organization
 * and branch identity, the operating mode, the current trade, order and product lists, and the
 * payment history. Each static property forwards to GetInstance(), which creates that object on
 * first use, so a value written from one form is read by every other caller. Until something
 * assigns them, id fields hold -999, most strings are empty, and the list and object fields are
 * null. A separately created shortcut list and a helper that reports the caller's source file and
 * line complete the class.
 */
using belbebex.wpos.App.Common;
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosPayOut.Info;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 当前用户登录信息
    /// </summary>
    public class CurrUserLogin
    {
        #region 私有变量
        /// <summary>
        /// These initial values are what the static properties return before any assignment. Ids
        /// start at -999 and strings start empty, so callers reading before login get these values,
        /// not null.
        /// </summary>
        private string _lsNo = "";
        private string _posName = "";
        private string _posCode = "";
        private int _posId = -999;
        private string _tenant = "";
        private string _tennatId = "";

        private string _organCode = "";
        private int _oragId = -999;
        private string _organName = "";
        private int _storeID = -999;
        private string _storeCode = "";
        private string _storename = "";

        private string _isFirst = "";
        /// <summary>
        /// The step starts as "交易". The copy field starts empty and is stored separately, so
        /// assigning one never changes the other.
        /// </summary>
        private string _mStep = "交易";
        private string _mStepCopy = "";
        /// <summary>
        /// Both mode strings default to "1" but are stored independently, so setting Bussiness
        /// leaves CurPosbissiness unchanged and vice versa.
        /// </summary>
        private string _bussiness = "1";
        private string _secretKey = "";
        private string _authcard = "";
        /// <summary>
        /// This is a plain static field that does not go through the shared instance, and it is
        /// unrelated to the _tennatId field behind PosTenantId.
        /// </summary>
        public static string temPosTenantId = "";
        private int _branchId = -999;
        private string _brachCode = "";
        private string _branchName = "";
        private string _lastClerkName = "";
        private string _curPosbissiness = "1";
        #endregion
        #region 构造函数

        /// <summary>
        /// The shared instance is assigned only inside GetInstance. Because the constructor is
        /// public, any object built directly with new is separate from it and is ignored by all the
        /// static properties.
        /// </summary>
        static CurrUserLogin _instance = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CurrUserLogin() { }

        #endregion


        /// <summary>
        /// Each static property calls GetInstance on both get and set, so every single access takes
        /// the synchronized lock. A read followed by a write is still two separate locked calls,
        /// not one atomic step.
        /// </summary>
        public static string SecretKey
        {
            get { return GetInstance()._secretKey; }
            set { GetInstance()._secretKey = value; }
        }

        public static string AuthCard
        {
            get { return GetInstance()._authcard; }
            set { GetInstance()._authcard = value; }
        }

        public static string Mstep
        {
            get { return GetInstance()._mStep; }
            set { GetInstance()._mStep = value; }
        }

        public static string MstepCopy
        {
            get { return GetInstance()._mStepCopy; }
            set { GetInstance()._mStepCopy = value; }
        }

        /// <summary>
        /// The backing field is declared further down and defaults to false.
        /// </summary>
        public static bool IsSupply
        {
            get { return GetInstance()._isSupply; }
            set { GetInstance()._isSupply = value; }
        }

        /// <summary>
        /// 上次的收银员姓名
        /// </summary>
        public static string LastClerkName
        {
            get { return GetInstance()._lastClerkName; }
            set { GetInstance()._lastClerkName = value; }
        }


        /// <summary>
        /// 当前订单信息
        /// </summary>
        public static List<RetailProdInfo> CurrRetailProdInfo
        {
            // The getter returns the stored list reference itself. Adding to or removing from the
            // returned list changes the shared state without calling the setter, and the value is
            // null until some caller assigns a list.
            get { return GetInstance()._retailProdInfo; }
            set { GetInstance()._retailProdInfo = value; }
        }

        /// <summary>
        /// 当前日结订单信息
        /// </summary>
        public static string Description
        {
            get { return GetInstance()._description; }
            set { GetInstance()._description = value; }
        }
        /// <summary>
        /// 换行操作后的原始数据
        /// </summary>
        public static string newDescription
        {
            // Stored separately from Description, so assigning one does not update the other.
            get { return GetInstance()._newdescription; }
            set { GetInstance()._newdescription = value; }
        }
        /// <summary>
        /// 获取当前的读全选项
        /// </summary>
        public static ReadAllOpt CurrReadAllOpt
        {
            get { return GetInstance()._readAllOpt; }
            set { GetInstance()._readAllOpt = value; }
        }
        /// <summary>
        /// 是否生成外卖订单
        /// </summary>
        public static bool IsLaunchWaiMai
        {
            get { return GetInstance()._IsLaunchWaiMai; }
            set { GetInstance()._IsLaunchWaiMai = value; }
        }

        /// <summary>
        /// 是否开启汇总策略
        /// </summary>
        public static bool IsPlusOrMin
        {
            get { return GetInstance()._IsPlusOrMin; }
            set { GetInstance()._IsPlusOrMin = value; }
        }

        /// <summary>
        /// 当前交易全部信息
        /// </summary>
        public static CurrTradeInfo CurrSaleTradeInfo
        {
            // Holds the same object reference that callers pass in, so changes made through that
            // reference elsewhere are visible here.
            get { return GetInstance()._currTradeInfo; }
            set { GetInstance()._currTradeInfo = value; }
        }


        /// <summary>
        /// 当前订单信息
        /// </summary>
        public static List<PosOrderInfo> PosOrderInfos
        {
            get { return GetInstance()._posOrderInfo; }
            set { GetInstance()._posOrderInfo = value; }
        }

        /// <summary>
        /// 当前订单明细信息
        /// </summary>
        public static List<PosOrderDetail> PosOrderDetails
        {
            get { return GetInstance()._posOrderDetails; }
            set { GetInstance()._posOrderDetails = value; }
        }

        /// <summary>
        /// 历史记录支付信息
        /// </summary>
        public static List<HistLsPayDetailEntityInfo> CurrHistLsPayDetailEntityInfo
        {
            get { return GetInstance()._currHistLsPayDetailEntityInfo; }
            set { GetInstance()._currHistLsPayDetailEntityInfo = value; }
        }
        /// <summary>
        /// 旧的历史记录支付信息
        /// </summary>
        public static List<HistLsPayDetailEntityInfo> OldCurrHistLsPayDetailEntityInfo
        {
            // This is its own field and not a copy of CurrHistLsPayDetailEntityInfo. Assigning the
            // current list does not fill this one, and it stays null until it is set explicitly.
            get { return GetInstance()._oldcurrHistLsPayDetailEntityInfo; }
            set { GetInstance()._oldcurrHistLsPayDetailEntityInfo = value; }
        }

        /// <summary>
        /// 当前机构id
        /// </summary>
        public static int OragId
        {
            // Returns -999 until it is assigned.
            get { return GetInstance()._oragId; }
            set { GetInstance()._oragId = value; }
        }
        /// <summary>
        /// 当前组织编号
        /// </summary>
        public static string OrganCode
        {
            get { return GetInstance()._organCode; }
            set { GetInstance()._organCode = value; }
        }

        /// <summary>
        /// 当前组织名称
        /// </summary>
        public static string OrganName
        {
            get { return GetInstance()._organName; }
            set { GetInstance()._organName = value; }
        }



        /// <summary>
        /// 当前pos机器id
        /// </summary>
        public static int PosId
        {
            get { return GetInstance()._posId; }
            set { GetInstance()._posId = value; }
        }
        /// <summary>
        /// 当前pos机器编号
        /// </summary>
        public static string PosCode
        {
            get { return GetInstance()._posCode; }
            set { GetInstance()._posCode = value; }
        }
        /// <summary>
        /// 当前租户
        /// </summary>
        public static string PosTenant
        {
            get { return GetInstance()._tenant; }
            set { GetInstance()._tenant = value; }
        }
        /// <summary>
        /// 当前租户id
        /// </summary>
        public static string PosTenantId
        {
            // Backed by _tennatId, which starts as an empty string.
            get { return GetInstance()._tennatId; }
            set { GetInstance()._tennatId = value; }
        }



        /// <summary>
        /// 分店id
        /// </summary>
        public static int BranchId
        {
            // Like PosId and OragId, this returns -999 until it is assigned.
            get { return GetInstance()._branchId; }
            set { GetInstance()._branchId = value; }
        }

        /// <summary>
        /// 当前运营模式1销售，2营业
        /// </summary>
        public static string CurPosbissiness
        {
            get { return GetInstance()._curPosbissiness; }
            set { GetInstance()._curPosbissiness = value; }
        }

        /// <summary>
        /// 分店编号
        /// </summary>
        public static string BranchCode
        {
            get { return GetInstance()._brachCode; }
            set { GetInstance()._brachCode = value; }
        }
        /// <summary>
        /// 当前分店名称
        /// </summary>
        public static string BranchName
        {
            get { return GetInstance()._branchName; }
            set { GetInstance()._branchName = value; }
        }

        /// <summary>
        /// 美团Token
        /// </summary>
        public static string MeiTuanToken
        {
            // Unlike the string fields in the private-variable region, the token and mode fields
            // have no initializer, so these getters return null until they are set.
            get { return GetInstance()._meituantoken; }
            set { GetInstance()._meituantoken = value; }
        }

        /// <summary>
        /// 美团外卖运营模式
        /// </summary>
        public static string MeiTuanBusiness
        {
            get { return GetInstance()._meituanbusiness; }
            set { GetInstance()._meituanbusiness = value; }
        }

        public static string IsFirst
        {
            get { return GetInstance()._isFirst; }
            set { GetInstance()._isFirst = value; }
        }

        /// <summary>
        /// 营业模式
        /// </summary>
        public static string Bussiness
        {
            get { return GetInstance()._bussiness; }
            set { GetInstance()._bussiness = value; }
        }

        /// <summary>
        /// 当前的pos按键名称
        /// </summary>
        public static string PosName
        {
            get { return GetInstance()._posName; }
            set { GetInstance()._posName = value; }
        }

        /// <summary>
        /// Stays null until a caller sets it, so code reading cashier rights before that gets null.
        /// </summary>
        private CashierRight _currentCashierRight;
        public static CashierRight CurrentUserRight
        {
            get { return GetInstance()._currentCashierRight; }
            set { GetInstance()._currentCashierRight = value; }
        }

        /// <summary>
        /// The fields from here down have no initializers. Bools default to false and reference
        /// types default to null.
        /// </summary>
        private bool _isSupply;

        /// <summary>
        ///获取当前美团Token
        /// </summary>
        private string _meituantoken;

        /// <summary>
        /// 获取当前的美团模式
        /// </summary>
        private string _meituanbusiness;

        /// <summary>
        /// 初始化零售商品信息参数
        /// </summary>
        private List<RetailProdInfo> _retailProdInfo;


        /// <summary>
        /// 初始化日结订单
        /// </summary>
        private string _description;
        /// <summary>
        /// Holds the text kept through the newDescription property, separate from _description.
        /// </summary>
        private string _newdescription;

        /// <summary>
        /// Null until it is assigned through CurrReadAllOpt.
        /// </summary>
        private ReadAllOpt _readAllOpt;

        /// <summary>
        /// 当前交易全部信息
        /// </summary>
        private CurrTradeInfo _currTradeInfo;

        /// <summary>
        /// Both flags default to false.
        /// </summary>
        private bool _IsLaunchWaiMai;

        private bool _IsPlusOrMin;

        /// <summary>
        /// bom打印
        /// </summary>
        private List<PosOrderInfo> _posOrderInfo;

        /// <summary>
        /// Read and written through PosOrderDetails, and null until it is assigned.
        /// </summary>
        private List<PosOrderDetail> _posOrderDetails;

        /// <summary>
        /// Read and written through CurrHistLsPayDetailEntityInfo, and null until it is assigned.
        /// </summary>
        private List<HistLsPayDetailEntityInfo> _currHistLsPayDetailEntityInfo;

        /// <summary>
        /// 旧的历史记录支付信息
        /// </summary>
        private List<HistLsPayDetailEntityInfo> _oldcurrHistLsPayDetailEntityInfo;

        public static RetailListProdView CurrRetailListProdView
        {
            get { return GetInstance()._retailListProdView; }
            set { GetInstance()._retailListProdView = value; }
        }
        /// <summary>
        /// A reference to the product list view, shared through CurrRetailListProdView and null
        /// until it is assigned.
        /// </summary>
        private RetailListProdView _retailListProdView;

        #region 当前用户登录信息
        /// <summary>
        /// 当前用户登录信息
        /// </summary>
        /// <returns>当前用户登录信息</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static CurrUserLogin GetInstance()
        {
            // MethodImplOptions.Synchronized on a static method locks on the type, so two threads
            // making the first call cannot both see null and create two instances.
            if (_instance == null)
            {
                _instance = new CurrUserLogin();
            }
            return _instance;
        }
        #endregion

        /// <summary>
        /// Kept in its own static field rather than on the shared instance, so it exists
        /// independently of the session state.
        /// </summary>
        static ShortCutList _shortlist = null;

        #region 用户习惯的快捷键
        /// <summary>
        /// 用户习惯的快捷键
        /// </summary>
        /// <returns>用户习惯的快捷键</returns>
        public static ShortCutList shortCutList()
        {
            // Created on the first call, and the same object is returned on every later call. This
            // method has no Synchronized attribute.
            if (_shortlist == null)
            {
                _shortlist = new ShortCutList();
            }
            return _shortlist;
        }
        #endregion

        /// <summary>
        /// Builds a text with the calling code's file name and line number, and can also show it in
        /// a message box.
        /// </summary>
        public static string GetFileNameAndLineNum(IWin32Window owner = null, bool show = false)
        {
            // Skipping one frame drops this method's own frame, so frame 0 is the caller. Passing
            // true asks .NET for file and line data, which is available only when debug symbols
            // exist; without them the file name is null and the line is 0.
            var st = new StackTrace(1, true);

            string str = "";
            str += "当前文件名为：" + st.GetFrame(0).GetFileName() + "\r\n";
            str += " 当前行号为" + st.GetFrame(0).GetFileLineNumber();

            // The message box is shown only when show is true. A given owner is passed to the
            // overload that takes a window, and otherwise the owner-less overload is used.
            if (show == true)
            {
                if (owner == null)
                    UserDefined.MessageBox.MetroMessageBox.Show(str, 300);
                else
                    UserDefined.MessageBox.MetroMessageBox.Show(owner, str, 300);
            }
            // The text is returned whether or not it was displayed.
            return str;

        }


    }
}
