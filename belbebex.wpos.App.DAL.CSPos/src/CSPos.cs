/*
 * Maps the Branch and Category tables of the main schema to LINQ to SQL entity classes through
 * Table and Column attributes, so a DataContext can read rows into these objects and write changes
 * back. Each mapped property keeps its value in the private field named by Storage. Its setter
 * compares the new value with the current one. Only when they differ does it raise
 * PropertyChanging, assign the field, then raise PropertyChanged with the C# property name. Both
 * classes identify rows by the string localid column, not by the integer id.
 */
namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// One row of main.Branch. AutoSync.Never on every column means LINQ to SQL does not read
	/// values back from the database into this instance after an insert or update. Any column the
	/// database fills or alters itself keeps its in-memory value until the row is queried again. No
	/// member is marked IsVersion, so the mapping names no version column for concurrency checks.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Branch")]
	public class Branch : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name, passed by every setter. A
		/// PropertyChanging handler therefore learns only that this object is about to change, not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _address;
		
		private string _branchcode;
		
		private string _branchname;
		
		/// <summary>
		/// Non-nullable, so a new Branch holds 0 here until a value is assigned.
		/// </summary>
		private int _branchstatus;
		
		private string _business;
		
		private string _contacts;
		
		/// <summary>
		/// A new Branch holds DateTime.MinValue here. Because the column is mapped CanBeNull=false,
		/// an insert writes that value unless code assigns one first.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private string _geolocation;
		
		private int _id;
		
		private bool _isdeleted;
		
		private bool _isManageGoods;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _meituanbusiness;
		
		private string _meituantoken;
		
		private string _memo;
		
		private string _organtype;
		
		private string _phone;
		
		/// <summary>
		/// Nullable, so a null here maps to a database NULL rather than to 0.
		/// </summary>
		private System.Nullable<int> _subcode;
		
		private System.Nullable<int> _takeoutstatus;

		public Branch()
		{
		}

		/// <summary>
		/// CanBeNull is not set, so the mapping allows NULL. The setter does not check the value
		/// against the VARCHAR length; any limit is enforced only by the database, if at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="address", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				// String != compares contents ordinally. Assigning "A" over an existing "A" raises
				// no events, so change tracking does not see the instance as modified.
				if ((this._address != value))
				{
					// PropertyChanging must fire before the field is overwritten. A listener
					// reacting to it, such as a tracking DataContext, can then still read the old
					// value.
					this.SendPropertyChanging();
					this._address = value;
					// Passes the property name, which here matches the column name. Compare
					// branchcode, where they differ.
					this.SendPropertyChanged("address");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false describes the column only. The setter still accepts null, and nothing
		/// here stops a null from reaching an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchcode", Name="branch_code", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string branchcode
		{
			get
			{
				return this._branchcode;
			}
			set
			{
				if ((this._branchcode != value))
				{
					this.SendPropertyChanging();
					this._branchcode = value;
					// Listeners receive "branchcode", the C# property name, not the column name
					// "branch_code".
					this.SendPropertyChanged("branchcode");
				}
			}
		}
		
		/// <summary>
		/// DbType is used by LINQ to SQL for schema creation and parameter typing. It is not
		/// checked when the property is set, so a longer string is held in memory unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchname", Name="branch_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string branchname
		{
			get
			{
				return this._branchname;
			}
			set
			{
				if ((this._branchname != value))
				{
					this.SendPropertyChanging();
					this._branchname = value;
					this.SendPropertyChanged("branchname");
				}
			}
		}
		
		/// <summary>
		/// Any int is accepted; the setter applies no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchstatus", Name="branch_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int branchstatus
		{
			get
			{
				return this._branchstatus;
			}
			set
			{
				if ((this._branchstatus != value))
				{
					this.SendPropertyChanging();
					this._branchstatus = value;
					this.SendPropertyChanged("branchstatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_business", Name="business", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string business
		{
			get
			{
				return this._business;
			}
			set
			{
				if ((this._business != value))
				{
					this.SendPropertyChanging();
					this._business = value;
					this.SendPropertyChanged("business");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contacts", Name="contacts", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string contacts
		{
			get
			{
				return this._contacts;
			}
			set
			{
				if ((this._contacts != value))
				{
					this.SendPropertyChanging();
					this._contacts = value;
					this.SendPropertyChanged("contacts");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime != compares ticks only. Two values with equal ticks but a different
				// Kind count as equal, so a change of Kind alone is neither stored nor announced.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_geolocation", Name="geolocation", DbType="VARCHAR(59)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string geolocation
		{
			get
			{
				return this._geolocation;
			}
			set
			{
				if ((this._geolocation != value))
				{
					this.SendPropertyChanging();
					this._geolocation = value;
					this.SendPropertyChanged("geolocation");
				}
			}
		}
		
		/// <summary>
		/// Mapped as an ordinary column, not the key. Changing it marks the instance modified like
		/// any other field, while the row is still located by localid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="Integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int id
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
		
		/// <summary>
		/// A bool stored in TINYINT(1). Setting it to true only updates this column; the row itself
		/// stays in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// Flipping false to true raises both events once. Assigning true again raises
				// nothing.
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isManageGoods", Name="isManageGoods", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool isManageGoods
		{
			get
			{
				return this._isManageGoods;
			}
			set
			{
				if ((this._isManageGoods != value))
				{
					this.SendPropertyChanging();
					this._isManageGoods = value;
					this.SendPropertyChanged("isManageGoods");
				}
			}
		}
		
		/// <summary>
		/// Mapped as TIMESTAMP but without IsVersion, so LINQ to SQL treats it as a plain value
		/// column. With AutoSync.Never it is not refreshed after submits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="TIMESTAMP", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
			set
			{
				// Same tick-only DateTime comparison as createat.
				if ((this._lastupdateat != value))
				{
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		/// <summary>
		/// Non-null in the mapping, but a new Branch holds null until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		/// <summary>
		/// The primary key. A DataContext identifies tracked Branch instances by this string. It
		/// does not accept a key change on an instance it already tracks, so set localid before the
		/// object is attached or inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// String comparison here decides whether the key is treated as changed at all.
				// Reassigning the same text is a no-op.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituanbusiness", Name="meituan_business", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string meituanbusiness
		{
			get
			{
				return this._meituanbusiness;
			}
			set
			{
				if ((this._meituanbusiness != value))
				{
					this.SendPropertyChanging();
					this._meituanbusiness = value;
					this.SendPropertyChanged("meituanbusiness");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituantoken", Name="meituan_token", DbType="text", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string meituantoken
		{
			get
			{
				return this._meituantoken;
			}
			set
			{
				if ((this._meituantoken != value))
				{
					this.SendPropertyChanging();
					this._meituantoken = value;
					this.SendPropertyChanged("meituantoken");
				}
			}
		}
		
		/// <summary>
		/// Optional free-text column; null and an empty string are different values for the
		/// comparison in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		/// <summary>
		/// Declared CHAR(1) and non-null. The setter accepts strings of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organtype", Name="organtype", DbType="CHAR(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string organtype
		{
			get
			{
				return this._organtype;
			}
			set
			{
				if ((this._organtype != value))
				{
					this.SendPropertyChanging();
					this._organtype = value;
					this.SendPropertyChanged("organtype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", Name="phone", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		/// <summary>
		/// Optional integer column. Reading it yields null for a NULL row value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subcode", Name="subcode", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> subcode
		{
			get
			{
				return this._subcode;
			}
			set
			{
				// Lifted comparison on Nullable<int>. Null to 0 counts as a change and raises both
				// events; null to null and 5 to 5 raise nothing.
				if ((this._subcode != value))
				{
					this.SendPropertyChanging();
					this._subcode = value;
					this.SendPropertyChanged("subcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeoutstatus", Name="take_out_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> takeoutstatus
		{
			get
			{
				return this._takeoutstatus;
			}
			set
			{
				// Same lifted comparison as subcode. Setting null over 2 is a change.
				if ((this._takeoutstatus != value))
				{
					this.SendPropertyChanging();
					this._takeoutstatus = value;
					this.SendPropertyChanged("takeoutstatus");
				}
			}
		}
		
		/// <summary>
		/// Raised before a property value is replaced, always with the shared empty-name args.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property value is replaced, with the name of that property.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. Virtual, so a subclass can change or extend
		/// the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call so the property name travels with the event.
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
	/// One row of main.Category. It uses the same mapping pattern as Branch: AutoSync.Never on
	/// every column, localid as the key, and compare-then-notify setters.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Category")]
	public class Category : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every Category setter, so PropertyChanging handlers cannot tell which property
		/// is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _catcode;
		
		private string _catname;
		
		private System.DateTime _createat;
		
		private string _createby;
		
		private int _id;
		
		private bool _isdeleted;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _localorder;
		
		private string _mnemonics;
		
		/// <summary>
		/// Decimal, not int, unlike orderid. Decimal keeps a scale, which affects how the setter
		/// compares values.
		/// </summary>
		private decimal _neworderid;
		
		private int _orderid;
		
		private int _parentid;

		public Category()
		{
		}

		/// <summary>
		/// Fixed-width CHAR column. Whether the database pads values read back is up to the
		/// database; the setter compares the strings as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catcode", Name="cat_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string catcode
		{
			get
			{
				return this._catcode;
			}
			set
			{
				if ((this._catcode != value))
				{
					this.SendPropertyChanging();
					this._catcode = value;
					// Listeners receive "catcode", not the column name "cat_code".
					this.SendPropertyChanged("catcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catname", Name="cat_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string catname
		{
			get
			{
				return this._catname;
			}
			set
			{
				if ((this._catname != value))
				{
					this.SendPropertyChanging();
					this._catname = value;
					this.SendPropertyChanged("catname");
				}
			}
		}
		
		/// <summary>
		/// A new Category holds DateTime.MinValue here until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Tick-only DateTime comparison; a change of Kind alone is ignored.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		/// <summary>
		/// Not the key, so changing it is an ordinary column update on the row found by localid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int id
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
		
		/// <summary>
		/// Setting this flag changes only the column value. The row is not removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool isdeleted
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
		
		/// <summary>
		/// Mapped as datetime here, while Branch maps its column of the same name as TIMESTAMP. The
		/// C# type and setter behave the same in both classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.DateTime lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		/// <summary>
		/// The key by which a DataContext tracks Category instances. Assign it before attaching or
		/// inserting the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so categories without a value hold null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localorder", Name="local_order", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> localorder
		{
			get
			{
				return this._localorder;
			}
			set
			{
				// Lifted Nullable<int> comparison. Null to 0 is a change; null to null is not.
				if ((this._localorder != value))
				{
					this.SendPropertyChanging();
					this._localorder = value;
					this.SendPropertyChanged("localorder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mnemonics", Name="mnemonics", DbType="CHAR(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string mnemonics
		{
			get
			{
				return this._mnemonics;
			}
			set
			{
				if ((this._mnemonics != value))
				{
					this.SendPropertyChanging();
					this._mnemonics = value;
					this.SendPropertyChanged("mnemonics");
				}
			}
		}
		
		/// <summary>
		/// Mapped non-null, so a new Category holds 0m here until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_neworderid", Name="new_order_id", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal neworderid
		{
			get
			{
				return this._neworderid;
			}
			set
			{
				// Decimal != compares numeric value and ignores scale. Assigning 1.00m over a
				// stored 1.0m raises no events and leaves 1.0m in the field.
				if ((this._neworderid != value))
				{
					this.SendPropertyChanging();
					this._neworderid = value;
					this.SendPropertyChanged("neworderid");
				}
			}
		}
		
		/// <summary>
		/// A separate column from neworderid. Setting one never updates the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", Name="order_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
			set
			{
				if ((this._orderid != value))
				{
					this.SendPropertyChanging();
					this._orderid = value;
					this.SendPropertyChanged("orderid");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int, so a new Category holds 0 here until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentid", Name="parent_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int parentid
		{
			get
			{
				return this._parentid;
			}
			set
			{
				// Reassigning the current value raises nothing.
				if ((this._parentid != value))
				{
					this.SendPropertyChanging();
					this._parentid = value;
					this.SendPropertyChanged("parentid");
				}
			}
		}
		
		/// <summary>
		/// Raised before a property value is replaced, always with the shared empty-name args.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a property value is replaced, with the name of that property.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. Overridable in a subclass.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args per call carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
