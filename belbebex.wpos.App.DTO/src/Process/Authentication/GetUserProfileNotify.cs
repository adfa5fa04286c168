/*
 * Request for a user's profile, identified only by a Guid user ID passed to the constructor.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.UserManagement;
namespace belbebex.wpos.App.DTO.Process.Authentication
{
    [Serializable]
    public class GetUserProfileNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "Get User Profile信息信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        #endregion

        #region 属性
        /// <summary>
        /// Guid.Empty is just the field default; the only constructor overwrites it, so a caller
        /// passing Guid.Empty gets no error here.
        /// </summary>
        private Guid userID = Guid.Empty;
        /// <summary>
        /// UserID
        /// </summary>
        public Guid UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        #endregion

        #region 构造函数
        public GetUserProfileNotify(Guid userID)
        {
            this.userID = userID;
        }
        #endregion
    }
}
