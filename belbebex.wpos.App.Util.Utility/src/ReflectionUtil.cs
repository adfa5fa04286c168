/*
 * Wraps late-bound reflection calls and reads an object's public properties and fields into
 * strings. The invoke helpers go through Type.InvokeMember, and the binding flag picks a method
 * call, a property get or a property set. ReleaseComObject frees a COM reference when it is
 * non-null. The property helpers each call GetProperties on the runtime type, then match or format
 * the values. The two debug helpers build one "Name=value" line per member.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Util.Utility
{
    /// <summary>
    /// 反射通用工具类
    /// </summary>
    public class ReflectionUtil
    {
        #region 反射组件
        /// <summary>
        /// 调用方法
        /// </summary>
        /// <param name="comObject"></param>
        /// <param name="methodName"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static object InvokeMethod(object comObject, string methodName, params object[] param)
        {
            // Arguments are passed by position from param, and the invoked method's result comes
            // back boxed, or null for a void method.
            return comObject.GetType().InvokeMember(methodName, BindingFlags.InvokeMethod, null, comObject, param);
        }
        public static object InvokeGetProperty(object comObject, string propertyName)
        {
            return comObject.GetType().InvokeMember(propertyName, BindingFlags.GetProperty, null, comObject, null);
        }
        public static void InvokeSetProperty(object comObject, string propertyName, object value)
        {
            // The value is wrapped in a one-element array because a property set takes the new
            // value as its only argument. Whatever InvokeMember returns is then passed to
            // ReleaseComObject, which skips it when it is null.
            object obj = comObject.GetType().InvokeMember(propertyName, BindingFlags.SetProperty, null, comObject, new object[] { value });
            ReleaseComObject(obj);
        }
        public static void ReleaseComObject(object comObject)
        {
            // Null is ignored, so callers can pass a result that may be absent.
            // Marshal.ReleaseComObject throws ArgumentException for an object that is not a COM
            // object.
            if (comObject != null)
            {
                Marshal.ReleaseComObject(comObject);
            }
        }

        /// <summary>
        /// 获取属性名称
        /// </summary>
        /// <param name="entityType"></param>
        /// <returns></returns>
        public static string[] GetPropertyNames(Type entityType)
        {
            // GetProperties() covers public instance and static properties, indexers included.
            PropertyInfo[] temp = entityType.GetProperties();
            string[] ss = new string[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                ss[i] = temp[i].Name;
            }
            return ss;
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string[] GetPropertyValue(object entity)
        {
            Type type = entity.GetType();
            PropertyInfo[] propertyInfo = type.GetProperties();
            string[] propertyValue = new string[propertyInfo.Length];
            for (int i = 0; i < propertyInfo.Length; i++)
            {
                // A null value leaves its slot null rather than holding an empty string. Each
                // value is read twice, once for the test and once for ToString.
                if (propertyInfo[i].GetValue(entity, null) != null)
                {
                    propertyValue[i] = propertyInfo[i].GetValue(entity, null).ToString();
                }
            }
            return propertyValue;
        }

        /// <summary>
        /// 获取单个属性值
        /// </summary>
        /// <param name="entity">对象类型</param>
        /// <param name="propertyName">属性名称</param>
        /// <returns></returns>
        public static string GetOnePropertyValue(object entity, string propertyName)
        {
            Type type = entity.GetType();
            PropertyInfo[] propertyInfo = type.GetProperties();
            string propertyValue = string.Empty;
            for (int i = 0; i < propertyInfo.Length; i++)
            {
                // The name match is case-sensitive. When no property matches, or the matched one
                // holds null, string.Empty is returned, so a missing property and a null one look
                // the same.
                if (propertyInfo[i].Name.Equals(propertyName))
                {
                    if (propertyInfo[i].GetValue(entity, null) == null)
                    {
                        break;
                    }
                    propertyValue = propertyInfo[i].GetValue(entity, null).ToString();
                }
            }
            return propertyValue;
        }

        /// <summary>
        /// 判断对象属性是否有值
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="proName"></param>
        /// <returns></returns>
        public static bool IsValueExist(object entity, string proName)
        {
            bool flag = false;
            Type type = entity.GetType();
            PropertyInfo[] propertyInfo = type.GetProperties();
            for (int j = 0; j < propertyInfo.Length; j++)
            {
                if (propertyInfo[j].Name.Equals(proName))
                {
                    // Gives true only when a property named proName exists and its current value
                    // is non-null. An unknown name gives false without an error.
                    flag = propertyInfo[j].GetValue(entity, null) == null ? false : true;
                }
            }
            return flag;
        }
        /// <summary>
        /// 检查由ToString函数给出字符串信息对调试是否有意义
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string PropertyDebug(object obj)
        {
            StringBuilder sb = new StringBuilder();
            PropertyInfo[] pis = obj.GetType().GetProperties();
            foreach (PropertyInfo pi in pis)
            {
                // A getter that throws, or an indexer that GetValue cannot read without index
                // arguments, is skipped silently so the dump goes on. A null value prints as
                // "Name=".
                try
                {
                    sb.AppendLine(string.Format("{0}={1}", pi.Name, pi.GetValue(obj, null)));
                }
                catch (Exception)
                {

                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 类中Public的字段检查Debug
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string PublicFieldDebug(object obj)
        {
            StringBuilder sb = new StringBuilder();
            // GetFields() returns public fields only, instance and static, so private state does
            // not appear. A failure on any field is swallowed, as in PropertyDebug.
            FieldInfo[] p = obj.GetType().GetFields();
            foreach (FieldInfo pi in p)
            {
                try
                {
                    sb.AppendLine(string.Format("{0}={1}", pi.Name, pi.GetValue(obj)));
                }
                catch (Exception)
                {

                }
            }

            return sb.ToString();
        }
        #endregion 反射组件
    }
}
