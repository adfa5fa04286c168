namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 业务组件视图显示的数据对象（BusinessComponentView.Render / GenerateUpdatedVO）
    /// </summary>
    public interface IBusinessComponentViewObject
    {
    }
}
