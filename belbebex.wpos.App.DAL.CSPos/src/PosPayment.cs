/*
 * Maps one row of the main.Pos_Payment table to an object through the System.Data.Linq.Mapping
 * attributes on the class and its properties. Every property keeps the same pattern: the setter
 * compares the incoming value with its backing field and acts only on a difference. It then raises
 * PropertyChanging with one shared argument object, writes the field, and raises PropertyChanged
 * with the property's own name. A change tracker can thus see an entity before and after each real
 * edit. Rows are keyed by the string column local_id, not by the integer id.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using DbLinq.Sqlite;
using System.Diagnostics;
using System.ComponentModel;
using System;
namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// Binds the class to the Pos_Payment table in the main schema; each mapped property below
	/// names its own column and database type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Payment")]
	public class PosPayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Each backing field is named in its property's Storage setting, so the mapping layer can
		/// load values straight into these fields without running the setters or raising change
		/// events.
		/// </summary>
		private System.String _changCode;
		
		private System.String _currencycode;
		
		private System.Int64 _currencyid;
		
		private System.String _currencyname;
		
		private System.Decimal _currencyrate;
		
		/// <summary>
		/// Columns whose attribute omits CanBeNull=false use nullable value types here, so a
		/// database NULL can be held instead of being forced to zero.
		/// </summary>
		private System.Nullable<System.Decimal> _fixnum;
		
		private System.Nullable<System.Decimal> _fixvalue;
		
		private System.Int32 _id;
		
		private System.Boolean _isdefault;
		
		private System.Boolean _isdeleted;
		
		private System.Boolean _iseditable;
		
		private System.String _isGetCode;
		
		private System.Nullable<System.Int32> _isOpenCashbox;
		
		private System.Nullable<bool> _isscore;
		
		private System.Nullable<int> _isStore;
		
		private System.Nullable<int> _isvoucher;
		
		private string _localid;
		
		private string _nodsc;
		
		private System.Nullable<int> _ordernumber;
		
		private string _paymentcode;
		
		private string _paymentname;
		
		private System.Int32 _paymentstatus;
		
		private System.Boolean _tochange;
		
		private System.Boolean _toopencashbox;
		
		
		/// <summary>
		/// One instance is shared by every PosPayment and every property, so a change notice does
		/// not allocate; its empty property name means the event does not say which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
    
		/// <summary>
		/// Leaves every field at its default: strings null, numbers zero, flags false and nullable
		/// fields null. Required string columns such as local_id stay null until a caller sets
		/// them.
		/// </summary>
		public PosPayment()
		{
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changCode", Name="ChangCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ChangCode
		{
			get
			{
				return this._changCode;
			}
			set
			{
				// String != compares contents, so assigning a different string object with the
				// same characters raises no events and keeps the stored reference.
				if ((this._changCode != value))
				{
					// Raised before the write so that handlers can still read the old value;
					// PropertyChanged follows only after the field holds the new one.
					this.SendPropertyChanging();
					this._changCode = value;
					this.SendPropertyChanged("ChangCode");
				}
			}
		}
		
    
		/// <summary>
		/// The property name differs from the column name currency_code, and notifications use the
		/// property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencycode", Name="currency_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string currencycode
		{
			get
			{
				return this._currencycode;
			}
			set
			{
				if ((this._currencycode != value))
				{
					this.SendPropertyChanging();
					this._currencycode = value;
					this.SendPropertyChanged("currencycode");
				}
			}
		}
		
    
		/// <summary>
		/// BIGINT(20) maps to a 64-bit long, so ids beyond the int range still fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyid", Name="currency_id", DbType="BIGINT(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public long currencyid
		{
			get
			{
				return this._currencyid;
			}
			set
			{
				if ((this._currencyid != value))
				{
					this.SendPropertyChanging();
					this._currencyid = value;
					this.SendPropertyChanged("currencyid");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyname", Name="currency_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string currencyname
		{
			get
			{
				return this._currencyname;
			}
			set
			{
				if ((this._currencyname != value))
				{
					this.SendPropertyChanging();
					this._currencyname = value;
					this.SendPropertyChanged("currencyname");
				}
			}
		}
		
    
		/// <summary>
		/// DECIMAL(8,4) declares four decimal places in the column, while the C# decimal field can
		/// hold more digits than that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_currencyrate", Name="currency_rate", DbType="DECIMAL(8,4)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal currencyrate
		{
			get
			{
				return this._currencyrate;
			}
			set
			{
				if ((this._currencyrate != value))
				{
					this.SendPropertyChanging();
					this._currencyrate = value;
					this.SendPropertyChanged("currencyrate");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fixnum", Name="fix_num", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public decimal? fixnum
		{
			get
			{
				return this._fixnum;
			}
			set
			{
				// Lifted != treats null and null as equal, so no events fire for that case, but
				// null against 0 differs and raises them. Decimal equality also ignores trailing
				// zeros: setting 1.00 over a stored 1.0 counts as no change, and the field keeps
				// 1.0.
				if ((this._fixnum != value))
				{
					this.SendPropertyChanging();
					this._fixnum = value;
					this.SendPropertyChanged("fixnum");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fixvalue", Name="fix_value", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public decimal? fixvalue
		{
			get
			{
				return this._fixvalue;
			}
			set
			{
				if ((this._fixvalue != value))
				{
					this.SendPropertyChanging();
					this._fixvalue = value;
					this.SendPropertyChanged("fixvalue");
				}
			}
		}
		
    
		/// <summary>
		/// Declared not null, but it is not the primary key; local_id below is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int id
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
		/// A TINYINT(1) column is surfaced as a non-nullable bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdefault", Name="is_default", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isdefault
		{
			get
			{
				return this._isdefault;
			}
			set
			{
				if ((this._isdefault != value))
				{
					this.SendPropertyChanging();
					this._isdefault = value;
					this.SendPropertyChanged("isdefault");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iseditable", Name="is_editable", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool iseditable
		{
			get
			{
				return this._iseditable;
			}
			set
			{
				if ((this._iseditable != value))
				{
					this.SendPropertyChanging();
					this._iseditable = value;
					this.SendPropertyChanged("iseditable");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isGetCode", Name="IsGetCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsGetCode
		{
			get
			{
				return this._isGetCode;
			}
			set
			{
				if ((this._isGetCode != value))
				{
					this.SendPropertyChanging();
					this._isGetCode = value;
					this.SendPropertyChanged("IsGetCode");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isOpenCashbox", Name="isOpenCashbox", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? isOpenCashbox
		{
			get
			{
				return this._isOpenCashbox;
			}
			set
			{
				if ((this._isOpenCashbox != value))
				{
					this.SendPropertyChanging();
					this._isOpenCashbox = value;
					this.SendPropertyChanged("isOpenCashbox");
				}
			}
		}
		
    
		/// <summary>
		/// A nullable bool gives three states, true, false and null, and unlike the other
		/// TINYINT(1) flags it allows NULL in the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isscore", Name="is_score", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public bool? isscore
		{
			get
			{
				return this._isscore;
			}
			set
			{
				if ((this._isscore != value))
				{
					this.SendPropertyChanging();
					this._isscore = value;
					this.SendPropertyChanged("isscore");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isStore", Name="isStore", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? isStore
		{
			get
			{
				return this._isStore;
			}
			set
			{
				if ((this._isStore != value))
				{
					this.SendPropertyChanging();
					this._isStore = value;
					this.SendPropertyChanged("isStore");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isvoucher", Name="is_voucher", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? isvoucher
		{
			get
			{
				return this._isvoucher;
			}
			set
			{
				if ((this._isvoucher != value))
				{
					this.SendPropertyChanging();
					this._isvoucher = value;
					this.SendPropertyChanged("isvoucher");
				}
			}
		}
		
    
		/// <summary>
		/// The only column marked IsPrimaryKey, so the mapping layer identifies this row by this
		/// 36-character string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
    
		/// <summary>
		/// Single-character column that allows NULL, like ChangCode and IsGetCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nodsc", Name="Nodsc", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Nodsc
		{
			get
			{
				return this._nodsc;
			}
			set
			{
				if ((this._nodsc != value))
				{
					this.SendPropertyChanging();
					this._nodsc = value;
					this.SendPropertyChanged("Nodsc");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordernumber", Name="order_number", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? ordernumber
		{
			get
			{
				return this._ordernumber;
			}
			set
			{
				if ((this._ordernumber != value))
				{
					this.SendPropertyChanging();
					this._ordernumber = value;
					this.SendPropertyChanged("ordernumber");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentcode", Name="payment_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string paymentcode
		{
			get
			{
				return this._paymentcode;
			}
			set
			{
				if ((this._paymentcode != value))
				{
					this.SendPropertyChanging();
					this._paymentcode = value;
					this.SendPropertyChanged("paymentcode");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentname", Name="payment_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string paymentname
		{
			get
			{
				return this._paymentname;
			}
			set
			{
				if ((this._paymentname != value))
				{
					this.SendPropertyChanging();
					this._paymentname = value;
					this.SendPropertyChanged("paymentname");
				}
			}
		}
		
    
		/// <summary>
		/// Stored as a plain non-nullable int; the code gives no meaning to its values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentstatus", Name="payment_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int paymentstatus
		{
			get
			{
				return this._paymentstatus;
			}
			set
			{
				if ((this._paymentstatus != value))
				{
					this.SendPropertyChanging();
					this._paymentstatus = value;
					this.SendPropertyChanged("paymentstatus");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tochange", Name="to_change", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool tochange
		{
			get
			{
				return this._tochange;
			}
			set
			{
				if ((this._tochange != value))
				{
					this.SendPropertyChanging();
					this._tochange = value;
					this.SendPropertyChanged("tochange");
				}
			}
		}
		
    
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_toopencashbox", Name="to_open_cashbox", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool toopencashbox
		{
			get
			{
				return this._toopencashbox;
			}
			set
			{
				if ((this._toopencashbox != value))
				{
					this.SendPropertyChanging();
					this._toopencashbox = value;
					this.SendPropertyChanged("toopencashbox");
				}
			}
		}
		
		/// <summary>
		/// Raised by SendPropertyChanging before any mapped field changes; handlers get the shared
		/// empty-name argument.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by SendPropertyChanged after a mapped field changes; handlers get the property's
		/// C# name, such as currencycode rather than currency_code.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invoked by every setter ahead of the field write. With no subscribers the event field is
		/// null and nothing happens. Being virtual, a subclass can override it to change when
		/// notices go out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new event arguments on each call so that subscribers learn which property
		/// changed. The name passed in is the C# property name, which for most properties differs
		/// from the column name.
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
#pragma warning restore 1591
