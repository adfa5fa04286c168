using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// Goods a member can redeem for points (main.Vip_Points_Goods).
	/// </summary>
	[Table(Name="main.Vip_Points_Goods")]
	public class VipPointsGoods
	{
		[Column(Name="id", DbType="int", IsPrimaryKey=true, CanBeNull=false)] public int id { get; set; }
		[Column(Name="points", DbType="int")] public int points { get; set; }
		[Column(Name="is_deleted", DbType="tinyint(1)")] public bool isdeleted { get; set; }
	}
}
