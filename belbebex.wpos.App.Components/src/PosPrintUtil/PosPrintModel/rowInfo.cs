namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel
{
    /// <summary>
    /// 价签打印的一行: the goods and how many tags to print for it.
    /// </summary>
    public class rowInfo
    {
        public string goodsId;

        public int printCount;
    }
}
