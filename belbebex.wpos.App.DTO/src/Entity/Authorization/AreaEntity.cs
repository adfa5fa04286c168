/*
 * Serializable data holder for one area record: its code, name, aid code and memo, plus audit
 * fields for who created and last changed it and when, and a deleted flag. It has no behaviour,
 * and each property is a plain auto-property that stores whatever it is given.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// 区域基本资料
    /// </summary>
    [Serializable]
    public class AreaEntity
    {
        public int ID
        {
            get;
            set;
        }

        public string AreaCode
        {
            get;
            set;
        }

        public string AreaName
        {
            get;
            set;
        }

        public string AidCode
        {
            get;
            set;
        }

        public string AreaMemo
        {
            get;
            set;
        }

        public int CreatedUser
        {
            get;
            set;
        }

        public int ModifiedUser
        {
            get;
            set;
        }

        public DateTime CreatedTime
        {
            get;
            set;
        }

        public DateTime ModifiedTime
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }
    }
}
