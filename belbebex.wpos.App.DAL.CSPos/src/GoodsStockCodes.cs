using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// Goods columns the till reads when it finds the parent of a goods variant (by tpluu, type or spec type).
	/// </summary>
	public partial class Goods
	{
		[Column(Name="tpluu", DbType="varchar(50)")] public string tpluu { get; set; }
		[Column(Name="parent_tpluu", DbType="varchar(50)")] public string parenttpluu { get; set; }
		[Column(Name="goods_type_id", DbType="int")] public int? goodstypeid { get; set; }
		[Column(Name="goods_spec_type", DbType="varchar(20)")] public string goodsspectype { get; set; }
	}

	/// <summary>
	/// The goods code of a stock row, by which barcode goods find their stock.
	/// </summary>
	public partial class PosStackSell
	{
		[Column(Name="goods_code", DbType="CHAR(20)")] public string goodscode { get; set; }
	}
}
