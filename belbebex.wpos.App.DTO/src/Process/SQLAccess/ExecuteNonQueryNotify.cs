/*
 * Describes one SQL command as a process message, and the constructor overload used decides Type.
 * Text alone gives Text, text plus arguments gives Param, and a transaction object plus text and
 * arguments gives Transaction. For example, new ExecuteNonQueryNotify(sql, args) yields Type Param
 * with Transaction left null. Result holds an integer that this class never sets.
 */
using System;
namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    /// <summary>
    /// 执行SQL返回影响的行数：使用参数或不带参数
    /// </summary>
    [Serializable]
    public class ExecuteNonQueryNotify : ProcessNotify
    {
        public ExecuteNonQueryNotify(string cmdText)
        {
            this.cmdText = cmdText;
            type = ExecuteNonQueryType.Text;
        }

        public ExecuteNonQueryNotify(string cmdText, object[] parameters)
        {
            this.cmdText = cmdText;
            this.parameters = parameters;
            type = ExecuteNonQueryType.Param;
        }

        /// <summary>
        /// The transaction is stored as a plain object with no check, so Type becomes Transaction
        /// even when null is passed.
        /// </summary>
        public ExecuteNonQueryNotify(object transaction, string cmdText, object[] parameters)
        {
            this.cmdText = cmdText;
            this.parameters = parameters;
            this.transaction = transaction;
            type = ExecuteNonQueryType.Transaction;
        }

        private ExecuteNonQueryType type;

        public ExecuteNonQueryType Type
        {
            get { return type; }
        }

        /// <summary>
        /// The field starts as an empty string, but every constructor overwrites it with its
        /// argument, so passing null leaves CmdText null.
        /// </summary>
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

        private object transaction;

        public object Transaction
        {
            get { return transaction; }
        }

        public int Result { get; set; }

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
