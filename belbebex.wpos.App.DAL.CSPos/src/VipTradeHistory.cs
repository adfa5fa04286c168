using System;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// One member card trade (main.Vip_Trade_History): a top-up, a payment or its reversal. id is the member's id;
	/// each trade is known by its local id.
	/// </summary>
	[Table(Name="main.Vip_Trade_History")]
	public class VipTradeHistory
	{
		[Column(Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, CanBeNull=false)] public string localid { get; set; }
		[Column(Name="id", DbType="int")] public int id { get; set; }
		[Column(Name="card_no", DbType="varchar(50)")] public string cardno { get; set; }
		[Column(Name="vip_code", DbType="varchar(50)")] public string vipcode { get; set; }
		[Column(Name="vip_name", DbType="varchar(50)")] public string vipname { get; set; }
		[Column(Name="amount", DbType="decimal(11,3)")] public decimal? amount { get; set; }
		[Column(Name="pay_amount", DbType="decimal(11,3)")] public decimal? payamount { get; set; }
		[Column(Name="gift_amount", DbType="decimal(11,3)")] public decimal? giftamount { get; set; }
		[Column(Name="pay_way_code", DbType="varchar(20)")] public string paywaycode { get; set; }
		[Column(Name="trade_date", DbType="datetime")] public DateTime? tradedate { get; set; }
		[Column(Name="trade_no", DbType="varchar(50)")] public string tradeno { get; set; }
		[Column(Name="trade_type", DbType="int")] public int tradetype { get; set; }
		[Column(Name="store_type", DbType="char(1)")] public string storetype { get; set; }
		[Column(Name="make_id", DbType="int")] public int makeid { get; set; }
		[Column(Name="create_by", DbType="varchar(30)")] public string createby { get; set; }
		[Column(Name="create_at", DbType="datetime")] public DateTime? createat { get; set; }
		[Column(Name="last_update_by", DbType="varchar(30)")] public string lastupdateby { get; set; }
		[Column(Name="last_update_at", DbType="datetime")] public DateTime? lastupdateat { get; set; }
	}
}
