using System;
using belbebex.wpos.App.Common.Locator;

namespace belbebex.wpos.App.Common.AppManagement
{
    /// <summary>
    /// One installable sub-product of the system, with its install file and state.
    /// </summary>
    [Serializable()]
    public class ProductInfo
    {
        /// <summary>
        /// 标识ID
        /// </summary>
        public CommunicationID ID { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 是否已经安装
        /// </summary>
        public bool HasInstalled { get; set; }

        /// <summary>
        /// 安装文件名称
        /// </summary>
        public string FilePathName { get; set; }

        /// <summary>
        /// 简短描述
        /// </summary>
        public string Description { get; set; }
    }
}
