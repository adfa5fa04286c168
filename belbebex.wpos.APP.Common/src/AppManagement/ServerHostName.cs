using System;

namespace belbebex.wpos.APP.Common.AppManagement
{
    /// <summary>
    /// 主机名和服务端口名称
    /// </summary>
    [Serializable()]
    public class ServerHostName
    {
        /// <summary>
        /// 主机名
        /// </summary>
        public String HostName { get; set; }
        /// <summary>
        /// 主机机端口名称
        /// </summary>
        public String ServerPortName { get; set; }

        /// <summary>
        /// 远程端口名称
        /// </summary>
        public String ServerImageName { get; set; }
    }
}
