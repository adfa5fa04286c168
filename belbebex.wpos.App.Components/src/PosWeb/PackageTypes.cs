/*
 * Value types for a package upload payload. Apart from the nested structs and lists, every field
 * is a public string, including prices, quantities and flags. Main-group goods carry a quantity,
 * and goods in other groups carry an added price.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb
{
	public struct InterPackage
	{
		public string goodsName;
		public string goodsStatus;
		public string goodsUnitId;
		public string isDsc;
		public string isHere;
		public string isOrder;
		public string isScore;
		public string isTake;
		public string isTakeout;
		public string mnemonic;
		public string salePrice;
		public string vipPrice;
		public string vipPrice2;
	}

	public struct PackageGroupInfo
	{
		public group group;
		public List<groupGoods> groupGoods;
	}

	public struct PackageGroupMainInfo
	{
		public groupMain group;
		public List<groupGoodsMain> groupGoods;
	}

	public struct group
	{
		public string isMain;
		public string total;
	}

	public struct groupGoods
	{
		public string id;
		public string addPrice;
	}

	public struct groupGoodsMain
	{
		public string id;
		public string quantity;
	}

	public struct groupMain
	{
		public string isMain;
	}

	/// <summary>
	/// 套餐上传数据：套餐商品和它的分组（主组 PackageGroupMainInfo，其他组 PackageGroupInfo）
	/// </summary>
	public struct PackageInfos
	{
		public InterPackage packageGoods;
		/// <summary>
		/// Typed as List&lt;object&gt; so that both group struct types fit; each element is boxed,
		/// and a reader must check its type before unboxing.
		/// </summary>
		public List<object> groups;
	}
}
