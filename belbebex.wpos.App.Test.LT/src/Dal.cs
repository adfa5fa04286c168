/*
 * Runs raw SQL text against SQL Server for the test harness, taking the connection string on each
 * call. QueryMaxId and the string-and-connection-string ExecuteNonQuey create a new SqlConnection,
 * open it through Opencon, run one command and close it in a finally block. Query leaves opening
 * and closing to SqlDataAdapter. The connection and command sit in shared fields that each call
 * overwrites, so an instance serves one call at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;

namespace belbebex.wpos.App.Test.LT
{
    public class Dal
    {
        /// <summary>
        /// Both fields are replaced at the start of each database call, and Opencon works on
        /// whatever _con holds at that moment.
        /// </summary>
        SqlConnection _con;
        SqlCommand cmd;        
        
        /// <summary>
        /// 创建sqlconnection
        /// </summary>
        public SqlConnection ConCreat(string connStr)
        {
            _con = new SqlConnection();
            _con.ConnectionString = connStr;
            return _con;
        }
        /// <summary>
        /// 打开sqlconnction
        /// </summary>
        public void Opencon()
        {
            if (_con.State == ConnectionState.Closed)
            {
                _con.Open();
            }

        }
        /// <summary>
        /// 增删改
        /// </summary>
        /// <param name="sqlstr">sql语句</param>
        /// <param name="param">参数数组</param>
        /// <returns>返回受影响行数</returns>
        public int ExecuteNonQuey(string sqlstr, SqlParameter[] param)
        {
            int iCount = 0;
            return iCount;

        }
        /// <summary>
        /// 事务增删改
        /// </summary>
        public int ExecuteNonQuey(List<string> sqlstr )
        {
            int iCount = 0;
            return iCount;

        }
        public string QueryMaxId(string sqlstr, string conStr)
        {
            string readId = null;
            cmd = new SqlCommand();
            _con = new SqlConnection(conStr);
            try
            {
                Opencon();
                cmd.Connection = _con;
                cmd.CommandText = sqlstr;
                // The reader and connection are closed before the method returns. With one MAX row, the
                // loop keeps the last value. A NULL value becomes an empty string, and no row
                // leaves the result null.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        readId = dr["exper"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                _con.Close();
            }
            return readId;
            
            
        }

        /// <summary>
        /// Returns the affected-row count from SqlCommand.ExecuteNonQuery, for example 1 for a
        /// single-row INSERT. The finally block closes the connection whether the command succeeds
        /// or throws.
        /// </summary>
        internal int ExecuteNonQuey(string sqlstr,string  connStr)
        {
            cmd = new SqlCommand();
            _con = new SqlConnection(connStr);
            Opencon();
            cmd.Connection = _con;
            cmd.CommandText = sqlstr;
            cmd.CommandType = CommandType.Text;
            try
            {
                return cmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                _con.Close();
            }
        }

        internal int ExecuteNonQuey(StringBuilder sqlstr)
        {
            int iCount = 0;
            return iCount;
        }

        /// <summary>
        /// SqlDataAdapter opens and closes its own connection from the connection string. Fill adds
        /// one DataTable per result set, so a single SELECT ends up in ds.Tables[0].
        /// </summary>
        internal DataSet Query(string sqlstr,string connStr)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter sda = new SqlDataAdapter(sqlstr, connStr);
                sda.Fill(ds);
            }
            catch (Exception)
            {
                throw;
            }
            return ds;
        }
    }
}
