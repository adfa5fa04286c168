/*
 * Represents one record of a configured persistent class as a map from property names to values.
 * It loads, inserts, updates, deletes and queries that record through the connection, dialect and
 * transaction of its session. The class description is found once by name and kept as a position
 * in the environment's PO_Class array, and the table, id, columns and method SQL are all read
 * through that position. Save dispatches on an integer state (0 insert, 1 update, 2 delete), and a
 * change flag raised by SetField lets update skip the database when nothing changed. query and
 * Count fill placeholders in the configured query SQL with conditions and parameters built by the
 * dialect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using belbebex.wpos.App.Util.Query.Configure;
using belbebex.wpos.App.Util.Query.Structure;
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Kit;
using log4net;

namespace belbebex.wpos.App.Util.Query
{
    public sealed class PO : IDataObject
    {
        /// <summary>
        /// Maps property names to values. init fills it with the configured initial values, and
        /// readMap replaces it wholesale with the values of a database row.
        /// </summary>
        private IDictionary<string, object> mapData;
        /// <summary>
        /// Used in the error messages of GetField and SetField and in ToXMLString.
        /// </summary>
        private string strClassName;
        /// <summary>
        /// Persistence state read by Save. It is 0 after construction (not stored) and 1 after
        /// insert, update, readMap or SetDeleteFlag(false). SetDeleteFlag(true) sets it to 2.
        /// </summary>
        private int iState;
        /// <summary>
        /// Set to 1 once SetField changes a value of a stored record, otherwise 0. update sends no
        /// SQL while it is 0, and insert, update and readMap reset it to 0.
        /// </summary>
        private int iDataChange;

        /// <summary>
        /// Key used to fetch the session from env on every database call, so the PO keeps no
        /// connection of its own.
        /// </summary>
        private Guid _sessionID;
        private POEnvironment env;

        /// <summary>
        /// Position of this object's class description in env.PO_Class, set by the constructors.
        /// Every later description lookup reads this position, so that array must keep its order
        /// afterwards.
        /// </summary>
        private int iSubscript = -1;

        /// <summary>
        /// Resolves the position by the description's name instead of keeping the passed object, so
        /// the instance always reads the entry stored in env. init then seeds the map.
        /// </summary>
        internal PO(POEnvironment env, Guid sessionID, PO_Class poClass)
        {
            this.env = env;
            this._sessionID = sessionID;
            this.iSubscript = getPOSubscript(poClass.name);
            init(poClass);
        }

        /// <summary>
        /// Works like the other constructor, but the class is given by name. An unknown name throws
        /// QueryException before init runs.
        /// </summary>
        internal PO(POEnvironment env, Guid sessionID, string strPO)
        {
            this.env = env;
            this._sessionID = sessionID;
            iSubscript = getPOSubscript(strPO);
            init(getPOClass());
        }

        /// <summary>
        /// A PO passed in is returned itself, only rebound to the given environment and session, so
        /// the caller and the result share one instance and its state. Any other IDataObject is
        /// copied into a new PO of class strPO. That PO starts in state 0, so Save would insert it.
        /// </summary>
        internal static PO readDataObject(POEnvironment env, Guid sessionID, string strPO, IDataObject value)
        {
            if (value is PO)
            {
                PO po = (PO)value;
                po.regist(sessionID, env);
                return po;
            }
            PO o = new PO(env, sessionID, strPO);
            o.readData(value);
            return o;

        }

        /// <summary>
        /// Copies each configured field whose source value is non-null. A field that fails to be
        /// read or set is skipped silently. For example, a ValueObject without that key throws
        /// KeyNotFoundException from its dictionary, and the exception is swallowed here.
        /// </summary>
        private void readData(IDataObject value)
        {
            string[] strField = GetFields();
            foreach (string str in strField)
            {
                try
                {
                    if (value.GetField(str) == null) continue;
                    this.SetField(str, value.GetField(str));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Rebinds an existing instance to another environment and session; its data and state stay
        /// as they are.
        /// </summary>
        private void regist(Guid sessionID, POEnvironment env)
        {
            this.env = env;
            this._sessionID = sessionID;
        }

        /// <summary>
        /// Indexer over GetField and SetField, including their checks against the configured field
        /// list.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                return GetField(propertyName);
            }
            set
            {
                SetField(propertyName, value);
            }
        }


        /// <summary>
        /// Counts the rows that the named query of class strClassName would return. It uses the
        /// same placeholder substitution as query, but replaces everything before the first FROM
        /// with a COUNT head.
        /// </summary>
        public int Count(string strClassName, string strInvokeMethod, string strParaName, IQueryCondition[] conditions, System.Data.Common.DbConnection conn)
        {
            if (!strInvokeMethod.Equals("query"))
            {
                throw new QueryException("目前尚不支持此查询方式：" + strInvokeMethod);
            }
            PO_Class poClass = getPODescribe(strClassName);
            PO_Method po_Method = poClass.getMethodDescribe("query", strParaName);

            if (po_Method == null)
            {
                throw new QueryException("类<" + poClass.name + ">的query方法定义错误：未找到<" + strParaName + ">");
            }

            string sql = po_Method.sql;
            List<DbParameter> paraList = new List<DbParameter>();

            if (po_Method.queryKey != null)
            {
                // Each query key's sqlRL text in the SQL is replaced by the WHERE fragment the
                // dialect builds for that key from the passed conditions. Parameters are collected
                // only when the fragment reports itself used, so an unused key contributes its
                // replacement text and no parameters.
                for (int c = 0; c < po_Method.queryKey.Length; c++)
                {
                    ParseSQL subSQL = getDialect().getParseor(po_Method.queryKey[c].name, conditions, po_Method.queryKey[c].column);

                    string s = po_Method.queryKey[c].sqlRL;

                    sql = sql.Replace(s, subSQL.WhereCondition);

                    if (subSQL.IsUsed)
                    {
                        foreach (string key2 in subSQL.Parameters.Keys)
                        {
                            DbParameter dbParameter = getDialect().createParameter();
                            dbParameter.ParameterName = key2;
                            dbParameter.Value = subSQL.Parameters[key2];

                            paraList.Add(dbParameter);
                        }
                    }
                }
            }
            // Keeps everything from the first "FROM " found in the upper-cased text. For example,
            // "select a, b FROM T where x=&p" becomes "SELECT COUNT(1) AS TOTALROWS FROM T where
            // x=&p". If there is no FROM, IndexOf gives -1 and Substring throws before the try is
            // entered.
            sql = "SELECT COUNT(1) AS TOTALROWS " + sql.Substring(sql.ToUpper().IndexOf("FROM "));
            Logger.Debug(sql);
            DbCommand cmd = getDialect().createrCommand(sql, getConnection());
            if (paraList.Count > 0) cmd.Parameters.AddRange(paraList.ToArray());
            DbDataReader reader = null;
            try
            {
                // Commands join the session's transaction when one exists; the same check appears
                // before every execute in this class.
                if (getSession().Transaction != null)
                {
                    cmd.Transaction = getSession().Transaction;
                }
                reader = cmd.ExecuteReader();
                // Returns the first column of the first row as an int, or 0 if the reader yields
                // no row. Failures are rethrown with the SQL text in the message, and the reader
                // is closed either way.
                return reader.Read() ? reader.GetInt32(0) : 0;
            }
            catch (Exception e)
            {
                throw new QueryException("SQL执行错误+<" + sql + ">" + e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }

            }

        }


        /// <summary>
        /// true marks a stored record for deletion on the next Save, and throws if the record was
        /// never stored. false sets state 1 from any state, so the next Save runs update.
        /// </summary>
        public void SetDeleteFlag(bool bFlag)
        {
            if (bFlag)
            {
                if (iState == 0)
                {
                    throw new QueryException("当前数据尚未入库,无需删除");
                }
                this.iState = 2;
            }
            else
            {
                this.iState = 1;
            }
        }

        /// <summary>
        /// 保存对象
        /// 1、新对象时。调用Insert
        /// 2、当非插入状态，且处调用Delete状态
        /// 3、当非插入状态，且处调用Update状态
        /// </summary>
        /// <returns></returns>
        public string Save()
        {
            // Any state other than 0 and 1 (this class only ever sets 2) runs delete. delete
            // returns an empty string instead of an id and leaves the state unchanged.
            if (this.iState == 0)
            {
                return insert();
            }
            else if (this.iState == 1)
            {
                return update();
            }
            else
            {
                return delete();
            }
        }

        /// <summary>
        /// Deletes every row of the class's table using the session's connection and transaction.
        /// The map and state of this object are not touched.
        /// </summary>
        public void Truncate()
        {
            string sql = "DELETE FROM " + getTableName() + " WHERE 1 = 1";
            DbCommand cmd = getDialect().createrCommand(sql, getConnection());
            if (getSession().Transaction != null)
            {
                cmd.Transaction = getSession().Transaction;
            }
            try
            {
                cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }

        }

        /// <summary>
        /// 根据ID主键获取数据
        /// </summary>
        /// <param name="strValue">ID主键值</param>
        public void GetByID(string strValue)
        {
            // If the class defines a getByID method, its SQL is extended with "AND <id column> =
            // &id", so that SQL must already end inside a WHERE clause. Otherwise a plain select
            // is used, for example "Select * from T Where EMPID = &id".
            string strInvokeMethod = "getByID";
            string idParameterName = "&id";
            PO_Method po_method = getPOClass().getMethodDescribe(strInvokeMethod);

            string tableName = getTableName();

            DbDataReader reader = null;
            string sql = "";
            try
            {
                DbCommand cmd = null;
                DbParameter dbParameter = getDialect().createParameter();
                if (po_method == null)
                {
                    sql = "Select * from " + tableName + " Where ";
                }
                else
                {
                    sql = po_method.sql + " AND ";
                }

                sql = sql + getIDColumn() + " = " + idParameterName;
                dbParameter.ParameterName = idParameterName;
                dbParameter.Value = strValue;

                cmd = getDialect().createrCommand(sql, getConnection());
                cmd.Parameters.Add(dbParameter);

                if (getSession().Transaction != null)
                {
                    cmd.Transaction = getSession().Transaction;
                }

                reader = cmd.ExecuteReader();

                // A missing row throws inside the try, so the catch rewraps it and keeps only its
                // message. On success, readMap replaces the map and sets state 1.
                if (!reader.Read())
                {
                    throw new QueryException("数据库中未找到表<" + tableName + ">,其ID为<" + strValue + ">的数据" + "\r\n执行的SQL:" + sql);
                }
                readMap(reader);

            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }


        /// <summary>
        /// 通过属性名获取属性值。
        /// </summary>
        /// <param name="strPropertyName">属性名</param>
        /// <returns></returns>
        public object GetField(string strPropertyName)
        {

            // A name is accepted only if it appears in the configured field list; a non-empty
            // result from locate counts as found. A valid name with no entry yet is added with a
            // null value, and an unknown name throws QueryException.
            if (this.mapData == null)
            {
                return null;
            }
            string[] strField = GetFields();
            getFieldTypes();
            ArrayKit<string> array = new ArrayKit<string>();
            int[] icount = array.locate(strField, strPropertyName);
            if (icount.Length > 0)
            {
                if (mapData.ContainsKey(strPropertyName))
                {
                    return mapData[strPropertyName];
                }
                else
                {
                    mapData.Add(strPropertyName, null);
                    return null;
                }
            }
            throw new QueryException("类" + strClassName + "无此属性：<" + strPropertyName + ">。");
        }

        /// <summary>
        /// Returns the query keys of the named query method. That method must exist, because its
        /// description is dereferenced without a null check.
        /// </summary>
        public IQueryCondition[] GetQueryConditon(string queryName)
        {
            string strInvokeMethod = "query";
            PO_Method po_method = getPOClass().getMethodDescribe(strInvokeMethod, queryName);
            return po_method.queryKey;
        }

        /// <summary>
        /// Returns null when the id property holds null, otherwise its ToString form; for example,
        /// 42 becomes "42".
        /// </summary>
        public string GetIDValue()
        {
            if (GetField(GetIDName()) == null)
            {
                return null;
            }
            return GetField(GetIDName()).ToString();
        }

        public string GetIDName()
        {
            return getPOClass().id.name;
        }

        /// <summary>
        /// 通过属性名Property，设置属性值
        /// </summary>
        /// <param name="strPropertyName">属性名(Property)</param>
        /// <param name="objValue">属性值</param>
        public void SetField(string strPropertyName, object objValue)
        {

            // Unknown names throw instead of being added, so SetField never adds keys outside the
            // configured field list.
            if (this.mapData == null)
            {
                throw new QueryException("当前类已被删除!");
            }
            string[] strField = GetFields();
            ArrayKit<string> array = new ArrayKit<string>();
            if (array.isInclude(strField, strPropertyName))
            {
                // Tracks changes only for stored records and only until the first change. A
                // missing key or a stored null counts as a change whatever the new value.
                // Otherwise the stored value's Equals decides, so 5 replaced by 5L counts as
                // changed while an equal string does not. New records are not tracked, because
                // insert writes all fields.
                if (iState == 1 && iDataChange == 0)//当iState设置为数据库存在状态(已入库状态),且当前状态是已经入库了
                {
                    if (mapData.ContainsKey(strPropertyName))
                    {
                        if (mapData[strPropertyName] == null)
                        {
                            iDataChange = 1;
                        }
                        else if (!mapData[strPropertyName].Equals(objValue))
                        {
                            iDataChange = 1;
                        }
                    }
                    else
                    {
                        iDataChange = 1;
                    }


                }
                // The value is stored even when unchanged; the assignment adds or overwrites the
                // entry.
                mapData[strPropertyName] = objValue;
            }
            else
            {
                throw new QueryException("类" + strClassName + "无此属性：<" + strPropertyName + ">。");
            }
        }

        /// <summary>
        /// 获取此类对象下的所有属性Property
        /// </summary>
        /// <returns>返回包含所有属性的string[]数组</returns>
        public string[] GetFields()
        {
            // Reads the field list from the class description at this object's position, so the
            // result does not depend on which keys the map holds.
            return this.env.PO_Class[iSubscript].GetFields();
        }

        /// <summary>
        /// Runs the named query method of class strClassName, appends its configured ORDER BY, and
        /// turns each row into a new PO through the session. The condition substitution is the same
        /// as in Count.
        /// </summary>
        internal List<PO> query(string strClassName, string strParaName, IQueryCondition[] conditions)
        {

            PO_Class poClass = getPODescribe(strClassName);
            string strInvokeMethod = "query";


            PO_Method po_Method = poClass.getMethodDescribe(strInvokeMethod, strParaName);

            if (po_Method == null)
            {
                throw new QueryException("类<" + poClass.name + ">的query方法定义错误：未找到<" + strParaName + ">");
            }

            string sql = po_Method.sql;
            List<DbParameter> paraList = new List<DbParameter>();

            if (po_Method.queryKey != null)
            {
                for (int c = 0; c < po_Method.queryKey.Length; c++)
                {
                    ParseSQL subSQL = getDialect().getParseor(po_Method.queryKey[c].name, conditions, po_Method.queryKey[c].column);

                    string s = po_Method.queryKey[c].sqlRL;

                    sql = sql.Replace(s, subSQL.WhereCondition);

                    if (subSQL.IsUsed)
                    {
                        foreach (string key2 in subSQL.Parameters.Keys)
                        {
                            DbParameter dbParameter = getDialect().createParameter();
                            dbParameter.ParameterName = key2;
                            dbParameter.Value = subSQL.Parameters[key2];

                            paraList.Add(dbParameter);
                        }
                    }
                }
            }

            // A blank order clause adds a single space; "NAME DESC" adds " ORDER BY NAME DESC".
            sql = sql + getOrderClause(po_Method.orderClause);
            Logger.Debug(sql);
            DbCommand cmd = getDialect().createrCommand(sql, getConnection());
            if (paraList.Count > 0) cmd.Parameters.AddRange(paraList.ToArray());
            DbDataReader reader = null;
            {
                try
                {
                    if (getSession().Transaction != null)
                    {
                        cmd.Transaction = getSession().Transaction;
                    }
                    reader = cmd.ExecuteReader();
                    List<PO> list = new List<PO>();
                    while (reader.Read())
                    {
                        // Each row gets a PO created by the session for the described class.
                        // readMap fills it and sets state 1, and it is then rebound to this
                        // object's environment and session, so the results can be saved through
                        // the same transaction.
                        PO _new = getSession().CreatePO(poClass);
                        _new.readMap(reader);
                        _new.env = this.env;
                        _new._sessionID = this._sessionID;
                        list.Add(_new);
                    }
                    return list;

                }
                catch (Exception e)
                {
                    throw new QueryException(e.Message);
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }
        }

        private string update()
        {
            // Nothing has changed since the last load or save, so no SQL is sent and the current
            // id is returned.
            if (iDataChange == 0)
            {
                return GetIDValue();
            }

            // Updated fields and their columns are paired by index, so the two arrays must have
            // the same length and order.
            string[] strUpdateFields = getPOClass().getUpdateFields();
            string[] strUpdateColumns = getPOClass().getUpdateColumns();

            string strTableName = getTableName();
            string strColumnID = getIDColumn();

            //update Employee set NAME=@p1,PWD=@P2
            //                 Where id=@p3
            string sql = "update " + strTableName + " set ";

            DbParameter[] par = null;

            if (strUpdateFields != null)
            {
                par = getDialect().createParameters(strUpdateFields.Length);
                for (int i = 0; i < strUpdateFields.Length; i++)
                {
                    if (i != 0)
                    {
                        sql = sql + ",";
                    }
                    // Each parameter is named '&' plus the property name. For example, fields Name
                    // and Pwd in columns NAME and PWD, with id Id in column EMPID, give "update T
                    // set NAME=&Name,PWD=&Pwd Where EMPID=&Id".
                    sql = sql + strUpdateColumns[i] + "=&" + strUpdateFields[i];
                    par[i] = getDialect().createParameter();
                    par[i].ParameterName = "&" + strUpdateFields[i];
                    par[i].Value = GetField(strUpdateFields[i]);
                }

            }

            sql = sql + " Where " + strColumnID + "=&" + GetIDName();

            DbParameter parID = getDialect().createParameter();
            parID.ParameterName = "&" + GetIDName();
            parID.Value = GetIDValue();

            DbCommand command = getDialect().createrCommand(sql, getConnection());
            if (par != null)
                command.Parameters.AddRange(par);
            command.Parameters.Add(parID);
            try
            {
                if (getSession().Transaction != null)
                {
                    command.Transaction = getSession().Transaction;
                }
                command.ExecuteNonQuery();


                // Resetting the change flag makes a repeated Save do nothing until SetField
                // changes a value again.
                iState = 1;
                iDataChange = 0;
                return GetIDValue();


            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }

        }

        private string delete()
        {
            // Deletes the row by the current id value; as in update, the parameter is named after
            // the id property.
            string sql = "DELETE FROM " + getTableName() + " WHERE " + getIDColumn() + "=&" + GetIDName();
            DbCommand cmd = getDialect().createrCommand(sql, getConnection());
            DbParameter dbParameter = getDialect().createParameter();
            dbParameter.ParameterName = "&" + GetIDName();
            dbParameter.Value = GetIDValue();

            cmd.Parameters.Add(dbParameter);
            if (getSession().Transaction != null)
            {
                cmd.Transaction = getSession().Transaction;
            }
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }

            return "";

        }

        private object getNewID()
        {

            // Without a generator class, the id already held by the object is used as it is. That
            // id comes from SetField or from its initial value.
            if (getPOClass().id.generatorClassName == null || getPOClass().id.generatorClassName.Equals(""))
            {
                return GetIDValue();
            }

            //内置的ID生成工具类，可扩展，实现 IDGenerator接口，完成ID生成工具的创建；
            try
            {
                // The generator is built from the configured class name, method and parameters.
                // Any failure, including one from generateNewID, is rethrown with the table name
                // in the message.
                IDGeneratorInvoker invoker = new IDGeneratorInvoker(getPOClass().id.generatorClassName, getPOClass().id.generatorMethod, getPOClass().id.generatorParam);
                return invoker.generateNewID();
            }
            catch (Exception e)
            {
                throw new QueryException( getTableName() +"类的ID配置错误，无法创建新的ID。"  + e.Message);
            }

        }


        /// <summary>
        /// The session is looked up by ID on each use. If the environment no longer knows it, every
        /// database operation of this object throws QueryException.
        /// </summary>
        private Session getSession()
        {
            Session session = env.GetSessionByID(_sessionID);
            if (session == null)
            {
                throw new QueryException("Session 已过期。");
            }
            return session;
        }

        private DbConnection getConnection()
        {
            return getSession().Connection;
        }

        private Dialect getDialect()
        {
            return getSession().Dialect;
        }

        private string insert()
        {

            // The id column always comes first, followed by the insert fields, which are paired by
            // index with the insert columns.
            string sql = "insert into " + getTableName() + " (" + getIDColumn();
            string[] strField = getPOClass().getInsertFields();
            string[] strColumn = getPOClass().getInsertColumns();

            // The id is obtained before the SQL runs but written into the map only after the SQL
            // succeeds, so a failed insert leaves the map's id as it was.
            object objNewID = getNewID();
            DbParameter[] par = null;


            DbParameter parID = getDialect().createParameter();
            parID.ParameterName = "&" + GetIDName();
            parID.Value = objNewID;

            //insert into Employee (EMPID,NAME,PWD) values (@p1,@P2,@P3);
            if (strField != null)
            {
                getDialect().createParameters(strField.Length);
                string strInsertField = "";
                par = getDialect().createParameters(strField.Length);
                for (int i = 0; i < strField.Length; i++)
                {
                    sql = sql + "," + strColumn[i];
                    strInsertField = strInsertField + ",&" + strField[i];
                    par[i] = getDialect().createParameter();
                    par[i].ParameterName = "&" + strField[i];
                    par[i].Value = this.GetField(strField[i]);
                }
                // For example, id Id in column EMPID with fields Name and Pwd yields "insert into
                // T (EMPID,NAME,PWD) values (&Id ,&Name,&Pwd)". The id parameter is added to the
                // command before the field parameters.
                sql = sql + ") values (&" + GetIDName() + " " + strInsertField + ")";
            }
            else
            {
                sql = sql + ") values (&" + GetIDName() + ")";
            }

            DbCommand command = getDialect().createrCommand(sql, getSession().Connection);
            command.Parameters.Add(parID);

            if (par != null) command.Parameters.AddRange(par);

            try
            {
                if (getSession().Transaction != null)
                {
                    command.Transaction = getSession().Transaction;
                }
                command.ExecuteNonQuery();

                // After success the object counts as stored, so a following Save updates it; the
                // id used is returned as text.
                iState = 1;
                iDataChange = 0;
                mapData[GetIDName()] = objNewID;
                return (objNewID.ToString());

            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }

        }

        /// <summary>
        /// Starts the map with the id and every configured property, each set to its configured
        /// initial value.
        /// </summary>
        private void init(PO_Class poClass)
        {
            mapData = new Dictionary<string, object>();
            strClassName = poClass.name;
            if (poClass.id != null)
            {
                mapData[poClass.id.name] = getInitValue(poClass.id.initializedVale, poClass.id.type);
            }
            if (poClass.property != null)
            {
                for (int i = 0; i < poClass.property.Length; i++)
                {
                    mapData[poClass.property[i].name] = getInitValue(poClass.property[i].initializedVale, poClass.property[i].type);
                }
            }
            poClass = null;
        }

        /// <summary>
        /// Returns the configured initial text unchanged whatever the type argument, so initial
        /// values stay strings until they are replaced.
        /// </summary>
        private string getInitValue(string strInit, PO_DataType.types type)
        {
            return strInit;
        }


        /// <summary>
        /// Deletes the row by id and returns true. Failures are rethrown with the table name and id
        /// value in the message.
        /// </summary>
        private bool delete(DbConnection cnct)
        {
            string sqlsend = "DELETE FROM " + getTableName() + " WHERE " + getIDColumn() + "=&" + getIDColumn();
            DbCommand command = getDialect().createrCommand(sqlsend, getConnection());
            DbParameter dbParameter = getDialect().createParameter();
            dbParameter.ParameterName = "&" + getIDColumn();
            dbParameter.Value = GetIDValue();
            command.Parameters.Add(dbParameter);
            try
            {
                if (getSession().Transaction != null)
                {
                    command.Transaction = getSession().Transaction;
                }
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new QueryException("使用PO Delete一个表" + getTableName() + "的ID" + GetIDValue() + "时发生异常：" + e.Message);
            }

        }


        private string getTableName()
        {
            return getPOClass().table;
        }

        private PO_DataType.types getIDType()
        {
            return getPOClass().id.type;
        }

        private string getIDColumn()
        {
            return getPOClass().id.column;
        }

        private PO_DataType.types[] getFieldTypes()
        {
            return getPOClass().getFieldTypes();
        }

        /// <summary>
        /// Linear, case-sensitive search for the first description whose name equals strClassName
        /// exactly. If none matches, it throws QueryException.
        /// </summary>
        private PO_Class getPODescribe(string strClassName)
        {

            for (int i = 0; i < getPOClasses().Length; i++)
            {
                if (getPOClasses()[i].name.Equals(strClassName))
                {
                    return getPOClasses()[i];
                }
            }
            throw new QueryException("此类<" + strClassName + ">尚未配置");
        }
        private PO_Class[] getPOClasses()
        {
            return env.PO_Class;
        }

        private PO_Class getPOClass()
        {
            return getPOClasses()[iSubscript];
        }


        /// <summary>
        /// Same search as getPODescribe, but returns the position so it can be stored in
        /// iSubscript.
        /// </summary>
        private int getPOSubscript(string strClassName)
        {

            for (int i = 0; i < getPOClasses().Length; i++)
            {
                if (getPOClasses()[i].name.Equals(strClassName))
                {
                    return i;
                }
            }
            throw new QueryException("此类<" + strClassName + ">尚未配置");
        }


        /// <summary>
        /// Columns and fields are paired by position, so getColumns and GetFields must list the
        /// same properties in the same order. The map is rebuilt, so keys that are not among these
        /// fields are dropped.
        /// </summary>
        private void readMap(DbDataReader reader)
        {
            string[] columns = getPOClass().getColumns();
            string[] fields = getPOClass().GetFields();
            getPOClass().getFieldTypes();

            mapData = new Dictionary<string, object>();

            for (int i = 0; i < columns.Length; i++)
            {
                try
                {
                    // A database NULL arrives as DBNull.Value rather than null, so GetField
                    // returns that object for such columns.
                    mapData[fields[i]] = reader[columns[i]];
                }
                catch
                {
                    // A value that cannot be read, such as a column missing from the result set,
                    // is stored as an empty string and logged instead of failing the whole row.
                    mapData[fields[i]] = "";
                    Logger.Debug("属性" + fields[i] + "设置失败。");
                }
            }
            // A row read from the database is treated as a stored, unchanged record.
            iState = 1;
            iDataChange = 0;
        }

        /// <summary>
        /// Replaces every occurrence of strKey, resuming the search after each inserted text, so a
        /// replacement that contains the key is not replaced again. For example, ("a-b", "-", "--")
        /// gives "a--b", and a null input returns null.
        /// </summary>
        private static string replaceAll(string strWord, string strKey, string strReplace)
        {
            if (strWord == null) return null;
            int index = strWord.IndexOf(strKey);
            while (index >= 0)
            {
                strWord = strWord.Substring(0, index) + strReplace + strWord.Substring(index + strKey.Length);
                index = strWord.IndexOf(strKey, index + strReplace.Length);
            }
            return strWord;
        }

        /// <summary>
        /// strClause must not be null, since Trim is called on it.
        /// </summary>
        private static string getOrderClause(string strClause)
        {
            if (strClause.Trim().Length < 1)
            {
                return " ";
            }
            return " ORDER BY " + strClause;
        }

        /// <summary>
        /// Builds a text dump of the instance and its class description. It writes an instance
        /// element with state and class name, then, unless the state is 2, the id and every field
        /// with null written as "null". Then come the class's id, generator parameters, properties,
        /// methods and query keys. Any exception is rewrapped as QueryException.
        /// </summary>
        public String ToXMLString()
        {
            try
            {
                string strTagInstance = "\r\n  <instance state='" + iState + "' name ='" + strClassName + "'>";
                if (iState != 2)
                {
                    string valueText = "";
                    if (GetIDValue() == null)
                    {
                        valueText = "null";
                    }
                    else
                    {
                        valueText = GetIDValue();
                    }
                    strTagInstance = strTagInstance + "\r\n    <id name ='" + GetIDName() + "'>" + valueText + "</id>";

                    string[] names = GetFields();

                    for (int i = 0; i < names.Length; i++)
                    {
                        if (GetField(names[i]) == null)
                        {
                            valueText = "null";
                        }
                        else
                        {
                            valueText = GetField(names[i]).ToString();
                        }

                        strTagInstance = strTagInstance + "\r\n    <property name ='" + names[i] + "'>" + valueText + "</property>";
                    }

                }
                strTagInstance = strTagInstance + "\r\n  </instance>";

                //generatorParam
                strTagInstance = strTagInstance + "\r\n  <class>";
                PO_Class poclass = getPOClass();
                string strAttr = "";
                // Generator parameters are written as param elements, with a null value written as
                // empty text.
                if (poclass.id.generatorParam != null)
                {
                    ICollection keys = poclass.id.generatorParam.Keys;
                    if (keys != null)
                    {
                        foreach (object objKey in keys)
                        {
                            string strParamValue = "";
                            if (poclass.id.generatorParam[objKey] != null)
                            {
                                strParamValue = poclass.id.generatorParam[objKey].ToString();
                            }
                            strAttr = strAttr + "\r\n            <param name='" + objKey.ToString() + "'>" + strParamValue + "</param>";
                        }

                    }
                }

                strTagInstance = strTagInstance +
                        "\r\n    name ='" + poclass.name + "'" +
                        "\r\n    table ='" + poclass.table + "'" +
                        "\r\n    dynamic-insert='" + poclass.dynamic_Insert + "'" +
                        "\r\n    dynamic-update='" + poclass.dynamic_Update + "'" +
                        "\r\n    <id>" +
                        "\r\n        name ='" + poclass.id.name + "'" +
                        "\r\n        type ='" + poclass.id.type + "'" +
                        "\r\n        column ='" + poclass.id.column + "'" +
                        "\r\n        initialized-value ='" + poclass.id.initializedVale + "'" +
                        "\r\n        <generator class='" + poclass.id.generatorClassName + "' method ='" + poclass.id.generatorMethod + "'" + strAttr +
                        "\r\n        </generator>" +
                        "\r\n    </id>";


                if (poclass.property != null)
                {
                    PO_Property[] property = poclass.property;
                    for (int i = 0; i < property.Length; i++)
                    {
                        strTagInstance = strTagInstance +
                        "\r\n    <property>" +
                        "\r\n        name='" + property[i].name + "'" + "  type='" + property[i].type + "'" +
                        "\r\n        column='" + property[i].column + "'" +
                        "\r\n        not-null='" + property[i].notNull + "' update ='" + property[i].updateFlag + "' insert='" + property[i].insertFlag + "'" +
                        "\r\n        init-Value='" + property[i].initializedVale + "'" +
                        "\r\n    </property>";
                    }

                }

                if (poclass.method != null)
                {
                    PO_Method[] method = poclass.method;
                    for (int i = 0; i < method.Length; i++)
                    {
                        strTagInstance = strTagInstance + "\r\n    <method>" +
                                "\r\n        invok='" + method[i].name + "'" +
                                "\r\n        param='" + method[i].param + "'" +
                                "\r\n        <sql>" + method[i].sql + "</sql>";
                        if (method[i].queryKey != null)
                        {
                            PO_QueryKey[] key = method[i].queryKey;
                            for (int j = 0; j < key.Length; j++)
                            {
                                strTagInstance = strTagInstance +
                                        "\r\n        <queryKey>" +
                                        "\r\n            name='" + key[j].name + "'" +
                                        "\r\n            column='" + key[j].column + "'" +
                                        "\r\n            operator='" + OPCode.getDefinitionOfOP(key[j].opCode) + "'" +
                                        "\r\n            data-type='" + key[j].iType + "'" +
                                        "\r\n            sql-rl='" + key[j].sqlRL + "'" +
                                        "\r\n        </queryKey>";
                            }
                        }
                        strTagInstance = strTagInstance + "\r\n    </method>";
                    }
                }

                strTagInstance = strTagInstance + "\r\n  </class>";

                return strTagInstance;
            }
            catch (Exception e)
            {
                throw new QueryException(e.Message);
            }
        }
        /// <summary>
        /// log4net logger named "Query", used for the generated SQL and for fields that readMap
        /// could not set.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("Query");
    }
}
