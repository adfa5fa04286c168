/*
 * Maps one row of main.Pos_Diet_Promotion_Buy_Give to a LINQ to SQL object. The row holds a diet
 * promotion id, a bought goods or package id with a buy quantity, a given goods or package id with
 * a give quantity, audit columns and a soft-delete flag. Unlike the branch mapping, every column
 * except local_id is nullable here, including id, isdeleted and the promotion id, so readers must
 * handle null. Each setter skips equal values; otherwise it raises PropertyChanging, stores the
 * field, then raises PropertyChanged with its name, which is what a DataContext change tracker
 * listens to.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Diet_Promotion_Buy_Give")]
	public class PosDietPromotionBuyGive : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared across all instances and properties, since PropertyChanging is always raised here
		/// with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Quantities are decimals rather than ints, so fractional amounts such as 0.5 can be held.
		/// </summary>
		private System.Nullable<decimal> _buynum;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _dietpromotionid;
		
		private System.Nullable<int> _givegoodsid;
		
		private System.Nullable<decimal> _givenum;
		
		private System.Nullable<int> _givepackageid;
		
		private System.Nullable<int> _goodsid;
		
		private System.Nullable<int> _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _packageid;
		
		public PosDietPromotionBuyGive()
		{
		}
		
		/// <summary>
		/// decimal(11,3) allows 11 digits with 3 after the point, so values up to 99999999.999.
		/// This setter itself applies no range or scale check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buynum", Name="buy_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> buynum
		{
			get
			{
				return this._buynum;
			}
			set
			{
				// Lifted Nullable comparison: setting null over null, or 2.5 over 2.5, raises
				// nothing, but null to 0 counts as a change because null is not equal to 0.
				if ((this._buynum != value))
				{
					this.SendPropertyChanging();
					this._buynum = value;
					this.SendPropertyChanged("buynum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		/// <summary>
		/// The give side has both a goods id and a package id column, mirroring goodsid and
		/// packageid on the buy side. Nothing in this class requires exactly one of either pair to
		/// be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsid", Name="give_goods_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> givegoodsid
		{
			get
			{
				return this._givegoodsid;
			}
			set
			{
				if ((this._givegoodsid != value))
				{
					this.SendPropertyChanging();
					this._givegoodsid = value;
					this.SendPropertyChanged("givegoodsid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givenum", Name="give_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> givenum
		{
			get
			{
				return this._givenum;
			}
			set
			{
				if ((this._givenum != value))
				{
					this.SendPropertyChanging();
					this._givenum = value;
					this.SendPropertyChanged("givenum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givepackageid", Name="give_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> givepackageid
		{
			get
			{
				return this._givepackageid;
			}
			set
			{
				if ((this._givepackageid != value))
				{
					this.SendPropertyChanging();
					this._givepackageid = value;
					this.SendPropertyChanged("givepackageid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// id is nullable and not a key in this mapping, so two objects may carry the same id or
		/// none at all; identity comes from localid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// A nullable bool has three states, so a query filtering on isdeleted == false will not
		/// return rows where the column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		/// This is the sole primary key and the only column marked non-null. LINQ to SQL tracks and
		/// updates rows by this string of up to 36 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string instance
				// raises no events.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. It is virtual so a subclass can hook every
		/// change before it happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args for each call, carrying the name passed by the setter, which
		/// listeners use to tell which property changed.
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
