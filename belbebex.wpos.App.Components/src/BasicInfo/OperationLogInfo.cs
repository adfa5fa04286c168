/*
 * Extends the operation-log entity with a flag recording whether the record was uploaded.
 */
using System;
using belbebex.wpos.App.DTO.Entity;

namespace belbebex.wpos.App.Components.BasicInfo
{
    //操作日志同步组件情况
    [Serializable]
    public class OperationLogInfo : OperationLogEntity
    {
        public bool isUploaded { get; set; }
    }
}
