using System;
namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// 机构基本信息类，对应表：organ。
    /// </summary>
    [Serializable]
    public class OrganSetEntity : BaseEntity
    {

        #region model
        /// <summary>
        /// ID main
        /// </summary>
        public int? ID
        {
            // Nullable primary key, so a new organisation can be sent before the store assigns an
            // ID.
            get;
            set;
        }

        /// <summary>
        /// 机构编号 -
        /// </summary>
        public string OrganCode
        {
            get;
            set;
        }

        /// <summary>
        /// 机构名称 -
        /// </summary>
        public string OrganName
        {
            get;
            set;
        }

        /// <summary>
        /// 助记码 -
        /// </summary>
        public string AidCode
        {
            get;
            set;
        }

        /// <summary>
        /// 机构类型：1集团、2分公司、3营运中心、4批发公司、5零售店 -
        /// </summary>
        public string OrganType
        {
            // Kept as a string code from 1 to 5, per the summary; any other text passes through
            // unchecked.
            get;
            set;
        }

        /// <summary>
        /// 父ID 为-1 时顶级 -
        /// </summary>
        public int? UpID
        {
            // A value of -1 marks the top of the organisation tree; null means the parent is
            // unknown.
            get;
            set;
        }

        /// <summary>
        /// 联系地址 -
        /// </summary>
        public string Address
        {
            get;
            set;
        }

        /// <summary>
        /// 邮政编码 -
        /// </summary>
        public string ZipCode
        {
            get;
            set;
        }

        /// <summary>
        /// 电话 -
        /// </summary>
        public string PhoneNo
        {
            get;
            set;
        }

        /// <summary>
        /// 传真 -
        /// </summary>
        public string FaxNo
        {
            get;
            set;
        }

        /// <summary>
        /// 电子邮件 -
        /// </summary>
        public string EMail
        {
            get;
            set;
        }

        /// <summary>
        /// 联系人 -
        /// </summary>
        public string LinkMan
        {
            get;
            set;
        }

        /// <summary>
        /// 开户银行 -
        /// </summary>
        public string Bank
        {
            get;
            set;
        }

        /// <summary>
        /// 银行帐号 -
        /// </summary>
        public string AccountNo
        {
            get;
            set;
        }

        /// <summary>
        /// 备注 -
        /// </summary>
        public string OrganMemo
        {
            get;
            set;
        }

        /// <summary>
        /// Links the organisation to an AreaEntity by its ID.
        /// </summary>
        public int? AreaID
        {
            get;
            set;
        }

        /// <summary>
        /// main
        /// </summary>
        public bool? Deleted
        {
            get;
            set;
        }

        /// <summary>
        /// main
        /// </summary>
        public int? CreatedUser
        {
            get;
            set;
        }

        /// <summary>
        /// main
        /// </summary>
        public DateTime? CreatedTime
        {
            get;
            set;
        }

        /// <summary>
        /// main
        /// </summary>
        public int? ModifiedUser
        {
            get;
            set;
        }

        /// <summary>
        /// main
        /// </summary>
        public DateTime? ModifiedTime
        {
            get;
            set;
        }
        #endregion model

        /// <summary>
        /// 实体映射表名
        /// </summary>
        /// <returns></returns>
        public override string EntityTableName()
        {
            return @"organ";
        }
    }
}
