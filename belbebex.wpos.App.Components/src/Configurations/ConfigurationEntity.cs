namespace belbebex.wpos.App.Components.Configurations
{
    /// <summary>
    /// 组件使用的当前配置
    /// </summary>
    public static class ConfigurationEntity
    {
        private static readonly UserProfileEntity userProfile = new UserProfileEntity();

        public static UserProfileEntity UserProfile
        {
            get { return userProfile; }
        }
    }

    /// <summary>
    /// 用户配置：isrealCS 为打开的数据库（ReadAllOpt.GetConnectionNew：0 正式库，2 体验库）
    /// </summary>
    public class UserProfileEntity
    {
        public int isrealCS { get; set; }
    }
}
