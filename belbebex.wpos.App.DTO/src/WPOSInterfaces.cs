/*
 * Defines the shared contracts for request and response messages: an HTTP pair, a REST pair,
 * pagination interfaces, process routing endpoints and a logging interface, plus two enums. The
 * request classes above pick their URI from IRestRequestOperationType. IRestResponse carries a
 * WSMessageCode with message text and a success flag. Both enums use implicit values, so their
 * numbers depend on declaration order.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.Common.Locator;
using belbebex.wpos.App.Common;
using System.Collections;
using Newtonsoft.Json;


namespace belbebex.wpos.App.DTO
{
    // Http协议请求文本对象的通用接口
    public interface IHttpRequest
    {
        string RequestName { get; }
        IRestRequestOperationType RequestType { get; }
        string RequestURI { get; }
        System.Net.CookieContainer Cookies { get; set; }
        /// <summary>
        /// Typed as string here, while IRestRequest.RequestSystem uses ServiceID.
        /// </summary>
        string RequestSystem { get; set; }
        bool IsSendJson { get; set; }
        void WriteLog();
    }

    // Http协议响应文本对象的通用接口
    public interface IHttpResponse
    {
        List<string> actionErrors { get; set; }
        List<string> actionMessages { get; set; }
        SortedList<string, List<string>> fieldErrors { get; set; }
        bool hasActionErrors { get; set; }
        bool hasFieldErrors { get; set; }
        bool hasActionMessages { get; set; }
        bool hasErrors { get; set; }
        bool hasException { get; set; }
        List<Message> messages { get; set; }
        /// <summary>
        /// A separate flag from IRestResponse.Succeed; the two interfaces share no members.
        /// </summary>
        bool success { get; set; }
        bool sessionTimeout { get; set; }
        string sessionKey { get; set; }
        string Sesssionid { get; set; }
        System.Net.CookieContainer Cookies { get; set; }

        int results { get; set; }
        int total { get; set; }

        void WriteLog();
    }

    //分页的Request的接口
    public interface IPaginationRequest
    {
        int PageItems { get; set; }
        int CurrentPage { get; set; }
        string Sort { get; set; }

    }

    //分页的response的接口
    public interface IPaginationResponse
    {
        int TotalRecord { get; set; }
        int TotalPage { get; set; }

    }


    public interface IProcessNotify
    {
        /// <summary>
        /// Each message names a start point and an end point, each by an ID plus a process instance
        /// ID.
        /// </summary>
        string StartingPointID { get; set; }
        string StartingPointProcessInstanceID { get; set; }
        string EndPointID { get; set; }
        string EndPointProcessInstanceID { get; set; }
    }

    public interface IRestRequest
    {
        void WriteLog();
        string RequestURI { get; }
        IRestRequestOperationType RequestType { get; }
        Guid RequestUserID { get; set; }
        string TokenCode { get; set; }
        ServiceID RequestSystem { get; set; }
    }
    public enum IRestRequestOperationType
    {
        /// <summary>
        /// Get is 0, so a RequestType that is never assigned reads Get. GetList is 4 and falls into
        /// the non-Get branch of each URI switch above.
        /// </summary>
        Get, Put, Post, Delete, GetList
    }

    public interface IRestResponse
    {
        WSMessageCode MessageCode { get; set; }
        string MessageContent { get; set; }
        void WriteLog();
        bool Succeed { get; set; }
        /// <summary>
        /// JsonIgnore tells Newtonsoft.Json to leave this member out when writing and reading JSON.
        /// </summary>
        [JsonIgnoreAttribute]
        string TokenCode { get; set; }
          
    }

    /// <summary>
    /// 写日志的接口
    /// </summary>
    public interface IWriteLog
    {
        void WriteLog();
        /// <summary>
        /// The request and response classes above override the ILog-taking form.
        /// </summary>
        void WriteLog(log4net.ILog log);
    }

    /// <summary>
    /// WebService的结果对应编号，此对照表与SYS_WSERRMSG表一致
    /// </summary>
    
    public enum WSMessageCode
    {
        
        /// <summary>
        /// The values are implicit: NONE is 0, PWDError is 5, ConnectFailure is 14 and ZW03 is 24,
        /// so inserting a member renumbers every later one.
        /// </summary>
        NONE,               //error.NONE,
        OpenFaild,			//error.OPEN_失败,
		Empty,			    //error.EMPTY_,
        EnterpriseFlagEmpty,//error.ENTERPRISEFLAG_为空,
		LoginNameEmpty,     //error.LOGIN_代码为空,
		PWDError,

        Duplication,        //error.DUPLICATION_,
        Modified,             //error.MODIFIED_,
        DBError,              //DB error
        NoPermission,         //NoPermission

        EnterLicenseInvalid,  //EnterLicenseInvalid
        EmpLicenseInvalid,             //EmpLicenseInvalid
        PosDisabled,           //PosDisabled
        NeedUpdateSystem,

        ConnectFailure,    //系统连接失败，请稍后重试！
        Timeout,           //服务器访问超时，请稍后重试
        SendFailed,       //发送失败，请稍后重试
        CommunicationFailed,//通讯失败，请检查连接

        MSG_NONE,         //MSG_NONE
        MSG_UNAUTHORIZED,        //未授权访问(需要登陆）
        MSG_SEESION_TIMEOUT,     //会话过期,需要登陆
        MSG_RUNTIME_COMMON,
        MSG_AUTH_ERROR_PASSWORD,   //密码错误
        MSG_RUNTIME_TRANSACTION_ERROR,   //数据保存失败
        ZW03,             //进程间通讯失败（DataAccess：应答为空或失败）
    }

}
