/*
 * Business logic for products. Each instance takes the current login's retail product list when it
 * is built and keeps category lists for a menu alongside it.
 */
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.Info;
using System.Data.OracleClient;
using System.Web.Security;
using RoleEntity = belbebex.wpos.App.DAL.Authorization.Role;
using System.Windows.Forms;
using System.ComponentModel;

namespace belbebex.wpos.App.Components.PosTrade
{
    /// <summary>
    /// 商品相关业务处理层
    /// </summary>
    public partial class TradeProdBC
    {
        private List<belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo> RetailEntity;//修改或新增的实体
        /// <summary>
        /// Starts null, unlike the two lists below, so it must be assigned before use.
        /// </summary>
        private List<belbebex.wpos.App.DAL.CSPos.Category> CatInMenu;//当前菜谱中的小类
        /// <summary>
        /// Starts as an empty list, so items can be added without a null check.
        /// </summary>
        private List<belbebex.wpos.App.DAL.CSPos.Category> BigCat = new List<belbebex.wpos.App.DAL.CSPos.Category>();//菜谱类别大类
        private List<belbebex.wpos.App.DAL.CSPos.Category> SmallCat = new List<belbebex.wpos.App.DAL.CSPos.Category>();//菜谱类别小类

        /// <summary>
        /// 构造方法
        /// </summary>
        public TradeProdBC()
        {
            // Reads the product list from the current login state once, at construction.
            RetailEntity = CurrUserLogin.CurrRetailProdInfo;
        }
    }
}
