namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 消息回执（PosApi.GetRespones）：回执代码和收到的消息、收到它的员工、门店、租户
    /// </summary>
    public class ResponseMessage
    {
        public string code { get; set; }

        public ResponseMessageInfo message { get; set; }

        public ResponseMessage()
        {
            message = new ResponseMessageInfo();
        }
    }

    public class ResponseMessageInfo
    {
        public string id { get; set; }
        public string employeeId { get; set; }
        public string employeeName { get; set; }
        public string employeeCode { get; set; }
        public string branchId { get; set; }
        public string branchName { get; set; }
        public string branchCode { get; set; }
        public string tenantId { get; set; }
        public string tenantName { get; set; }
        public string tenantCode { get; set; }
        public string updateTime { get; set; }
    }
}
