using System;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// A spec (taste, size ...) chosen for one sold line (main.Pos_Sale_Goods_Spec), tied to the sale detail by its
	/// id and local id.
	/// </summary>
	[Table(Name="main.Pos_Sale_Goods_Spec")]
	public class PosSaleGoodsSpec
	{
		[Column(Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, CanBeNull=false)] public string localid { get; set; } = Guid.NewGuid().ToString();
		[Column(Name="id", DbType="int")] public int id { get; set; }
		[Column(Name="sale_detail_id", DbType="int")] public int saledetailid { get; set; }
		[Column(Name="sale_detail_local_id", DbType="VARCHAR(36)")] public string saledetaillocalid { get; set; }
		[Column(Name="goods_spec_type", DbType="int")] public int goodsspectype { get; set; }
		[Column(Name="goods_spec_description", DbType="varchar(255)")] public string goodsspecdescription { get; set; }
		[Column(Name="price", DbType="decimal(11,3)")] public decimal? price { get; set; }
	}
}
