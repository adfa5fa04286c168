/*
 * Maps one row of the main.Pos_Order_Info table to an object for LINQ to SQL, with each Column
 * attribute tying a public property to a private backing field, a database column name and a
 * column type. Every property setter follows the same sequence. It compares the new value with the
 * stored one and, only if they differ, raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's own name. A DataContext or data-bound UI can subscribe to
 * these two events to follow edits. The two protected Send methods at the end are the only places
 * the events are fired. The object holds no other state and needs no call order beyond
 * construction.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The table name carries the main. prefix, so generated SQL names the table through that
	/// qualifier; changing it changes every query built from this type.
	/// </summary>
	[Table(Name="main.Pos_Order_Info")]
	public class PosOrderInfo: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args instance with an empty property name is reused for every
		/// PropertyChanging event from every instance, so nothing is allocated per change; the cost
		/// is that a PropertyChanging listener cannot tell which property is about to change and
		/// must wait for PropertyChanged to get the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each column's Storage setting names one of these fields, so LINQ to SQL reads and writes
		/// the field directly when loading rows, bypassing the setters and raising no events;
		/// renaming a field means updating that Storage string too.
		/// </summary>
		private string _address;
		
		private string _allocationdate;
		
		/// <summary>
		/// Nullable ints such as this one start as null, meaning the column value is absent rather
		/// than zero.
		/// </summary>
		private System.Nullable<int> _amount;
		
		private string _appointmentdate;
		
		private string _arrivedate;
		
		private System.Nullable<int> _branchid;
		
		private string _branchname;
		
		private string _cashier;
		
		private string _consignee;
		
		/// <summary>
		/// DateTime is a value type, so a new order's creation time is default(DateTime), the
		/// minimum value, until something assigns it.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private System.Nullable<int> _createscore;
		
		/// <summary>
		/// This and the two other non-nullable decimal amounts start at 0, not null, so a new
		/// object always carries a number for them.
		/// </summary>
		private decimal _discountamount;
		
		private System.Nullable<int> _eatpeople;
		
		private System.Nullable<int> _eatstatus;
		
		private string _elemeorderstatus;
		
		private decimal _giveamount;
		
		/// <summary>
		/// Starts null, while the key column is mapped with CanBeNull=false, so it needs a value
		/// before the object is inserted.
		/// </summary>
		private string _id;
		
		/// <summary>
		/// Flags use bool? so null is a third state distinct from false.
		/// </summary>
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private string _lastupdateat;
		
		private string _lastupdateby;
		
		private string _meituandayseq;
		
		private System.Nullable<int> _memberinfoid;
		
		private string _mobilephone;
		
		private string _ordercode;
		
		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _orderstatus;
		
		private string _payat;
		
		private System.Nullable<int> _paystatus;
		
		private System.Nullable<int> _payway;
		
		private string _poscode;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private string _tablecode;
		
		private string _tableopenat;
		
		private System.Nullable<int> _tenantid;
		
		private System.Nullable<decimal> _totalamount;
		
		private System.Nullable<int> _transTerminal;
		
		private decimal _truncamount;
		
		private System.Nullable<int> _usescore;
		
		private System.Nullable<int> _vipid;

		/// <summary>
		/// The constructor sets nothing, so every field keeps its language default: null for
		/// strings and nullable types, 0 for the plain decimals and the minimum DateTime for the
		/// creation time.
		/// </summary>
		public PosOrderInfo()
		{
		}

		/// <summary>
		/// DebuggerNonUserCode makes the debugger step over these accessors, and AutoSync.Never
		/// tells LINQ to SQL not to read the column back after an insert or update, so the object
		/// keeps the value it sent. The length in DbType is not checked by the setter.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="address", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		public string address
		{
			get
			{
				return this._address;
			}
			set
			{
				// Strings compare by value here, so assigning an equal string from another source
				// raises no events, while null and the empty string count as different values.
				if ((this._address != value))
				{
					// PropertyChanging fires before the field is written so a listener such as a
					// change tracker can still read the old value; swapping these two lines would
					// let it see only the new one.
					this.SendPropertyChanging();
					this._address = value;
					// The name passed must match the property name exactly, because binding code
					// looks properties up by this string.
					this.SendPropertyChanged("address");
				}
			}
		}
		
		/// <summary>
		/// Dates such as this one are kept as text up to 30 characters, unlike createat, so no
		/// parsing or format check happens here and the format is whatever the caller writes.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocationdate", Name="allocation_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string allocationdate
		{
			get
			{
				return this._allocationdate;
			}
			set
			{
				if ((this._allocationdate != value))
				{
					this.SendPropertyChanging();
					this._allocationdate = value;
					this.SendPropertyChanged("allocationdate");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// With nullable ints, null against null is equal and raises nothing, while null
				// against 0 counts as a change, so setting amount to 0 on a fresh object fires
				// both events.
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_appointmentdate", Name="appointment_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string appointmentdate
		{
			get
			{
				return this._appointmentdate;
			}
			set
			{
				if ((this._appointmentdate != value))
				{
					this.SendPropertyChanging();
					this._appointmentdate = value;
					this.SendPropertyChanged("appointmentdate");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arrivedate", Name="arrive_date", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string arrivedate
		{
			get
			{
				return this._arrivedate;
			}
			set
			{
				if ((this._arrivedate != value))
				{
					this.SendPropertyChanging();
					this._arrivedate = value;
					this.SendPropertyChanged("arrivedate");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				if ((this._branchid != value))
				{
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged("branchid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchname", Name="branch_name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string branchname
		{
			get
			{
				return this._branchname;
			}
			set
			{
				if ((this._branchname != value))
				{
					this.SendPropertyChanging();
					this._branchname = value;
					this.SendPropertyChanged("branchname");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashier", Name="cashier", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		public string cashier
		{
			get
			{
				return this._cashier;
			}
			set
			{
				if ((this._cashier != value))
				{
					this.SendPropertyChanging();
					this._cashier = value;
					this.SendPropertyChanged("cashier");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_consignee", Name="consignee", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string consignee
		{
			get
			{
				return this._consignee;
			}
			set
			{
				if ((this._consignee != value))
				{
					this.SendPropertyChanging();
					this._consignee = value;
					this.SendPropertyChanged("consignee");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable DateTime, so this class never writes NULL into
		/// this column.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime inequality compares ticks only, so two values with the same ticks but a
				// different Kind count as equal and raise no events.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createscore", Name="create_score", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> createscore
		{
			get
			{
				return this._createscore;
			}
			set
			{
				if ((this._createscore != value))
				{
					this.SendPropertyChanging();
					this._createscore = value;
					this.SendPropertyChanged("createscore");
				}
			}
		}
		
		/// <summary>
		/// decimal(11,3) keeps three digits after the point and eight before it, so the largest
		/// amount the column holds is 99999999.999, while the C# decimal can hold far more.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountamount", Name="discount_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public decimal discountamount
		{
			get
			{
				return this._discountamount;
			}
			set
			{
				// Decimal equality is by numeric value, so replacing 1.0 with 1.000 raises no
				// events even though the scale differs.
				if ((this._discountamount != value))
				{
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
				}
			}
		}
		
		/// <summary>
		/// An int? with no range check, so zero or negative counts pass through the setter
		/// unchanged.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatpeople", Name="eat_people", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> eatpeople
		{
			get
			{
				return this._eatpeople;
			}
			set
			{
				if ((this._eatpeople != value))
				{
					this.SendPropertyChanging();
					this._eatpeople = value;
					this.SendPropertyChanged("eatpeople");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eatstatus", Name="eat_status", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> eatstatus
		{
			get
			{
				return this._eatstatus;
			}
			set
			{
				if ((this._eatstatus != value))
				{
					this.SendPropertyChanging();
					this._eatstatus = value;
					this.SendPropertyChanged("eatstatus");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_elemeorderstatus", Name="eleme_order_status", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string elemeorderstatus
		{
			get
			{
				return this._elemeorderstatus;
			}
			set
			{
				if ((this._elemeorderstatus != value))
				{
					this.SendPropertyChanging();
					this._elemeorderstatus = value;
					this.SendPropertyChanged("elemeorderstatus");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_giveamount", Name="give_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// LINQ to SQL uses the primary key to tell tracked objects apart and to locate the row for
		/// updates and deletes; here it is a VARCHAR(36) text key, not a number.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// TINYINT(1) columns are read as bool?, so the database holds these flags as small
		/// integers while the object sees true, false or null.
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._isfreeofcharge = value;
					this.SendPropertyChanged("isfreeofcharge");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isuseprivilege", Name="is_use_privilege", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> isuseprivilege
		{
			get
			{
				return this._isuseprivilege;
			}
			set
			{
				if ((this._isuseprivilege != value))
				{
					this.SendPropertyChanging();
					this._isuseprivilege = value;
					this.SendPropertyChanged("isuseprivilege");
				}
			}
		}
		
		/// <summary>
		/// The update time is text like the other varchar dates, whereas the creation time is a
		/// real DATETIME, so code comparing the two must convert one side.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		public string lastupdateat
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituandayseq", Name="meituan_day_seq", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string meituandayseq
		{
			get
			{
				return this._meituandayseq;
			}
			set
			{
				if ((this._meituandayseq != value))
				{
					this.SendPropertyChanging();
					this._meituandayseq = value;
					this.SendPropertyChanged("meituandayseq");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memberinfoid", Name="member_info_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> memberinfoid
		{
			get
			{
				return this._memberinfoid;
			}
			set
			{
				if ((this._memberinfoid != value))
				{
					this.SendPropertyChanging();
					this._memberinfoid = value;
					this.SendPropertyChanged("memberinfoid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobilephone", Name="mobile_phone", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string mobilephone
		{
			get
			{
				return this._mobilephone;
			}
			set
			{
				if ((this._mobilephone != value))
				{
					this.SendPropertyChanging();
					this._mobilephone = value;
					this.SendPropertyChanged("mobilephone");
				}
			}
		}
		
		/// <summary>
		/// Declared as a fixed-width char(20) column, while the property is an ordinary string with
		/// no length check.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordercode", Name="order_code", DbType="char(20)", AutoSync=AutoSync.Never)]
		public string ordercode
		{
			get
			{
				return this._ordercode;
			}
			set
			{
				if ((this._ordercode != value))
				{
					this.SendPropertyChanging();
					this._ordercode = value;
					this.SendPropertyChanged("ordercode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ordermode", Name="order_mode", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> ordermode
		{
			get
			{
				return this._ordermode;
			}
			set
			{
				if ((this._ordermode != value))
				{
					this.SendPropertyChanging();
					this._ordermode = value;
					this.SendPropertyChanged("ordermode");
				}
			}
		}
		
		/// <summary>
		/// Modes, statuses and pay fields are plain nullable ints; this class defines no set of
		/// allowed values, so any int, including negatives, is accepted.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderstatus", Name="order_status", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> orderstatus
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payat", Name="pay_at", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		public string payat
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paystatus", Name="pay_status", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> paystatus
		{
			get
			{
				return this._paystatus;
			}
			set
			{
				if ((this._paystatus != value))
				{
					this.SendPropertyChanging();
					this._paystatus = value;
					this.SendPropertyChanged("paystatus");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payway", Name="pay_way", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> payway
		{
			get
			{
				return this._payway;
			}
			set
			{
				if ((this._payway != value))
				{
					this.SendPropertyChanging();
					this._payway = value;
					this.SendPropertyChanged("payway");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_poscode", Name="pos_code", DbType="char(20)", AutoSync=AutoSync.Never)]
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
		/// Unlike the discount, give and trunc amounts, the received and total amounts are
		/// nullable, so a missing value stays null here instead of becoming 0.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> receivedamount
		{
			get
			{
				return this._receivedamount;
			}
			set
			{
				// For decimal? the comparison uses decimal equality when both sides have values,
				// so 5 and 5.00 are equal and raise nothing, while null against any number is
				// unequal.
				if ((this._receivedamount != value))
				{
					this.SendPropertyChanging();
					this._receivedamount = value;
					this.SendPropertyChanged("receivedamount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remark", Name="remark", DbType="varchar(200)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablecode", Name="table_code", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string tablecode
		{
			get
			{
				return this._tablecode;
			}
			set
			{
				if ((this._tablecode != value))
				{
					this.SendPropertyChanging();
					this._tablecode = value;
					this.SendPropertyChanged("tablecode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableopenat", Name="table_open_at", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string tableopenat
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> tenantid
		{
			get
			{
				return this._tenantid;
			}
			set
			{
				if ((this._tenantid != value))
				{
					this.SendPropertyChanging();
					this._tenantid = value;
					this.SendPropertyChanged("tenantid");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		
		/// <summary>
		/// The only property whose name starts with a capital; its column is Trans_Terminal and the
		/// event below passes the capitalised property name, which must stay in step with the
		/// property.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_truncamount", Name="trunc_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// No link to createscore or memberinfoid is kept here; each score is stored on its own.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usescore", Name="use_score", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> usescore
		{
			get
			{
				return this._usescore;
			}
			set
			{
				if ((this._usescore != value))
				{
					this.SendPropertyChanging();
					this._usescore = value;
					this.SendPropertyChanged("usescore");
				}
			}
		}
		
		/// <summary>
		/// Declared with DbType integer rather than int as elsewhere; both map to an int? property
		/// in this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="integer", AutoSync=AutoSync.Never)]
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
		/// Raised before a field changes, always with the shared empty-name args, so subscribers
		/// learn that the object is about to change but not which member.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the name of the property that was set.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept or suppress the notification; every setter calls it
		/// just before writing its field and skips it when the new value equals the old one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is null, so this check keeps the setter from throwing
			// a NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is built on each call, unlike the changing side, because
		/// each call carries a different property name.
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
