using System;

namespace belbebex.wpos.App.Common.UserManagement
{
    /// <summary>
    /// 当前登录的用户（收银员）
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        public Guid UserID { get; set; }
        /// <summary>登录名</summary>
        public string LoginName { get; set; }
        /// <summary>用户名</summary>
        public string UserName { get; set; }
        /// <summary>本地密码（MD5）</summary>
        public string Password { get; set; }
        /// <summary>开班时间</summary>
        public DateTime LoginTime { get; set; }
        /// <summary>备用金</summary>
        public decimal Reserve { get; set; }
    }

    /// <summary>
    /// 用户的配置信息（进程间传递）
    /// </summary>
    [Serializable]
    public class UserProfileInfo
    {
    }

    /// <summary>
    /// 企业
    /// </summary>
    [Serializable]
    public class EnterpriseInfo
    {
    }

    /// <summary>
    /// 计算机
    /// </summary>
    [Serializable]
    public class ComputerInfo
    {
    }
}
