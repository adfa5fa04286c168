/*
 * User record extended with display names for its category and organisation and a non-nullable
 * UpdateType.
 */
namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// 用户信息类
    /// </summary>
    public class UsersInfo : MilatraUserEntity
    {
        public string ClsName
        {
            get;
            set;
        }


        public string OrganName
        {
            get;
            set;
        }

        public UpdateType UpdateType
        {
            get;
            set;
        }
    }
}
