  /*
   * Defines LINQ to SQL entity classes for four tables in the main schema: two-column link rows
   * tying a user to an organ, two user-role link tables with the same columns, and a keyboard
   * shortcut row. Every mapped property follows one pattern: the setter compares the old and new
   * values, raises PropertyChanging before writing the backing field and PropertyChanged with the
   * property name after. A DataContext tracking these objects can use the first event to note the
   * row before it is modified. The three link classes take their int key from the database, while
   * the shortcut class has a string key that callers assign themselves.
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
	/// Maps one row of main.UserOrgan; both foreign columns are nullable, so a row may hold a user
	/// with no organ or the reverse.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.UserOrgan")]
	public class UserOrgan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every changing notification, because the args carry only an
		/// empty property name and no per-call data.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _organID;
		
		private System.Nullable<int> _userID;
		
    public UserOrgan()
    {
    }
		
		/// <summary>
		/// IsDbGenerated leaves the key to the database on insert, and AutoSync.Never means the
		/// generated value is not read back, so a new object's ID stays 0 after submitting unless
		/// the row is reloaded.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// Assigning the value already held, such as 5 when the field is 5, raises no
				// events, so the entity is not reported as changed.
				if ((this._id != value))
				{
					// Raised before the write so listeners still see the old value of the field.
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organID", Name="OrganID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> OrganID
		{
			get
			{
				return this._organID;
			}
			set
			{
				// The lifted comparison treats null and null as equal and null and 3 as different,
				// so clearing an already null OrganID raises nothing.
				if ((this._organID != value))
				{
					this.SendPropertyChanging();
					this._organID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", Name="UserID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The handler is copied to a local first, so an unsubscribe between the null check and the
		/// call cannot leave a null delegate to invoke.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because, unlike the changing event, this one carries
		/// the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps main.UserRole with the same shape and notification logic as UserOrgan, linking a user
	/// to a role through two nullable int columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.UserRole")]
	public class UserRole : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _roleID;
		
		private System.Nullable<int> _userID;
		
    public UserRole()
    {
    }

		/// <summary>
		/// The attribute order differs from UserOrgan's ID property but has no effect on mapping or
		/// debugging behaviour.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleID", Name="RoleID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> RoleID
		{
			get
			{
				return this._roleID;
			}
			set
			{
				// Comparison of nullable ints: changing RoleID from null to 2 raises both events,
				// from 2 to 2 raises none.
				if ((this._roleID != value))
				{
					this.SendPropertyChanging();
					this._roleID = value;
					this.SendPropertyChanged("RoleID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", Name="UserID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps main.UserRole2 with the same columns and code as UserRole; nothing in these classes
	/// relates the two tables to each other.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.UserRole2")]
	public class UserRole2 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private System.Nullable<int> _roleID;
		
		private System.Nullable<int> _userID;
		
    public UserRole2()
    {
    }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleID", Name="RoleID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> RoleID
		{
			get
			{
				return this._roleID;
			}
			set
			{
				// Same equality guard as the other setters, so repeated assignments during data
				// binding do not flag the row.
				if ((this._roleID != value))
				{
					this.SendPropertyChanging();
					this._roleID = value;
					this.SendPropertyChanged("RoleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", Name="UserID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Maps main.User_ShortCut, describing one named key binding per row; property names follow the
	/// column names except createat, which is stored in create_at.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.User_ShortCut")]
	public class UserShortCut : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The VARCHAR(10) width of baseKey and keyCode is only mapping metadata; the setters never
		/// trim or check length, so overlong values surface only when the database rejects them.
		/// </summary>
		private string _baseKey;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _cutName;
		
		private string _id;
		
		private System.Nullable<bool> _isBaseKey;
		
		private string _keyCode;
		
		private string _keyString;
		
		private System.Nullable<int> _keyValue;
		
		private string _name;
		
    public UserShortCut()
    {
    }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baseKey", Name="baseKey", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		public string baseKey
		{
			get
			{
				return this._baseKey;
			}
			set
			{
				// String inequality compares contents ordinally, so null and an empty string count
				// as different and switching between them raises both events.
				if ((this._baseKey != value))
				{
					this.SendPropertyChanging();
					this._baseKey = value;
					this.SendPropertyChanged("baseKey");
				}
			}
		}
		
		/// <summary>
		/// The C# property name drops the underscore from the create_at column; queries must use
		/// createat and the mapping supplies the column name.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Nullable DateTime comparison: two values with the same ticks are equal, so
				// re-saving an unchanged timestamp raises nothing.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cutName", Name="cutName", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		public string cutName
		{
			get
			{
				return this._cutName;
			}
			set
			{
				if ((this._cutName != value))
				{
					this.SendPropertyChanging();
					this._cutName = value;
					this.SendPropertyChanged("cutName");
				}
			}
		}
		
		/// <summary>
		/// This key is not database generated, so the caller must set id before inserting; the 36
		/// is the column width and no format is enforced here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Changing id on a tracked object raises the same events as any other column, even
				// though the property is the primary key.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// A nullable bool gives three states, true, false and null, and callers must handle the
		/// null case separately from false.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isBaseKey", Name="isBaseKey", DbType="BOOL", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isBaseKey
		{
			get
			{
				return this._isBaseKey;
			}
			set
			{
				// Lifted comparison again: null to false counts as a change, false to false does
				// not.
				if ((this._isBaseKey != value))
				{
					this.SendPropertyChanging();
					this._isBaseKey = value;
					this.SendPropertyChanged("isBaseKey");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyCode", Name="keyCode", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		public string keyCode
		{
			get
			{
				return this._keyCode;
			}
			set
			{
				if ((this._keyCode != value))
				{
					this.SendPropertyChanging();
					this._keyCode = value;
					this.SendPropertyChanged("keyCode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyString", Name="keyString", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string keyString
		{
			get
			{
				return this._keyString;
			}
			set
			{
				if ((this._keyString != value))
				{
					this.SendPropertyChanging();
					this._keyString = value;
					this.SendPropertyChanged("keyString");
				}
			}
		}
		
		/// <summary>
		/// keyValue is a nullable int stored alongside the string keyCode and keyString columns;
		/// nothing in this class keeps the three in agreement.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyValue", Name="keyValue", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> keyValue
		{
			get
			{
				return this._keyValue;
			}
			set
			{
				if ((this._keyValue != value))
				{
					this.SendPropertyChanging();
					this._keyValue = value;
					this.SendPropertyChanged("keyValue");
				}
			}
		}
		
		/// <summary>
		/// name and cutName are separate columns of different widths, 50 characters each here, and
		/// neither setter validates its input.
		/// </summary>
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same copy-then-invoke pattern as the other classes; being virtual, a subclass can
		/// override it to add its own handling of changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the exact property name, such as keyValue, so bound controls refresh only the
		/// matching field.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
