namespace belbebex.wpos.App.Configuration
{
    /// <summary>
    /// 配置文件的种类（ConfigureFile.GetFilePath 给出各自的文件）。
    /// </summary>
    public enum ConfigureFileType
    {
        /// <summary>系统配置 SystemConfig.xml（SystemInfo、SystemStyle、ServerHostName ...）</summary>
        SystemXML,
        /// <summary>公共配置 Common.xml（Settings）</summary>
        COMMON,
        /// <summary>请求配置 Request.xml</summary>
        Request,
        /// <summary>系统参数 SystemSettings.xml</summary>
        SystemSettingXML,
        /// <summary>客户设定 CustomSetting.xml</summary>
        CustomXML,
        /// <summary>临时文件（由调用者给出路径）</summary>
        TempFile,
    }
}
