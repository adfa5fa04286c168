/*
 * Reply to the profile-generation notification, carrying back a user profile object; it has the
 * same shape as the request and adds nothing to the log beyond the base header.
 */
using System;
using log4net;
using belbebex.wpos.App.Common.UserManagement;
namespace belbebex.wpos.App.DTO.Process.Authentication
{
    [Serializable]
    public class GenerateUserProfileNotifyResult : ProcessNotify
    {
        #region ProcessNotify overrides
        public override string NotifyName
        {
            get { return "生成 User Profile信息信号应答"; }
        }
        public override void WriteLog(ILog log)
        {
        }
        public GenerateUserProfileNotifyResult(UserProfileInfo userProfile)
        {
            this.UserProfile = userProfile;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Holds whatever the constructor received; null is accepted without a check.
        /// </summary>
        private UserProfileInfo userProfile = null;
        /// <summary>
        /// UserItem
        /// </summary>
        public UserProfileInfo UserProfile
        {
            get { return userProfile; }
            set { userProfile = value; }
        }
        #endregion
    }
}
