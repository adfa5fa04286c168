/*
 * Builds the category lists the POS screen offers for picking goods. ReadBig must run first: it
 * fills the shared BigCat and SmallCat fields, either from the goods on the current menu or from
 * all goods, then returns the first-level list with parent categories and an optional package
 * entry added. ReadSmall and SelectChild only read SmallCat, following parentid links down to the
 * deepest level that still has children. GetGoodsUnitNameById is a separate lookup in the loaded
 * unit list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System.Xml.Serialization;
using System.Management;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{
   public partial class TradeProdBC
    {
       //读取大类
       public List<Category> ReadBig()
        {


            bool isPackage = false;
           //绑定大类
            if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
            {
                // Keeps only categories holding at least one goods item on the current menu;
                // Distinct drops the repeats that several goods in one category produce.
                CatInMenu = (from o in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses
                             join goods in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses on o.goodscode equals goods.goodscode
                             join cat in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories on goods.catid equals cat.id
                             orderby cat.catcode
                             select cat).Distinct().ToList();//安装商品类别数组中类别的顺序显示。
                
                if (CatInMenu.Count > 0)
                {
                    // A parentid of -1 marks a top-level category; every other category goes to
                    // SmallCat.
                    BigCat = (from p in CatInMenu where p.parentid == -1 orderby p.neworderid select p).ToList();
                    SmallCat = (from p in CatInMenu where p.parentid != -1 orderby p.neworderid select p).Distinct().ToList();
                    //查询出来的小类月商品表中的一样的，也添加到大类中，做第一级显示
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 3)
                    {
                        // In display mode 3 subcategories also appear at the first level, and the
                        // parent-adding step below is skipped.
                        BigCat.AddRange(SmallCat);
                    }
                    // Records that the menu produced categories; the package conditions below
                    // depend on it.
                    isPackage = true;                 
                }
            }
            else 
            {


                List<Category> allBigCat = new List<Category>();
                // Without menu goods, every category that holds any goods is used.
                allBigCat = (from goods in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses
                                 join cats in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories on goods.catid equals cats.id
                                 select cats).Distinct().ToList();
                BigCat = (from p in allBigCat where p.parentid == -1 orderby p.neworderid select p).ToList();
                SmallCat = (from p in allBigCat where p.parentid != -1 orderby p.neworderid select p).Distinct().ToList();
                //查询出来的小类月商品表中的一样的，也添加到大类中，做第一级显示
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode == 3)
                {
                    BigCat.AddRange(SmallCat);
                }
            }

            //添加上一级小类
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ClassificationDisplayMode != 3)
            {
                foreach (var item in SmallCat)
                {
                    // Only the direct parent is looked up, in the full category list, so a parent
                    // with no goods of its own still appears. A grandparent is added only when the
                    // middle category is itself in SmallCat.
                    var parentCat = (from p in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Categories where p.id.Equals(item.parentid) select p).FirstOrDefault();
                    if (parentCat != null)
                    {
                        //没有重复记录时添加
                        if (BigCat.FindAll(p => p.catcode.Equals(parentCat.catcode)).Count() == 0)
                        {
                            BigCat.Add(parentCat);
                        }
                    }
                }
            }
            // 如果大类中没有套餐类别，则添加 套餐
             bool Rght = BigCat.FindAll(p => p.catcode.Equals("001")).Count() > 0;

             if (!Rght)
             {
                 // The package entry is considered only for business types "1" or "5", and only
                 // when neither takeaway flag is set.
                 if (CurrUserLogin.Bussiness == "1" || CurrUserLogin.Bussiness == "5")
                 {
                   if (!CurrUserLogin.IsLaunchWaiMai && !CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway) 
                   {
                    List<PosMenuGoods> menuPackages = new List<PosMenuGoods>();
                    if (CurrUserLogin.CurrReadAllOpt.PosMenuGoodses != null && CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Count > 0)
                     {
                        // Menu goods whose goodsid matches a package id; the cast lets the int id
                        // compare with the nullable goodsid.
                        menuPackages = (from o in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses
                                  join goods in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages
                                      on o.goodsid equals (int?)goods.id
                                  select o).ToList();
                     }
                     //如果有套餐显示套餐大类
                    if (menuPackages.Count > 0 && (isPackage || CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0))
                    {
                        Category cat = new Category();
                        // This large order value places the package entry after all real
                        // categories once the final sort runs.
                        cat.neworderid = 9999999999999999;
                        cat.catcode = " 001";
                        cat.catname = "套餐";
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            cat.catname = "组合商品";
                        }
                        BigCat.Add(cat);
                    }
                    else if (CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.FindAll(p => !p.isdeleted).Count > 0 && !isPackage)
                    {
                        // Used when the menu gave no categories: any package not marked deleted
                        // brings the entry.
                        Category cat = new Category();
                        cat.neworderid = 9999999999999999;
                        cat.catcode = " 001";
                        cat.catname = "套餐";
                        if (CurrUserLogin.Bussiness == "5")
                        {
                            cat.catname = "组合商品";
                        }
                        BigCat.Add(cat);
                    }
                   }
                 }
             }
            // Sorting here also places the added parents and mode 3 subcategories by their own
            // neworderid.
            return BigCat.OrderBy(p => p.neworderid).ToList();
        }
        
        //读取小类
        public List<Category> ReadSmall(string bigCatName, int smallBigId)
        {
            // Direct children come first; if they have children of their own, the deepest level
            // found below replaces them.
            List<Category> list = ReadSmall(smallBigId);
            if (list.Count > 0)
            {
                // For A with child B and grandchild C, list is [B], SelectChild returns [C], and C
                // is shown instead of B.
                List<Category> resertCat = SelectChild(list);
                if (resertCat.Count > 0)
                {
                    return resertCat;
                }
                return list;
            }
            else
            {
                return list.OrderBy(p => p.neworderid).ToList();
            }
        }

       //读取小类
        public List<Category> ReadSmall(int smallBigId)
        {

            //绑定小类
            List<Category> list = new List<Category>();
            // Reads SmallCat as set by the last ReadBig call; top-level categories are never in
            // it, so they are never returned as children.
            list = (from p in SmallCat where p.parentid == smallBigId orderby p.neworderid select p).ToList();    //显示小类
            return list;
        }
        #region 大小类三级分类
        //小类继续往下分
        public List<Category> SelectChild(List<Category> categories)
        {
            List<Category> list = new List<Category>();
            foreach (Category category in categories)
            {
                // Gathers the children of every category at this level into one list.
                List<Category> children = ReadSmall(category.id);
                list.AddRange(children);
            }
            if (list.Count > 0)
            {
                // Recursion stops once a level has no children in SmallCat, and the last nonempty
                // level is returned.
                List<Category> resertCat = SelectChild(list);
                if (resertCat.Count > 0)
                {
                    return resertCat.OrderBy(p => p.neworderid).ToList();
                }
                return list.OrderBy(p => p.neworderid).ToList();
            }
            return list.OrderBy(p => p.neworderid).ToList();
        }
        #endregion
        public string GetGoodsUnitNameById(int id)
        {
            // Returns the first unit whose id matches, or an empty string when none does.
            var result = from oo in CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsUnits where oo.id == id select oo;
            if (result.ToList().Count > 0)
            {
                return result.ToList()[0].goodsunitname;
            }
            return "";
        }
    }
}
