/*
 * Serializable data holder for one user: code, name, password text, optional organisation and
 * category IDs, memo, and audit fields. Everything after the memo is nullable, so a record built
 * without those values keeps null rather than zero, false or a default date. It has no behaviour;
 * each property stores exactly what it is given.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// 用户基本资料
    /// </summary>
    [Serializable]
    public class MilatraUserEntity
    {
        public int ID
        {
            get;
            set;
        }

        public string UserCode
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string UserPwd
        {
            get;
            set;
        }

        public int? OrganID
        {
            get;
            set;
        }

        public int? ClsID
        {
            get;
            set;
        }

        public string UserMemo
        {
            get;
            set;
        }

        public bool? Deleted
        {
            get;
            set;
        }

        public int? CreatedUser
        {
            get;
            set;
        }

        public DateTime? CreatedTime
        {
            get;
            set;
        }

        public int? ModifiedUser
        {
            get;
            set;
        }

        public DateTime? ModifiedTime
        {
            get;
            set;
        }
    }
}
