/*
 * Serializable message that remoting copies by value in both directions: a client puts a payload
 * in TransferData, and the server handler returns another instance. Communication uses IsStandby
 * to mark a standby check and Status as the success flag. CheckServerStandby sends one with
 * IsStandby true and polls until a reply has Status true, while Send overwrites Status with true
 * on any non-null reply.
 */
using System;
using System.Linq;
using System.Text;

namespace belbebex.wpos.App.Util.Communication
{
    /// <summary>
    /// 进程间通信用DTO。
    /// </summary>
    [Serializable]
    public class CommunicationData
    {
        /// <summary>
        /// 是否是待机判定
        /// </summary>
        private Boolean standby;
        /// <summary>
        /// 状态
        /// </summary>
        private Boolean status;
        /// <summary>
        ///传输数据
        /// </summary>
        private object transferData;

        /// <summary>
        ///  重载ToString方法。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the payload's runtime type name is written, never its contents; for example a
            // string payload with both flags false gives "TransferData = System.String, IsStandby
            // = False, status = False".
            StringBuilder sb = new StringBuilder("TransferData = ");

            if (TransferData == null)
            {
                sb.Append("null");
            }
            else
            {
                sb.Append(TransferData.GetType().FullName);
            }

            sb.Append(", IsStandby = ");
            sb.Append(this.IsStandby.ToString());

            sb.Append(", status = ");
            sb.Append(this.status.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// 构造函数：无数据、不成功的应答（Transition 处理失败时返回）
        /// </summary>
        public CommunicationData()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dto"></param>
        public CommunicationData(Object dto)
        {
            // Status and IsStandby keep their default false here, so an instance built this way
            // counts as unsuccessful until Status is set.
            this.TransferData = dto;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="status"></param>
        /// <param name="dto"></param>
        public CommunicationData(Boolean status, Object dto)
        {
            this.Status = status;
            this.TransferData = dto;
        }

        /// <summary>
        /// 判定是否是待机
        /// </summary>
        public Boolean IsStandby
        {
            get
            {
                return this.standby;
            }
            set
            {
                this.standby = value;
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public Boolean Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// 传输数据
        /// </summary>
        public Object TransferData
        {
            get
            {
                return this.transferData;
            }
            set
            {
                // Holds any object, but because the whole instance is serialized on each remote
                // call, the payload's type must be serializable and loadable in both processes.
                this.transferData = value;
            }
        }
    }
}
