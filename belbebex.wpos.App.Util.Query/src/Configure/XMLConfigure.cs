/*
 * Static entry points that create the GlobalConfigure singleton, either from an explicit path or
 * from a path taken from an app setting.
 */
using belbebex.wpos.App.Util.Query.DB;
using belbebex.wpos.App.Util.Query.Structure;
using belbebex.wpos.App.Util.Query.Configure;

namespace belbebex.wpos.App.Util.Query.Configure
{
	public sealed class XMLConfigure
	{
    private XMLConfigure(){}
    /// <summary>
    /// 根据配置文件路径指定全局配置并创建GlobalConfigure
    /// </summary>
    /// <param name="configPath">全局配置文件路径</param>
    public static void Configure(string configPath)
		{
			// The result is discarded; the call matters only for building the singleton, and paths
			// passed after the first have no effect.
			GlobalConfigure g = GlobalConfigure.GetInstance(configPath);
		}

		/// <summary>
		/// 从App.config 中加载路径（DorreDex.Query.Configure）作为全局配置并创建GlobalConfigure
		/// </summary>
		public static void Configure()
		{
			string str = belbebex.wpos.App.Util.Query.Kit.SystemInfo.GetAppSetting("DorreDex.Query.Configure");
			string configPath = belbebex.wpos.App.Util.Query.Kit.SystemInfo.MapPath(str);
      GlobalConfigure g = GlobalConfigure.GetInstance(configPath);
		}
	}
}
