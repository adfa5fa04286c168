using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.DAO
{
    /// <summary>
    /// 本地SQLite数据库（Database\BasicInfor.db）的访问：执行SQL、检索为字典或实体、批量执行
    /// </summary>
    static class SQLiteHelper
    {
        internal static string DatabasePath
        {
            get { return Path.Combine(Path.Combine(SystemFilePath.DirBin, "Database"), "BasicInfor.db"); }
        }

        internal static string ConnString
        {
            get { return string.Format("Data Source =\"{0}\";", DatabasePath); }
        }

        /// <summary>
        /// 打开连接；数据库文件不存在时按BasicInfor的表结构创建
        /// </summary>
        private static SQLiteConnection Open()
        {
            if (!File.Exists(DatabasePath))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(DatabasePath));
                using (SQLiteConnection schema = new SQLiteConnection(ConnString))
                {
                    new BasicInfor(schema);
                }
            }
            SQLiteConnection conn = new SQLiteConnection(ConnString);
            conn.Open();
            return conn;
        }

        private static SQLiteCommand CreateCommand(SQLiteConnection conn, string cmdText, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = conn.CreateCommand();
            cmd.CommandText = cmdText;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }

        public static int ExecuteNonQuery(string cmdText)
        {
            return ExecuteNonQuery(cmdText, null);
        }

        public static int ExecuteNonQuery(string cmdText, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = CreateCommand(conn, cmdText, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = CreateCommand(conn, sql, parameters))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 检索：每行为 列名-值 的字典（NULL为null）
        /// </summary>
        public static List<Dictionary<string, object>> Query(string sql, SQLiteParameter[] parameters)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SQLiteConnection conn = Open())
            using (SQLiteCommand cmd = CreateCommand(conn, sql, parameters))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// 检索：列按名称（不分大小写）填入实体的同名属性
        /// </summary>
        public static List<T> Query<T>(string sql, SQLiteParameter[] parameters) where T : class, new()
        {
            List<T> list = new List<T>();
            foreach (Dictionary<string, object> row in Query(sql, parameters))
            {
                T entity = new T();
                foreach (KeyValuePair<string, object> column in row)
                {
                    PropertyInfo property = typeof(T).GetProperty(column.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null || !property.CanWrite || column.Value == null) { continue; }
                    Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(entity, type.IsInstanceOfType(column.Value) ? column.Value : Convert.ChangeType(column.Value, type), null);
                }
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// 批量执行：对列表的每一项执行一次SQL，参数值取自该项中与参数同名（去掉@:$）的属性；isTran时在一个事务中执行
        /// </summary>
        public static int ExecuteNonQueryBatch<T>(List<T> list, string cmdText, bool isTran, SQLiteParameter[] parameters) where T : class, new()
        {
            int result = 0;
            using (SQLiteConnection conn = Open())
            {
                SQLiteTransaction trans = isTran ? conn.BeginTransaction() : null;
                try
                {
                    foreach (T item in list)
                    {
                        using (SQLiteCommand cmd = CreateCommand(conn, cmdText, null))
                        {
                            cmd.Transaction = trans;
                            if (parameters != null)
                            {
                                foreach (SQLiteParameter parameter in parameters)
                                {
                                    PropertyInfo property = typeof(T).GetProperty(parameter.ParameterName.TrimStart('@', ':', '$'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                                    cmd.Parameters.Add(new SQLiteParameter(parameter.ParameterName, property == null ? null : property.GetValue(item, null)));
                                }
                            }
                            result += cmd.ExecuteNonQuery();
                        }
                    }
                    if (trans != null) { trans.Commit(); }
                }
                catch
                {
                    if (trans != null) { trans.Rollback(); }
                    throw;
                }
            }
            return result;
        }
    }
}
