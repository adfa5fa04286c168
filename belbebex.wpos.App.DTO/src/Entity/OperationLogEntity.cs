/*
 * Serializable record of one operation log entry: which enterprise and function it concerns, what
 * was done, the client's IP and MAC address, who did it and when, and which POS machine was used.
 * It derives from BaseEntity and returns a fixed table name through EntityTableName. Each property
 * is a plain auto-property with no checks.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// The Guid properties default to Guid.Empty and createdTime defaults to DateTime.MinValue when
    /// the caller never sets them, because nothing in the class assigns defaults.
    /// </summary>
    [Serializable]
    public class OperationLogEntity : BaseEntity
    {

        #region model
        /// <summary>
        /// 系统实体类，对应数据库中的表operationlog。
        /// </summary>
        public System.Guid id
        {
            get;
            set;
        }

        /// <summary>
        /// 企业ID
        /// </summary>
        public System.Guid enterpriseID
        {
            get;
            set;
        }

        /// <summary>
        /// 企业编码
        /// </summary>
        public string enterpriseCode
        {
            get;
            set;
        }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string enterpriseName
        {
            get;
            set;
        }

        /// <summary>
        /// 功能编号
        /// </summary>
        public string functionID
        {
            get;
            set;
        }

        /// <summary>
        /// 功能描述
        /// </summary>
        public string functionDes
        {
            get;
            set;
        }

        /// <summary>
        /// 操作内容
        /// </summary>
        public string content
        {
            get;
            set;
        }

        /// <summary>
        /// IP地址
        /// </summary>
        public string ip
        {
            get;
            set;
        }

        /// <summary>
        /// MAC地址
        /// </summary>
        public string mac
        {
            get;
            set;
        }

        /// <summary>
        /// POS操作人ID；B端操作人ID；
        /// </summary>
        public System.Guid createdUserID
        {
            // The operator fields createdUserID, createdUserName and loginName are shared by POS
            // and back-office entries, so readers must know the source of an entry to interpret
            // them.
            get;
            set;
        }

        /// <summary>
        /// POS操作人姓名；B端操作人姓名
        /// </summary>
        public string createdUserName
        {
            get;
            set;
        }

        /// <summary>
        /// POS操作人工号；B端操作人登录名
        /// </summary>
        public string loginName
        {
            get;
            set;
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public System.DateTime createdTime
        {
            get;
            set;
        }

        /// <summary>
        /// POS机ID
        /// </summary>
        public System.Guid posMachineID
        {
            get;
            set;
        }

        /// <summary>
        /// POS机编码
        /// </summary>
        public string posCode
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
            // The verbatim literal has no escapes, so the name returned is exactly operationlog on
            // every call, independent of any property value.
            return @"operationlog";
        }
    }
}
