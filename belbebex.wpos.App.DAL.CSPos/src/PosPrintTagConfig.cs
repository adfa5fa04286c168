/*
 * Represents one row of the main.Pos_PrintTagConfig table as a LINQ to SQL entity. Each mapped
 * column has a private field and a public property. Every setter compares the incoming value with
 * the field and does nothing when they are equal. Otherwise it raises PropertyChanging, writes the
 * field, then raises PropertyChanged with the property's name. Listeners such as a change tracker
 * or a bound view therefore see each real change exactly once, and are told before the old value
 * is lost.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The table name is given here, and each property's column name comes from its
	/// ColumnAttribute. A column name that differs from the property name is mapped only through
	/// that attribute.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_PrintTagConfig")]
	public class PosPrintTagConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, read-only-in-practice instance serves every PropertyChanging notification on
		/// every object of this class, so a setter allocates no new args object. Its empty property
		/// name tells listeners only that something on the object is about to change, not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _autoTxt;
		
		private string _barCode;
		
		private System.Nullable<int> _heightM;
		
		private System.Nullable<bool> _isBargraph;
		
		private System.Nullable<bool> _isBold;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<int> _leftDistance;
		
		private string _localid;
		
		private string _name;
		
		private string _printplanid;
		
		private System.Nullable<int> _size;
		
		private System.Nullable<int> _topDistance;
		
		private System.Nullable<int> _widthM;
		
		/// <summary>
		/// Raised before a field is overwritten, so a subscriber can still read the old value
		/// through the getter.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field holds the new value, carrying the exact property name string
		/// passed by the setter.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		
		/// <summary>
		/// AutoSync.Never on every column means the mapping never reads values back from the
		/// database after an insert or update; the object keeps whatever was assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_autoTxt", Name="autoTxt", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		public string autoTxt
		{
			get
			{
				return this._autoTxt;
			}
			set
			{
				// String != compares contents, so assigning a different string object with the
				// same characters raises no events, while null versus an empty string counts as a
				// change.
				if ((this._autoTxt != value))
				{
					this.SendPropertyChanging();
					this._autoTxt = value;
					this.SendPropertyChanged("autoTxt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barCode", Name="barCode", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string barCode
		{
			get
			{
				return this._barCode;
			}
			set
			{
				if ((this._barCode != value))
				{
					this.SendPropertyChanging();
					this._barCode = value;
					this.SendPropertyChanged("barCode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heightM", Name="heightM", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> heightM
		{
			get
			{
				return this._heightM;
			}
			set
			{
				// For nullable ints, != is lifted: null to null is equal and raises nothing, null
				// to 0 differs and raises both events, and 5 to 5 raises nothing.
				if ((this._heightM != value))
				{
					this.SendPropertyChanging();
					this._heightM = value;
					this.SendPropertyChanged("heightM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isBargraph", Name="isBargraph", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isBargraph
		{
			get
			{
				return this._isBargraph;
			}
			set
			{
				// For bool?, false and null are distinct, so changing null to false notifies
				// listeners even though both may display as unchecked.
				if ((this._isBargraph != value))
				{
					this.SendPropertyChanging();
					this._isBargraph = value;
					this.SendPropertyChanged("isBargraph");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isBold", Name="isBold", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<bool> isBold
		{
			get
			{
				return this._isBold;
			}
			set
			{
				if ((this._isBold != value))
				{
					this.SendPropertyChanging();
					this._isBold = value;
					this.SendPropertyChanged("isBold");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="isdeleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isdeleted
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftDistance", Name="leftDistance", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> leftDistance
		{
			get
			{
				return this._leftDistance;
			}
			set
			{
				if ((this._leftDistance != value))
				{
					this.SendPropertyChanging();
					this._leftDistance = value;
					this.SendPropertyChanged("leftDistance");
				}
			}
		}
		
		/// <summary>
		/// localid is the only primary key column, so it alone identifies the row for updates and
		/// deletes; changing it on a tracked object changes which row it refers to.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="localid", DbType="VARCHAR(255)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// The property is printplanid, but the column is print_plan_id, and the notification uses
		/// the property name rather than the column name.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printplanid", Name="print_plan_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		public string printplanid
		{
			get
			{
				return this._printplanid;
			}
			set
			{
				if ((this._printplanid != value))
				{
					this.SendPropertyChanging();
					this._printplanid = value;
					this.SendPropertyChanged("printplanid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_size", Name="size", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> size
		{
			get
			{
				return this._size;
			}
			set
			{
				if ((this._size != value))
				{
					this.SendPropertyChanging();
					this._size = value;
					this.SendPropertyChanged("size");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_topDistance", Name="topDistance", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> topDistance
		{
			get
			{
				return this._topDistance;
			}
			set
			{
				if ((this._topDistance != value))
				{
					this.SendPropertyChanging();
					this._topDistance = value;
					this.SendPropertyChanged("topDistance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_widthM", Name="widthM", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> widthM
		{
			get
			{
				return this._widthM;
			}
			set
			{
				if ((this._widthM != value))
				{
					this.SendPropertyChanging();
					this._widthM = value;
					this.SendPropertyChanged("widthM");
				}
			}
		}
		
		/// <summary>
		/// Every field starts as null, and no events fire during construction because there are no
		/// subscribers yet.
		/// </summary>
		public PosPrintTagConfig()
		{
		}
		
		/// <summary>
		/// Virtual so a subclass can add work before every change. A subclass that overrides it
		/// must keep raising the event for change tracking to keep working.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because it carries the name. With no subscribers,
		/// the event is skipped entirely.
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
