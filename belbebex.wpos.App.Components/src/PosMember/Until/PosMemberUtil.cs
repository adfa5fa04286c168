using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosMember.Controller.Until
{
    /// <summary>查到或办好的会员：会员、其等级和标签（多个标签以“、”连接），由会员窗体经 Tag 交给调用方。</summary>
    public class PosMemberUtil
    {
        public DAL.CSPos.PosMember posMember;

        public PosMemberGrade posMemberGrade;

        public string posMemberLable;
    }
}
