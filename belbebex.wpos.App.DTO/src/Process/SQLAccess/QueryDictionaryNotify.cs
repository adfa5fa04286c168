/*
 * Describes a query as a process message whose answer is a list of rows, each a dictionary from
 * string key to value. Either constructor sets SQL, which stays writable afterwards. The argument
 * array can only come from the two-argument constructor. Results is never assigned here, so it
 * reads null until something else sets it.
 */
using System;
using System.Collections.Generic;
namespace belbebex.wpos.App.DTO.Process.SQLAccess
{
    /// <summary>
    /// 执行返回字典列表的SQL语句
    /// </summary>
    [Serializable]
    public class QueryDictionaryNotify : ProcessNotify
    {
        public QueryDictionaryNotify(string sql)
        {
            SQL = sql;
        }

        public QueryDictionaryNotify(string sql, object[] parameters)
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


        public List<Dictionary<string, object>> Results { get; set; }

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
