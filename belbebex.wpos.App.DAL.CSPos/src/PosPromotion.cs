/*
 * Maps one row of the main.Pos_Promotion table to a LINQ to SQL entity that reports its own edits.
 * Every public property follows the same pattern: its getter returns a private backing field, and
 * its setter acts only when the new value differs. On a change, the setter raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name. The
 * column attributes tell LINQ to SQL which database column, type, nullability and key each
 * property maps to.
 */
#pragma warning disable 1591

namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The mapped table's primary key is localid, not id, so LINQ to SQL identifies, updates and
	/// deletes rows by localid.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Promotion")]
	public class PosPromotion : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is shared by every entity and every setter, so each PropertyChanging
		/// notice carries an empty property name. Listeners learn only that some property of the
		/// sender is about to change, not which one.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs("");
		
		/// <summary>
		/// Seven independent day-of-week flags, one per tinyint(1) column. Nothing in this class
		/// checks that at least one flag is set.
		/// </summary>
		private bool _applytofri;
		
		private bool _applytomon;
		
		private bool _applytosat;
		
		private bool _applytosun;
		
		private bool _applytothu;
		
		private bool _applytotue;
		
		private bool _applytowed;
		
		/// <summary>
		/// This is nullable, unlike createat and lastupdateat, so a row can exist with no audit
		/// time; auditeby is likewise an optional column.
		/// </summary>
		private System.Nullable<System.DateTime> _auditeat;
		
		private string _auditeby;
		
		private System.DateTime _createat;
		
		private string _createby;
		
		/// <summary>
		/// All four start and end date and time fields are kept as text up to 20 characters, so
		/// this class neither parses nor validates them. Any comparison made directly on these
		/// values is textual, not chronological.
		/// </summary>
		private string _enddate;
		
		private string _endtime;
		
		private int _forcustomertype;
		
		private int _forscopetype;
		
		private int _id;
		
		private bool _isdeleted;
		
		private System.Nullable<bool> _issuperposition;
		
		private System.Nullable<bool> _isuse;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _memgradeid;
		
		private string _memo;
		
		private string _promotioncode;
		
		private string _promotionname;
		
		private int _promotionstatus;
		
		private int _promotiontype;
		
		private string _startdate;
		
		private string _starttime;
    
    public PosPromotion()
		{
		}

		/// <summary>
		/// Storage names the private field, so LINQ to SQL writes loaded column values straight
		/// into _applytofri and skips the setter. Loading a row therefore raises no change events.
		/// AutoSync.Never means the value is not read back from the database after an insert or
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytofri", Name="apply_to_fri", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytofri
		{
			get
			{
				return this._applytofri;
			}
			set
			{
				// The guard makes assigning the current value a no-op. For example, setting true
				// when the field already holds true raises neither event and leaves the entity
				// unmarked as changed.
				if ((this._applytofri != value))
				{
					// PropertyChanging fires while the field still holds the old value, so a
					// change tracker listening here can still capture the original state. Moving
					// this call after the assignment would hand it the new value instead.
					this.SendPropertyChanging();
					this._applytofri = value;
					// The name passed here must match the property name exactly, because
					// PropertyChanged listeners use it to tell which property changed.
					this.SendPropertyChanged("applytofri");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytomon", Name="apply_to_mon", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytomon
		{
			get
			{
				return this._applytomon;
			}
			set
			{
				if ((this._applytomon != value))
				{
					this.SendPropertyChanging();
					this._applytomon = value;
					this.SendPropertyChanged("applytomon");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytosat", Name="apply_to_sat", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytosat
		{
			get
			{
				return this._applytosat;
			}
			set
			{
				if ((this._applytosat != value))
				{
					this.SendPropertyChanging();
					this._applytosat = value;
					this.SendPropertyChanged("applytosat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytosun", Name="apply_to_sun", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytosun
		{
			get
			{
				return this._applytosun;
			}
			set
			{
				if ((this._applytosun != value))
				{
					this.SendPropertyChanging();
					this._applytosun = value;
					this.SendPropertyChanged("applytosun");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytothu", Name="apply_to_thu", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytothu
		{
			get
			{
				return this._applytothu;
			}
			set
			{
				if ((this._applytothu != value))
				{
					this.SendPropertyChanging();
					this._applytothu = value;
					this.SendPropertyChanged("applytothu");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytotue", Name="apply_to_tue", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytotue
		{
			get
			{
				return this._applytotue;
			}
			set
			{
				if ((this._applytotue != value))
				{
					this.SendPropertyChanging();
					this._applytotue = value;
					this.SendPropertyChanged("applytotue");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applytowed", Name="apply_to_wed", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool applytowed
		{
			get
			{
				return this._applytowed;
			}
			set
			{
				if ((this._applytowed != value))
				{
					this.SendPropertyChanging();
					this._applytowed = value;
					this.SendPropertyChanged("applytowed");
				}
			}
		}

		/// <summary>
		/// The audite_at column allows null, because the mapping omits CanBeNull=false and the type
		/// is Nullable&lt;DateTime&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditeat", Name="audite_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> auditeat
		{
			get
			{
				return this._auditeat;
			}
			set
			{
				// The lifted != operator treats two nulls as equal and null against a value as
				// different. Setting null over null raises no events, while setting a date over
				// null raises both.
				if ((this._auditeat != value))
				{
					this.SendPropertyChanging();
					this._auditeat = value;
					this.SendPropertyChanged("auditeat");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditeby", Name="audite_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string auditeby
		{
			get
			{
				return this._auditeby;
			}
			set
			{
				// String != compares contents, not references. Assigning an equal but separately
				// built string raises nothing, while changing null to an empty string counts as a
				// change.
				if ((this._auditeby != value))
				{
					this.SendPropertyChanging();
					this._auditeby = value;
					this.SendPropertyChanged("auditeby");
				}
			}
		}

		/// <summary>
		/// This is a non-nullable DateTime, so a newly constructed entity holds DateTime.MinValue
		/// here until it is assigned or loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.DateTime createat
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

		/// <summary>
		/// CanBeNull=false declares the create_by column non-nullable, although the C# string
		/// itself can still hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enddate", Name="end_date", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string enddate
		{
			get
			{
				return this._enddate;
			}
			set
			{
				if ((this._enddate != value))
				{
					this.SendPropertyChanging();
					this._enddate = value;
					this.SendPropertyChanged("enddate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endtime", Name="end_time", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string endtime
		{
			get
			{
				return this._endtime;
			}
			set
			{
				if ((this._endtime != value))
				{
					this.SendPropertyChanging();
					this._endtime = value;
					this.SendPropertyChanged("endtime");
				}
			}
		}

		/// <summary>
		/// This is a plain int code, and this class gives its values no meaning and checks no
		/// range. forscopetype, promotionstatus and promotiontype follow the same pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forcustomertype", Name="for_customer_type", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int forcustomertype
		{
			get
			{
				return this._forcustomertype;
			}
			set
			{
				if ((this._forcustomertype != value))
				{
					this.SendPropertyChanging();
					this._forcustomertype = value;
					this.SendPropertyChanged("forcustomertype");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forscopetype", Name="for_scope_type", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int forscopetype
		{
			get
			{
				return this._forscopetype;
			}
			set
			{
				if ((this._forscopetype != value))
				{
					this.SendPropertyChanging();
					this._forscopetype = value;
					this.SendPropertyChanged("forscopetype");
				}
			}
		}

		/// <summary>
		/// id is an ordinary mapped column and plays no part in the entity's key, because
		/// IsPrimaryKey appears only on localid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// isdeleted is a non-nullable bool here, whereas issuperposition and isuse below are
		/// nullable. Those two can therefore hold three states: true, false or null.
		/// </summary>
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issuperposition", Name="is_superposition", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> issuperposition
		{
			get
			{
				return this._issuperposition;
			}
			set
			{
				// Comparing a Nullable<bool> with != also separates null from false, so changing
				// false to null raises both events.
				if ((this._issuperposition != value))
				{
					this.SendPropertyChanging();
					this._issuperposition = value;
					this.SendPropertyChanged("issuperposition");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuse", Name="is_use", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isuse
		{
			get
			{
				return this._isuse;
			}
			set
			{
				if ((this._isuse != value))
				{
					this.SendPropertyChanging();
					this._isuse = value;
					this.SendPropertyChanged("isuse");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// IsPrimaryKey makes this VARCHAR(36) text the row identity. Changing it on an entity that
		/// LINQ to SQL already tracks changes which row that entity stands for.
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

		/// <summary>
		/// mem_grade_id is optional, so null is a valid stored value, distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memgradeid", Name="mem_grade_id", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> memgradeid
		{
			get
			{
				return this._memgradeid;
			}
			set
			{
				if ((this._memgradeid != value))
				{
					this.SendPropertyChanging();
					this._memgradeid = value;
					this.SendPropertyChanged("memgradeid");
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
		/// promotion_code is declared non-nullable with at most 20 characters, while promotion_name
		/// below allows null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotioncode", Name="promotion_code", DbType="varchar(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string promotioncode
		{
			get
			{
				return this._promotioncode;
			}
			set
			{
				if ((this._promotioncode != value))
				{
					this.SendPropertyChanging();
					this._promotioncode = value;
					this.SendPropertyChanged("promotioncode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionname", Name="promotion_name", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string promotionname
		{
			get
			{
				return this._promotionname;
			}
			set
			{
				if ((this._promotionname != value))
				{
					this.SendPropertyChanging();
					this._promotionname = value;
					this.SendPropertyChanged("promotionname");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionstatus", Name="promotion_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int promotionstatus
		{
			get
			{
				return this._promotionstatus;
			}
			set
			{
				if ((this._promotionstatus != value))
				{
					this.SendPropertyChanging();
					this._promotionstatus = value;
					this.SendPropertyChanged("promotionstatus");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int promotiontype
		{
			get
			{
				return this._promotiontype;
			}
			set
			{
				if ((this._promotiontype != value))
				{
					this.SendPropertyChanging();
					this._promotiontype = value;
					this.SendPropertyChanged("promotiontype");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startdate", Name="start_date", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string startdate
		{
			get
			{
				return this._startdate;
			}
			set
			{
				if ((this._startdate != value))
				{
					this.SendPropertyChanging();
					this._startdate = value;
					this.SendPropertyChanged("startdate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_starttime", Name="start_time", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string starttime
		{
			get
			{
				return this._starttime;
			}
			set
			{
				if ((this._starttime != value))
				{
					this.SendPropertyChanging();
					this._starttime = value;
					this.SendPropertyChanged("starttime");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL subscribes to this event to learn that an entity is about to change.
		/// Entities with no subscribers still update their fields normally.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The method checks for null so that a setter on an entity with no subscribers skips the
		/// event call. Because it is virtual, a subclass can override the notification and change
		/// how every setter reports changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// propertyName is passed through unchecked, so each setter is responsible for supplying
		/// its own property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this one allocates new arguments on each call so that
				// they can carry the specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
