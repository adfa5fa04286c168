/*
 * Holds SQL Server login details and turns them into a SqlClient connection string on demand. The
 * four-argument constructor stores the details, then opens and closes a test connection at once,
 * so a built instance has reached the server at least once. A failure is logged and rethrown as
 * CommonException. The parameterless constructor runs no test and leaves every value to be set
 * afterwards.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Data;

namespace belbebex.wpos.App.Common.DBManagement
{
    ///<summary>
    /// 数据库信息类
    ///</summary>
    [Serializable]
    public class DatabaseInfo
    {
        #region 静态变量

        /// <summary>
        /// 项目数据库名
        /// </summary>
        public const string PROJECTDBNAME = "RelicProject";

        #endregion

        #region 变量以及属性

        /// <summary>
        /// 数据库名
        /// </summary>
        internal string dbName;


        /// <summary>
        /// 数据库连接字符串设置对应的DataProvider
        /// </summary>
        private string providerName = "System.Data.SqlClient";

        /// <summary>
        /// Provider string
        /// </summary>
        private string providedString = string.Empty;


        /// <summary>
        /// 数据库连接字符串设置对应的DataProvider
        /// </summary>
        public string ProviderName
        {
            get { return providerName; }
            set { providerName = value; }
        }

        /// <summary>
        /// 数据库登录用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 数据库实例名
        /// </summary>
        public string DBInstanceName { get; set; }



        /// <summary>
        /// 数据库名称
        /// </summary>
        public string DBName
        {
            get
            {
                // The stored name keeps its case and only reads are lowercased with the current
                // culture, so "RelicProject" reads back as "relicproject". Reading needs dbName to
                // be set, since ToLower is called on it.
                return this.dbName.ToLower(CultureInfo.CurrentCulture);
            }
            set { this.dbName = value; }
        }

        /// <summary>
        /// ADO.NET使用的数据库连接字符串
        /// </summary>
        public string DbConnectionString
        {
            get
            {
                // Built fresh on every read from the current property values, using SQL Server
                // authentication rather than Windows login. The catalog is the lowercased DBName
                // and ConnectTimeout is in seconds.
                var connectStringBulider = new SqlConnectionStringBuilder()
                {
                    DataSource = DBInstanceName,
                    InitialCatalog = DBName,
                    IntegratedSecurity = false,
                    UserID = UserName,
                    Password = Password,
                    ConnectTimeout = ConnectTimeout
                };

                return connectStringBulider.ToString();
            }
        }

        /// <summary>
        /// Entity Framework使用的数据库连接字符串
        /// </summary>
        public string EntityConnectionString
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Provider string
        /// </summary>
        public string ProvidedString
        {
            get { return providedString; }
            set { providedString = value; }
        }

        /// <summary>
        /// Seconds to wait when opening; the default of 2 bounds how long the constructor's test
        /// connection can block.
        /// </summary>
        private int connectTimeout = 2;

        /// <summary>
        /// ConnectTimeout值。
        /// </summary>
        public int ConnectTimeout
        {
            get { return connectTimeout; }
            set { connectTimeout = value; }
        }
        #endregion

        #region 构造

        public DatabaseInfo()
        {

        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="userName">数据库登录用户名</param>
        /// <param name="password">密码</param>
        /// <param name="instance">数据库实例名</param>
        /// <param name="databaseName">数据库名</param>
        public DatabaseInfo(string userName, string password, string instance, string databaseName)
        {   
            // All four values must be in place before the test below, because
            // AttemptToCreateConnection reads them through DbConnectionString.
            this.dbName = databaseName;
            this.UserName = userName;
            this.Password = password;
            this.DBInstanceName = instance;

            try
            {
                AttemptToCreateConnection();
            }
            catch (Exception ex)
            {
                // The original exception travels as the inner exception of CommonException, so
                // callers see one exception type for any connection failure.
                WXLog.Info("建立链接失败。", ex);
                throw new CommonException("建立链接失败。", ex);
            }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 克隆数据库配置类。
        /// </summary>
        /// <returns></returns>
        private DatabaseInfo Clone()
        {
            // The timeout initializer runs only after the constructor has finished, so the clone's
            // own test connection uses the default 2 seconds, not the copied value. Because it
            // goes through the four-argument constructor, a clone also throws CommonException when
            // the server cannot be reached.
            return new DatabaseInfo(UserName, Password, DBInstanceName, string.Empty) { connectTimeout = this.connectTimeout };
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 是否能成功连接数据库。
        /// </summary>
        private void AttemptToCreateConnection()
        {
            // Opens and disposes a connection only to prove the settings work; any exception from
            // Open propagates to the constructor's catch.
            using (IDbConnection connection = new SqlConnection(DbConnectionString))
            {
                connection.Open();
            }
        }    
        #endregion
    }
}
