/*
 * Maps rows of the main.Pos_Table table to objects for LINQ to SQL and reports every property
 * change to listeners. Each setter compares the stored field with the incoming value and returns
 * without raising any event when they are equal. When they differ, it raises PropertyChanging,
 * then stores the field, then raises PropertyChanged with the property's name. These two events
 * come from the INotifyPropertyChanging and INotifyPropertyChanged interfaces, which a LINQ to SQL
 * change tracker can subscribe to.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// Row identity comes from localid, the only column marked IsPrimaryKey, and not from id.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Table")]
	public class PosTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so a handler cannot tell from these args which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Every value-type column is nullable, so a null field is kept apart from 0, false or a
		/// default DateTime.
		/// </summary>
		private System.Nullable<int> _areaid;
		
		private string _code;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;
		
		private string _name;
		
		private System.Nullable<int> _num;
		
		private System.Nullable<int> _status;
		
		private System.Nullable<int> _tablestatus;
		
		private System.Nullable<int> _type;
		
		/// <summary>
		/// Leaves every field null; nothing is set until a caller or the mapping fills the
		/// properties.
		/// </summary>
		public PosTable()
		{
		}
		
		/// <summary>
		/// With AutoSync.Never, LINQ to SQL does not read this column back from the database after
		/// an insert or update, so the object keeps whatever was last assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areaid", Name="area_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> areaid
		{
			get
			{
				return this._areaid;
			}
			set
			{
				// Both parts of the test are needed. If the old value is null and the new one is
				// 0, both GetValueOrDefault calls give 0, but HasValue differs, so the change
				// still counts. If old and new are both 5, neither part is true and no event
				// fires.
				if ((this._areaid.GetValueOrDefault() != value.GetValueOrDefault()) || (this._areaid.HasValue != value.HasValue))
				{
					// Raised before the field is written, so a listener still sees the old value
					// during PropertyChanging.
					this.SendPropertyChanging();
					this._areaid = value;
					// The name passed here matches the property name and not the column name
					// area_id.
					this.SendPropertyChanged("areaid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				// String inequality compares content and not references. Null and the empty string
				// count as different, so switching between them raises both events.
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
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
				// The lifted DateTime? operator treats null and null as equal and null and any
				// value as unequal. Two non-null values are equal when their ticks match, whatever
				// their Kind.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// A nullable int with no generation settings, so the object never fills in id itself. It
		/// is separate from the localid key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id.GetValueOrDefault() != value.GetValueOrDefault()) || (this._id.HasValue != value.HasValue))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// Null, false and true are three distinct states here; going from null to false
				// raises both events.
				if ((this._isdeleted.GetValueOrDefault() != value.GetValueOrDefault()) || (this._isdeleted.HasValue != value.HasValue))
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
		/// The primary key is a string of up to 36 characters. Its setter raises the same events as
		/// the other setters and has no extra guard against being changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
		/// Declared as VARCHAR(255), but the setter does not check length; the value is stored as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_num", Name="num", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> num
		{
			get
			{
				return this._num;
			}
			set
			{
				if ((this._num.GetValueOrDefault() != value.GetValueOrDefault()) || (this._num.HasValue != value.HasValue))
				{
					this.SendPropertyChanging();
					this._num = value;
					this.SendPropertyChanged("num");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status.GetValueOrDefault() != value.GetValueOrDefault()) || (this._status.HasValue != value.HasValue))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}
		
		/// <summary>
		/// tablestatus maps to its own column, table_status, and changes independently of status.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablestatus", Name="table_status", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> tablestatus
		{
			get
			{
				return this._tablestatus;
			}
			set
			{
				if ((this._tablestatus.GetValueOrDefault() != value.GetValueOrDefault()) || (this._tablestatus.HasValue != value.HasValue))
				{
					this.SendPropertyChanging();
					this._tablestatus = value;
					this.SendPropertyChanged("tablestatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", Name="type", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type.GetValueOrDefault() != value.GetValueOrDefault()) || (this._type.HasValue != value.HasValue))
				{
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a subclass can change how the changing event is raised. It
		/// does nothing when no handler is subscribed.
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
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this allocates new args on each call so that the
				// property name reaches handlers.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
