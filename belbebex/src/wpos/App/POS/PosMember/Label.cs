namespace belbebex.wpos.App.POS.PosMember
{
    /// <summary>
    /// 会员标签: one label of a label group as the cloud lists it (labelId, labelName), kept by the member
    /// create and update forms to build their label buttons.
    /// </summary>
    public class Label
    {
        public int labelID;

        public string labelName;
    }
}
