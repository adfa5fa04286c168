/*
 * Maps one row of the table main.Pos_Sale__Order_Detail onto a LINQ to SQL entity, with one
 * private field and one public property per column. Every property setter runs the same steps. It
 * compares the new value with the stored one, and only if they differ does it raise
 * PropertyChanging, write the field, then raise PropertyChanged with the property's name. This
 * order lets a change tracker listening to PropertyChanging record the entity before its first
 * modification, while PropertyChanged listeners learn which property moved. The Column attributes
 * point LINQ to SQL at the private fields through Storage, so rows loaded from the database fill
 * the fields without raising either event.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace belbebex.wpos.App.DAL.CSPos {
	/// <summary>
	/// The Table attribute binds instances to this table name, which LINQ to SQL puts into the SQL
	/// it generates, so the schema prefix and the doubled underscore must match the database.
	/// </summary>
	[Table(Name="main.Pos_Sale__Order_Detail")]
	public class PosSaleOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// Each field below is the Storage target named in one Column attribute, and LINQ to SQL
		/// finds the field by that string when it materialises rows. Renaming a field without
		/// changing its Storage string breaks the mapping.
		/// </summary>
		private int _id;
		private string _saleid;
		private System.Nullable<int> _goodsid;
		private string _datailname;
		private string _localid;
		private System.Nullable<decimal> _changedprice;
		/// <summary>
		/// The decimal fields without Nullable, here and further down, back columns declared
		/// CanBeNull=false, so a new instance holds 0 in them until something assigns a value.
		/// </summary>
		private decimal _quantity;
		private decimal _saleprice;
		private decimal _primeSaleprice;
		private decimal _salepriceactual;
		private decimal _totalamount;
		private decimal _addprice;
		private System.Nullable<bool> _ispackage;
		private System.Nullable<int> _packageid;
		private string _remark;
		private string _freereason;
		private System.Nullable<decimal> _refundamount;
		private System.Nullable<bool> _isrefund;
		private System.Nullable<decimal> _cashierdiscount;
		private System.Nullable<int> _status;
		private System.Nullable<bool> _isfreeofcharge;
		private System.Nullable<System.DateTime> _createat;
		private System.Nullable<int> _parentpackagid;
		private System.Nullable<bool> _ischangeprice;
		/// <summary>
		/// This is a plain int with CanBeNull=false, whereas most other integer columns use
		/// Nullable&lt;int&gt;, so an unassigned promotionid reads as 0 rather than null.
		/// </summary>
		private int _promotionid;
		/// <summary>
		/// This is a non-nullable DateTime, so a fresh instance carries DateTime.MinValue here
		/// until assigned. By contrast, createat and lastsyncat start as null.
		/// </summary>
		private System.DateTime _lastupdateat;
		private System.Nullable<System.DateTime> _lastsyncat;
		private System.Nullable<bool> _isserved;
		private System.Nullable<int> _freegoodsid;
		private string _des;
		private System.Nullable<bool> _isprinted;
		private System.Nullable<bool> _issupply;
		private System.Nullable<bool> _isproduced;
		private System.Nullable<int> _transTerminal;
		private System.Nullable<decimal> _receivedamount;
		private System.Nullable<int> _promotiontype;
		private System.Nullable<int> _guideID;
		private System.Nullable<int> _detailoldid;
		private string _detailLocalCode;
		private decimal _dscRate;
		private string _retailLocalID;
		private System.Nullable<decimal> _vipDscPrice;
		private string _isRenew;
		
		/// <summary>
		/// A single shared instance with an empty PropertyName is passed on every PropertyChanging
		/// raise, so no allocation happens per change. As a result, PropertyChanging handlers
		/// cannot tell from the arguments which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Nothing is initialised here, so every field takes its CLR default: 0 for the decimals
		/// and for promotionid, null for strings and Nullable types, and DateTime.MinValue for
		/// lastupdateat.
		/// </summary>
		public PosSaleOrderDetail() {
		}
		
		/// <summary>
		/// DebuggerNonUserCode, repeated on every property, makes the debugger step over these
		/// accessors when Just My Code is on. IsDbGenerated marks id as produced by the database,
		/// so LINQ to SQL leaves it out of INSERT statements. AutoSync.Never, used on every column
		/// here, tells it not to read the column back after an insert or update.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public int id {
			get {
				return this._id;
			}
			set {
				// Comparing first means that assigning the current value raises no events and does
				// not mark the entity as modified; for example, setting id to 5 when it already
				// holds 5 returns at once.
				if ((this._id != value)) {
					// PropertyChanging must be raised before the field is written, so a listener
					// that snapshots the entity at this moment still sees the old value, which a
					// change tracker needs in order to work out what was modified.
					this.SendPropertyChanging();
					this._id = value;
					// The string is the property name, not the column name. Here they coincide,
					// but for sale_id and saleid they differ, and listeners match on this string,
					// so renaming a property means changing its string too.
					this.SendPropertyChanged("id");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_saleid", Name="sale_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public string saleid {
			get {
				return this._saleid;
			}
			set {
				// For strings, != compares contents rather than references, so assigning an equal
				// string built elsewhere raises nothing. Changing null to an empty string counts
				// as a change, and so does the reverse.
				if ((this._saleid != value)) {
					this.SendPropertyChanging();
					this._saleid = value;
					this.SendPropertyChanged("saleid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> goodsid {
			get {
				return this._goodsid;
			}
			set {
				// For Nullable<int>, the lifted != treats two nulls as equal and null versus any
				// number as different. So moving goodsid from null to 0 does raise both events,
				// while null to null does not.
				if ((this._goodsid != value)) {
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_datailname", Name="datail_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string datailname {
			get {
				return this._datailname;
			}
			set {
				if ((this._datailname != value)) {
					this.SendPropertyChanging();
					this._datailname = value;
					this.SendPropertyChanged("datailname");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		public string localid {
			get {
				return this._localid;
			}
			set {
				if ((this._localid != value)) {
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_changedprice", Name="changed_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> changedprice {
			get {
				return this._changedprice;
			}
			set {
				// A null and 0m compare as different here, so clearing a stored 0 to null, or
				// setting a null to 0, raises both events.
				if ((this._changedprice != value)) {
					this.SendPropertyChanging();
					this._changedprice = value;
					this.SendPropertyChanged("changedprice");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_quantity", Name="quantity", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal quantity {
			get {
				return this._quantity;
			}
			set {
				// Decimal equality ignores scale, so 2.5m and 2.500m are equal. Setting quantity
				// from 2.5 to 2.500 therefore raises nothing and leaves the stored value with the
				// scale of 2.5.
				if ((this._quantity != value)) {
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal saleprice {
			get {
				return this._saleprice;
			}
			set {
				if ((this._saleprice != value)) {
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_primeSaleprice", Name="primeSaleprice", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal primeSaleprice {
			get {
				return this._primeSaleprice;
			}
			set {
				if ((this._primeSaleprice != value)) {
					this.SendPropertyChanging();
					this._primeSaleprice = value;
					this.SendPropertyChanged("primeSaleprice");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_salepriceactual", Name="sale_price_actual", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal salepriceactual {
			get {
				return this._salepriceactual;
			}
			set {
				if ((this._salepriceactual != value)) {
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
				}
			}
		}

		/// <summary>
		/// Nothing in this class derives totalamount from quantity or from any of the prices. It
		/// holds whatever the caller or the database supplies, so keeping it consistent with the
		/// other amounts falls to the code that sets it.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal totalamount {
			get {
				return this._totalamount;
			}
			set {
				if ((this._totalamount != value)) {
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_addprice", Name="add_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal addprice {
			get {
				return this._addprice;
			}
			set {
				if ((this._addprice != value)) {
					this.SendPropertyChanging();
					this._addprice = value;
					this.SendPropertyChanged("addprice");
				}
			}
		}

		/// <summary>
		/// TINYINT(1) columns surface as Nullable&lt;bool&gt;, so each such flag has three states:
		/// true, false, and null when the column is NULL or the property was never set.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_ispackage", Name="is_package", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> ispackage {
			get {
				return this._ispackage;
			}
			set {
				if ((this._ispackage != value)) {
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_packageid", Name="package_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> packageid {
			get {
				return this._packageid;
			}
			set {
				if ((this._packageid != value)) {
					this.SendPropertyChanging();
					this._packageid = value;
					this.SendPropertyChanged("packageid");
				}
			}
		}

		/// <summary>
		/// Nothing in this class checks a string's length against its declared column size; the
		/// setter stores any string, including null.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_remark", Name="remark", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		public string remark {
			get {
				return this._remark;
			}
			set {
				if ((this._remark != value)) {
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_freereason", Name="free_reason", DbType="VARCHAR2(255)", AutoSync=AutoSync.Never)]
		public string freereason {
			get {
				return this._freereason;
			}
			set {
				if ((this._freereason != value)) {
					this.SendPropertyChanging();
					this._freereason = value;
					this.SendPropertyChanged("freereason");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_refundamount", Name="refund_amount", DbType="DECIMAL", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> refundamount {
			get {
				return this._refundamount;
			}
			set {
				if ((this._refundamount != value)) {
					this.SendPropertyChanging();
					this._refundamount = value;
					this.SendPropertyChanged("refundamount");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isrefund {
			get {
				return this._isrefund;
			}
			set {
				if ((this._isrefund != value)) {
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_cashierdiscount", Name="cashier_discount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> cashierdiscount {
			get {
				return this._cashierdiscount;
			}
			set {
				if ((this._cashierdiscount != value)) {
					this.SendPropertyChanging();
					this._cashierdiscount = value;
					this.SendPropertyChanged("cashierdiscount");
				}
			}
		}

		/// <summary>
		/// status is stored as an unrestricted Nullable&lt;int&gt;, and the setter accepts any
		/// integer or null without a range check.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> status {
			get {
				return this._status;
			}
			set {
				if ((this._status != value)) {
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isfreeofcharge {
			get {
				return this._isfreeofcharge;
			}
			set {
				if ((this._isfreeofcharge != value)) {
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> createat {
			get {
				return this._createat;
			}
			set {
				if ((this._createat != value)) {
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_parentpackagid", Name="parent_packag_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> parentpackagid {
			get {
				return this._parentpackagid;
			}
			set {
				if ((this._parentpackagid != value)) {
					this.SendPropertyChanging();
					this._parentpackagid = value;
					this.SendPropertyChanged("parentpackagid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_ischangeprice", Name="is_change_price", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> ischangeprice {
			get {
				return this._ischangeprice;
			}
			set {
				if ((this._ischangeprice != value)) {
					this.SendPropertyChanging();
					this._ischangeprice = value;
					this.SendPropertyChanged("ischangeprice");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		public int promotionid {
			get {
				return this._promotionid;
			}
			set {
				if ((this._promotionid != value)) {
					this.SendPropertyChanging();
					this._promotionid = value;
					this.SendPropertyChanged("promotionid");
				}
			}
		}

		/// <summary>
		/// DateTime's != compares only ticks and ignores Kind. So assigning the same instant with a
		/// different Kind, such as Local versus Unspecified, raises no events and keeps the
		/// previous Kind in the field.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		public System.DateTime lastupdateat {
			get {
				return this._lastupdateat;
			}
			set {
				if ((this._lastupdateat != value)) {
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> lastsyncat {
			get {
				return this._lastsyncat;
			}
			set {
				if ((this._lastsyncat != value)) {
					this.SendPropertyChanging();
					this._lastsyncat = value;
					this.SendPropertyChanged("lastsyncat");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isserved", Name="is_served", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isserved {
			get {
				return this._isserved;
			}
			set {
				if ((this._isserved != value)) {
					this.SendPropertyChanging();
					this._isserved = value;
					this.SendPropertyChanged("isserved");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_freegoodsid", Name="freegoodsid", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> freegoodsid {
			get {
				return this._freegoodsid;
			}
			set {
				if ((this._freegoodsid != value)) {
					this.SendPropertyChanging();
					this._freegoodsid = value;
					this.SendPropertyChanged("freegoodsid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		public string des {
			get {
				return this._des;
			}
			set {
				if ((this._des != value)) {
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isprinted", Name="is_printed", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isprinted {
			get {
				return this._isprinted;
			}
			set {
				if ((this._isprinted != value)) {
					this.SendPropertyChanging();
					this._isprinted = value;
					this.SendPropertyChanged("isprinted");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_issupply", Name="is_supply", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> issupply {
			get {
				return this._issupply;
			}
			set {
				if ((this._issupply != value)) {
					this.SendPropertyChanging();
					this._issupply = value;
					this.SendPropertyChanged("issupply");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isproduced", Name="is_produced", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isproduced {
			get {
				return this._isproduced;
			}
			set {
				if ((this._isproduced != value)) {
					this.SendPropertyChanging();
					this._isproduced = value;
					this.SendPropertyChanged("isproduced");
				}
			}
		}

		/// <summary>
		/// Field, column and property are spelled differently here (_transTerminal, Trans_Terminal,
		/// TransTerminal), and the notification carries the property spelling.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> TransTerminal {
			get {
				return this._transTerminal;
			}
			set {
				if ((this._transTerminal != value)) {
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("TransTerminal");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> receivedamount {
			get {
				return this._receivedamount;
			}
			set {
				if ((this._receivedamount != value)) {
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_promotiontype", Name="promotion_type", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> promotiontype {
			get {
				return this._promotiontype;
			}
			set {
				if ((this._promotiontype != value)) {
					this.SendPropertyChanging();
					this._promotiontype = value;
					this.SendPropertyChanged("promotiontype");
				}
			}
		}

		/// <summary>
		/// The field is _guideID, the column guide_Id and the property guideId. The change
		/// notification uses the property spelling, because that is what binding and tracking
		/// listeners compare against.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> guideId {
			get {
				return this._guideID;
			}
			set {
				if ((this._guideID != value)) {
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_detailoldid", Name="detail_old_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> detailoldid {
			get {
				return this._detailoldid;
			}
			set {
				if ((this._detailoldid != value)) {
					this.SendPropertyChanging();
					this._detailoldid = value;
					this.SendPropertyChanged("detailoldid");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_detailLocalCode", Name="DetailLocalCode", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		public string DetailLocalCode {
			get {
				return this._detailLocalCode;
			}
			set {
				if ((this._detailLocalCode != value)) {
					this.SendPropertyChanging();
					this._detailLocalCode = value;
					this.SendPropertyChanged("DetailLocalCode");
				}
			}
		}

		/// <summary>
		/// Like the other non-nullable decimals, DscRate reads 0 on a new instance, so code reading
		/// it cannot tell an explicit 0 from a value never set.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_dscRate", Name="DscRate", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal DscRate {
			get {
				return this._dscRate;
			}
			set {
				if ((this._dscRate != value)) {
					this.SendPropertyChanging();
					this._dscRate = value;
					this.SendPropertyChanged("DscRate");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_retailLocalID", Name="RetailLocalId", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		public string RetailLocalId {
			get {
				return this._retailLocalID;
			}
			set {
				if ((this._retailLocalID != value)) {
					this.SendPropertyChanging();
					this._retailLocalID = value;
					this.SendPropertyChanged("RetailLocalId");
				}
			}
		}

		/// <summary>
		/// Unlike most amount columns in this class, this one is nullable, so readers must handle
		/// null as well as 0 when no value has been stored.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_vipDscPrice", Name="VipDscPrice", DbType="decimal", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> VipDscPrice {
			get {
				return this._vipDscPrice;
			}
			set {
				if ((this._vipDscPrice != value)) {
					this.SendPropertyChanging();
					this._vipDscPrice = value;
					this.SendPropertyChanged("VipDscPrice");
				}
			}
		}

		/// <summary>
		/// isRenew is held as a string against a CHAR(1) column rather than as a bool, and the
		/// setter accepts null or a string of any length.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		public string isRenew {
			get {
				return this._isRenew;
			}
			set {
				if ((this._isRenew != value)) {
					this.SendPropertyChanging();
					this._isRenew = value;
					this.SendPropertyChanged("isRenew");
				}
			}
		}
		
		/// <summary>
		/// Every setter raises this before a real change, always with the shared empty-name
		/// arguments. LINQ to SQL's DataContext subscribes to it to keep an original copy of the
		/// entity before its first modification.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field has been written, carrying the property name that the setter
		/// passes to SendPropertyChanged.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a subclass can add work around the notification. It does nothing when no
		/// handler is attached, and it never tells handlers which property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Allocates a new PropertyChangedEventArgs with the given name on each raise, and does
		/// nothing when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
