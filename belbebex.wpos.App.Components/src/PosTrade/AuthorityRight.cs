namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 收银员操作权限代码（CashierRight.GetCashierRight 按员工的 posauthority 检查）
    /// </summary>
    public static class AuthorityRight
    {
        public const string baobiao = "baobiao";                   //报表
        public const string chuzhi = "chuzhi";                     //会员储值
        public const string diancan = "diancan";                   //点餐
        public const string dingdan = "dingdan";                   //订单
        public const string gaijia = "gaijia";                     //改价
        public const string guadan = "guadan";                     //挂单
        public const string guqing = "guqing";                     //沽清
        public const string huiyuantuika = "huiyuantuika";         //会员退卡
        public const string jiaoban = "jiaoban";                   //交班
        public const string jiesuan = "jiesuan";                   //结算
        public const string jifentiaozheng = "jifentiaozheng";     //积分调整
        public const string lingshouchuda = "lingshouchuda";       //零售重打
        public const string qingchushuju = "qingchushuju";         //清除数据
        public const string qingkong = "qingkong";                 //清空
        public const string reprintchuda = "reprintchuda";         //重打小票
        public const string tuicai = "tuicai";                     //退菜
        public const string tuicidan = "tuicidan";                 //退单
        public const string vipCardAuthorize = "vipCardAuthorize"; //会员卡授权
        public const string yingyecanshu = "yingyecanshu";         //营业参数
        public const string zengcai = "zengcai";                   //赠菜
        public const string zhekou = "zhekou";                     //折扣
        public const string zhengdanzhekou = "zhengdanzhekou";     //整单折扣
    }
}
