/*
 * Maps three database tables (LogoutCardHistory, message_notification and Operator) to entity
 * classes through LINQ-to-SQL mapping attributes, which DbLinq reads to build queries and
 * materialize rows. Every class follows one pattern. A private field holds each column and is
 * named in the Storage setting of its Column attribute. A public property wraps that field and,
 * only when the new value differs from the stored one, raises PropertyChanging, stores the value,
 * then raises PropertyChanged. A data context or UI binding that subscribes to these events can
 * therefore learn that an entity was modified.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DbLinq.Linq;
using DbLinq.Sqlite;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using DbLinq.Data.Linq;
using DbLinq;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// Maps to the main.LogoutCardHistory table. The primary key is the string localid, not id,
	/// which is an ordinary nullable int column here. Every column uses AutoSync.Never, so values
	/// the database fills in on insert or update are not read back into the object.
	/// </summary>
	[Table(Name="main.LogoutCardHistory")]
	public class LogoutCardHistory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Attributes
		
		/// <summary>
		/// Backing fields are named in each column's Storage setting, so the mapper can write them
		/// directly when loading a row, bypassing the setters and raising no change events.
		/// Nullable types mirror columns that allow NULL.
		/// </summary>
		private decimal? _amount;
		private string _cardno;
		private DateTime? _createat;
		private string _createby;
		private int? _id;
		private DateTime? _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private int? _makeid;
		private string _phone;
		/// <summary>
		/// Non-nullable because the column is declared CanBeNull=false; an entity that is never
		/// assigned a type is saved with 0.
		/// </summary>
		private int _type;
		private string _vipcode;
		private string _vipname;
		/// <summary>
		/// One static instance is shared by every LogoutCardHistory object and every property, and
		/// its property name is empty. A PropertyChanging handler therefore learns only that some
		/// property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		#endregion
		
		/// <summary>
		/// Mapping needs a public parameterless constructor to create objects for query results;
		/// every field starts as null, or 0 for type.
		/// </summary>
		public LogoutCardHistory()
		{
		}

	/// <summary>积分</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="DECIMAL(11,3)", AutoSync = AutoSync.Never)]
	public decimal? amount
	{
		get
		{
			return this._amount;
		}
		set
		{
			// Lifted nullable comparison: null to null counts as equal and raises nothing, while
			// null to 5.000 or 5.000 to null counts as a change and raises both events.
			if ((this._amount != value))
			{
				// Raised before the field is written so a listener still sees the old value, which
				// matters to anything that snapshots original state for change tracking.
				this.SendPropertyChanging();
				this._amount = value;
				this.SendPropertyChanged("amount");
			}
		}
	}
	/// <summary>会员卡号</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cardno", Name="cardno", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
	public string cardno
	{
		get
		{
			return this._cardno;
		}
		set
		{
			// String != compares contents, so assigning a different string instance with the same
			// characters leaves the entity unchanged and raises no events.
			if ((this._cardno != value))
			{
				this.SendPropertyChanging();
				this._cardno = value;
				this.SendPropertyChanged("cardno");
			}
		}
	}	/// <summary>创建时间</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync = AutoSync.Never)]
	public DateTime? createat
	{
		get
		{
			return this._createat;
		}
		set
		{
			if ((this._createat != value))
			{
				this.SendPropertyChanging();
				this._createat = value;
				this.SendPropertyChanged("createat");
			}
		}
	}
	/// <summary>创建人</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
	public string createby
	{
		get
		{
			return this._createby;
		}
		set
		{
			if ((this._createby != value))
			{
				this.SendPropertyChanging();
				this._createby = value;
				this.SendPropertyChanged("createby");
			}
		}
	}
	/// <summary>自增键</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync = AutoSync.Never)]
	public int? id
	{
		get
		{
			return this._id;
		}
		set
		{
			// Although id is mapped as an int column, it carries no IsPrimaryKey or IsDbGenerated
			// setting, so the mapper treats it as plain data.
			if ((this._id != value))
			{
				this.SendPropertyChanging();
				this._id = value;
				this.SendPropertyChanged("id");
			}
		}
	}
	/// <summary>最后修改时间</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync = AutoSync.Never)]
	public DateTime? lastupdateat
	{
		get
		{
			return this._lastupdateat;
		}
		set
		{
			if ((this._lastupdateat != value))
			{
				this.SendPropertyChanging();
				this._lastupdateat = value;
				this.SendPropertyChanged("lastupdateat");
			}
		}
	}
	/// <summary>最后修改人</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
	public string lastupdateby
	{
		get
		{
			return this._lastupdateby;
		}
		set
		{
			if ((this._lastupdateby != value))
			{
				this.SendPropertyChanging();
				this._lastupdateby = value;
				this.SendPropertyChanged("lastupdateby");
			}
		}
	}
	/// <summary>uuid</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync = AutoSync.Never, CanBeNull = false)]
	public string localid
	{
		get
		{
			return this._localid;
		}
		set
		{
			// localid is the identity the mapper uses to match this object to its row. With
			// CanBeNull=false it must be assigned before the entity is inserted.
			if ((this._localid != value))
			{
				this.SendPropertyChanging();
				this._localid = value;
				this.SendPropertyChanged("localid");
			}
		}
	}
	/// <summary>店铺标识</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_makeid", Name="make_id", DbType="int", AutoSync = AutoSync.Never)]
	public int? makeid
	{
		get
		{
			return this._makeid;
		}
		set
		{
			if ((this._makeid != value))
			{
				this.SendPropertyChanging();
				this._makeid = value;
				this.SendPropertyChanged("makeid");
			}
		}
	}
	/// <summary>手机号</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", Name="phone", DbType="varchar(13)", AutoSync = AutoSync.Never)]
	public string phone
	{
		get
		{
			return this._phone;
		}
		set
		{
			if ((this._phone != value))
			{
				this.SendPropertyChanging();
				this._phone = value;
				this.SendPropertyChanged("phone");
			}
		}
	}
	/// <summary>同步类型</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", Name="type", DbType="int", AutoSync = AutoSync.Never, CanBeNull=false)]
	public int type
	{
		get
		{
			return this._type;
		}
		set
		{
			// For a non-nullable int, the default 0 is a real stored value; setting type to 0 on a
			// fresh object raises no events because it already holds 0.
			if ((this._type != value))
			{
				this.SendPropertyChanging();
				this._type = value;
				this.SendPropertyChanged("type");
			}
		}
	}
	/// <summary>会员编码</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipcode", Name="vip_code", DbType="VARCHAR(36)", AutoSync = AutoSync.Never)]
	public string vipcode
	{
		get
		{
			return this._vipcode;
		}
		set
		{
			if ((this._vipcode != value))
			{
				this.SendPropertyChanging();
				this._vipcode = value;
				this.SendPropertyChanged("vipcode");
			}
		}
	}
	/// <summary>会员名称</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipname", Name="vip_name", DbType="VARCHAR(20)", AutoSync = AutoSync.Never)]
	public string vipname
	{
		get
		{
			return this._vipname;
		}
		set
		{
			if ((this._vipname != value))
			{
				this.SendPropertyChanging();
				this._vipname = value;
				// The event name is the C# property name, not the column name (vipname here,
				// vip_name in the table). Listeners that key on names must use these property
				// spellings.
				this.SendPropertyChanged("vipname");
			}
		}
	}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// Virtual so a derived entity can intercept change notifications. The null check skips
		/// raising when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new event-args object is built per call, unlike the shared changing args, so
		/// PropertyChanged always names the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps to main.message_notification. The long id is the primary key and must be non-null. With
	/// AutoSync.Never, an auto-increment value assigned by the database is not written back after
	/// insert.
	/// </summary>
	[Table(Name="main.message_notification")]
	public class messagenotification : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Attributes
		
		private string _content;
		private long _id;
		private DateTime? _sendtime;
		/// <summary>
		/// sbyte holds -128 to 127, which covers the small status codes stored in the tinyint(3)
		/// column.
		/// </summary>
		private sbyte _status;
		private string _title;
		/// <summary>
		/// Shared empty-name args again, scoped to this class; every messagenotification property
		/// change raises PropertyChanging with it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		#endregion
		
		/// <summary>
		/// Parameterless constructor for materialization; content and title start null even though
		/// their columns are declared non-null, so they must be set before insert.
		/// </summary>
		public messagenotification()
		{
		}

	/// <summary>通知内容</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_content", Name="content", DbType="varchar(200)", AutoSync = AutoSync.Never, CanBeNull=false)]
	public string content
	{
		get
		{
			return this._content;
		}
		set
		{
			if ((this._content != value))
			{
				this.SendPropertyChanging();
				this._content = value;
				this.SendPropertyChanged("content");
			}
		}
	}
	/// <summary>自增ID</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="bigint(20)", IsPrimaryKey=true, AutoSync = AutoSync.Never, CanBeNull = false)]
	public long id
	{
		get
		{
			return this._id;
		}
		set
		{
			// A plain long comparison; because id cannot be null, a new object starts at 0, and
			// assigning 0 raises nothing.
			if ((this._id != value))
			{
				this.SendPropertyChanging();
				this._id = value;
				this.SendPropertyChanged("id");
			}
		}
	}
	/// <summary>发送时间</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sendtime", Name="send_time", DbType="datetime", AutoSync = AutoSync.Never)]
	public DateTime? sendtime
	{
		get
		{
			return this._sendtime;
		}
		set
		{
			if ((this._sendtime != value))
			{
				this.SendPropertyChanging();
				this._sendtime = value;
				this.SendPropertyChanged("sendtime");
			}
		}
	}
	/// <summary>推送状态，1：成功、2：失败</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="tinyint(3)", AutoSync = AutoSync.Never, CanBeNull=false)]
	public sbyte status
	{
		get
		{
			return this._status;
		}
		set
		{
			// Compared as sbyte values; status defaults to 0 until assigned.
			if ((this._status != value))
			{
				this.SendPropertyChanging();
				this._status = value;
				this.SendPropertyChanged("status");
			}
		}
	}
	/// <summary>推送标题</summary>
	
	[global::System.Diagnostics.DebuggerNonUserCode()]
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", Name="title", DbType="varchar(50)", AutoSync = AutoSync.Never, CanBeNull=false)]
	public string title
	{
		get
		{
			return this._title;
		}
		set
		{
			if ((this._title != value))
			{
				this.SendPropertyChanging();
				this._title = value;
				this.SendPropertyChanged("title");
			}
		}
	}

		/// <summary>
		/// Declared per class, so a data context or binding must subscribe on each entity object
		/// separately.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;


		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The event is raised synchronously on the caller's thread, after the field is
			// updated, so handlers read the new value.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Maps to main.Operator. The primary key is the non-null long id. Nullable and non-nullable
	/// CLR types follow each column's CanBeNull setting: is_oem is bool while
	/// is_default_platform_operator and is_deleted are bool?, although all three are tinyint(1).
	/// </summary>
	[global::System.Data.Linq.Mapping.Table(Name="main.Operator")]
	public class Operator : INotifyPropertyChanging, INotifyPropertyChanged
	{
		#region Attributes
		
		private string _code;
		private DateTime? _createat;
		private string _createby;
		private long _id;
		/// <summary>
		/// bool? has three states: true, false, and null for a NULL column. Callers testing it must
		/// handle null rather than treat it as false.
		/// </summary>
		private bool? _isdefaultplatformoperator;
		private bool? _isdeleted;
		/// <summary>
		/// Non-nullable, so a new Operator has isoem false until set, and that false is written on
		/// insert.
		/// </summary>
		private bool _isoem;
		private DateTime? _lastupdateat;
		private string _lastupdateby;
		private string _linkman;
		private string _mobile;
		private string _name;
		private string _oemlogourl;
		private string _oemmemo;
		private string _oemMobile;
		private string _oemname;
		/// <summary>
		/// Stored as sbyte to match tinyint(3); type codes such as 1, 2 and 3 fit comfortably.
		/// </summary>
		private sbyte _operatortype;
		private sbyte _status;
		/// <summary>
		/// Non-nullable long, so an unset userid is saved as 0.
		/// </summary>
		private long _userid;
		/// <summary>
		/// Per-class shared args with an empty name, used by every Operator setter.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		#endregion
		
		/// <summary>
		/// Required by the mapper to create Operator objects; non-null string columns such as code,
		/// linkman and name stay null until assigned.
		/// </summary>
		public Operator()
		{
		}
		
		/// <summary>代理商编号</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="char(8)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					// Fired only after the inequality test passes, so repeated assignment of the
					// same code triggers no tracking work.
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		/// <summary>创建时间</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync = AutoSync.Never)]
		public DateTime? createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		/// <summary>创建人</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync = AutoSync.Never)]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		/// <summary>代理商id</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="bigint(20)", IsPrimaryKey=true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public long id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>是否默认平台商</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdefaultplatformoperator", Name="is_default_platform_operator", DbType="tinyint(1)", AutoSync = AutoSync.Never)]
		public bool? isdefaultplatformoperator
		{
			get
			{
				return this._isdefaultplatformoperator;
			}
			set
			{
				// Lifted comparison on bool?: changing from null to false counts as a change and
				// raises both events, even though both may read as "not default" to a caller.
				if ((this._isdefaultplatformoperator != value))
				{
					this.SendPropertyChanging();
					this._isdefaultplatformoperator = value;
					this.SendPropertyChanged("isdefaultplatformoperator");
				}
			}
		}
		
		/// <summary>是否删除</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync = AutoSync.Never)]
		public bool? isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		/// <summary>是否OEM</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isoem", Name="is_oem", DbType="tinyint(1)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public bool isoem
		{
			get
			{
				return this._isoem;
			}
			set
			{
				// Direct bool comparison; setting isoem to false on a fresh object raises nothing
				// because the field already defaults to false.
				if ((this._isoem != value))
				{
					this.SendPropertyChanging();
					this._isoem = value;
					this.SendPropertyChanged("isoem");
				}
			}
		}
		
		/// <summary>更新时间</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync = AutoSync.Never)]
		public DateTime? lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				if ((this._lastupdateat != value))
				{
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		/// <summary>更新人</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync = AutoSync.Never)]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>联系人</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_linkman", Name="linkman", DbType="varchar(20)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public string linkman
		{
			get
			{
				return this._linkman;
			}
			set
			{
				if ((this._linkman != value))
				{
					this.SendPropertyChanging();
					this._linkman = value;
					this.SendPropertyChanged("linkman");
				}
			}
		}
		
		/// <summary>联系电话</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobile", Name="mobile", DbType="varchar(20)", AutoSync = AutoSync.Never)]
		public string mobile
		{
			get
			{
				return this._mobile;
			}
			set
			{
				if ((this._mobile != value))
				{
					this.SendPropertyChanging();
					this._mobile = value;
					this.SendPropertyChanged("mobile");
				}
			}
		}
		
		/// <summary>代理商姓名</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="varchar(50)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>OEM LOGO URL</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oemlogourl", Name="oem_logo_url", DbType="varchar(255)", AutoSync = AutoSync.Never)]
		public string oemlogourl
		{
			get
			{
				return this._oemlogourl;
			}
			set
			{
				if ((this._oemlogourl != value))
				{
					this.SendPropertyChanging();
					this._oemlogourl = value;
					this.SendPropertyChanged("oemlogourl");
				}
			}
		}
		
		/// <summary>OEM注释</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oemmemo", Name="oem_memo", DbType="varchar(255)", AutoSync = AutoSync.Never)]
		public string oemmemo
		{
			get
			{
				return this._oemmemo;
			}
			set
			{
				if ((this._oemmemo != value))
				{
					this.SendPropertyChanging();
					this._oemmemo = value;
					this.SendPropertyChanged("oemmemo");
				}
			}
		}
		
		/// <summary>联系手机</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oemMobile", Name="oem_Mobile", DbType="varchar(20)", AutoSync = AutoSync.Never)]
		public string oemMobile
		{
			get
			{
				return this._oemMobile;
			}
			set
			{
				if ((this._oemMobile != value))
				{
					this.SendPropertyChanging();
					// The field and property use mixed-case oemMobile, and the event reports
					// "oemMobile" exactly. Name-based listeners must match that casing.
					this._oemMobile = value;
					this.SendPropertyChanged("oemMobile");
				}
			}
		}
		
		/// <summary>OEM名称</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oemname", Name="oem_name", DbType="varchar(20)", AutoSync = AutoSync.Never)]
		public string oemname
		{
			get
			{
				return this._oemname;
			}
			set
			{
				if ((this._oemname != value))
				{
					this.SendPropertyChanging();
					this._oemname = value;
					this.SendPropertyChanged("oemname");
				}
			}
		}
		
		/// <summary>代理商类型=1:品牌代理商,代理品牌下的各个平台;2;区域代理商,代理所在区域的各品牌平台，3:行业代理商、代理所有品牌各平台</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatortype", Name="operator_type", DbType="tinyint(3)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public sbyte operatortype
		{
			get
			{
				return this._operatortype;
			}
			set
			{
				if ((this._operatortype != value))
				{
					// Like every setter here, the field is written between the two events, so a
					// PropertyChanging handler sees the old operatortype and a PropertyChanged
					// handler sees the new one.
					this.SendPropertyChanging();
					this._operatortype = value;
					this.SendPropertyChanged("operatortype");
				}
			}
		}
		
		/// <summary>代理状态 1、启用 2、停用</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="tinyint(3)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public sbyte status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		/// <summary>代理商类型为运营后台账号时，username/password</summary>
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", Name="user_id", DbType="bigint(20)", AutoSync = AutoSync.Never, CanBeNull=false)]
		public long userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this.SendPropertyChanging();
					this._userid = value;
					this.SendPropertyChanged("userid");
				}
			}
		}


		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Identical in shape to the other two classes: it raises PropertyChanging with the
		/// empty-name args only when a handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Checks for subscribers before building the args, so no allocation happens when
			// nothing listens for PropertyChanged.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
