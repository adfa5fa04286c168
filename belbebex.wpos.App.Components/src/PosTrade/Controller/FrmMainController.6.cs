namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public partial class FrmMainController
    {
    }
}
