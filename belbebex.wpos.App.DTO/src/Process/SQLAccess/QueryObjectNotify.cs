/*
 * Describes a query as a process message whose single returned value is stored in Results as a
 * plain object. SQL stays writable after construction, while Parameters can only come from the
 * two-argument constructor and is otherwise null. Results is null until set from outside.
 */
using System;

namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    /// <summary>
    /// 查询SQL返回第一行第一列的值SQL的请求
    /// </summary>
    [Serializable]
    public class QueryObjectNotify : ProcessNotify
    {
        public QueryObjectNotify(string sql)
        {
            SQL = sql;
        }

        public QueryObjectNotify(string sql, object[] parameters)
        {
            SQL = sql;
            this.parameters = parameters;
        }

        public string SQL { get; set; }

        private object[] parameters;

        public object[] Parameters
        {
            get { return parameters; }
        }

        public object Results { get; set; }

        #region -重写-

        /// <summary>
        /// 通知名称
        /// </summary>
        public override string NotifyName
        {
            get { return "执行检索SQL信号"; }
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
