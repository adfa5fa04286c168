/*
 * Maps one row of the main.Pos_Sale_Order table to a LINQ to SQL entity whose properties each wrap
 * a private field named by the Storage of its Column attribute. Every setter runs the same
 * sequence: compare the new value with the stored one, and only when they differ raise
 * PropertyChanging, write the field, then raise PropertyChanged with the property's own name. A
 * DataContext that tracks the entity listens to PropertyChanging to snapshot the original values,
 * so raising it before the write is what lets SubmitChanges find the changed columns. Rows loaded
 * from the database are written straight into the fields through Storage, so materializing an
 * entity raises no events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
    /// <summary>
    /// The table name carries the schema prefix, so generated SQL addresses main.Pos_Sale_Order.
    /// Every Column attribute below uses AutoSync.Never, so no column is read back into the object
    /// after an insert or update, and any default the database fills in stays invisible here until
    /// the row is loaded again.
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name="main.Pos_Sale_Order")]
	public class PosSaleOrder : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// Each Column attribute names one of these fields as its Storage, and LINQ to SQL writes
		/// query results into the fields directly, skipping the setters. A field renamed without
		/// updating its Storage string no longer matches the mapping.
		/// </summary>
		private int _cashier;
		private decimal _changeamount;
		private System.DateTime _checkoutat;
		private System.DateTime _createat;
		/// <summary>
		/// Nullable fields belong to columns whose attributes leave out CanBeNull=false. The
		/// non-nullable value fields start at 0, false or DateTime.MinValue on a new instance, so
		/// an unset value cannot be told apart from a stored one.
		/// </summary>
		private System.Nullable<int> _deliverystatus;
		private string _des;
		private decimal _discountamount;
		private string _eFutureRcode;
		private System.Nullable<int> _eFutureVseqno;
		private decimal _giveamount;
		private System.Nullable<int> _guideID;
		/// <summary>
		/// Holds the primary key. As a string it starts as null on a new instance, even though the
		/// mapping declares the column non-nullable.
		/// </summary>
		private string _id;
		private bool _iscancel;
		private bool _isfreeofcharge;
		private bool _isrefund;
		private string _isScore;
		private System.Nullable<System.DateTime> _lastsyncat;
		private int _openattendant;
		private int _orderattendant;
		private int _orderstatus;
		private System.Nullable<System.DateTime> _payat;
		private string _poscode;
		private string _posOrderid;
		private string _possalecol;
		private int _promotionid;
		private decimal _receivedamount;
		private string _remark;
		private string _retreatreason;
		private string _salecode;
		private int _salemode;
		private string _saleordercode;
		private int _serviceattendant;
		private decimal _servicefee;
		private System.Nullable<int> _status;
		private System.Nullable<int> _tableamount;
		private int _tableid;
		private System.DateTime _tableopenat;
		private decimal _totalamount;
		private System.Nullable<int> _transTerminal;
		private decimal _truncamount;
		private System.Nullable<int> _vipid;
		private string _vipPhone;

		/// <summary>
		/// DebuggerNonUserCode lets the debugger step over these accessors when Just My Code is on.
		/// The inequality guard means assigning the current value again raises neither event.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_cashier", Name="cashier", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				if ((this._cashier != value))
				{
					// The event is raised before the field is written, so a tracking DataContext
					// can still copy the old value. If it ran after the assignment, the snapshot
					// would hold the new value and the change would never reach the database.
					this.SendPropertyChanging();
					this._cashier = value;
					// The name passed is the property name, not the column or field name, so
					// listeners that look a property up by name find it.
					this.SendPropertyChanged("cashier");
				}
			}
		}

		/// <summary>
		/// DECIMAL(11,3) allows eleven digits, three of them after the point, so amounts up to
		/// 99999999.999 fit. All the decimal amount columns use this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_changeamount", Name="change_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal changeamount
		{
			get
			{
				return this._changeamount;
			}
			set
			{
				// Decimal inequality is numeric, so replacing 1.5 with 1.50 counts as no change
				// and raises nothing, even though the two values keep different scales.
				if ((this._changeamount != value))
				{
					this.SendPropertyChanging();
					this._changeamount = value;
					this.SendPropertyChanged("changeamount");
				}
			}
		}

		/// <summary>
		/// The non-nullable DATETIME columns start as DateTime.MinValue on a new instance, until a
		/// value is assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_checkoutat", Name="checkout_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public System.DateTime checkoutat
		{
			get
			{
				return this._checkoutat;
			}
			set
			{
				// DateTime comparison looks only at ticks and ignores Kind. A Utc value and a
				// Local value with the same ticks are therefore equal, and the stored Kind stays
				// as it was.
				if ((this._checkoutat != value))
				{
					this.SendPropertyChanging();
					this._checkoutat = value;
					this.SendPropertyChanged("checkoutat");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public System.DateTime createat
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
		/// One of the nullable INT columns; null here means the column is NULL.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_deliverystatus", Name="delivery_status", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> deliverystatus
		{
			get
			{
				return this._deliverystatus;
			}
			set
			{
				// The comparison is lifted to nullable: null against null is equal and raises
				// nothing, but null against 0 differs. Clearing a value of 0 to null therefore
				// raises both events.
				if ((this._deliverystatus != value))
				{
					this.SendPropertyChanging();
					this._deliverystatus = value;
					this.SendPropertyChanged("deliverystatus");
				}
			}
		}

		/// <summary>
		/// An optional text column; its field starts as null on a new instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_des", Name="des", DbType="VARCHAR2(225)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				// String inequality compares contents, so an equal string from another source is
				// ignored. Null and the empty string differ, so switching between them raises both
				// events.
				if ((this._des != value))
				{
					this.SendPropertyChanging();
					this._des = value;
					this.SendPropertyChanged("des");
				}
			}
		}

		/// <summary>
		/// No property in the class derives or checks one amount from another. Keeping discount,
		/// total, received, change, give, truncation and service fee amounts consistent is up to
		/// the code that sets them.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_discountamount", Name="discount_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal discountamount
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
		/// The column name here uses the same spelling as the property, unlike the snake_case names
		/// of most columns. Queries on this property therefore put exactly this name into the SQL.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_eFutureRcode", Name="eFutureRcode", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string eFutureRcode
		{
			get
			{
				return this._eFutureRcode;
			}
			set
			{
				if ((this._eFutureRcode != value))
				{
					this.SendPropertyChanging();
					this._eFutureRcode = value;
					this.SendPropertyChanged("eFutureRcode");
				}
			}
		}

		/// <summary>
		/// Nullable like the other optional INT columns, so no value and 0 stay distinct.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_eFutureVseqno", Name="eFutureVseqno", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> eFutureVseqno
		{
			get
			{
				return this._eFutureVseqno;
			}
			set
			{
				if ((this._eFutureVseqno != value))
				{
					this.SendPropertyChanging();
					this._eFutureVseqno = value;
					this.SendPropertyChanged("eFutureVseqno");
				}
			}
		}

		/// <summary>
		/// A non-nullable amount; a new instance starts at 0 until it is set.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_giveamount", Name="give_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal giveamount
		{
			get
			{
				return this._giveamount;
			}
			set
			{
				if ((this._giveamount != value))
				{
					this.SendPropertyChanging();
					this._giveamount = value;
					this.SendPropertyChanged("giveamount");
				}
			}
		}

		/// <summary>
		/// The field _guideID, the property guideId and the column guide_Id are spelled
		/// differently. Storage ties in the field, Name ties in the column, and the change
		/// notification uses the property spelling.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> guideId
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
		/// IsPrimaryKey makes this the identity LINQ to SQL uses to cache entities and to find the
		/// row for updates and deletes. LINQ to SQL rejects a change to it on an already tracked
		/// entity when changes are submitted.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public string id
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
		/// The flag columns are TINYINT(1) mapped to non-nullable bools, so each flag starts as
		/// false on a new instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_iscancel", Name="is_cancel", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public bool iscancel
		{
			get
			{
				return this._iscancel;
			}
			set
			{
				if ((this._iscancel != value))
				{
					this.SendPropertyChanging();
					this._iscancel = value;
					this.SendPropertyChanged("iscancel");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public bool isfreeofcharge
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

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public bool isrefund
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
		/// Unlike the bool flags, this is a nullable CHAR(1) string. Null, the empty string and
		/// each one-character value are all separate states to the setter.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_isScore", Name="isScore", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string isScore
		{
			get
			{
				return this._isScore;
			}
			set
			{
				if ((this._isScore != value))
				{
					this.SendPropertyChanging();
					this._isScore = value;
					this.SendPropertyChanged("isScore");
				}
			}
		}

		/// <summary>
		/// A nullable DateTime. Null against any value counts as a change, and two values are
		/// compared by ticks, as with the non-nullable dates.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<System.DateTime> lastsyncat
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
		/// A non-nullable int, so a new instance reads 0 here before anything is assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_openattendant", Name="open_attendant", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int openattendant
		{
			get
			{
				return this._openattendant;
			}
			set
			{
				if ((this._openattendant != value))
				{
					this.SendPropertyChanging();
					this._openattendant = value;
					this.SendPropertyChanged("openattendant");
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_orderattendant", Name="order_attendant", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int orderattendant
		{
			get
			{
				return this._orderattendant;
			}
			set
			{
				if ((this._orderattendant != value))
				{
					this.SendPropertyChanging();
					this._orderattendant = value;
					this.SendPropertyChanged("orderattendant");
				}
			}
		}

		/// <summary>
		/// The order status is non-nullable, while status further down is nullable. An unset
		/// orderstatus reads as 0, but an unset status reads as null.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_orderstatus", Name="order_status", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int orderstatus
		{
			get
			{
				return this._orderstatus;
			}
			set
			{
				if ((this._orderstatus != value))
				{
					this.SendPropertyChanging();
					this._orderstatus = value;
					this.SendPropertyChanged("orderstatus");
				}
			}
		}

		/// <summary>
		/// The only nullable timestamp besides lastsyncat; the other DATETIME columns cannot hold
		/// NULL.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_payat", Name="pay_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<System.DateTime> payat
		{
			get
			{
				return this._payat;
			}
			set
			{
				if ((this._payat != value))
				{
					this.SendPropertyChanging();
					this._payat = value;
					this.SendPropertyChanged("payat");
				}
			}
		}

		/// <summary>
		/// The mapping declares this CHAR(20) column non-nullable, yet the field holds null on a
		/// new instance until the setter runs.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_poscode", Name="pos_code", DbType="CHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public string poscode
		{
			get
			{
				return this._poscode;
			}
			set
			{
				if ((this._poscode != value))
				{
					this.SendPropertyChanging();
					this._poscode = value;
					this.SendPropertyChanged("poscode");
				}
			}
		}

		/// <summary>
		/// A VARCHAR(36), the same width as id, and nullable, so it may stay empty when the order
		/// is stored.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_posOrderid", Name="pos_Order_id", DbType="VARCHAR(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string posOrderid
		{
			get
			{
				return this._posOrderid;
			}
			set
			{
				if ((this._posOrderid != value))
				{
					this.SendPropertyChanging();
					this._posOrderid = value;
					this.SendPropertyChanged("posOrderid");
				}
			}
		}

		/// <summary>
		/// An optional VARCHAR(20) with the same string-comparison rules as the other text columns.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_possalecol", Name="pos_sale_col", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string possalecol
		{
			get
			{
				return this._possalecol;
			}
			set
			{
				if ((this._possalecol != value))
				{
					this.SendPropertyChanging();
					this._possalecol = value;
					this.SendPropertyChanged("possalecol");
				}
			}
		}

		/// <summary>
		/// A non-nullable int, unlike the optional vipid and guideId, so no promotion reads as 0,
		/// not null.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_promotionid", Name="promotion_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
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

		/// <summary>
		/// Uses the same numeric decimal comparison as the other amounts, so a value that differs
		/// only in trailing zeros raises no events.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_receivedamount", Name="received_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal receivedamount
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

		/// <summary>
		/// The DbType strings are declared as written and are not checked by the setter. Longer
		/// text is not cut to the declared width here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_remark", Name="remark", DbType="varchar(255)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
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
		/// Another optional text column, with the same contents-based comparison.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_retreatreason", Name="retreat_reason", DbType="VARCHAR2(225)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string retreatreason
		{
			get
			{
				return this._retreatreason;
			}
			set
			{
				if ((this._retreatreason != value))
				{
					this.SendPropertyChanging();
					this._retreatreason = value;
					this.SendPropertyChanged("retreatreason");
				}
			}
		}

		/// <summary>
		/// A non-nullable CHAR(20), like poscode, and also null on a new instance until assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_salecode", Name="sale_code", DbType="CHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public string salecode
		{
			get
			{
				return this._salecode;
			}
			set
			{
				if ((this._salecode != value))
				{
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}

		/// <summary>
		/// A non-nullable int that starts at 0 on a new instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_salemode", Name="sale_mode", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int salemode
		{
			get
			{
				return this._salemode;
			}
			set
			{
				if ((this._salemode != value))
				{
					this.SendPropertyChanging();
					this._salemode = value;
					this.SendPropertyChanged("salemode");
				}
			}
		}

		/// <summary>
		/// Nullable, unlike salecode, so an order can be stored without it.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_saleordercode", Name="sale_order_code", DbType="varchar(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string saleordercode
		{
			get
			{
				return this._saleordercode;
			}
			set
			{
				if ((this._saleordercode != value))
				{
					this.SendPropertyChanging();
					this._saleordercode = value;
					this.SendPropertyChanged("saleordercode");
				}
			}
		}

		/// <summary>
		/// One of the non-nullable attendant ints; all of them start at 0 on a new instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_serviceattendant", Name="service_attendant", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int serviceattendant
		{
			get
			{
				return this._serviceattendant;
			}
			set
			{
				if ((this._serviceattendant != value))
				{
					this.SendPropertyChanging();
					this._serviceattendant = value;
					this.SendPropertyChanged("serviceattendant");
				}
			}
		}

		/// <summary>
		/// Stored as its own column. The class never adds it into totalamount or any other amount.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_servicefee", Name="service_fee", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal servicefee
		{
			get
			{
				return this._servicefee;
			}
			set
			{
				if ((this._servicefee != value))
				{
					this.SendPropertyChanging();
					this._servicefee = value;
					this.SendPropertyChanged("servicefee");
				}
			}
		}

		/// <summary>
		/// Nullable, so null and 0 are distinct and moving between them raises both events.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_status", Name="status", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
				}
			}
		}

		/// <summary>
		/// A nullable int column despite its amount-like name, unlike the decimal amount columns.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_tableamount", Name="table_amount", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> tableamount
		{
			get
			{
				return this._tableamount;
			}
			set
			{
				if ((this._tableamount != value))
				{
					this.SendPropertyChanging();
					this._tableamount = value;
					this.SendPropertyChanged("tableamount");
				}
			}
		}

		/// <summary>
		/// A non-nullable int, so no table reads as 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_tableid", Name="table_id", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public int tableid
		{
			get
			{
				return this._tableid;
			}
			set
			{
				if ((this._tableid != value))
				{
					this.SendPropertyChanging();
					this._tableid = value;
					this.SendPropertyChanged("tableid");
				}
			}
		}

		/// <summary>
		/// Non-nullable, so a new instance holds DateTime.MinValue here until a time is assigned.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_tableopenat", Name="table_open_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public System.DateTime tableopenat
		{
			get
			{
				return this._tableopenat;
			}
			set
			{
				if ((this._tableopenat != value))
				{
					this.SendPropertyChanging();
					this._tableopenat = value;
					this.SendPropertyChanged("tableopenat");
				}
			}
		}

		/// <summary>
		/// Compared numerically like the other decimals. The setter neither rounds to the column's
		/// three decimal places nor checks the range.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_totalamount", Name="total_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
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
		/// The name sent with PropertyChanged keeps the capital letter of this property, the only
		/// one here that starts with one.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> TransTerminal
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
		/// A non-nullable amount with the same DECIMAL(11,3) range as the others.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_truncamount", Name="trunc_amount", DbType="DECIMAL(11,3)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		public decimal truncamount
		{
			get
			{
				return this._truncamount;
			}
			set
			{
				if ((this._truncamount != value))
				{
					this.SendPropertyChanging();
					this._truncamount = value;
					this.SendPropertyChanged("truncamount");
				}
			}
		}

		/// <summary>
		/// Nullable, so an order with no linked id holds null here rather than 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public System.Nullable<int> vipid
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
		/// Stored as VARCHAR(36) text and compared by contents, like the other strings.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[Column(Storage="_vipPhone", Name="vip_Phone", DbType="VARCHAR(36)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		public string vipPhone
		{
			get
			{
				return this._vipPhone;
			}
			set
			{
				if ((this._vipPhone != value))
				{
					this.SendPropertyChanging();
					this._vipPhone = value;
					this.SendPropertyChanged("vipPhone");
				}
			}
		}

		/// <summary>
		/// Raised before any property changes. LINQ to SQL attaches a handler here when it starts
		/// tracking the entity.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a property changes and carries that property's name, for data binding or
		/// other listeners.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// A single static args object with an empty name is reused for every PropertyChanging
		/// raise on every instance. Handlers therefore cannot tell which property is about to
		/// change; the change tracker only needs to know that some change is coming.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// With no handler attached, a setter only writes its field. Being virtual, a subclass can
		/// add work that runs before every change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The check keeps the call from throwing on a null delegate when nothing has
			// subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds a new PropertyChangedEventArgs on each call, unlike the changing side, because
		/// the name differs from property to property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// As on the changing side, nothing is raised or allocated when no one is listening.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
