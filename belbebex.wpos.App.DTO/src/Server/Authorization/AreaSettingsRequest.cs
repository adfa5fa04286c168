/*
 * Request for area settings. It carries an area code for fetch and delete calls and an AreaEntity
 * body for other operations. RequestURI picks the path from RequestType: Get and Delete put the
 * area code in the path, while every other operation type uses the bare collection path.
 */
using System;
using log4net;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server.Authorization
{
    /// <summary>
    /// 区域设置请求
    /// </summary>
    [Serializable]
    public class AreaSettingsRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        //区域编码
        public string AreaCode
        {
            get;
            set;
        }

        //区域 
        public AreaEntity AreaEntity
        {
            get;
            set;
        }

        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get
            {
                return "区域设置请求";
            }
        }

        public override string RequestURI
        {
            get
            {
                string strRtn = "";
                // With AreaCode "A01", a Get or Delete yields /sys/areaSettings/A01. If AreaCode
                // is null, concatenation treats it as empty, giving /sys/areaSettings/ with a
                // trailing slash.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    strRtn = @"/sys/areaSettings/" + this.AreaCode;
                }
                else
                {
                    strRtn =   @"/sys/areaSettings";
                }
                return strRtn;
            }
        }

        /// <summary>
        /// The override has its own backing field, so the base constructor's assignment of the
        /// current user's ID lands here through virtual dispatch.
        /// </summary>
        public override System.Guid RequestUserID { get; set; }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public override void WriteLog(ILog log)
        {
        }
    }
}
