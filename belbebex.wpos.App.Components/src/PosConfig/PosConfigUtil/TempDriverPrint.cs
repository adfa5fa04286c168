namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    /// <summary>
    /// 本机驱动打印机（设置界面中的临时列表）: a printer installed on this machine, its paper and its status.
    /// </summary>
    public class TempDriverPrint
    {
        public string PrintID;
        public string PrintName;
        public int PaperType;
        public bool IsChoosePaperType;
        public string Status;
    }
}
