/*
 * Maps rows of the main.Pos_Diet_Promotion_Special table onto LINQ to SQL objects, using the same
 * field-per-column and change-notification pattern as the satisfy-reduce entity. Unlike that
 * entity, the key is the integer id, marked as generated by the database, while localid is an
 * ordinary required column. Setters compare the new value with the stored one and, only on a
 * difference, raise PropertyChanging, store the value, then raise PropertyChanged. That order lets
 * a tracking DataContext capture original values before they are overwritten.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;


namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Special")]
	public class PosDietPromotionSpecial : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// A single empty-named argument object is reused for every PropertyChanging raise, so
		/// subscribers are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Nullable<System.DateTime> _createat;
		private string _createby;
		private System.Nullable<int> _dietpromotionid;
		private System.Nullable<int> _goodsid;
		/// <summary>
		/// Unlike the other value fields, _id is a plain int, so a new object reads 0 until an id
		/// is assigned.
		/// </summary>
		private int _id;
		private System.Nullable<bool> _isdeleted;
		private System.Nullable<System.DateTime> _lastupdateat;
		private string _lastupdateby;
		/// <summary>
		/// The field type allows null, but the mapping below marks the column as not nullable.
		/// </summary>
		private string _localid;
		private System.Nullable<decimal> _promotionpercent;
		private System.Nullable<decimal> _promotionprice;

		/// <summary>
		/// This is the parameterless constructor LINQ to SQL uses when creating objects from query
		/// results.
		/// </summary>
		public PosDietPromotionSpecial()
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
				// Both values are nullable: null equals null, and null differs from any date, so
				// only a real change triggers events.
				if ((this._createat != value))
				{
					// Firing PropertyChanging before the assignment lets the DataContext snapshot
					// the old value and later detect the row as modified.
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar (30)", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// The id is the primary key and its value is produced by the database on insert. With
		/// AutoSync.Never, LINQ to SQL does not copy a generated value back into this property
		/// after submitting.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// The field starts at 0, so assigning 0 to a fresh object raises no events.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// The bool maps to a one-digit tinyint column, and null stays distinct from false.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar (30)", AutoSync=AutoSync.Never)]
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
		/// localid is not the key here, but CanBeNull=false makes LINQ to SQL treat a null value as
		/// invalid.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// String inequality compares contents, so reassigning the same text produces no
				// notifications.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) holds up to 8 integer digits and 3 decimals, for example 99999999.999. The
		/// setter performs no rounding or range check of its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionpercent", Name="promotion_percent", DbType="DECIMAL (11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> promotionpercent
		{
			get
			{
				return this._promotionpercent;
			}
			set
			{
				if ((this._promotionpercent != value))
				{
					this.SendPropertyChanging();
					this._promotionpercent = value;
					this.SendPropertyChanged("promotionpercent");
				}
			}
		}
		
		/// <summary>
		/// promotionprice shares the decimal(11,3) type and the same notification flow as
		/// promotionpercent.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionprice", Name="promotion_price", DbType="DECIMAL (11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> promotionprice
		{
			get
			{
				return this._promotionprice;
			}
			set
			{
				if ((this._promotionprice != value))
				{
					this.SendPropertyChanging();
					this._promotionprice = value;
					this.SendPropertyChanged("promotionprice");
				}
			}
		}

		/// <summary>
		/// Both events are raised only through the two helpers below, which every setter calls.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The helper skips the raise when nothing is subscribed. It is virtual so a subclass can
		/// extend or replace the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is created per call because it carries the C# property name, for
		/// example promotionprice rather than the column name promotion_price.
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
