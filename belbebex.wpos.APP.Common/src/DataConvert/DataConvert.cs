/*
 * Conversion helpers: reading a GUID from a ComboBox selection and converting values with
 * Convert.ChangeType.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace belbebex.wpos.App.Common.DataConvert
{
    /// <summary>
    /// 数据转换工具
    /// </summary>
    public class DataConvert
    {
        /// <summary>
        /// 验证 Windows.FormsComboBox的值是否为GUID.Empty
        /// </summary>
        /// <param name="cmb"></param>
        /// <returns></returns>
        public static Guid VerifyCmbGuid(ComboBox cmb)
        {
            Guid result = Guid.Empty;
            try
            {
                // A null or blank selection, or text that is not a GUID, yields Guid.Empty; the
                // parse exception is swallowed.
                if (cmb.SelectedValue != null && !string.IsNullOrEmpty(cmb.SelectedValue.ToString().Trim()))
                    result = new Guid(cmb.SelectedValue.ToString());
            }
            catch (Exception)
            {
            }
            return result;
        }

        //数值类型转换
        private static TTo ChangeType<TTo>(string from) where TTo : struct
        {            
            return (TTo)Convert.ChangeType(from, typeof(TTo));
        }

        private T GetValue<T>(object obj)
        {
            // Null and DBNull.Value both map to default(T), for example 0 for int. Any other value
            // goes through Convert.ChangeType, which throws if it cannot convert.
            if (obj == null || obj == System.DBNull.Value)
                return default(T);
            return (T)Convert.ChangeType(obj, typeof(T));
        }
    }
}
