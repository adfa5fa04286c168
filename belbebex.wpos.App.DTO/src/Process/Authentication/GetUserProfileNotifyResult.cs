/*
 * Reply to a profile lookup, carrying both the profile and the user's basic information. The
 * parameterless constructor leaves both null, so a reply can be built empty and filled through the
 * setters, or filled at once through the two-argument constructor.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.UserManagement;
namespace belbebex.wpos.App.DTO.Process.Authentication
{
    [Serializable]
    public class GetUserProfileNotifyResult : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "Get User Profile信息信号应答"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        #endregion

        #region 构造函数
        public GetUserProfileNotifyResult()
        { }

        /// <summary>
        /// Argument order is profile first, user second, the reverse of the field assignments
        /// inside.
        /// </summary>
        public GetUserProfileNotifyResult(UserProfileInfo userProfile, UserInfo user)
        {
            this.user = user;
            this.userProfile = userProfile;
        }
        #endregion

        #region 属性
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
