/*
 * Maps rows of the main.Pos_Prod_Detail table to PosProdDetail objects for LINQ to SQL, with one
 * mapped property per column, and tells observers before and after each change. Each property has
 * a private backing field named by Storage in its Column attribute; the mapping layer reads and
 * writes those fields directly, while application code goes through the setters. Every setter runs
 * the same steps in order: compare with the stored value, call the OnXChanging hook with the new
 * value, raise PropertyChanging, store, raise PropertyChanged with the property name, then call
 * OnXChanged. A data context can use the PropertyChanging notice to keep the entity's state from
 * before its first edit, so that notice has to come before the store. Warning 1591 (missing XML
 * documentation on public members) is turned off here and turned back on after the class.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Prod_Detail")]
	public partial class PosProdDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is passed with every PropertyChanging event from every entity, so
		/// the event never names the property about to change; a listener learns only that some
		/// column of the sender is about to be written.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Because the mapping writes loaded column values straight into fields like this one,
		/// loading a row raises no change events and runs no per-property hooks.
		/// </summary>
		private string _barcode;
		
		/// <summary>
		/// Nullable fields hold null when the column is NULL; null and 0 are distinct values both
		/// here and in every setter comparison.
		/// </summary>
		private System.Nullable<int> _cashierid;
		
		private System.Nullable<int> _clerkid;
		
		private System.Nullable<int> _clsid;
		
		private System.Nullable<System.DateTime> _createat;
		
		private System.Nullable<int> _createby;
		
		private string _dscflag;
		
		/// <summary>
		/// Money and quantity fields like this one map to columns with 11 digits, 3 of them after
		/// the point, so the largest magnitude such a column holds is 99999999.999.
		/// </summary>
		private System.Nullable<decimal> _dscprice;
		
		private System.Nullable<int> _dscrade;
		
		private string _goodscode;
		
		private System.Nullable<int> _goodsinfoid;
		
		private string _goodsinfoname;
		
		private string _goodsname;
		
		private System.Nullable<int> _goodspackageid;
		
		private string _goodspackagename;
		
		/// <summary>
		/// The only non-nullable numeric field; it holds 0 in a newly constructed object until a
		/// value is assigned or loaded.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// Nullable&lt;bool&gt; gives three states (null, false, true), and a move between any two
		/// of them counts as a change in the setter.
		/// </summary>
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _ispackage;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private System.Nullable<int> _lastupdateby;
		
		/// <summary>
		/// Backs a VARCHAR(36) column that the mapping declares not nullable, unlike the other
		/// string columns in this class.
		/// </summary>
		private string _orderinfoid;
		
		private System.Nullable<decimal> _quantity;
		
		private System.Nullable<decimal> _receivedamount;
		
		private System.Nullable<decimal> _saleprice;
		
		private System.Nullable<decimal> _salepriceactual;
		
		private System.Nullable<int> _size;
		
		private System.Nullable<int> _taste;
		
		private System.Nullable<decimal> _totalamount;
		
		private string _tradflag;
		
		private System.Nullable<decimal> _trandsctotal;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// A call to a partial method that has no body is dropped along with its argument, so
		/// OnCreated and the hook pairs below cost nothing unless a body is declared for them.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// OnXChanged hooks run after the field holds the new value and after PropertyChanged has
		/// fired, so a body sees the final state.
		/// </summary>
		partial void OnbarcodeChanged();
		
		/// <summary>
		/// OnXChanging hooks receive the incoming value while the field still holds the old one;
		/// they return nothing, so they can observe or throw but cannot replace the value, and a
		/// throw stops the assignment before any event fires.
		/// </summary>
		partial void OnbarcodeChanging(string value);
		
		partial void OncashieridChanged();
		
		partial void OncashieridChanging(System.Nullable<int> value);
		
		partial void OnclerkidChanged();
		
		partial void OnclerkidChanging(System.Nullable<int> value);
		
		partial void OnclsidChanged();
		
		partial void OnclsidChanging(System.Nullable<int> value);
		
		partial void OncreateatChanged();
		
		partial void OncreateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OncreatebyChanged();
		
		partial void OncreatebyChanging(System.Nullable<int> value);
		
		partial void OndscflagChanged();
		
		partial void OndscflagChanging(string value);
		
		partial void OndscpriceChanged();
		
		partial void OndscpriceChanging(System.Nullable<decimal> value);
		
		partial void OndscradeChanged();
		
		partial void OndscradeChanging(System.Nullable<int> value);
		
		partial void OngoodscodeChanged();
		
		partial void OngoodscodeChanging(string value);
		
		partial void OngoodsinfoidChanged();
		
		partial void OngoodsinfoidChanging(System.Nullable<int> value);
		
		partial void OngoodsinfonameChanged();
		
		partial void OngoodsinfonameChanging(string value);
		
		partial void OngoodsnameChanged();
		
		partial void OngoodsnameChanging(string value);
		
		partial void OngoodspackageidChanged();
		
		partial void OngoodspackageidChanging(System.Nullable<int> value);
		
		partial void OngoodspackagenameChanged();
		
		partial void OngoodspackagenameChanging(string value);
		
		partial void OnidChanged();
		
		partial void OnidChanging(int value);
		
		partial void OnisdeletedChanged();
		
		partial void OnisdeletedChanging(System.Nullable<bool> value);
		
		partial void OnisfreeofchargeChanged();
		
		partial void OnisfreeofchargeChanging(System.Nullable<bool> value);
		
		partial void OnispackageChanged();
		
		partial void OnispackageChanging(System.Nullable<bool> value);
		
		partial void OnisrefundChanged();
		
		partial void OnisrefundChanging(System.Nullable<bool> value);
		
		partial void OnlastupdateatChanged();
		
		partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
		
		partial void OnlastupdatebyChanged();
		
		partial void OnlastupdatebyChanging(System.Nullable<int> value);
		
		partial void OnorderinfoidChanged();
		
		partial void OnorderinfoidChanging(string value);
		
		partial void OnquantityChanged();
		
		partial void OnquantityChanging(System.Nullable<decimal> value);
		
		partial void OnreceivedamountChanged();
		
		partial void OnreceivedamountChanging(System.Nullable<decimal> value);
		
		partial void OnsalepriceChanged();
		
		partial void OnsalepriceChanging(System.Nullable<decimal> value);
		
		partial void OnsalepriceactualChanged();
		
		partial void OnsalepriceactualChanging(System.Nullable<decimal> value);
		
		partial void OnsizeChanged();
		
		partial void OnsizeChanging(System.Nullable<int> value);
		
		partial void OntasteChanged();
		
		partial void OntasteChanging(System.Nullable<int> value);
		
		partial void OntotalamountChanged();
		
		partial void OntotalamountChanging(System.Nullable<decimal> value);
		
		partial void OntradflagChanged();
		
		partial void OntradflagChanging(string value);
		
		partial void OntrandsctotalChanged();
		
		partial void OntrandsctotalChanging(System.Nullable<decimal> value);
		#endregion
		
		/// <summary>
		/// Leaves every field at its default (null for the nullable and string fields, 0 for id)
		/// and then calls OnCreated; objects built by the data context for query results pass
		/// through here too.
		/// </summary>
		public PosProdDetail()
		{
			// For loaded rows this runs before the column values are written into the storage
			// fields, so a body here sees defaults, not the row's data.
			OnCreated();
		}
		
		/// <summary>
		/// Storage names the field the mapping uses, Name the column and DbType the declared SQL
		/// type (at most 18 characters here); AutoSync.Never means the value is not refreshed from
		/// the database after an insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barcode", Name="barcode", DbType="VARCHAR(18)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string barcode
		{
			get
			{
				return this._barcode;
			}
			set
			{
				// String != compares text by value, so assigning equal text raises nothing; null
				// and the empty string count as different, so swapping one for the other fires
				// both events.
				if ((this._barcode != value))
				{
					this.OnbarcodeChanging(value);
					// Raised before the assignment so that listeners handling it still see the old
					// barcode.
					this.SendPropertyChanging();
					this._barcode = value;
					// The name passed is the property name, not the column name; this holds in
					// every setter, and it matters where the two differ, e.g. cashierid against
					// cashier_id.
					this.SendPropertyChanged("barcode");
					this.OnbarcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Property cashierid maps to column cashier_id, so queries written against the property
		/// are translated to that column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierid", Name="cashier_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> cashierid
		{
			get
			{
				return this._cashierid;
			}
			set
			{
				// Lifted comparison on Nullable<int>: null against null is equal and raises
				// nothing, while null against 0 counts as a change, so clearing a set value to
				// null notifies.
				if ((this._cashierid != value))
				{
					this.OncashieridChanging(value);
					this.SendPropertyChanging();
					this._cashierid = value;
					this.SendPropertyChanged("cashierid");
					this.OncashieridChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to clerk_id, with the same null handling as cashierid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clerkid", Name="clerk_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> clerkid
		{
			get
			{
				return this._clerkid;
			}
			set
			{
				if ((this._clerkid != value))
				{
					this.OnclerkidChanging(value);
					this.SendPropertyChanging();
					this._clerkid = value;
					this.SendPropertyChanged("clerkid");
					this.OnclerkidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsid", Name="clsid", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> clsid
		{
			get
			{
				return this._clsid;
			}
			set
			{
				if ((this._clsid != value))
				{
					this.OnclsidChanging(value);
					this.SendPropertyChanging();
					this._clsid = value;
					this.SendPropertyChanged("clsid");
					this.OnclsidChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;DateTime&gt; equality compares tick counts and ignores Kind, so assigning
		/// the same instant with a different Kind raises no events and keeps the old Kind.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.OncreateatChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to create_by; together with createat, lastupdateby and lastupdateat it is stored as
		/// given, with nothing in this class filling it in.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.OncreatebyChanging(value);
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
					this.OncreatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as varchar(30); the setter applies no length or format rule of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscflag", Name="dscflag", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string dscflag
		{
			get
			{
				return this._dscflag;
			}
			set
			{
				if ((this._dscflag != value))
				{
					this.OndscflagChanging(value);
					this.SendPropertyChanging();
					this._dscflag = value;
					this.SendPropertyChanged("dscflag");
					this.OndscflagChanged();
				}
			}
		}
		
		/// <summary>
		/// Same DECIMAL(11, 3) shape as the other amount columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscprice", Name="dscprice", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> dscprice
		{
			get
			{
				return this._dscprice;
			}
			set
			{
				// Decimal equality compares value, not scale: replacing 1.0m with 1.00m is not a
				// change, so no events fire and the old representation stays.
				if ((this._dscprice != value))
				{
					this.OndscpriceChanging(value);
					this.SendPropertyChanging();
					this._dscprice = value;
					this.SendPropertyChanged("dscprice");
					this.OndscpriceChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain int column; the setter treats null and 0 as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscrade", Name="dscrade", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> dscrade
		{
			get
			{
				return this._dscrade;
			}
			set
			{
				if ((this._dscrade != value))
				{
					this.OndscradeChanging(value);
					this.SendPropertyChanging();
					this._dscrade = value;
					this.SendPropertyChanged("dscrade");
					this.OndscradeChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as a fixed-length CHAR(20) column, unlike the VARCHAR name columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodscode", Name="goodscode", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodscode
		{
			get
			{
				return this._goodscode;
			}
			set
			{
				if ((this._goodscode != value))
				{
					this.OngoodscodeChanging(value);
					this.SendPropertyChanging();
					this._goodscode = value;
					this.SendPropertyChanged("goodscode");
					this.OngoodscodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to goods_info_id; goodsinfoname is a separate column, and nothing here keeps the
		/// two consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoid", Name="goods_info_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> goodsinfoid
		{
			get
			{
				return this._goodsinfoid;
			}
			set
			{
				if ((this._goodsinfoid != value))
				{
					this.OngoodsinfoidChanging(value);
					this.SendPropertyChanging();
					this._goodsinfoid = value;
					this.SendPropertyChanged("goodsinfoid");
					this.OngoodsinfoidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsinfoname", Name="goods_info_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsinfoname
		{
			get
			{
				return this._goodsinfoname;
			}
			set
			{
				if ((this._goodsinfoname != value))
				{
					this.OngoodsinfonameChanging(value);
					this.SendPropertyChanging();
					this._goodsinfoname = value;
					this.SendPropertyChanged("goodsinfoname");
					this.OngoodsinfonameChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as VARCHAR(50), shorter than the 100 allowed for goods_info_name and
		/// goods_package_name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsname", Name="goodsname", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodsname
		{
			get
			{
				return this._goodsname;
			}
			set
			{
				if ((this._goodsname != value))
				{
					this.OngoodsnameChanging(value);
					this.SendPropertyChanging();
					this._goodsname = value;
					this.SendPropertyChanged("goodsname");
					this.OngoodsnameChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to goods_package_id; it sits beside ispackage and goodspackagename with no rule in
		/// this class tying them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackageid", Name="goods_package_id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> goodspackageid
		{
			get
			{
				return this._goodspackageid;
			}
			set
			{
				if ((this._goodspackageid != value))
				{
					this.OngoodspackageidChanging(value);
					this.SendPropertyChanging();
					this._goodspackageid = value;
					this.SendPropertyChanged("goodspackageid");
					this.OngoodspackageidChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodspackagename", Name="goods_package_name", DbType="varchar(100)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string goodspackagename
		{
			get
			{
				return this._goodspackagename;
			}
			set
			{
				if ((this._goodspackagename != value))
				{
					this.OngoodspackagenameChanging(value);
					this.SendPropertyChanging();
					this._goodspackagename = value;
					this.SendPropertyChanged("goodspackagename");
					this.OngoodspackagenameChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key whose value the database generates on insert; AutoSync.Never tells the
		/// mapping not to read it back after insert or update, and CanBeNull=false matches the
		/// non-nullable int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Plain int comparison: assigning 0 to a new object is not a change and raises
				// nothing.
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		/// <summary>
		/// A tinyint(1) column mapped to Nullable&lt;bool&gt;, so the row can hold a third state
		/// (null) besides true and false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnisdeletedChanging(value);
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
					this.OnisdeletedChanged();
				}
			}
		}
		
		/// <summary>
		/// Same three-state tinyint(1) mapping as isdeleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isfreeofcharge
		{
			get
			{
				return this._isfreeofcharge;
			}
			set
			{
				if ((this._isfreeofcharge != value))
				{
					this.OnisfreeofchargeChanging(value);
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
					this.OnisfreeofchargeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackage", Name="is_package", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> ispackage
		{
			get
			{
				return this._ispackage;
			}
			set
			{
				if ((this._ispackage != value))
				{
					this.OnispackageChanging(value);
					this.SendPropertyChanging();
					this._ispackage = value;
					this.SendPropertyChanged("ispackage");
					this.OnispackageChanged();
				}
			}
		}
		
		/// <summary>
		/// Same three-state mapping; it is stored independently of the amount columns, with no sign
		/// or amount rule applied here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isrefund
		{
			get
			{
				return this._isrefund;
			}
			set
			{
				if ((this._isrefund != value))
				{
					this.OnisrefundChanging(value);
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
					this.OnisrefundChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to last_update_at; like createat, it compares by ticks only.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnlastupdateatChanging(value);
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
					this.OnlastupdateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.OnlastupdatebyChanging(value);
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
					this.OnlastupdatebyChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped with CanBeNull=false, so a row should carry a value here before it is saved; the
		/// column allows up to 36 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderinfoid", Name="order_info_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string orderinfoid
		{
			get
			{
				return this._orderinfoid;
			}
			set
			{
				if ((this._orderinfoid != value))
				{
					this.OnorderinfoidChanging(value);
					this.SendPropertyChanging();
					this._orderinfoid = value;
					this.SendPropertyChanged("orderinfoid");
					this.OnorderinfoidChanged();
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11, 3) allows fractional quantities down to 0.001, e.g. 1.250.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				if ((this._quantity != value))
				{
					this.OnquantityChanging(value);
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
					this.OnquantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> receivedamount
		{
			get
			{
				return this._receivedamount;
			}
			set
			{
				if ((this._receivedamount != value))
				{
					this.OnreceivedamountChanging(value);
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
					this.OnreceivedamountChanged();
				}
			}
		}
		
		/// <summary>
		/// saleprice and salepriceactual are separate columns, and nothing in this class derives
		/// one from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", Name="sale_price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this.OnsalepriceChanging(value);
					this.SendPropertyChanging();
					this._saleprice = value;
					this.SendPropertyChanged("saleprice");
					this.OnsalepriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salepriceactual", Name="sale_price_actual", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> salepriceactual
		{
			get
			{
				return this._salepriceactual;
			}
			set
			{
				if ((this._salepriceactual != value))
				{
					this.OnsalepriceactualChanging(value);
					this.SendPropertyChanging();
					this._salepriceactual = value;
					this.SendPropertyChanged("salepriceactual");
					this.OnsalepriceactualChanged();
				}
			}
		}
		
		/// <summary>
		/// The field is a 32-bit int whatever width the declared int(11) type shows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_size", Name="size", DbType="int(11)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
					this.OnsizeChanging(value);
					this.SendPropertyChanging();
					this._size = value;
					this.SendPropertyChanged("size");
					this.OnsizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taste", Name="taste", DbType="int(11)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> taste
		{
			get
			{
				return this._taste;
			}
			set
			{
				if ((this._taste != value))
				{
					this.OntasteChanging(value);
					this.SendPropertyChanging();
					this._taste = value;
					this.SendPropertyChanged("taste");
					this.OntasteChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as given; this class does not compute it from quantity and price.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> totalamount
		{
			get
			{
				return this._totalamount;
			}
			set
			{
				if ((this._totalamount != value))
				{
					this.OntotalamountChanging(value);
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
					this.OntotalamountChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared as CHAR(1), a one-character flag column held in a string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradflag", Name="tradflag", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string tradflag
		{
			get
			{
				return this._tradflag;
			}
			set
			{
				if ((this._tradflag != value))
				{
					this.OntradflagChanging(value);
					this.SendPropertyChanging();
					this._tradflag = value;
					this.SendPropertyChanged("tradflag");
					this.OntradflagChanged();
				}
			}
		}
		
		/// <summary>
		/// Another DECIMAL(11, 3) amount column, set only through this setter or by loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trandsctotal", Name="trandsctotal", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> trandsctotal
		{
			get
			{
				return this._trandsctotal;
			}
			set
			{
				if ((this._trandsctotal != value))
				{
					this.OntrandsctotalChanging(value);
					this.SendPropertyChanging();
					this._trandsctotal = value;
					this.SendPropertyChanged("trandsctotal");
					this.OntrandsctotalChanged();
				}
			}
		}

		/// <summary>
		/// Raised by SendPropertyChanging before any mapped field is overwritten; it stays null
		/// until someone subscribes.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by SendPropertyChanged after a field has taken its new value, carrying the
		/// property name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change how or whether the before-change notice is raised
		/// for every property at once.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event field is null and nothing is raised.
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name arguments go out for every property, so a handler cannot
				// tell which column is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual, like SendPropertyChanging; each setter calls it with its own property name
		/// after storing the value.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notice, a new arguments object is built on each call so that
				// it can carry the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
