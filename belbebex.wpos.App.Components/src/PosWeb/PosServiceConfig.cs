using System.Configuration;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 云服务地址与动作名。地址 = PosHome + PosServicePort + 路径；每一项都可由同名 app setting 改写，
    /// 默认指向本机的云服务替身 (stubs/CloudService, 127.0.0.1:8700)。
    /// StartingUtil.InitializeSystemInfo 会用系统配置里的 ServerHostName 覆盖 PosHome/PosPicHome/PosServicePort。
    /// </summary>
    public static class PosServiceConfig
    {
        public static string PosHome = Setting("PosHome", "http://127.0.0.1:");
        public static string PosServicePort = Setting("PosServicePort", "8700");
        public static string PosPicHome = Setting("PosPicHome", "http://127.0.0.1:8700/pic/");

        public static readonly string PosUpload = Setting("PosUpload", "upload");
        public static readonly string PosCheck = Setting("PosCheck", "check");
        public static readonly string PosDownload = Setting("PosDownload", "download");
        public static readonly string PosSimuDownload = Setting("PosSimuDownload", "simuDownload");
        public static readonly string PosChange = Setting("PosChange", "change");

        public static string PosTokenUrl { get { return Url("PosTokenUrl", "/oauth/token"); } }
        public static string PosApiDataUrl { get { return Url("PosApiDataUrl", "/api/data"); } }
        public static string PosApiMessageUrl { get { return Url("PosApiMessageUrl", "/api/message"); } }
        public static string PosApiVersionCheckUrl { get { return Url("PosApiVersionCheckUrl", "/api/version"); } }
        public static string PosServices { get { return Url("PosServices", "/api/proxy"); } }
        public static string AutoPull { get { return Url("AutoPull", "/api/proxy"); } }
        public static string PosPayUrl { get { return Url("PosPayUrl", "/api/pay"); } }
        public static string PosBranchUrl { get { return Url("PosBranchUrl", "/api/branch"); } }
        public static string PosSetUrl { get { return Url("PosSetUrl", "/api/set"); } }
        public static string PosVipUrl { get { return Url("PosVipUrl", "/api/vip"); } }
        public static string RsaUrl { get { return Url("RsaUrl", "/api/rsa"); } }
        public static string SmsUrl { get { return Url("SmsUrl", "/api/sms"); } }
        public static string PosConfig { get { return Url("PosConfig", "/api/posConfig"); } }
        public static string QryVipByIdUrl { get { return Url("QryVipByIdUrl", "/o2o/qryVipById"); } }
        public static string QryStoreRuleUrl { get { return Url("QryStoreRuleUrl", "/o2o/qryStoreRule"); } }
        public static string UploadVipGlideUrl { get { return Url("UploadVipGlideUrl", "/o2o/uploadVipGlide"); } }
        public static string SaveTakeoutOrderByTelPosUrl { get { return Url("SaveTakeoutOrderByTelPosUrl", "/o2o/saveTakeoutOrderByTelPOS"); } }
        public static string ListOrderInfoByTelPosUrl { get { return Url("ListOrderInfoByTelPosUrl", "/o2o/listOrderInfoByTelPOS"); } }
        public static string ShowOrderDetailByTelPosUrl { get { return Url("ShowOrderDetailByTelPosUrl", "/o2o/showOrderDetailByTelPOS"); } }
        public static string ChangeOrderStatusByTelPosUrl { get { return Url("ChangeOrderStatusByTelPosUrl", "/o2o/changeOrderStatusByTelPOS"); } }
        public static string ChangePayStatusByTelPosUrl { get { return Url("ChangePayStatusByTelPosUrl", "/o2o/changePayStatusByTelPOS"); } }
        /// <summary>日志与数据库文件的上传 (HistLsBC.UploadFile)</summary>
        public static string PosLogUrl { get { return Url("PosLogUrl", "/gateway/log/console"); } }

        private static string Url(string name, string path)
        {
            return PosHome + PosServicePort + Setting(name, path);
        }

        private static string Setting(string name, string value)
        {
            return ConfigurationManager.AppSettings[name] ?? value;
        }
    }
}
