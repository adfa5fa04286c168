/*
 * Maps one row of the dbo.ClsItem table to an object for LINQ to SQL and reports each property
 * change to listeners. Each public property is backed by the private field named as Storage in its
 * Column attribute, so LINQ to SQL can read and fill that field directly rather than going through
 * the setter. A setter acts only when the new value differs from the stored one. It raises
 * PropertyChanging first, then assigns, then raises PropertyChanged with the property's name.
 */
namespace belbebex.wpos.App.DAL.Authorization {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ClsItem")]
    public class ClsItem : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One instance is shared by all objects of this class, so every PropertyChanging event
		/// carries an empty property name; listeners learn that the object is about to change but
		/// not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ClsCode;
		
		private string _ClsName;
		
		private string _AidCode;
		
		private string _SubCode;
		
		private int _LevelNo;
		
		private int _IsLeaf;
		
		private string _ClsMemo;
		
		private bool _Deleted;
		
		private string _CreatedUser;
		
		private System.DateTime _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;

		public ClsItem() {
		}
		
		/// <summary>
		/// ClsCode is the primary key and cannot be null; as a Char(12) column, SQL Server pads
		/// shorter values with trailing spaces, so a value read back may not equal the string that
		/// was written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClsCode", DbType="Char(12) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ClsCode {
			get {
				return this._ClsCode;
			}
			set {
				// Strings compare by value here, so assigning an equal string raises no events;
				// the changing event fires before the assignment so a listener can still see the
				// old value.
				if ((this._ClsCode != value)) {
					this.SendPropertyChanging();
					this._ClsCode = value;
					this.SendPropertyChanged("ClsCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClsName", DbType="VarChar(50)")]
		public string ClsName {
			get {
				return this._ClsName;
			}
			set {
				if ((this._ClsName != value)) {
					this.SendPropertyChanging();
					this._ClsName = value;
					this.SendPropertyChanged("ClsName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AidCode", DbType="VarChar(20)")]
		public string AidCode {
			get {
				return this._AidCode;
			}
			set {
				if ((this._AidCode != value)) {
					this.SendPropertyChanging();
					this._AidCode = value;
					this.SendPropertyChanged("AidCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubCode", DbType="VarChar(70)")]
		public string SubCode {
			get {
				return this._SubCode;
			}
			set {
				if ((this._SubCode != value)) {
					this.SendPropertyChanging();
					this._SubCode = value;
					this.SendPropertyChanged("SubCode");
				}
			}
		}
		
		/// <summary>
		/// LevelNo and IsLeaf are non-nullable ints mapped to NOT NULL columns; a new object holds
		/// 0 in each until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LevelNo", DbType="Int NOT NULL")]
		public int LevelNo {
			get {
				return this._LevelNo;
			}
			set {
				if ((this._LevelNo != value)) {
					this.SendPropertyChanging();
					this._LevelNo = value;
					this.SendPropertyChanged("LevelNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLeaf", DbType="Int NOT NULL")]
		public int IsLeaf {
			get {
				return this._IsLeaf;
			}
			set {
				if ((this._IsLeaf != value)) {
					this.SendPropertyChanging();
					this._IsLeaf = value;
					this.SendPropertyChanged("IsLeaf");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClsMemo", DbType="VarChar(50)")]
		public string ClsMemo {
			get {
				return this._ClsMemo;
			}
			set {
				if ((this._ClsMemo != value)) {
					this.SendPropertyChanging();
					this._ClsMemo = value;
					this.SendPropertyChanged("ClsMemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted {
			get {
				return this._Deleted;
			}
			set {
				if ((this._Deleted != value)) {
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		/// <summary>
		/// CreatedUser maps a column that cannot be null, unlike ModifiedUser below, which maps a
		/// nullable Char(7) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser {
			get {
				return this._CreatedUser;
			}
			set {
				if ((this._CreatedUser != value)) {
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		
		/// <summary>
		/// CreatedTime is a plain DateTime, so a new object holds DateTime.MinValue until set;
		/// ModifiedTime is nullable and reads back null when its column holds NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime {
			get {
				return this._CreatedTime;
			}
			set {
				if ((this._CreatedTime != value)) {
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser {
			get {
				return this._ModifiedUser;
			}
			set {
				if ((this._ModifiedUser != value)) {
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime {
			get {
				return this._ModifiedTime;
			}
			set {
				// Nullable comparison treats two nulls as equal and null against any date as
				// unequal, so both the first assignment of a time and clearing it raise events.
				if ((this._ModifiedTime != value)) {
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
				}
			}
		}
		
		private int _ID;
		
		/// <summary>
		/// Merged from belbebex.wpos.App.DAL.CSPos.ClsItem, the same table under its other name: callers
		/// find a category's row by its ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="INT")]
		public int ID {
			get {
				return this._ID;
			}
			set {
				if ((this._ID != value)) {
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how the notice is raised; when nobody has subscribed,
		/// nothing happens.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notice, this one allocates new event args on each call, carrying the
		/// property name the setter passes in.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
