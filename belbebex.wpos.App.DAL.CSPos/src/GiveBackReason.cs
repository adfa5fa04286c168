using System;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// A reason given when goods are returned or given free (main.Give_Back_Reason), downloaded from the server.
	/// </summary>
	[Table(Name="main.Give_Back_Reason")]
	public class GiveBackReason
	{
		[Column(Name="id", DbType="int", IsPrimaryKey=true, CanBeNull=false)] public int id { get; set; }
		[Column(Name="local_id", DbType="varchar(36)")] public string localid { get; set; }
		[Column(Name="type", DbType="int")] public int type { get; set; }
		[Column(Name="reason", DbType="varchar(100)")] public string reason { get; set; }
		[Column(Name="memo", DbType="varchar(255)")] public string memo { get; set; }
		[Column(Name="create_by", DbType="varchar(30)")] public string createby { get; set; }
		[Column(Name="create_at", DbType="datetime")] public DateTime? createat { get; set; }
		[Column(Name="last_update_by", DbType="varchar(30)")] public string lastupdateby { get; set; }
		[Column(Name="last_update_at", DbType="datetime")] public DateTime? lastupdateat { get; set; }
		[Column(Name="is_deleted", DbType="tinyint(1)")] public bool isdeleted { get; set; }
	}
}
