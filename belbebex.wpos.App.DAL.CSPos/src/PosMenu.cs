/*
 * Maps one row of the main.Pos_Menu table to a LINQ to SQL entity that tracks its own changes.
 * Each setter compares the incoming value with its Storage backing field and does nothing if they
 * are equal. Otherwise it raises PropertyChanging, writes the field, and raises PropertyChanged
 * with the property name. A tracker can therefore snapshot the old values before the first edit.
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
	/// Keyed on the string localid; id is an ordinary integer column, so identity and updates
	/// follow localid.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Menu")]
	public class PosMenu : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name argument reused for every PropertyChanging event, so handlers learn
		/// that something will change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		/// <summary>
		/// cron_start_at and cron_end_at are independent nullable dates; the setters do not check
		/// that the start comes before the end or that both are set together.
		/// </summary>
		private System.Nullable<System.DateTime> _cronendat;
		
		private System.Nullable<System.DateTime> _cronstartat;
		
		private int _id;
		
		private bool _isactive;
		
		private bool _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;
		
		private string _menucode;
		
		private string _menuname;
		
		private int _menutype;
		
		private int _status;

		/// <summary>
		/// All fields start at their defaults (null, 0, false); localid must be given a value
		/// before insert because the mapping declares it non-nullable.
		/// </summary>
		public PosMenu()
		{
		}
		
		
		/// <summary>
		/// AutoSync.Never keeps database-generated values from flowing back after insert or update,
		/// so these stamps only reflect what code assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Nullable DateTime comparison is lifted: null to null is no change, and null to
				// any date or back raises both events.
				if ((this._createat != value))
				{
					// Must run before the assignment so listeners observe the previous value;
					// PropertyChanged follows only after the field holds the new one.
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cronendat", Name="cron_end_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> cronendat
		{
			get
			{
				return this._cronendat;
			}
			set
			{
				if ((this._cronendat != value))
				{
					this.SendPropertyChanging();
					this._cronendat = value;
					this.SendPropertyChanged("cronendat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cronstartat", Name="cron_start_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> cronstartat
		{
			get
			{
				return this._cronstartat;
			}
			set
			{
				if ((this._cronstartat != value))
				{
					this.SendPropertyChanging();
					this._cronstartat = value;
					this.SendPropertyChanged("cronstartat");
				}
			}
		}
		
		/// <summary>
		/// Declared int here while the member grade table maps its id as integer; neither setter
		/// generates or checks the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// is_active and is_deleted are separate non-nullable flags, so a row can be inactive
		/// without being deleted, or both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isactive", Name="is_active", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool isactive
		{
			get
			{
				return this._isactive;
			}
			set
			{
				if ((this._isactive != value))
				{
					this.SendPropertyChanging();
					this._isactive = value;
					this.SendPropertyChanged("isactive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Primary key and cache identity for LINQ to SQL; changing it on an instance a DataContext
		/// already tracks is rejected when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Nullable in the mapping, unlike grade_code on the member grade table, so a menu can be
		/// saved without a code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_menucode", Name="menu_code", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string menucode
		{
			get
			{
				return this._menucode;
			}
			set
			{
				if ((this._menucode != value))
				{
					this.SendPropertyChanging();
					this._menucode = value;
					this.SendPropertyChanged("menucode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_menuname", Name="menu_name", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string menuname
		{
			get
			{
				return this._menuname;
			}
			set
			{
				if ((this._menuname != value))
				{
					this.SendPropertyChanging();
					this._menuname = value;
					this.SendPropertyChanged("menuname");
				}
			}
		}
		
		/// <summary>
		/// menutype and status are plain ints with no range check, so any integer reaches the
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_menutype", Name="menu_type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int menutype
		{
			get
			{
				return this._menutype;
			}
			set
			{
				if ((this._menutype != value))
				{
					this.SendPropertyChanging();
					this._menutype = value;
					this.SendPropertyChanged("menutype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int status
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
		
		/// <summary>
		/// Events a change tracker or data binding subscribes to; with no subscriber, setting a
		/// property only updates the field.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual hook always called with the shared empty-name arguments, right before a backing
		/// field changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates fresh arguments on each call carrying the property name, such as "menucode", not
		/// the column name.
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
