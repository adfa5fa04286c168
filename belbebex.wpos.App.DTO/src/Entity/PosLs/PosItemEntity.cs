using System;

namespace belbebex.wpos.App.DTO.Entity.PosLs
{
    /// <summary>
    /// POS机实体类，对应数据表：PosLs。
    /// </summary>
    [Serializable]
    public class PosItemEntity
    {
        /// <summary>
        /// main
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// POS号
        /// </summary>
        public string PosCode
        {
            get;
            set;
        }
        /// <summary>
        /// 机器名
        /// </summary>
        public string MachName
        {
            get;
            set;
        }
        /// <summary>
        /// 归属店面ID
        /// </summary>
        public int StoreID
        {
            get;
            set;
        }
        /// <summary>
        /// 归属总部ID
        /// </summary>
        public int OrganID
        {
            get;
            set;
        }
        /// <summary>
        /// 启用不
        /// </summary>
        public string NoUse
        {
            // String flag for whether the terminal is enabled; its values are not checked here.
            get;
            set;
        }

        /// <summary>
        /// Terminal MAC address, used together with machine name to identify the device.
        /// </summary>
        public string Mac
        {
            get;
            set;
        }
    }
}
