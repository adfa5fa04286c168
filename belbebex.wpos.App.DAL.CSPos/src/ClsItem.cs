/*
 * Maps each row of the main.ClsItem table to an object whose properties wrap private fields, with
 * the column name, SQL type and key settings given by the LINQ to SQL mapping attributes. Every
 * setter follows one path: compare with the stored value, call the partial Changing hook, raise
 * PropertyChanging, store, raise PropertyChanged with the property's name, then call the partial
 * Changed hook. ID is the primary key and is marked as generated by the database, while the other
 * columns are strings or nullable ints. The static empty-name event args are shared by all
 * instances.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.ClsItem")]
	public partial class ClsItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is reused for every PropertyChanging call,
		/// so listeners learn that something is about to change but not which property; the name
		/// only arrives with PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _aidCode;
		
		private string _clsCode;
		
		private string _clsMemo;
		
		private string _clsName;
		
		private int _id;
		
		private System.Nullable<int> _isLeaf;
		
		private System.Nullable<int> _levelNo;
		
		private System.Nullable<int> _subCode;
		
		#region 可扩展性方法定义
		/// <summary>
		/// When no other part of this partial class gives one of these hooks a body, calls to it
		/// are removed and cost nothing. Each Changing hook receives the incoming value before the
		/// field is touched, and each Changed hook runs after the field is stored and
		/// PropertyChanged is raised.
		/// </summary>
		partial void OnCreated();
		
		partial void OnAidCodeChanging(string value);
		
		partial void OnAidCodeChanged();
		
		partial void OnClsCodeChanging(string value);
		
		partial void OnClsCodeChanged();
		
		partial void OnClsMemoChanging(string value);
		
		partial void OnClsMemoChanged();
		
		partial void OnClsNameChanging(string value);
		
		partial void OnClsNameChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnIsLeafChanging(System.Nullable<int> value);
		
		partial void OnIsLeafChanged();
		
		partial void OnLevelNoChanging(System.Nullable<int> value);
		
		partial void OnLevelNoChanged();
		
		partial void OnSubCodeChanging(System.Nullable<int> value);
		
		partial void OnSubCodeChanged();
		#endregion
		
		/// <summary>
		/// The constructor is the only caller of OnCreated, both for new objects and for rows LINQ
		/// to SQL loads; since loading writes through the Storage fields, no setter, event or
		/// per-property hook fires while a row is read.
		/// </summary>
		public ClsItem()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Storage names the private field that LINQ to SQL reads and writes directly, so renaming
		/// _aidCode without changing this string breaks the mapping.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aidCode", Name="AidCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string AidCode
		{
			get
			{
				return this._aidCode;
			}
			set
			{
				// String != compares contents, so assigning an equal string, or null over null,
				// raises no events and calls no hooks.
				if ((this._aidCode != value))
				{
					this.OnAidCodeChanging(value);
					// Raised while the old value is still stored, so a listener can still read the
					// value being replaced.
					this.SendPropertyChanging();
					this._aidCode = value;
					this.SendPropertyChanged("AidCode");
					this.OnAidCodeChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsCode", Name="ClsCode", DbType="CHAR(12)", AutoSync=AutoSync.Never)]
		public string ClsCode
		{
			get
			{
				return this._clsCode;
			}
			set
			{
				if ((this._clsCode != value))
				{
					this.OnClsCodeChanging(value);
					this.SendPropertyChanging();
					this._clsCode = value;
					this.SendPropertyChanged("ClsCode");
					this.OnClsCodeChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsMemo", Name="ClsMemo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string ClsMemo
		{
			get
			{
				return this._clsMemo;
			}
			set
			{
				if ((this._clsMemo != value))
				{
					this.OnClsMemoChanging(value);
					this.SendPropertyChanging();
					this._clsMemo = value;
					this.SendPropertyChanged("ClsMemo");
					this.OnClsMemoChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsName", Name="ClsName", DbType="VARCHAR(40)", AutoSync=AutoSync.Never)]
		public string ClsName
		{
			get
			{
				return this._clsName;
			}
			set
			{
				if ((this._clsName != value))
				{
					this.OnClsNameChanging(value);
					this.SendPropertyChanging();
					this._clsName = value;
					this.SendPropertyChanged("ClsName");
					this.OnClsNameChanged();
				}
			}
		}
		
		/// <summary>
		/// ID is the primary key, and IsDbGenerated marks it as assigned by the database on insert;
		/// CanBeNull=false matches the non-nullable int.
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
				if ((this._id != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLeaf", Name="IsLeaf", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> IsLeaf
		{
			get
			{
				return this._isLeaf;
			}
			set
			{
				// The comparison on int? is lifted: null against null counts as equal and skips
				// everything, but null against 0 differs, so setting IsLeaf from null to 0 raises
				// both events.
				if ((this._isLeaf != value))
				{
					this.OnIsLeafChanging(value);
					this.SendPropertyChanging();
					this._isLeaf = value;
					this.SendPropertyChanged("IsLeaf");
					this.OnIsLeafChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_levelNo", Name="LevelNo", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> LevelNo
		{
			get
			{
				return this._levelNo;
			}
			set
			{
				if ((this._levelNo != value))
				{
					this.OnLevelNoChanging(value);
					this.SendPropertyChanging();
					this._levelNo = value;
					this.SendPropertyChanged("LevelNo");
					this.OnLevelNoChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subCode", Name="SubCode", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> SubCode
		{
			get
			{
				return this._subCode;
			}
			set
			{
				if ((this._subCode != value))
				{
					this.OnSubCodeChanging(value);
					this.SendPropertyChanging();
					this._subCode = value;
					this.SendPropertyChanged("SubCode");
					this.OnSubCodeChanged();
				}
			}
		}
		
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
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs carrying the property name is built on each call,
				// unlike the shared args used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
