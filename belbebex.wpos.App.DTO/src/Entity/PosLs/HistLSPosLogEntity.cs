using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// POS机操作日志
    /// </summary>
    [Serializable]
    public class HistLSPosLogEntity : BaseEntity
    {
        /// <summary>
        /// 自定义GUID主键
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// POS机号
        /// </summary>
        public int PosId
        {
            get;
            set;
        }
        /// <summary>
        /// 商场ID
        /// </summary>
        public int OrganId
        {
            get;
            set;
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public int StoreId
        {
            get;
            set;
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public int? UserId
        {
            get;
            set;
        }
        /// <summary>
        /// 操作日期
        /// </summary>
        public string SDateTime
        {
            // Operation time as text; ordering by it only works if every writer uses the same
            // sortable format.
            get;
            set;
        }
        /// <summary>
        /// 操作描述
        /// </summary>
        public string DesOperation
        {
            get;
            set;
        }

        /// <summary>
        /// 上送标志
        /// </summary>
        public string IsUpSend
        {
            // Upload flag and time used when syncing to the server.
            get;
            set;
        }
        /// <summary>
        /// 上送时间
        /// </summary>
        public string UploadTime
        {
            get;
            set;
        }

        /// <summary>
        /// 实体映射表名
        /// </summary>
        /// <returns></returns>
        public override string EntityTableName()
        {
            return @"HistLSPosLog";
        }
    }
}
