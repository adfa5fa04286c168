namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 云端应答的一条错误：对象ID和错误信息（PosConvert.CheckId）
    /// </summary>
    public class CheckInfo
    {
        public int ObjInt { get; set; }
        public string ObjString { get; set; }
    }
}
