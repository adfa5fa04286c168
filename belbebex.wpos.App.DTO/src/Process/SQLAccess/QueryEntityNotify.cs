/*
 * Describes a query as a process message whose answer is a List<T> stored in Results. Either
 * constructor sets the writable SQL property, but only the two-argument one fills Parameters,
 * which is otherwise null. Results stays null until something outside this class assigns it.
 */
using System;
using System.Collections.Generic;
namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    /// <summary>
    /// 执行返回实体列表的SQL语句
    /// </summary>
    [Serializable]
    public class QueryEntityNotify<T> : ProcessNotify
    {
        public QueryEntityNotify(string sql)
        {
            SQL = sql;
        }

        public QueryEntityNotify(string sql, object[] parameters)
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


        public List<T> Results { get; set; }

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
