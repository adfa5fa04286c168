/*
 * Maps rows of the main.Pos_Diet_Promotion_Satisfy_Reduce table onto objects for LINQ to SQL, with
 * one public property per column. Each ColumnAttribute names a backing field through Storage, so
 * when the DataContext materializes a row it writes those fields directly, not through the
 * setters. Code that assigns a property goes through the setter instead. The setter raises
 * PropertyChanging before storing the value and PropertyChanged after it, and only when the value
 * differs. That event pair is how a tracking DataContext learns about edits and includes them in
 * its next SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;



namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Satisfy_Reduce")]
	public class PosDietPromotionSatisfyReduce : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// no argument object is allocated per change. Listeners learn that the object is about to
		/// change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Every value-type field is Nullable, so a NULL column loads as null rather than a default
		/// such as 0 or false.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		private string _createby;
		private System.Nullable<int> _dietpromotionid;
		private System.Nullable<int> _goodsid;
		/// <summary>
		/// Here _id is a plain nullable column, not the key; identity comes from localid.
		/// </summary>
		private System.Nullable<int> _id;
		private System.Nullable<bool> _isdeleted;
		private System.Nullable<System.DateTime> _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private System.Nullable<int> _packageid;
		private System.Nullable<decimal> _reduction;
		private System.Nullable<decimal> _satisfy;

		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create instances when reading rows,
		/// and every field starts as null.
		/// </summary>
		public PosDietPromotionSatisfyReduce()
		{
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null versus a value as
				// different. Assigning null to a field that is already null raises no events.
				if ((this._createat != value))
				{
					// PropertyChanging has to fire before the field changes, because a tracking
					// DataContext copies the original value at that moment. Raised after the
					// assignment, it would record the new value as the original, and the edit
					// would not be seen.
					this.SendPropertyChanging();
					this._createat = value;
					// The name passed is the C# property name, createat, not the column name
					// create_at.
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string held in a
				// different instance raises nothing.
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> dietpromotionid
		{
			get
			{
				return this._dietpromotionid;
			}
			set
			{
				if ((this._dietpromotionid != value))
				{
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> id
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
		/// A tinyint(1) column is exposed as a nullable bool, so null stays distinct from false.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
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
		/// This column is the primary key. CanBeNull=false means LINQ to SQL treats a null here as
		/// invalid, and the column allows up to 36 characters.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> packageid
		{
			get
			{
				return this._packageid;
			}
			set
			{
				if ((this._packageid != value))
				{
					this.SendPropertyChanging();
					this._packageid = value;
					this.SendPropertyChanged("packageid");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) allows 8 digits before the point and 3 after, for example 12345678.125.
		/// The setter itself applies no range check or rounding.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reduction", Name="reduction", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> reduction
		{
			get
			{
				return this._reduction;
			}
			set
			{
				if ((this._reduction != value))
				{
					this.SendPropertyChanging();
					this._reduction = value;
					this.SendPropertyChanged("reduction");
				}
			}
		}
		
		/// <summary>
		/// satisfy uses the same decimal(11,3) type as reduction, and the same change-notification
		/// path.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_satisfy", Name="satisfy", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> satisfy
		{
			get
			{
				return this._satisfy;
			}
			set
			{
				if ((this._satisfy != value))
				{
					this.SendPropertyChanging();
					this._satisfy = value;
					this.SendPropertyChanged("satisfy");
				}
			}
		}

		/// <summary>
		/// Both events are raised only from the setters through the two helpers below. A
		/// DataContext that tracks this object subscribes to them.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The helper checks for subscribers first, so an object with no listeners does no work. It
		/// is virtual so a subclass can add to or replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh argument object is built on each call because, unlike the changing event, this
		/// one carries the property's name.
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
