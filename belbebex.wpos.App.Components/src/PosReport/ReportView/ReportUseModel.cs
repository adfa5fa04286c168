namespace belbebex.wpos.App.Components.PosReport.ReportView
{
    /// <summary>
    /// 报表表格的一行：a 到 j 依次是表格的十列，各报表自己决定每列放什么
    /// </summary>
    public class ReportUseModel
    {
        public string a { get; set; }
        public string b { get; set; }
        public string c { get; set; }
        public string d { get; set; }
        public string e { get; set; }
        public string f { get; set; }
        public string g { get; set; }
        public string h { get; set; }
        public string i { get; set; }
        public string j { get; set; }
    }
}
