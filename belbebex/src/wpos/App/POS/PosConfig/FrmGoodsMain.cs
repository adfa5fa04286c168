namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// Goods records page (商品档案): the category, subcategory and goods columns of
    /// FrmGoodsConfig, with its controller built when the page is made.
    /// </summary>
    public class FrmGoodsMain : FrmGoodsConfig
    {
        public FrmGoodsMain()
        {
            // GoodsConfigController adds its tiles through Invoke, which needs the window handle.
            CreateHandle();
            setpostion();
        }
    }
}
