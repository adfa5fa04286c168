/*
 * Color and size settings request whose URI depends on the operation type: list and delete calls
 * address one record by ID, and all others use the bare collection path.
 */
using System;
using belbebex.wpos.App.DTO.Entity;
using log4net;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 颜色尺寸设置请求
    /// </summary>
    [Serializable]
    public class ColorSizeItemRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }
        public override string RequestName
        {
            get { return "颜色尺寸设置请求"; }
        }

        public override string RequestURI
        {
            get
            {
                string strUri = "";
                // For example, GetList with ID 5 gives /bas/colorSizeItem/5, while any other type
                // gives /bas/colorSizeItem and leaves ID out. ID defaults to 0, so an unset ID
                // yields a trailing /0.
                if (IRestRequestOperationType.GetList == RequestType || IRestRequestOperationType.Delete == RequestType)
                {
                    strUri = @"/bas/colorSizeItem/" + ID;
                }
                else
                {
                    strUri = @"/bas/colorSizeItem";
                }
                return strUri;
            }
        }

        public override Guid RequestUserID { get; set; }
        public override void WriteLog(ILog log)
        {
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 颜色尺寸实体
        /// </summary>
        public ColorSizeEntity ColorSizeList { get; set; }
        
    }
}
