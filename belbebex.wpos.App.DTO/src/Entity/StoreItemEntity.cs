using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// Store master record; later members are public fields, not properties, so property-only
    /// mappers miss them.
    /// </summary>
    [Serializable]
    public class StoreItemEntity
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        public int OrganID
        {
            get;
            set;
        }
        /// <summary>
        /// 店面ID 主键
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// 店面号
        /// </summary>
        public string StoreCode
        {
            get;
            set;
        }
        /// <summary>
        /// 店面名称
        /// </summary>
        public string StoreName
        {
            get;
            set;
        }
        /// <summary>
        /// 助记码
        /// </summary>
        public string AidCode
        {
            get;
            set;
        }
        /// <summary>
        /// 营业面积
        /// </summary>
        public int AreaSize
        {
            // Int, so fractional floor space is lost.
            get;
            set;
        }
        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address
        {
            get;
            set;
        }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string ZipCode
        {
            get;
            set;
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string PhoneNo
        {
            get;
            set;
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string FaxNo
        {
            get;
            set;
        }
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string EMail
        {
            get;
            set;
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkMan
        {
            get;
            set;
        }

        /// <summary>
        /// 门店备注
        /// </summary>
        public string StoreMemo
        {
            get;
            set;
        }

        /// <summary>
        /// 零售售全
        /// </summary>
        public char CanPS
        {
            // Char permission flags for retail sale, retail return, wholesale sale and wholesale
            // return; the default char is '\0'.
            get;
            set;
        }

        /// <summary>
        /// 退货领购
        /// </summary>
        public char CanPSTH
        {
            get;
            set;
        }

        /// <summary>
        /// 批发售全
        /// </summary>
        public char CanWSale
        {
            get;
            set;
        }

        /// <summary>
        /// 批发退货
        /// </summary>
        public char CanWTH
        {
            get;
            set;
        }

        /// <summary>
        /// 删除标志
        /// </summary>
        public bool Deleted;
        /// <summary>
        /// 创建人编码
        /// </summary>
        public int CreatedUser;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime;
        /// <summary>
        /// 修改人编码
        /// </summary>
        public int ModifiedUser;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime ModifiedTime;
    }

}
