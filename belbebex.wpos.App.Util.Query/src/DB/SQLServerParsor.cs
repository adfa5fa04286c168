/*
 * Builds one SQL Server WHERE fragment and its named parameters from the query condition that
 * matches a key name. The constructor first calls check to find that condition and set the used
 * flag. Only if check succeeds does it choose a clause shape by operator type: raw text, an empty
 * or not-empty comparison, a null test, a two-value range, or one or more values joined by OR.
 * Callers read IsUsed first and, when it is true, read WhereCondition and Parameters. Parameter
 * names are "@" plus the key name, with a "_1"/"_2" or "_index" suffix when several values are
 * bound.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.Util.Query.Kit;
using log4net;
using System.Web;

namespace belbebex.wpos.App.Util.Query.DB
{
    /// <summary>
    /// 针对数据类型<br>
    /// 简化原来的SQLParsor，将参数化操作放到这里，增加安全性
    /// </summary>
    class SQLServerParsor : ParseSQL
    {
        /// <summary>
        /// Stays empty when check fails, so an unused parser yields an empty fragment.
        /// </summary>
        private string _whereCondition = string.Empty;
        /// <summary>
        /// Created only after check succeeds, so Parameters is null when no usable condition was
        /// found.
        /// </summary>
        private Dictionary<string, object> parameters;
        private Boolean _usingFlag = false;
        /// <summary>
        /// Set by check to the first condition whose KeyName matches; the constructor reads its
        /// OPType and Condition values.
        /// </summary>
        private IQueryCondition currentCondition;


        /// <summary>
        /// 实现ParseSQL的get属性
        /// <br>作用是返回替换后的 where条件字符串
        /// </summary>
        public string WhereCondition
        {
            get { return this._whereCondition; }
        }

        public Dictionary<string, object> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// 查看条件是否起作用
        /// <br>先调用构造器，再调用该属性，查看该条件是否启用，如果不启用那么就忽略。如果启用，则读出whereCondition
        /// <example>
        /// if(parsor.IsUsed)
        /// {
        ///     string queryString = parsor.WhereCondition;
        /// }
        /// </example>
        /// </summary>
        /// <returns>条件是否启用</returns>
        public Boolean IsUsed
        {
            get { return this._usingFlag; }
        }

        /// <summary>
        /// Takes the first matching condition only. Returns false, leaving _usingFlag false, when
        /// nothing matches or when a two-input operator has fewer than two values.
        /// </summary>
        private Boolean check(string keyName, IQueryCondition[] conditions)
        {
            foreach (IQueryCondition qc in conditions)
            {
                if (qc.KeyName == keyName)
                {
                    currentCondition = qc;
                    break;
                }
            }
            // 空表示未找到条件id
            if (currentCondition == null)
            {
                return false;
            }
            if (OPCode.isDoubleInput(currentCondition.OPType))
            {
                if (currentCondition.Condition == null || currentCondition.Condition.Length < 2)
                {
                    return false;
                }

            }

            _usingFlag = true;
            return true;
        }



        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="keyName">JS中的ids字段值，如PriceBetweenV1</param>
        /// <param name="conditions">依据ids值得到的所有条件</param>
        /// <param name="columnName">条件对应的列名</param>
        internal SQLServerParsor(string keyName, IQueryCondition[] conditions, string columnName)
        {
            if (!check(keyName, conditions))
            {
                return;
            }
            this.parameters = new Dictionary<string, object>();
            // With a NONE operator or no column name, the first condition value becomes the
            // fragment verbatim and no parameter is bound.
            if (OPCode.Types.NONE == currentCondition.OPType || string.IsNullOrEmpty(columnName))
            {
                _whereCondition = currentCondition.Condition[0];
            }
            else
            {
                if (OPCode.Types.EMPTY == currentCondition.OPType)
                {
                    //EMPTY
                    string keyNameBuilder = "@" + keyName;
                    // Key "Name" and column "c" give " AND (c = @Name)", with @Name bound to an
                    // empty string.
                    this._whereCondition = " AND (" + columnName + " = " + keyNameBuilder + ")";
                    parameters.Add(keyNameBuilder, string.Empty);

                }
                else if (OPCode.Types.NOTEMPTY == currentCondition.OPType)
                {
                    //NOTEMPTY
                    string keyNameBuilder = "@" + keyName;
                    this._whereCondition = " AND (" + columnName + " <> " + keyNameBuilder + ")";
                    parameters.Add(keyNameBuilder, string.Empty);

                }
                else if (OPCode.Types.EXIST == currentCondition.OPType)
                {
                    // 存在
                    _whereCondition = " AND (" + columnName + " is not null )";

                }
                else if (OPCode.Types.NOTEXIST == currentCondition.OPType)
                {
                    // 不存在
                    _whereCondition = " AND (" + columnName + " is null )";

                }
                else if (OPCode.isDoubleInput(currentCondition.OPType))
                {
                    // 这里写的不好，好像就个参数加的可以对HashTable循环操作
                    String value1 = "@" + keyName + "_1";
                    String value2 = "@" + keyName + "_2";
                    String reKey = "AND";
                    // The operator text from OPCode sits between the column and the first
                    // parameter, e.g. " AND (Price <op> @Key_1 AND @Key_2)". Only the first two
                    // values are bound; any further values are ignored.
                    this._whereCondition = (" AND (" + columnName + " " + OPCode.getDefinitionOfOP(currentCondition.OPType) + " " + value1 + " " + reKey + " " + value2 + ")");
                    parameters.Add(value1, currentCondition.Condition[0]);
                    parameters.Add(value2, currentCondition.Condition[1]);
                }
                else
                {
                    // With several values, each value j gets parameter "@key_j", and the
                    // comparisons are ORed inside one AND group; three values bind @key_0, @key_1
                    // and @key_2.
                    if (currentCondition.Condition.Length > 1)
                    {

                        this._whereCondition = " AND (";
                        for (int j = 0; j < currentCondition.Condition.Length; j++)
                        {
                            String keyNameBuilder = "@" + keyName + "_" + j;

                            if (j != 0)
                            {
                                this._whereCondition = this._whereCondition + "OR";
                            }
                            this._whereCondition = this._whereCondition + " (" + columnName + OPCode.getDefinitionOfOP(currentCondition.OPType) + keyNameBuilder + ") ";
                            // For like-style operators, wildcards are added to the bound value
                            // rather than to the SQL text.
                            parameters.Add(keyNameBuilder, decorateValueWithOP(currentCondition.OPType, currentCondition.Condition[j]));
                        }

                        this._whereCondition = this._whereCondition + ")";
                    }
                    else
                    {
                        // 单个参数
                        String keyNameBuilder = "@" + keyName;
                        this._whereCondition = " AND (" + columnName + OPCode.getDefinitionOfOP(currentCondition.OPType) + keyNameBuilder + ")";
                        parameters.Add(keyNameBuilder, decorateValueWithOP(currentCondition.OPType, currentCondition.Condition[0]));
                    }
                }

            }
        }

        /// <summary>
        /// Adds % wildcards by operator: INCLUDE and EXCLUDE wrap both sides ("abc" becomes
        /// "%abc%"), LEFTINCLUDE prefixes one and RIGHTINCLUDE appends one. Any other type returns
        /// the value unchanged.
        /// </summary>
        private string decorateValueWithOP(OPCode.Types type, string value)
        {
            if (type == OPCode.Types.INCLUDE || type == OPCode.Types.EXCLUDE)
            {
                value = "%" + value + "%";
            }
            else if (type == OPCode.Types.LEFTINCLUDE)
            {
                value = "%" + value;
            }
            else if (type == OPCode.Types.RIGHTINCLUDE)
            {
                value = value + "%";
            }
            return value;
        }



    }

}
