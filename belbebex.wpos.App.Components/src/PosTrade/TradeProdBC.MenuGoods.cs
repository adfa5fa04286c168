/*
 * Builds the list of items shown for one category on the trade screen and filters them against the
 * active POS menu. ReadBody picks a source from the category name: cached goods of the category,
 * cached packages, or large-pack groups whose goods rows are read from a new database connection.
 * Each chosen item is wrapped in a GoodTemp. When a menu is active, CheckMenu keeps only goods
 * with a matching menu row and writes that row's prices onto the cached object in place.
 */
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace belbebex.wpos.App.Components.PosTrade
{
	public partial class TradeProdBC
	{
		public List<GoodTemp> ReadBody(int c_cat_id, string catname)
		{
			List<GoodTemp> list = new List<GoodTemp>();
			ReadAllOpt.RepeatCheckPromotion();
			// This branch and the final else run the same code. Both keep top-level goods
			// (parentid 0) with goodsstatus 0 in c_cat_id, ordered by neworderid.
			if ("全部" == catname)
			{
				List<Goods> categoryGoods = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where((Goods o) => o.catid == c_cat_id && o.goodsstatus == 0 && o.parentid == 0)
				orderby o.neworderid
				select o).ToList<Goods>();
				if (categoryGoods.Count > 0)
				{
					foreach (Goods goods in categoryGoods)
					{
						// A Menu_Id of zero or less turns off menu filtering. CheckMenu runs
						// before the GoodTemp is made, so any menu price it writes is already on
						// goods at that point.
						if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || this.CheckMenu(goods))
						{
							GoodTemp goodTemp = new GoodTemp(goods);
							this.CheckPromotion(goodTemp);
							goodTemp.UnitName = goods.goodsunitname;
							list.Add(goodTemp);
						}
					}
				}
			}
			else if ("套餐" == catname || "组合商品" == catname)
			{
				// Packages are not filtered by category id. They get the fixed unit name and no
				// promotion check.
				List<Package> packages = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where((Package o) => !o.isdeleted && o.packagestatus == 0)
				orderby o.neworderid
				select o).ToList<Package>();
				if (packages.Count > 0)
				{
					foreach (Package package in packages)
					{
						if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || this.CheckMenu(package))
						{
							list.Add(new GoodTemp(package)
							{
								UnitName = "份"
							});
						}
					}
				}
			}
			else if ("大包装" == catname)
			{
				List<PackageGroupGoods> packGroupGoodses = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.PackageGroupGoodses.Where((PackageGroupGoods o) => !o.isdeleted)
				orderby o.id
				select o).ToList<PackageGroupGoods>();
				if (packGroupGoodses.Count > 0)
				{
					// The goods rows here come from the database, not the cache. The finally block
					// closes and disposes the connection even if a lookup throws. These entries
					// are not menu-filtered.
					IDbConnection connectionNew = ReadAllOpt.GetConnectionNew(0);
					BasicInfor basicInfor = new BasicInfor(connectionNew);
					if (basicInfor.Connection.State == ConnectionState.Closed)
					{
						basicInfor.Connection.Open();
					}
					try
					{
						foreach (PackageGroupGoods packGroupGoods in packGroupGoodses)
						{
							// groupid names the pack's own goods row and goodsid names its
							// component. An entry is added only when both rows exist. Each group
							// row yields a separate entry with exactly one component; for example,
							// quantity 6 gives the component Amount 6.
							Goods packGoods = (from o in basicInfor.Goods.Where((Goods o) => o.id == packGroupGoods.groupid)
							select o).ToList<Goods>().FirstOrDefault<Goods>();
							if (packGoods != null)
							{
								GoodTemp packTemp = new GoodTemp(packGoods);
								packTemp.GoodTempsList = new List<GoodTemp>();
								packTemp.From = 1;
								Goods componentGoods = (from o in basicInfor.Goods.Where((Goods o) => o.id == packGroupGoods.goodsid)
								select o).ToList<Goods>().FirstOrDefault<Goods>();
								if (componentGoods != null)
								{
									packTemp.GoodTempsList.Add(new GoodTemp(componentGoods)
									{
										Amount = (decimal)packGroupGoods.quantity
									});
									packTemp.UnitName = "份";
									list.Add(packTemp);
								}
							}
						}
					}
					finally
					{
						basicInfor.Connection.Close();
						basicInfor.Dispose();
						connectionNew.Dispose();
					}
				}
			}
			else
			{
				List<Goods> categoryGoods = (from o in CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where((Goods o) => o.catid == c_cat_id && o.goodsstatus == 0 && o.parentid == 0)
				orderby o.neworderid
				select o).ToList<Goods>();
				if (categoryGoods.Count > 0)
				{
					foreach (Goods goods in categoryGoods)
					{
						if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0 || this.CheckMenu(goods))
						{
							GoodTemp goodTemp = new GoodTemp(goods);
							this.CheckPromotion(goodTemp);
							goodTemp.UnitName = goods.goodsunitname;
							list.Add(goodTemp);
						}
					}
				}
			}
			return list;
		}
		public bool CheckMenu(Goods goods)
		{
			if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0)
			{
				return true;
			}
			// Only the first matching non-deleted row supplies prices. If there is no match, the
			// goods is hidden from the menu and its prices stay unchanged.
			List<PosMenuGoods> list = (from oo in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Where((PosMenuGoods oo) => !oo.ispackage && !oo.isdeleted && oo.goodsid == goods.id)
			select oo).ToList<PosMenuGoods>();
			if (list.Count > 0)
			{
				PosMenuGoods posMenuGoods = (from o in list
				select o).FirstOrDefault<PosMenuGoods>();
				if (posMenuGoods != null)
				{
					goods.saleprice = Convert.ToDecimal(posMenuGoods.saleprice);
					goods.memprice = Convert.ToDecimal(posMenuGoods.vipprice);
					goods.memprice2 = Convert.ToDecimal(posMenuGoods.vipprice2);
				}
				return true;
			}
			return false;
		}
		private bool CheckMenu(Package package)
		{
			if (CurrUserLogin.CurrReadAllOpt.Menu_Id <= 0)
			{
				return true;
			}
			// This uses the same match as the goods overload, comparing package.id against goodsid
			// on rows whose ispackage is false.
			List<PosMenuGoods> list = (from oo in CurrUserLogin.CurrReadAllOpt.PosMenuGoodses.Where((PosMenuGoods oo) => !oo.ispackage && !oo.isdeleted && oo.goodsid == package.id)
			select oo).ToList<PosMenuGoods>();
			if (list.Count > 0)
			{
				PosMenuGoods posMenuGoods = (from o in list
				select o).FirstOrDefault<PosMenuGoods>();
				if (posMenuGoods != null)
				{
					package.saleprice = Convert.ToDecimal(posMenuGoods.saleprice);
					package.vipprice = new decimal?(Convert.ToDecimal(posMenuGoods.vipprice));
					package.vipPrice2 = new decimal?(Convert.ToDecimal(posMenuGoods.vipprice2));
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Public entry point to the private package overload.
		/// </summary>
		public bool CheckMenu_package(Package package)
		{
			return this.CheckMenu(package);
		}
		/// <summary>
		/// ProdID is passed through by ref, so whatever GetProdID assigns reaches the caller.
		/// </summary>
		public bool GetProdIDNew(List<GoodTemp> pp, ref int ProdID)
		{
			return this.GetProdID(pp, ref ProdID);
		}
	}
}
