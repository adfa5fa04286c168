/*
 * Login request posted to the fixed /security/login path whatever the operation type, carrying the
 * user code, password and a url string.
 */
using log4net;
using System;
namespace belbebex.wpos.App.DTO.Server.PosLogin
{
    /// <summary>
    /// 用户第一次登录请求
    /// /security/login用户登录
    /// </summary>
    [Serializable]
    public class LinkItemRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "用户第一次登录"; }
        }
        public override string RequestURI
        {
            get { return "/security/login"; }
        }
        public override Guid RequestUserID { get; set; }
        public string url { get; set; }       
        public string userCode { get; set; }
        public string userPass { get; set; }
        public override void WriteLog(ILog log)
        {
            // Writes ToString() after a bar prefix; the fields are not written individually.
            log.Debug("┃ " + ToString());
        }
    }
}
