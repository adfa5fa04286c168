/*
 * Wraps either a catalog goods record or a bundle in one sale-line model, copying catalog fields
 * and setting line defaults. Both filled constructors start at quantity 1, discount rate 100, and
 * with price, discount, quantity, delete and give switches open. The goods constructor also reads
 * the shared login state's stock list to set the sold-out flag and remaining count. Bundle lines
 * are told apart by From equal to 1 and IsPackage set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade
{
  public class GoodTemp
  {
    /// <summary>
    /// Leaves every member at its type default, so both lists stay null and Amount and DscRate are
    /// zero rather than 1 and 100.
    /// </summary>
    public GoodTemp()
    {
    }

    /// <summary>
    /// Marks a plain goods line with From 0. Both lists start empty, so callers can add to them
    /// without a null check.
    /// </summary>
    public GoodTemp(Goods goods)
    {
      Id = goods.id;
      ProdName = goods.goodsname;
      SalePrice = goods.saleprice;
      From = 0;
      Amount = new decimal(1);
      DscRate = new decimal(100);
      IsFree = false;
      isPricetag = Convert.ToBoolean(goods.ispricetag);
      GoodScode = goods.goodscode;
      BarCode = goods.barcode;
      Catid = goods.catid;
      GoodsUnitid = goods.goodsunitid;

      Isdeleted = goods.isdeleted;
      Isdirty = goods.isdirty;
      Isforpoints = goods.isforpoints;

      IsChangePrice = goods.ischangeprice;
      IsDscOpen = Convert.ToBoolean(goods.isdsc);
      IsNewGoods = goods.isnewgood;
      IsHotGoods = goods.ishotgood;
      Orderid = goods.neworderid;
      Memprice = goods.memprice;
      Memprice2 = goods.memprice2;
      Mnemonic = goods.mnemonic;
      Pointsvalue = goods.pointsvalue;
      Takeoutprice = goods.takeoutprice;
      Toweigh = goods.toweigh;
      ImageName = goods.imagename;
      GoodTempsList = new List<GoodTemp>();
      GoodsSpecsList = new List<GoodsSpec>();

      IsTemp = goods.istemp;

      //
      // 是否沽清 状态
      //
      if (CurrUserLogin.CurrReadAllOpt.PosStackList.Count > 0)
      {
        // If several entries share this goods id, only the first one found is used; no match
        // yields null.
        PosStackSell psscur =
          CurrUserLogin.CurrReadAllOpt.PosStackList.FindAll(pp => pp.goodsid == goods.id).FirstOrDefault();
        if (psscur != null)
        {
          IsGuqing = true;
          // Remaining count is the listed quantity minus the locked part: quantity 10 with
          // lockquantity 3 gives 7. When no entry matches, GuqingNum stays at 0.
          GuqingNum = psscur.quantity - psscur.lockquantity;
        }
        else
        {
          IsGuqing = false;
        }
      }
      else
      {
        IsGuqing = false;
      }

      FreeGoodsId = 0;
      IsPriceOpen = true;
      IsQtyOpen = true;
      IsCanDel = true;
      IsCanGive = true;
      // The goods and bundle constructors both start PosPromotionId at -999 instead of 0.
      PosPromotionId = -999;
      Status = goods.goodsstatus;
      StandardName = goods.standardname;
      // A fresh Guid per constructed line gives two lines of the same goods distinct ids. The
      // bundle constructor leaves this null.
      this.RetailLocalId = System.Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Marks a bundle line with From 1, matching LACTATE.PackageProd, and a fixed unit name. No
    /// stock-list lookup is made, so a bundle is never flagged sold out here.
    /// </summary>
    public GoodTemp(Package package)
    {
      Id = package.id;
      ProdName = package.packagename;
      SalePrice = package.saleprice;
      // A member price that the bundle does not set falls back to the bundle's sale price.
      Memprice = package.vipprice ?? package.saleprice;
      Memprice2 = package.vipPrice2 ?? package.saleprice;
      From = 1;
      UnitName = "组";
      Amount = new decimal(1);
      DscRate = new decimal(100);
      Orderid = package.neworderid;
      IsFree = false;
      GoodScode = package.packagecode;
      Isdeleted = package.isdeleted;
      Isdirty = package.isdirty;
      Mnemonic = package.mnemonic;
      Takeoutprice = package.takeoutprice;
      ImageName = package.imagename;
      GoodTempsList = new List<GoodTemp>();
      GoodsSpecsList = new List<GoodsSpec>();
      IsGuqing = false;
      FreeGoodsId = 0;
      IsPriceOpen = true;
      // Only the exact string "0" closes discount editing. Any other value, null included, leaves
      // it open.
      IsDscOpen = package.isDsc == "0" ? false : true;
      IsQtyOpen = true;
      IsCanDel = true;

      IsTemp = false;
      PosPromotionId = -999;
      IsCanGive = true;
      IsPackage = true;
    }

    public int Id { get; set; }
    public string ProdName { get; set; }
    public decimal SalePrice { get; set; }
    /// <summary>
    /// Set to 0 by the goods constructor and 1 by the bundle constructor.
    /// </summary>
    public int From { get; set; }
    /// <summary>
    /// Values of From: PackageProd marks a bundle line.
    /// </summary>
    public enum LACTATE { PackageProd = 1 }
    public string UnitName { get; set; }

    public string GoodScode { get; set; }

    public string BarCode { get; set; }

    public int Catid { get; set; }

    public int GoodsUnitid { get; set; }

    public bool Isdeleted { get; set; }

    public bool Isdirty { get; set; }

    public bool Isforpoints { get; set; }

    public bool IsChangePrice { get; set; }

    public bool IsDsc { get; set; }

    public bool IsNewGoods { get; set; }

    public bool IsHotGoods { get; set; }

    public decimal Memprice { get; set; }
    public decimal Memprice2 { get; set; }
    public string Mnemonic { get; set; }
    public decimal Pointsvalue { get; set; }
    public decimal Takeoutprice { get; set; }

    public int Toweigh { get; set; }
    public decimal Orderid { get; set; }

    public int CodeId { get; set; }

    public bool IsGuqing { get; set; }

    public decimal GuqingNum { get; set; }
    public string ImageName { get; set; }

    /// <summary>
    /// DefaultValue does not assign anything. It only informs serializers and designers, and the
    /// bool already defaults to false.
    /// </summary>
    [DefaultValue(false)]
    public bool IsRanked { get; set; }

    [DefaultValue(false)]
    public bool IsRecommended { get; set; }

    /// <summary>
    /// Filled-in constructors start this as an empty list; the parameterless one leaves it null.
    /// </summary>
    public List<GoodTemp> GoodTempsList { get; set; }

    public string PackageNotice { get; set; }

    /// <summary>
    /// Empty after either filled constructor; null after the parameterless one.
    /// </summary>
    public List<GoodsSpec> GoodsSpecsList { get; set; }

    //以上是从Goods、Packages里面继承字段

    //以下是wPosApp新增
    /// <summary>
    ///     数量
    /// </summary>
    public decimal Amount { get; set; }

    /// <summary>
    ///     是否赠送的商品
    /// </summary>
    public bool IsFree { get; set; }

    /// <summary>
    ///     商品折扣率，0-100之间，全部由促销优惠带来，并且一个商品只能享受一种促销。
    /// </summary>
    public decimal DscRate { get; set; }

    /// <summary>
    ///     一对一优惠包送的免费赠送商品。
    /// </summary>
    public int FreeGoodsId { get; set; }

    public bool IsPriceOpen { get; set; } //单价是否能修改

    public bool IsDscOpen { get; set; } //折扣是否能修改

    public bool IsQtyOpen { get; set; } //数量是否能修改

    public bool IsCanDel { get; set; } //是否能被删除

    public bool IsCanGive { get; set; } //是否能赠送

    public bool IsPackage { get; set; } //是否组合包

    public bool IsTemp { get; set; } //是否临时商品

    /// <summary>
    ///     产品所享受的促销的PosPromotionId值，对于merch优惠包的产品，是优惠包的主产品;
    ///     赠品为.BuyProdId的值。同一个商品只能享受一种PosPromotion优惠（merch和PosPromotion可拥有多种优惠）。
    /// </summary>
    public int PosPromotionId { get; set; }

    public int PromotionType { get; set; }

    public PosPromotion PosPromotionObject { get; set; }

    /// <summary>
    ///     促销优惠对象。对于一对一的优惠，是一个
    ///     PosPromotion对象，对于组合优惠，是一个类型为List of <PosPromotion> 的对象。
    /// </summary>
    public object Promotion { get; set; }

    public string PromotionName { get; set; }

    /// <summary>
    ///     实际价格，一对一优惠时，在SalePrice的基础上加上某一固定值；
    ///     组合优惠时，是整个优惠包里其它商品的价格之和。
    /// </summary>
    public decimal AddPrice { get; set; }

    /// <summary>
    ///     打标
    /// </summary>
    public bool isPricetag { get; set; }

    /// <summary>
    /// 商品状态0：不可用
    /// 1.可用
    /// </summary>
    public int Status { get; set; }

    public string StandardName { get; set; }
        /// <summary>
        /// 零售通单号
        /// </summary>
        public string RetailLocalId { get; set; }
        /// <summary>
        /// 合作商单号
        /// </summary>
        public string ParterRetailLocalId { get; set; }
  }
}
