/*
 * Maps each row of the main.Pos_Promotion_Goods table to an object for LINQ to SQL, with one
 * property per column and goodsid plus promotionid together forming the key. Each ColumnAttribute
 * names a private backing field as Storage, so LINQ to SQL can fill the fields directly when it
 * loads a row without running the setters. Code that assigns a property goes through the setter
 * instead. The setter compares the new value with the stored one and does nothing if they are
 * equal. Otherwise it raises PropertyChanging, stores the value and then raises PropertyChanged
 * with the property's name, so listeners such as a DataContext change tracker learn of every real
 * edit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using belbebex.wpos;

namespace belbebex.wpos.App.DAL.CSPos
{
    /// <summary>
    /// The schema prefix "main." is part of the table name given to LINQ to SQL, so queries and
    /// updates target that qualified name.
    /// </summary>
    [Table(Name = "main.Pos_Promotion_Goods")]
    public class PosPromotionGoods : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This one static instance, with an empty property name, is shared by every
        /// PropertyChanging notification from every instance, so sets allocate no new args.
        /// Listeners learn only that the object is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    
        #region Constructors
        /// <summary>
        /// The parameterless constructor is what LINQ to SQL uses to create an instance before
        /// filling its fields from a row; a new instance starts with null nullable fields, 0 keys
        /// and isdeleted false.
        /// </summary>
        public PosPromotionGoods()
        {
        }     
    
    	/// <summary>
    	/// Nullable fields mirror nullable columns, and null here stands for a database NULL. A
    	/// decimal(11,3) column holds up to eight integer digits and three decimals, such as
    	/// 12345678.125.
    	/// </summary>
    	private decimal? _addmoneybuyamount;
    	
    	private long? _addmoneybuygoodsid;
    	
    	private decimal? _buyquantity;
    	
    	private DateTime? _createat;
    	
    	private string _createby;
    	
    	private decimal? _discountrate;
    	
    	private long? _givegoodsid;
    	
    	private decimal? _givegoodsquantity;
    	
    	/// <summary>
    	/// Non-nullable because this column is a key column marked CanBeNull=false; an unset
    	/// instance carries 0.
    	/// </summary>
    	private int _goodsid;
    	
    	/// <summary>
    	/// Stored as tinyint(1) in the table; LINQ to SQL converts it to and from this bool.
    	/// </summary>
    	private bool _isdeleted;
    	
    	private DateTime? _lastupdateat;
    	
    	private string _lastupdateby;
    	
    	private decimal? _muchbuydiscount;
    	
    	private decimal? _muchbuyminimalquantity;
    	
    	private int _promotionid;
    	
    	private decimal? _specialprice;

    #endregion
    
    
    /// <summary>
    /// AutoSync.Never means LINQ to SQL does not read this column back from the database after an
    /// insert or update, so the object keeps the value it held when submitted.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addmoneybuyamount", Name="add_money_buy_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? addmoneybuyamount
		{
				get
				{
						return this._addmoneybuyamount;
				}
				set
				{
						// The lifted != on decimal? treats two nulls as equal, and null against 0
						// as different. So setting null twice raises nothing, while changing null
						// to 0 raises both events.
						if ((this._addmoneybuyamount != value))
						{
								// PropertyChanging must fire before the field is overwritten so
								// that a listener can still read the old value. Swapping these two
								// lines would hide the original value from it.
								this.SendPropertyChanging();
								this._addmoneybuyamount = value;
								this.SendPropertyChanged("addmoneybuyamount");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addmoneybuygoodsid", Name="add_money_buy_goods_id", DbType="bigint(19)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public long? addmoneybuygoodsid
		{
				get
				{
						return this._addmoneybuygoodsid;
				}
				set
				{
						if ((this._addmoneybuygoodsid != value))
						{
								this.SendPropertyChanging();
								this._addmoneybuygoodsid = value;
								this.SendPropertyChanged("addmoneybuygoodsid");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyquantity", Name="buy_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? buyquantity
		{
				get
				{
						return this._buyquantity;
				}
				set
				{
						if ((this._buyquantity != value))
						{
								this.SendPropertyChanging();
								this._buyquantity = value;
								this.SendPropertyChanged("buyquantity");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public DateTime? createat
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
						// String != compares contents, not references, so assigning an equal
						// string from another instance raises no events and leaves the object
						// unchanged.
						if ((this._createby != value))
						{
								this.SendPropertyChanging();
								this._createby = value;
								this.SendPropertyChanged("createby");
						}
				}
		}
    
    /// <summary>
    /// decimal(4,3) allows one integer digit and three decimals, so values run from -9.999 to
    /// 9.999; a rate like 0.850 fits, while 10 does not.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountrate", Name="discount_rate", DbType="decimal(4,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? discountrate
		{
				get
				{
						return this._discountrate;
				}
				set
				{
						if ((this._discountrate != value))
						{
								this.SendPropertyChanging();
								this._discountrate = value;
								this.SendPropertyChanged("discountrate");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsid", Name="give_goods_id", DbType="bigint(19)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public long? givegoodsid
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
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_givegoodsquantity", Name="give_goods_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? givegoodsquantity
		{
				get
				{
						return this._givegoodsquantity;
				}
				set
				{
						if ((this._givegoodsquantity != value))
						{
								this.SendPropertyChanging();
								this._givegoodsquantity = value;
								this.SendPropertyChanged("givegoodsquantity");
						}
				}
		}
    
    /// <summary>
    /// IsPrimaryKey on both goodsid and promotionid makes a composite key: a row is identified by
    /// the pair, e.g. goods 17 in promotion 3, not by goodsid alone.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode()]
		public int goodsid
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
    /// CanBeNull=false matches the non-nullable bool, so a row read with NULL in is_deleted cannot
    /// be mapped to this property.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode()]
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
    [DebuggerNonUserCode()]
		public DateTime? lastupdateat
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
    /// Same decimal(4,3) range as discountrate, at most 9.999.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_muchbuydiscount", Name="much_buy_discount", DbType="decimal(4,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? muchbuydiscount
		{
				get
				{
						return this._muchbuydiscount;
				}
				set
				{
						if ((this._muchbuydiscount != value))
						{
								this.SendPropertyChanging();
								this._muchbuydiscount = value;
								this.SendPropertyChanged("muchbuydiscount");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_muchbuyminimalquantity", Name="much_buy_minimal_quantity", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? muchbuyminimalquantity
		{
				get
				{
						return this._muchbuyminimalquantity;
				}
				set
				{
						if ((this._muchbuyminimalquantity != value))
						{
								this.SendPropertyChanging();
								this._muchbuyminimalquantity = value;
								this.SendPropertyChanged("muchbuyminimalquantity");
						}
				}
		}
    
    /// <summary>
    /// The second half of the composite key; the same goodsid may appear once for each distinct
    /// promotionid.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
    [DebuggerNonUserCode()]
		public int promotionid
		{
				get
				{
						return this._promotionid;
				}
				set
				{
						if ((this._promotionid != value))
						{
								this.SendPropertyChanging();
								this._promotionid = value;
								this.SendPropertyChanged("promotionid");
						}
				}
		}
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specialprice", Name="special_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
    [DebuggerNonUserCode()]
		public decimal? specialprice
		{
				get
				{
						return this._specialprice;
				}
				set
				{
						if ((this._specialprice != value))
						{
								this.SendPropertyChanging();
								this._specialprice = value;
								this.SendPropertyChanged("specialprice");
						}
				}
		}
    
	
    /// <summary>
    /// Raised with the shared empty-name args before any property value changes.
    /// </summary>
    public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Raised after a property changes, carrying that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// With no subscribers the delegate is null and the call is skipped. Because the method is
    /// virtual, a subclass can replace or extend this notification for every setter at once.
    /// </summary>
    protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built on each call because it carries the name. Each setter passes
		/// a literal that matches its own property name, and a binding that filters on names relies
		/// on that match.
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
