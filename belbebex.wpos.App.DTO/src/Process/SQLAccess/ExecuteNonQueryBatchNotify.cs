/*
 * Describes a batch SQL command as a process message. The command text, a list of items of type T,
 * a transaction flag and an argument array travel together. Result holds an integer that nothing
 * in this class sets. The one-argument constructor sets Type to Text explicitly. The four-argument
 * one leaves Type at the enum's zero value, which is also Text.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity;

namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    /// <summary>
    /// 执行SQL批量语句的消息
    /// </summary>
    [Serializable]
    public class ExecuteNonQueryBatchNotify<T> : ProcessNotify
    {
        public ExecuteNonQueryBatchNotify(string cmdText)
        {
            this.cmdText = cmdText;
            type = ExecuteNonQueryType.Text;
        }

        /// <summary>
        /// 执行SQL批量语句的消息
        /// </summary>
        public ExecuteNonQueryBatchNotify(List<T> list, string cmdText, bool IsTran, object[] parameters)
        {
            // The list and the parameter array are kept by reference, so later changes the caller
            // makes to them show through this message.
            this.list = list;
            this.IsTran = IsTran;
            this.cmdText = cmdText;
            this.parameters = parameters;
        }

        public List<T> list { get; set; }

        public bool IsTran { get; set; }

        private ExecuteNonQueryType type;

        public ExecuteNonQueryType Type
        {
            get { return type; }
        }

        private string cmdText = string.Empty;

        /// <summary>
        /// 获取命令对象的 Transact-SQL 语句或存储过程。
        /// </summary>
        public string CmdText
        {
            get { return cmdText; }
        }

        private object[] parameters;

        public object[] Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// No constructor or setter assigns this field, so Transaction reads null on every instance
        /// of this class.
        /// </summary>
        private object transaction;

        public object Transaction
        {
            get { return transaction; }
        }

        public int Result { get; set; }

        /// <summary>
        /// The enum is nested in a generic class, so the enum for one T is a different type from
        /// the enum for another T, and from the enum in ExecuteNonQueryNotify.
        /// </summary>
        public enum ExecuteNonQueryType
        {
            Text, Param, Transaction
        };

        #region -重写-

        /// <summary>
        /// 通知名称
        /// </summary>
        public override string NotifyName
        {
            get { return "执行SQL信号"; }
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        public override void WriteLog(log4net.ILog log)
        {
        }
        #endregion
    }
}
