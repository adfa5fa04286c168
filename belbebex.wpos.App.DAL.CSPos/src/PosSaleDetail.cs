/*
 * A LINQ to SQL entity that maps each row of the table "main.Pos_Sale_Detail" to one PosSaleDetail
 * object, with one private backing field per column and one public property per field. Each setter
 * compares the incoming value with the stored one and, only when they differ, raises
 * PropertyChanging, writes the field, then raises PropertyChanged with the property's own name. A
 * DataContext that tracks the object listens to PropertyChanging to learn that it has become dirty
 * before the first edit lands, so every write must go through the setters for SubmitChanges to see
 * it. When rows are loaded, the ColumnAttribute Storage names let LINQ to SQL fill the fields
 * directly, so materializing a row raises no events. The class is partial, so other members may
 * sit in another part of it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Diagnostics;
using System.ComponentModel;

namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Detail")]
	public partial class PosSaleDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging notification, so setters allocate
		/// nothing for it; because its property name is empty, a listener learns only that
		/// something on this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key; the database generates it, and a newly constructed
		/// object holds 0 until a value is assigned.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// Mapped with CanBeNull=false, yet as a string it starts as null on a new object, so a
		/// value has to be assigned before an insert to satisfy the column rule.
		/// </summary>
		private string _saleid;
		
		private System.Nullable<int> _goodsid;
		
		private System.Nullable<int> _freegoodsid;
		
		private string _datailname;
		
		/// <summary>
		/// A non-nullable decimal column: an object that never sets it carries 0, which is what an
		/// insert writes.
		/// </summary>
		private decimal _saleprice;
		
		private System.Nullable<decimal> _changedprice;
		
		private decimal _quantity;
		
		private decimal _totalamount;
		
		private System.Nullable<decimal> _discountamount;
		
		private System.Nullable<decimal> _cashierdiscount;
		
		private System.Nullable<int> _vipid;
		
		private System.Nullable<int> _cashier;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _issupply;
		
		private System.Nullable<int> _parentpackagid;
		
		private System.Nullable<int> _packageid;
		
		/// <summary>
		/// Unlike the nullable price fields, this one always has a value, defaulting to 0 when
		/// never set.
		/// </summary>
		private decimal _packagerealprice;
		
		private string _des;
		
		private System.Nullable<bool> _isproduced;
		
		private System.Nullable<bool> _isprinted;
		
		private System.Nullable<bool> _isserved;
		
		private string _freereason;
		
		private System.Nullable<bool> _ispackage;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<System.DateTime> _createat;
		
		/// <summary>
		/// The only non-nullable DateTime here; if never assigned it holds DateTime.MinValue, since
		/// the constructor leaves it untouched.
		/// </summary>
		private System.DateTime _lastupdateat;
		
		private System.Nullable<System.DateTime> _lastsyncat;
		
		private string _localid;
		
		private System.Nullable<int> _guideID;
		
		private System.Nullable<decimal> _flavorprice;
		
		private string _tmRemainTimes;
		
		private decimal _salepriceactual;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private System.Nullable<int> _payType;
		
		private System.Nullable<int> _transTerminal;
		
		private string _isRenew;
		
		private string _specInfo;
		
		private decimal _dscRate;
		
		private System.Nullable<decimal> _vipDscPrice;
		
		/// <summary>
		/// A non-nullable int, so "no promotion" cannot be null in memory; an unset object carries
		/// 0.
		/// </summary>
		private int _promotionid;
		
		private System.Nullable<int> _promotiontype;
		
		private System.Nullable<bool> _isHandle;
		
		private decimal _primeSaleprice;
		
		private string _detailLocalCode;

		/// <summary>
		/// Assigns nothing, so every field keeps its language default: null for strings and
		/// Nullable types, 0 for int and decimal, DateTime.MinValue for lastupdateat; no change
		/// events fire during construction.
		/// </summary>
		public PosSaleDetail()
		{
		}

		/// <summary>
		/// DebuggerNonUserCode makes a Just My Code debugger step over this accessor;
		/// AutoSync.Never, used on every column here, tells LINQ to SQL not to read the column back
		/// after an insert or update.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				// The lifted != on Nullable<int> treats null and a value as different and two
				// nulls as equal, so assigning null to an already-null cashier raises no events
				// and leaves the object clean.
				if ((this._cashier != value))
				{
					// PropertyChanging must come before the write so a tracking DataContext can
					// record the object as modified while the old value is still in place.
					this.SendPropertyChanging();
					this._cashier = value;
					// Raised after the write so handlers that read the property see the new value;
					// the string has to match the property name exactly for bound listeners to
					// react.
					this.SendPropertyChanged("cashier");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierdiscount", Name="cashier_discount", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> cashierdiscount
		{
			get
			{
				return this._cashierdiscount;
			}
			set
			{
				// Decimal equality ignores scale: if the field holds 1.0m and 1.00m is assigned,
				// the values compare equal, no events fire, and the stored value keeps scale 1.
				if ((this._cashierdiscount != value))
				{
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changedprice", Name="changed_price", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> changedprice
		{
			get
			{
				return this._changedprice;
			}
			set
			{
				// A null changed price is distinct from 0 here; switching from null to 0m counts
				// as a change and raises both events.
				if ((this._changedprice != value))
				{
					this.SendPropertyChanging();
					this._changedprice = value;
					this.SendPropertyChanged("changedprice");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime comparison is exact to the tick, so a value differing only by
		/// milliseconds is still a change.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<System.DateTime> createat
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
		/// The column holds up to 50 characters; the setter does not check length, so an overlong
		/// name is only rejected, if at all, when the database receives it.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datailname", Name="datail_name", DbType="VARCHAR(50)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string datailname
		{
			get
			{
				return this._datailname;
			}
			set
			{
				// String != compares contents, so assigning a different string instance with the
				// same text is ignored.
				if ((this._datailname != value))
				{
					this.SendPropertyChanging();
					this._datailname = value;
					this.SendPropertyChanged("datailname");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_des", Name="des", DbType="VARCHAR2(225)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				if ((this._des != value))
				{
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}
		
		/// <summary>
		/// Sized at 36 characters, which fits a hyphenated Guid.ToString() value.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailLocalCode", Name="DetailLocalCode", DbType="varchar(36)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string DetailLocalCode
		{
			get
			{
				return this._detailLocalCode;
			}
			set
			{
				if ((this._detailLocalCode != value))
				{
					this.SendPropertyChanging();
					this._detailLocalCode = value;
					this.SendPropertyChanged("DetailLocalCode");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11, 3) allows 11 digits in total with 3 after the point, so the largest
		/// magnitude it holds is 99999999.999.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> discountamount
		{
			get
			{
				return this._discountamount;
			}
			set
			{
				if ((this._discountamount != value))
				{
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with a plain decimal property: a row always carries a rate, and an unset
		/// object supplies 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscRate", Name="DscRate", DbType="decimal(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal DscRate
		{
			get
			{
				return this._dscRate;
			}
			set
			{
				if ((this._dscRate != value))
				{
					this.SendPropertyChanging();
					this._dscRate = value;
					this.SendPropertyChanged("DscRate");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> flavorprice
		{
			get
			{
				return this._flavorprice;
			}
			set
			{
				if ((this._flavorprice != value))
				{
					this.SendPropertyChanging();
					this._flavorprice = value;
					this.SendPropertyChanged("flavorprice");
				}
			}
		}
		
		/// <summary>
		/// Nullable like most of the int columns, so "not set" is represented by null rather than
		/// 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freegoodsid", Name="freegoodsid", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> freegoodsid
		{
			get
			{
				return this._freegoodsid;
			}
			set
			{
				if ((this._freegoodsid != value))
				{
					this.SendPropertyChanging();
					this._freegoodsid = value;
					this.SendPropertyChanged("freegoodsid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freereason", Name="free_reason", DbType="VARCHAR2(255)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string freereason
		{
			get
			{
				return this._freereason;
			}
			set
			{
				if ((this._freereason != value))
				{
					this.SendPropertyChanging();
					this._freereason = value;
					this.SendPropertyChanged("freereason");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> goodsid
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
		/// The backing field is _guideID while the property and the change notification both use
		/// guideId; Storage ties the column to the field, so the differing case does not affect
		/// mapping.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> guideId
		{
			get
			{
				return this._guideID;
			}
			set
			{
				if ((this._guideID != value))
				{
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey makes id the identity that the DataContext uses to track this object, and
		/// IsDbGenerated means LINQ to SQL leaves the column out of the INSERT; with AutoSync.Never
		/// the in-memory id is not refreshed from the database after that insert.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer" , IsPrimaryKey=true, IsDbGenerated=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Assigning id raises the same events as any other column, so a tracked object
				// becomes dirty when its key is changed.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// TINYINT(1) columns are exposed as bool?, giving three states: true, false and null for a
		/// column left empty.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isfreeofcharge
		{
			get
			{
				return this._isfreeofcharge;
			}
			set
			{
				if ((this._isfreeofcharge != value))
				{
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHandle", Name="isHandle", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isHandle
		{
			get
			{
				return this._isHandle;
			}
			set
			{
				if ((this._isHandle != value))
				{
					this.SendPropertyChanging();
					this._isHandle = value;
					this.SendPropertyChanged("isHandle");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> ispackage
		{
			get
			{
				return this._ispackage;
			}
			set
			{
				if ((this._ispackage != value))
				{
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isprinted", Name="is_printed", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isprinted
		{
			get
			{
				return this._isprinted;
			}
			set
			{
				if ((this._isprinted != value))
				{
					this.SendPropertyChanging();
					this._isprinted = value;
					this.SendPropertyChanged("isprinted");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isproduced", Name="is_produced", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isproduced
		{
			get
			{
				return this._isproduced;
			}
			set
			{
				if ((this._isproduced != value))
				{
					this.SendPropertyChanging();
					this._isproduced = value;
					this.SendPropertyChanged("isproduced");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isrefund
		{
			get
			{
				return this._isrefund;
			}
			set
			{
				if ((this._isrefund != value))
				{
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}
		
		/// <summary>
		/// Stored as a one-character string rather than a bool, so any single character, or null,
		/// can appear here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string isRenew
		{
			get
			{
				return this._isRenew;
			}
			set
			{
				if ((this._isRenew != value))
				{
					this.SendPropertyChanging();
					this._isRenew = value;
					this.SendPropertyChanged("isRenew");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isserved", Name="is_served", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> isserved
		{
			get
			{
				return this._isserved;
			}
			set
			{
				if ((this._isserved != value))
				{
					this.SendPropertyChanging();
					this._isserved = value;
					this.SendPropertyChanged("isserved");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_issupply", Name="is_supply", DbType="TINYINT(1)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<bool> issupply
		{
			get
			{
				return this._issupply;
			}
			set
			{
				if ((this._issupply != value))
				{
					this.SendPropertyChanging();
					this._issupply = value;
					this.SendPropertyChanged("issupply");
				}
			}
		}
		
		/// <summary>
		/// Nullable, unlike lastupdateat, so a row that has never had this time recorded reads as
		/// null.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<System.DateTime> lastsyncat
		{
			get
			{
				return this._lastsyncat;
			}
			set
			{
				if ((this._lastsyncat != value))
				{
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false: an insert writes whatever this holds, DateTime.MinValue if it was never
		/// set.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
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
		
		/// <summary>
		/// Same 36-character width as saleid and DetailLocalCode.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageid", Name="package_id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> packageid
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
		/// Non-nullable price with three decimal places, like saleprice and salepriceactual.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packagerealprice", Name="package_real_price", DbType="DECIMAL(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal packagerealprice
		{
			get
			{
				return this._packagerealprice;
			}
			set
			{
				if ((this._packagerealprice != value))
				{
					this.SendPropertyChanging();
					this._packagerealprice = value;
					this.SendPropertyChanged("packagerealprice");
				}
			}
		}
		
		/// <summary>
		/// Kept as a nullable int, so a row with no parent reads as null rather than 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentpackagid", Name="parent_packag_id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> parentpackagid
		{
			get
			{
				return this._parentpackagid;
			}
			set
			{
				if ((this._parentpackagid != value))
				{
					this.SendPropertyChanging();
					this._parentpackagid = value;
					this.SendPropertyChanged("parentpackagid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> PayType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("PayType");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable decimal like saleprice; a new object starts at 0 until assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primeSaleprice", Name="primeSaleprice", DbType="decimal(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal primeSaleprice
		{
			get
			{
				return this._primeSaleprice;
			}
			set
			{
				if ((this._primeSaleprice != value))
				{
					this.SendPropertyChanging();
					this._primeSaleprice = value;
					this.SendPropertyChanged("primeSaleprice");
				}
			}
		}
		
		/// <summary>
		/// The only int column declared CanBeNull=false apart from id.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionid", Name="promotion_id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotiontype", Name="promotion_type", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> promotiontype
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
		
		/// <summary>
		/// Quantity is a decimal with three places, so fractional amounts such as 0.125 are
		/// representable, not only whole counts.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				if ((this._quantity != value))
				{
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so an amount never recorded reads as null rather than 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> receivedamount
		{
			get
			{
				return this._receivedamount;
			}
			set
			{
				if ((this._receivedamount != value))
				{
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="VARCHAR2(225)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				if ((this._remark != value))
				{
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
				}
			}
		}
		
		/// <summary>
		/// Declared CanBeNull=false, so a null saleid is not a valid value for an insert.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleid", Name="sale_id", DbType="VARCHAR(36)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public string saleid
		{
			get
			{
				return this._saleid;
			}
			set
			{
				if ((this._saleid != value))
				{
					this.SendPropertyChanging();
					this._saleid = value;
					this.SendPropertyChanged("saleid");
				}
			}
		}
		
		/// <summary>
		/// Example of the change check: with the field at 12.500 and 12.5m assigned, the values are
		/// equal and nothing is raised; 12.51m raises both events.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
				}
			}
		}
		
		/// <summary>
		/// Kept beside saleprice as a separate non-nullable column, so the two can hold different
		/// values.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal salepriceactual
		{
			get
			{
				return this._salepriceactual;
			}
			set
			{
				if ((this._salepriceactual != value))
				{
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specInfo", Name="spec_Info", DbType="varchar(255)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string specInfo
		{
			get
			{
				return this._specInfo;
			}
			set
			{
				if ((this._specInfo != value))
				{
					this.SendPropertyChanging();
					this._specInfo = value;
					this.SendPropertyChanged("specInfo");
				}
			}
		}
		
		/// <summary>
		/// Held as text of up to 20 characters, not as a number.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tmRemainTimes", Name="tmRemainTimes", DbType="VARCHAR2(20)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string tmRemainTimes
		{
			get
			{
				return this._tmRemainTimes;
			}
			set
			{
				if ((this._tmRemainTimes != value))
				{
					this.SendPropertyChanging();
					this._tmRemainTimes = value;
					this.SendPropertyChanged("tmRemainTimes");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of quantity and saleprice; none of the setters recomputes it when
		/// those change.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11, 3)" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal totalamount
		{
			get
			{
				return this._totalamount;
			}
			set
			{
				if ((this._totalamount != value))
				{
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		
		/// <summary>
		/// Named with a leading capital like PayType; the notification string repeats that exact
		/// casing.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> TransTerminal
		{
			get
			{
				return this._transTerminal;
			}
			set
			{
				if ((this._transTerminal != value))
				{
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("TransTerminal");
				}
			}
		}
		
		/// <summary>
		/// The DbType gives no precision or scale, unlike the other decimal columns.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipDscPrice", Name="VipDscPrice", DbType="decimal" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<decimal> VipDscPrice
		{
			get
			{
				return this._vipDscPrice;
			}
			set
			{
				if ((this._vipDscPrice != value))
				{
					this.SendPropertyChanging();
					this._vipDscPrice = value;
					this.SendPropertyChanged("VipDscPrice");
				}
			}
		}
		
		/// <summary>
		/// The last mapped column; its setter follows the same compare, notify, write, notify order
		/// as every other property.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int" , AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public global::System.Nullable<int> vipid
		{
			get
			{
				return this._vipid;
			}
			set
			{
				if ((this._vipid != value))
				{
					this.SendPropertyChanging();
					this._vipid = value;
					this.SendPropertyChanged("vipid");
				}
			}
		}

		/// <summary>
		/// A tracking DataContext subscribes here; a null event means nobody is listening and
		/// setters skip the notification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Typically used by data binding; each notification carries the changed property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual, so a derived class can extend or replace how the pre-change
		/// notification is raised.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				// Every call passes the shared empty-name arguments, whichever property is
				// changing.
				this.PropertyChanging(this, PosSaleDetail.emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the field has been written, with the property name passed by the
		/// setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built for each change, since each carries a
				// different property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}


	}
}
#pragma warning restore 1591
