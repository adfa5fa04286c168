using System;
using belbebex.wpos.APP.Common.AppManagement;

namespace belbebex.wpos.App.Common.AppManagement
{
    [Serializable()]
    public class SystemInfo
    {
        #region 外部传入的属性
        /// <summary>
        /// 外部描述的名称，由CreateWindow自动更新
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 当前系统版本，自动更新由程序内部，是内部和升级器进行通信的
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 需要支持的内部版本
        /// </summary>
        public string SupportVersion { get; set; }
        /// <summary>
        /// 发布系统的单位
        /// </summary>
        public SystemPublish Publish { get; set; }
        /// <summary>
        /// 是否检查更新，若不想服务器控制升级，则会设置
        /// </summary>
        public bool NeedCheck { get; set; }

        /// <summary>
        /// 版权所有
        /// </summary>
        public string CopyRight { get; set; }

        /// <summary>
        /// 下属产品
        /// </summary>
        public ProductInfo[] Product { get; set; }
        #endregion
        
        #region 静态方法
        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="serverPub"></param>
        /// <returns></returns>        
        public static SystemPublish PublishConvert(string serverPub)
        {
            // Dev is the fallback, kept for any string that matches none of the three cases.
            SystemPublish sysPublish = SystemPublish.Dev;

            // string.Equals here is ordinal and case-sensitive, so "IT" maps to Dev. A null
            // serverPub throws NullReferenceException before any comparison.
            if (serverPub.Equals("it"))
            {
                sysPublish = SystemPublish.SOLVENIX;
            }
            else if (serverPub.Equals("common"))
            {
                sysPublish = SystemPublish.BraviVan;
            }else if (serverPub.Equals("bribebex")) {
                sysPublish = SystemPublish.BribeBex;
            }
            return sysPublish;
        }

        #endregion
    }
}
