/*
 * Reads point-of-sale front-end configuration. Payment methods, packages, package groups and
 * package goods are queried from the database through a BasicInfor data context built on a new
 * connection. Category lists are instead derived from the goods and categories already held on
 * PosTrade.CurrUserLogin, so those must be loaded first. Each database method opens the connection
 * only if it is closed, runs its query with ToList inside try, and in finally closes the
 * connection and disposes both the context and the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosConfig
{
    /// <summary>
    /// 获取前台配置的数据信息
    /// </summary>
    public partial class PosConfigBC
    {

        /// <summary>
        ///支付方式列表
        /// </summary>
        public List<PosPayment> Payments()
        {
            // A fresh connection is created on every call; the same open, query, close and dispose
            // pattern is repeated in each database method below.
            var conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            var dc = new DAL.CSPos.BasicInfor(conn);
            if (dc.Connection.State == System.Data.ConnectionState.Closed)
            {
                dc.Connection.Open();
            }
            try
            {
                var query = from oo in dc.PosPayment
                            select oo;
                // ToList runs the query here, while the connection is still open; returning the
                // deferred query would leave it to run after finally has closed the connection.
                return query.ToList();
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取前台套餐列表
        /// </summary>
        public List<Package> Packages()
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            var dc = new DAL.CSPos.BasicInfor(conn);
            if (dc.Connection.State == System.Data.ConnectionState.Closed)
            {
                dc.Connection.Open();
            }
            try
            {
                // Soft-deleted packages are left out.
                var query = from oo in dc.Package
                            where oo.isdeleted == false
                            select oo;
                return query.ToList();
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取前台套餐组信息
        /// </summary>
        /// <param name="packageId">套餐ID</param>
        /// <param name="isInit">是否初始化</param>
        public List<PackageGroup> GetPackageGroupsList(int packageId, bool isInit)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            var dc = new DAL.CSPos.BasicInfor(conn);
            if (dc.Connection.State == System.Data.ConnectionState.Closed)
            {
                dc.Connection.Open();
            }
            try
            {
                // When isInit is false, only the non-deleted groups of the given package are
                // returned. When it is true, packageId is ignored and the non-deleted groups of
                // every package are returned, sorted by packageid and then id so each package's
                // groups sit together.
                if (!isInit)
                {
                    var query = from oo in dc.PackageGroup
                                where oo.packageid == packageId && !oo.isdeleted
                                select oo;
                    return query.ToList();
                }
                else
                {
                    var query = from oo in dc.PackageGroup
                                where !oo.isdeleted
                                orderby oo.packageid,oo.id
                                select oo;
                    return query.ToList();
                }
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取前台的套餐商品信息
        /// </summary>
        /// <param name="groupId">套餐分组ID</param>
        public List<PackageGoods> GetPackageGoodsList(int groupId)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew(0);
            var dc = new DAL.CSPos.BasicInfor(conn);
            if (dc.Connection.State == System.Data.ConnectionState.Closed)
            {
                dc.Connection.Open();
            }
            try
            {
                // The inner join drops any group line whose goodsid has no matching Goods row.
                var obo = from oo in dc.PackageGroupGoods
                          join rr in dc.Goods on oo.goodsid equals rr.id
                          where oo.groupid == groupId
                          select new { rr.id, rr.goodsname, oo.quantity, oo.addprice };
                var result = new List<PackageGoods>();
                // When the group has no rows, an empty list is returned rather than null.
                if (obo.ToList().Any())
                {
                    foreach (var iRow in obo)
                    {
                        var po = new PackageGoods();
                        po.GoodsId = iRow.id;
                        po.Quantity = iRow.quantity;
                        po.GoodsName = iRow.goodsname;
                        // The group line's addprice becomes the price of the goods inside the
                        // package.
                        po.SalePriceInPackage = iRow.addprice;
                        result.Add(po);
                    }
                }
                return result;
            }
            finally
            {
                dc.Connection.Close();
                dc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 获取大类
        /// </summary>
        public List<DAL.CSPos.Category> GetCategoriesList()
        {
            List<DAL.CSPos.Category> cates = new List<DAL.CSPos.Category>();
            List<DAL.CSPos.Category> newcates = new List<DAL.CSPos.Category>();
            List<DAL.CSPos.Category> vBigcates = new List<DAL.CSPos.Category>();
            // Only categories that have at least one goods are kept; Distinct collapses the
            // repeats that the join yields, one per goods.
            cates = (from goods in PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                     join cats in PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories on goods.catid equals cats.id
                     select cats).Distinct<DAL.CSPos.Category>().ToList();
            // A parentid of -1 marks a top-level category.
            vBigcates = (from p in cates.FindAll(p => p.parentid == -1) orderby p.neworderid ascending select p).ToList();
            newcates = (from p in cates.FindAll(p => p.parentid != -1) orderby p.neworderid ascending select p).Distinct<DAL.CSPos.Category>().ToList();
            // A subcategory with goods pulls in its parent even when the parent has no goods of
            // its own. For example, a child whose parentid is 5 adds category 5 unless a top-level
            // entry with the same catcode is already listed. Only one level up is checked, so a
            // grandparent is not added.
            foreach (var t in newcates)
            {
                var parentCat = PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories.FindAll(p => p.id.Equals(t.parentid)).FirstOrDefault();
                if (parentCat != null)
                {
                    var isExist = vBigcates.FindAll(p => p.catcode.Equals(parentCat.catcode)).Count();
                    if (isExist == 0)
                    {
                        vBigcates.Add(parentCat);
                    }
                }
            }
            // Parents appended in the loop land at the end, so the whole list is sorted again by
            // neworderid.
            return (from p in vBigcates orderby p.neworderid ascending select p).ToList();
        }

        /// <summary>
        /// 获取小分类
        /// </summary>
        public List<DAL.CSPos.Category> GetSamllCategoriesList(int bigId)
        {
            List<DAL.CSPos.Category> lstParent = new List<DAL.CSPos.Category>();
            lstParent = ReadSmall(bigId);
            // When ReadSmall returns nothing, the result is an empty list.
            if (lstParent.Count > 0)
            {
                List<DAL.CSPos.Category> lstSon = new List<DAL.CSPos.Category>();
                lstSon = SelectChild(lstParent);
                // A non-empty SelectChild result replaces lstParent; otherwise lstParent itself is
                // returned. Both lists are sorted by neworderid.
                if (lstSon.Count > 0)
                {
                    return (from p in lstSon orderby p.neworderid ascending select p).ToList();
                }
                return (from p in lstParent orderby p.neworderid ascending select p).ToList();
            }
            return (from p in lstParent orderby p.neworderid ascending select p).ToList();
        }
    }
}
