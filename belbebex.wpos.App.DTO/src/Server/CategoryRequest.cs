/*
 * Request for category settings. It carries a category ID for fetch and delete calls and a
 * ClsItemEntity body for other operations. RequestURI builds the path from RequestType, and
 * RequestUserID is overridden so the base constructor's user stamp is stored here.
 */
using System;
using log4net;
using belbebex.wpos.App.DTO.Entity.Authorization;

namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 品类设置请求
    /// </summary>
    [Serializable]
    public class CategoryRequest : RestRequest
    {
        public override IRestRequestOperationType RequestType { get; set; }

        /// <summary>
        /// 品类ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        public ClsItemEntity ClsItem
        {
            get;
            set;
        }
        /// <summary>
        /// 请求名
        /// </summary>
        public override string RequestName
        {
            get
            {
                return "品类设置请求";
            }
        }

        public override string RequestURI
        {
            get
            {
                string strRtn = "";
                // With ID 5, a Get or Delete yields /bas/category/5. Because ID is an int that
                // defaults to 0, an unset ID gives /bas/category/0 rather than a bare path.
                if (RequestType == IRestRequestOperationType.Get || RequestType == IRestRequestOperationType.Delete)
                {
                    strRtn = @"/bas/category/" + this.ID;
                }
                else
                {
                    // All operation types other than Get and Delete share this collection path and
                    // rely on the ClsItem body.
                    strRtn = @"/bas/category";
                }
                return strRtn;
            }
        }

        public override System.Guid RequestUserID { get; set; }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="log"></param>
        public override void WriteLog(ILog log)
        {
        }
    }
}
