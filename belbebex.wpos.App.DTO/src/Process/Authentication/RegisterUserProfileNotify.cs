/*
 * Notification to register a user, carrying the profile and the basic user information together;
 * both come from the only constructor and can be replaced later through their setters.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.UserManagement;
namespace belbebex.wpos.App.DTO.Process.Authentication
{
    [Serializable]
    public class RegisterUserProfileNotify : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "Register User Profile信息信号"; }
        }
        public override void WriteLog(ILog log)
        {
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// Assigns through the properties, so either argument may be null; no validation happens
        /// here.
        /// </summary>
        public RegisterUserProfileNotify(UserProfileInfo userProfile, UserInfo user)
        {
            this.UserProfile = userProfile;
            this.User = user;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Starts null before the constructor runs; this class's WriteLog does not log it.
        /// </summary>
        private UserProfileInfo userProfile = null;
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserProfileInfo UserProfile
        {
            get { return userProfile; }
            set { userProfile = value; }
        }

        /// <summary>
        /// 用户的基本信息
        /// </summary>
        private UserInfo user;

        public UserInfo User
        {
            get { return user; }
            set { user = value; }
        }
        #endregion
    }
}
