/*
 * Keeps the state of the current login session in one shared object that the rest of the program
 * reads and writes through static properties. That state covers the POS terminal, organization,
 * branch and tenant identity, keys, workflow and delivery flags, and cached order lists. Each
 * static property forwards to the single instance returned by GetInstance, so no setup call is
 * needed first. The first access creates the instance with the field defaults below, and every
 * later access sees values set by any earlier code.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OrderDal;

namespace allaZa.FrmOrderMainControl
{
    /**
     * 当前登录的用户信息
     * 
     */
    public class CurrUserLogin
    {
        /// <summary>
        /// String identity fields start as empty strings rather than null, so readers of PosCode,
        /// OrganCode and similar properties get "" before these are filled in.
        /// </summary>
        private string _lsNo = "";
        private string _posName = "";
        private string _posCode = "";
        /// <summary>
        /// Numeric ids start at -999 until a caller assigns them, so reading -999 from PosId or
        /// OragId means the setter has not run or was given -999.
        /// </summary>
        private int _posId = -999;
        private string _tenant = "";
        private string _tennatId = "";
        private string _organCode = "";
        private int _oragId = -999;
        private string _organName = "";
        private string _isFirst = "";
        /// <summary>
        /// Mstep starts at "交易" and Bussiness at "1"; these are the values seen until a caller
        /// assigns others.
        /// </summary>
        private string _mStep = "交易";
        private bool _isSupply = false;
        private string _bussiness = "1";
        private string _secretKey = "";
        private string _authcard = "";
        private int _nBindingStatus = 0;
        /// <summary>
        /// Manual sending starts enabled and printing after receipt starts disabled, so a session
        /// that never sets them gets this behaviour.
        /// </summary>
        private bool _sendIsByHand = true;
        private bool _isPrintAfterRecive = false;
        /// <summary>
        /// Unlike the other fields, these three are public, so they can be used directly on the
        /// instance as well as through the static isZBPeiSong, isMTPeiSong and timerPeiSong
        /// properties; both routes reach the same storage.
        /// </summary>
        public bool _isZBPeiSong = false;
        public bool _isMTPeiSong = false;
        /// <summary>
        /// Stays -1 until timerPeiSong is assigned.
        /// </summary>
        public int _timerPeisong = -1;

        private string _brachCode = "";
        private string _branchName = "";

        private string _lastClerkName = "";
        /// <summary>
        /// Description and CurrReadAllOpt start as null, not empty, so callers must check for null
        /// before using them.
        /// </summary>
        private string _description = null;
        private ReadAllOpt _readAllOpt = null;
        public static bool isPrintAfterRecive
        {
            get { return CurrUserLogin.GetInstance()._isPrintAfterRecive; }
            set { CurrUserLogin.GetInstance()._isPrintAfterRecive = value; }
        }
        public static bool sendIsByHand
        {
            get { return CurrUserLogin.GetInstance()._sendIsByHand; }
            set { CurrUserLogin.GetInstance()._sendIsByHand = value; }
        }

        public static bool isZBPeiSong
        {
            get { return CurrUserLogin.GetInstance()._isZBPeiSong; }
            set { CurrUserLogin.GetInstance()._isZBPeiSong = value; }
        }
        public static bool isMTPeiSong
        {
            get { return CurrUserLogin.GetInstance()._isMTPeiSong; }
            set { CurrUserLogin.GetInstance()._isMTPeiSong = value; }
        }

        public static int timerPeiSong
        {
            get { return CurrUserLogin.GetInstance()._timerPeisong; }
            set { CurrUserLogin.GetInstance()._timerPeisong = value; }
        }

        public static string SecretKey
        {
            get { return CurrUserLogin.GetInstance()._secretKey; }
            set { CurrUserLogin.GetInstance()._secretKey = value; }
        }
        public static string AuthCard
        {
            get { return CurrUserLogin.GetInstance()._authcard; }
            set { CurrUserLogin.GetInstance()._authcard = value; }
        }
        public static int nBindingStatus
        {
            get { return CurrUserLogin.GetInstance()._nBindingStatus; }
            set { CurrUserLogin.GetInstance()._nBindingStatus = value; }
        }

        public static string Mstep
        {
            get { return CurrUserLogin.GetInstance()._mStep; }
            set { CurrUserLogin.GetInstance()._mStep = value; }
        }
        public static bool IsSupply
        {
            get { return CurrUserLogin.GetInstance()._isSupply; }
            set { CurrUserLogin.GetInstance()._isSupply = value; }
        }
        public static string LastClerkName
        {
            get { return CurrUserLogin.GetInstance()._lastClerkName; }
            set { CurrUserLogin.GetInstance()._lastClerkName = value; }
        }
        public static string Description
        {
            get { return CurrUserLogin.GetInstance()._description; }
            set { CurrUserLogin.GetInstance()._description = value; }
        }
        public static ReadAllOpt CurrReadAllOpt
        {
            get { return CurrUserLogin.GetInstance()._readAllOpt; }
            set { CurrUserLogin.GetInstance()._readAllOpt = value; }
        }
        /// <summary>
        /// The order lists are not created here, so PosOrderInfos and PosOrderDetails return null
        /// until a caller assigns a list. The getter hands back that same list object, so items
        /// added through it are seen by every other reader.
        /// </summary>
        private List<PosOrderInfo> _posOrderInfo = null;
        public static List<PosOrderInfo> PosOrderInfos
        {
            get { return CurrUserLogin.GetInstance()._posOrderInfo; }
            set { CurrUserLogin.GetInstance()._posOrderInfo = value; }
        }


        private List<PosOrderDetail> _posOrderDetails = null;
        public static List<PosOrderDetail> PosOrderDetails
        {
            get { return CurrUserLogin.GetInstance()._posOrderDetails; }
            set { CurrUserLogin.GetInstance()._posOrderDetails = value; }
        }

        /**
         * 机构id
         * 
         **/ 
        public static int OragId
        {
            // Because each access goes through GetInstance, assigning OragId = 12 in one form and
            // reading OragId in another returns 12.
            get { return CurrUserLogin.GetInstance()._oragId; }
            set { CurrUserLogin.GetInstance()._oragId = value; }
        }
        /**
         * 机构代码
         * 
         **/
        public static string OrganCode
        {
            get { return CurrUserLogin.GetInstance()._organCode; }
            set { CurrUserLogin.GetInstance()._organCode = value; }
        }
        /**
         * 机构名称
         * 
         **/
        public static string OrganName
        {
            get { return CurrUserLogin.GetInstance()._organName; }
            set { CurrUserLogin.GetInstance()._organName = value; }
        }
        /**
         * pos机Id
         **/
        public static int PosId
        {
            get { return CurrUserLogin.GetInstance()._posId; }
            set { CurrUserLogin.GetInstance()._posId = value; }
        }
        /**
         * pos机编号
         */
        public static string PosCode
        {
            get { return CurrUserLogin.GetInstance()._posCode; }
            set { CurrUserLogin.GetInstance()._posCode = value; }
        }

        /*
         * pos机所属品牌
         */
        public static string PosTenant
        {
            get { return CurrUserLogin.GetInstance()._tenant; }
            set { CurrUserLogin.GetInstance()._tenant = value; }
        }

        /*
         * pos机所属品牌ID
         */
        public static string PosTenantId
        {
            get { return CurrUserLogin.GetInstance()._tennatId; }
            set { CurrUserLogin.GetInstance()._tennatId = value; }
        }

        /**
         * 门店代码
         * 
         */
         public static string BranchCode
        {
            get { return CurrUserLogin.GetInstance()._brachCode; }
            set { CurrUserLogin.GetInstance()._brachCode = value; }
        }

        /**
         * 门店名称
         * 
         */
        public static string BranchName
        {
            get { return CurrUserLogin.GetInstance()._branchName; }
            set { CurrUserLogin.GetInstance()._branchName = value; }
        }
        
        public static string IsFirst
        {
            get { return CurrUserLogin.GetInstance()._isFirst; }
            set { CurrUserLogin.GetInstance()._isFirst = value; }

        }
        /**
         * 业务类型
         */
        public static string Bussiness
        {
            get { return CurrUserLogin.GetInstance()._bussiness; }
            set { CurrUserLogin.GetInstance()._bussiness = value; }
        }
        /**
         * pos机名称
         */
        public static string PosName
        {
            get { return CurrUserLogin.GetInstance()._posName; }
            set { CurrUserLogin.GetInstance()._posName = value; }
        }

        /// <summary>
        /// Holds the only instance the static properties use; it stays null until the first call to
        /// GetInstance.
        /// </summary>
        private static CurrUserLogin _instance = null;

        /// <summary>
        /// 获取CurrUserLogin类的唯一实例
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static CurrUserLogin GetInstance()
        {
            // With MethodImplOptions.Synchronized on a static method, the runtime locks on the
            // type while the method runs, so two threads making the first call at once cannot both
            // see null and create two instances.
            if (_instance == null)
            {
                // Created once and not replaced or cleared anywhere in this class, so assigned
                // values persist for the life of the process.
                _instance = new CurrUserLogin();
            }
            return _instance;
        }

    }
}
