/*
 * Reads category and dish lists from the goods data held in memory by the current login, and
 * reads, adds, updates and deletes per-day stock rows and print-tag layout rows in the database.
 * The category methods build on ReadSmall: GetMiddleCategoriesList returns it as is, and
 * SelectChild calls it level by level to walk down the category tree. Each database method opens
 * its own connection and BasicInfor context, does its work, then closes and disposes both in a
 * finally block. Stock rows carry the day as a "yyyyMMdd" string, so the stock reads only match
 * rows created today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
namespace belbebex.wpos.App.Components.PosConfig
{
	public partial class PosConfigBC
	{
        /// <summary>
        /// 查询菜品菜类中的所有邻级菜类
        /// </summary>
        /// <param name="smallBigId">上级菜类ID</param>
        public List<Category> ReadSmall(int smallBigId)
        {

            // The join with goods means only categories holding at least one goods row are
            // returned, so a child category with no goods is left out. Distinct removes the
            // repeats that occur because the join yields one row per goods.
            List<Category> smallCats = 
                (from goods in PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                 join cats in PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories on goods.catid equals cats.id
                 where cats.parentid == smallBigId && cats.isdeleted == false
                 orderby cats.catcode
                 select new { goods, cats }).Select(a => a.cats).Distinct().ToList();

            // This sort replaces the catcode order above. Enumerable.OrderBy is stable, so
            // categories with equal neworderid keep their earlier relative order.
            return smallCats.OrderBy(p => p.neworderid).ToList();
        }


        /// <summary>
        /// 获取当前采菜类的临近菜类
        /// </summary>
        /// <param name="_bigId">上级菜类ID</param>
        public List<Category> GetMiddleCategoriesList(int _bigId)
        {
            // The same as ReadSmall: direct children of the parent that hold goods, ordered by
            // neworderid.
            return ReadSmall(_bigId);
        }

        /// <summary>
        /// 查找下级类别
        /// </summary>
        /// <param name="categories">上级类别</param>
        public List<Category> SelectChild(List<Category> categories)
        {
            // Gathers the children of every category in the list into one level before deciding
            // whether to go deeper.
            List<Category> categoriesList = new List<Category>();
            List<Category> categoriesTemp;
            foreach (Category c in categories)
            {
                categoriesTemp = ReadSmall(c.id);
                categoriesList.AddRange(categoriesTemp);
            }
            // Recursion stops at the first level with no children, and the deepest non-empty level
            // is returned. Example: A has children B, a leaf, and D, whose child is E.
            // SelectChild([A]) builds [B, D], then [E], then an empty level. The call for [E]'s
            // level returns [E], so the final result is [E] and B is not included.
            if (categoriesList.Count > 0)
            {
              List<Category> result = SelectChild(categoriesList);
                if (result.Count > 0)
                {
                   return result.OrderBy(p=>p.neworderid).ToList();
                }
                else
                {
                    return categoriesList.OrderBy(p=>p.neworderid).ToList();
                }
            }
            else
            {
                // An empty input list, or categories with no children holding goods, gives an
                // empty list.
                return categoriesList.OrderBy(p=>p.neworderid).ToList();
            }
        }
        /// <summary>
        /// 读取菜品
        /// </summary>
        /// <param name="smallId">菜类ID</param>
        public List<Goods> GetGoodsesList(int smallId)
        {
            // Keeps only non-deleted goods in the category whose parentid is 0. Goods with a
            // parent id are excluded.
            var lisGoodses =
                PosTrade.CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.
                  Where(oo => oo.isdeleted == false)
                 .Where(oo => oo.catid == smallId)
                 .Where(oo=>oo.parentid==0)
                 .OrderByDescending(oo => oo.neworderid!=0)
                 .ThenBy(oo => oo.neworderid);
            // Re-sorting by neworderid alone gives a plain ascending order, so goods with
            // neworderid 0 end up first.
            return lisGoodses.OrderBy(p => p.neworderid).ToList();

        }

        public PosStackSell GetPosStackSellById(int goodsId)
        {
            // Opens the connection only if it is closed. The finally block closes and disposes it
            // even when the query throws.
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                // Matches only rows for this goods created today. ToList loads all matches, and
                // FirstOrDefault returns the first one or null if there is none.
                return
                    (from oo in wdc.PosStackSell
                     where oo.goodsid == goodsId && oo.created == CurrentDateTime.Now.ToString("yyyyMMdd")
                     select oo).ToList().FirstOrDefault();
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Always inserts a new row. Calling it twice for the same goods on the same day creates
        /// two rows: GetPosStackSellById then returns the first and GetPosStack the last.
        /// </summary>
        public PosStackSell SaveStock(decimal quantity, int goodsId)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                PosStackSell stock = new PosStackSell();
                stock.goodsid = goodsId;
                stock.quantity = quantity;
                stock.lockquantity = 0;
                // A fresh GUID is the row's localid. DeleteStock uses it to find this exact row
                // again.
                stock.localid = Guid.NewGuid().ToString();
                stock.created = CurrentDateTime.Now.ToString("yyyyMMdd");

                wdc.PosStackSell.InsertOnSubmit(stock);

                // The row is committed here, and the caller gets the same object it can later pass
                // to DeleteStock.
                wdc.SubmitChanges();

                return stock;
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }
        }

        public void DeleteStock(PosStackSell stock)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                // Looks up the row by localid only. If no row matches, nothing is deleted and no
                // error is raised.
                var row = (from rr in wdc.PosStackSell where rr.localid == stock.localid select rr).ToList().FirstOrDefault();

                if (row != null)
                {
                    wdc.PosStackSell.DeleteOnSubmit(row);
                    wdc.SubmitChanges();
                }
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }
        }

        public PosStackSell GetPosStack(int id)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                // Same filter as GetPosStackSellById, but it takes the last matching row instead
                // of the first.
                return
                    (from oo in wdc.PosStackSell
                     where oo.goodsid == id && oo.created == CurrentDateTime.Now.ToString("yyyyMMdd")
                     select oo).ToList().LastOrDefault();
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }
        }

        public void SaveStock(PosStackSell stock)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                // ExecuteCommand sends the values as command parameters and runs the statement at
                // once. Every row for that goods on stock.created gets the new quantity, and
                // stock.localid is not used.
                wdc.ExecuteCommand(
                    "update Pos_Stack_Sell set quantity={0} where created={1} and goods_id={2}",stock.quantity,stock.created,stock.goodsid
                    );

                wdc.SubmitChanges();
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }
        }

        /// <summary>
        /// 打印标签配置
        /// </summary>
        /// <param name="_pts">标签项</param>
        /// <param name="_posPrintPlan">打印方案</param>
        public void saveTagConfig(List<PosPrintTagSize> _pts,PosPrintPlan _posPrintPlan)
        {
            var conn = PosTrade.ReadAllOpt.GetConnectionNew();
            var wdc = new BasicInfor(conn);
            if (wdc.Connection.State == System.Data.ConnectionState.Closed)
            {
                wdc.Connection.Open();
            }
            try
            {
                // Replaces the whole tag layout of the print plan. All existing rows with this
                // plan's localid are deleted and committed before the new rows are inserted.
                List<PosPrintTagConfig> _old =
                    (from oo in wdc.PosPrintTagConfig where oo.printplanid==_posPrintPlan.localid select oo).ToList();
                if (_old != null && _old.Count > 0)
                {
                    wdc.PosPrintTagConfig.DeleteAllOnSubmit(_old);
                    // Deletion is committed on its own. If the later insert fails, the plan is
                    // left with no tag rows.
                    wdc.SubmitChanges();
                }

                List<PosPrintTagConfig> wp = new List<PosPrintTagConfig>();

                foreach (PosPrintTagSize pt in _pts)
                {
                    PosPrintTagConfig ptc = new PosPrintTagConfig();
                    ptc.printplanid =_posPrintPlan.localid;
                    ptc.autoTxt = pt.str;
                    ptc.barCode = pt.barCode;
                    ptc.heightM = pt.heightM;
                    ptc.isBold = pt.isBold;
                    ptc.isdeleted = false;
                    ptc.leftDistance = pt.leftDistance;
                    // The caller's rowId becomes the row key, so the items passed in must have
                    // distinct rowId values. An empty _pts list leaves the plan with no tag rows.
                    ptc.localid = pt.rowId;
                    ptc.name = pt.name;
                    ptc.size = pt.fontsize;
                    ptc.topDistance = pt.topDistance;
                    ptc.widthM = pt.widthM;
                    ptc.isBargraph = pt.isBargraph;
                    wp.Add(ptc);
                }
                wdc.PosPrintTagConfig.InsertAllOnSubmit(wp);
                wdc.SubmitChanges();
            }
            finally
            {
                wdc.Connection.Close();
                wdc.Dispose();
                conn.Dispose();
            }

        }
	}
}
