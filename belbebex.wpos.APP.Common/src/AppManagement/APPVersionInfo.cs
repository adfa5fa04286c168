/*
 * Holds a three-part version number parsed from dotted text, compares versions part by part, and
 * treats versions as equal when their packed hash values match.
 */
using System;
using System.Text;

namespace belbebex.wpos.App.Common.AppManagement
{
    [Serializable()]
    public class APPVersionInfo
    {
        public const char Joint = '.';//连接',
        public APPVersionInfo(string version)
        {
            //设置版本号
            try
            {
                // A parse failure is logged and the remaining parts stay 0: for "2.5", Major is 2
                // and Minor 5, then reading nums[2] throws, leaving Build at 0. A null version is
                // caught the same way.
                string[] nums = version.Split(Joint);
                Major = int.Parse(nums[0]);
                Minor = int.Parse(nums[1]);
                Build = int.Parse(nums[2]);
            }
            catch (Exception ex)
            {
                WXLog.Error("生成APPVersionInfo【" + version + "】时错误：", ex);
            }
        }

        /// <summary>
        /// 比较两个版本号的大小
        /// </summary>
        /// <param name="versionA">版本号A</param>
        /// <param name="versionB">版本号B</param>
        /// <returns>1,A小;0,相等;-1,B小</returns>
        public static int Compare(APPVersionInfo versionA, APPVersionInfo versionB)
        {
            // Parts are compared in the order Major, Minor, Build, and the sign is inverted on
            // return: comparing 1.2.3 with 1.3.0 gives cmp -1 at Minor, so the result is 1.
            int cmp = versionA.Major.CompareTo(versionB.Major);
            if (cmp == 0) cmp = versionA.Minor.CompareTo(versionB.Minor);
            if (cmp == 0) cmp = versionA.Build.CompareTo(versionB.Build);
            if (cmp < 0) return 1;
            if (cmp == 0) return 0;
            return -1;
        }

        #region 属性
        /// <summary>
        /// 主版本号
        /// </summary>
        public int Major { get; set; }
        /// <summary>
        /// 次版本号
        /// </summary>
        public int Minor { get; set; }
        /// <summary>
        /// 编译版本号
        /// </summary>
        public int Build { get; set; }
        #endregion
        /// <summary>
        /// 转换成字符串形式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(Major);
            strBuilder.Append(Joint);
            strBuilder.Append(Minor);
            strBuilder.Append(Joint);
            strBuilder.Append(Build);
            strBuilder.Append(Joint);
            return strBuilder.ToString();
        }
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is APPVersionInfo)) return false;

            APPVersionInfo version = obj as APPVersionInfo;
            if (version.GetHashCode() == GetHashCode()) return true;
            else return false;
        }
        public override int GetHashCode()
        {
            // Packs the parts in decimal: 1.2.3 gives 3 + 200 + 10000 = 10203, the value Equals
            // compares.
            return Build + Minor * 100 + Major * 10000;
        }
    }
}
