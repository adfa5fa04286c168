using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace belbebex.wpos.App.Util.Query.Kit
{
    /// <summary>
    /// Reads the application's settings and maps a configured path to a file path.
    /// </summary>
    public class SystemInfo
    {
        public static string GetAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// Under a web request the server maps the path; otherwise a relative path is taken from
        /// the program's base folder.
        /// </summary>
        public static string MapPath(string path)
        {
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Server.MapPath(path);
            }
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
