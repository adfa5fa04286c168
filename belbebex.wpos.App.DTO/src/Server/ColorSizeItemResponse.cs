/*
 * Color and size settings response holding the returned color and size entities in ColorSizeList.
 */
using log4net;
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DTO.Entity;
namespace belbebex.wpos.App.DTO.Server
{
    /// <summary>
    /// 颜色尺寸设置响应
    /// /bas/colorSizeItem下载商品颜色尺码定义
    /// </summary>
    [Serializable]
    public class ColorSizeItemResponse : RestResponse
    {
        public override string ResponseName
        {
            get { return "颜色尺寸设置响应"; }
        }
        /// <summary>
        /// Logs only an opening line; the list contents are not written.
        /// </summary>
        public override void WriteLog(ILog log)
        {
            log.Debug("┏颜色尺寸设置响应━━━━━━━━━━━━━━━━");
        }
        /// <summary>
        /// itemEntity集合
        /// </summary>
        public List<ColorSizeEntity> ColorSizeList { get; set; }
    }
}
