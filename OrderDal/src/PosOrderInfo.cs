#pragma warning disable 1591

namespace OrderDal
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The Name here, including the main. prefix, is the table name LINQ to SQL writes into its
	/// SQL. Every property below that carries a ColumnAttribute is part of the mapped row. The
	/// events and the two helper methods at the end are not mapped.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Order_Info")]
	public class PosOrderInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every object and every property, so PropertyChanging always
		/// carries an empty property name. A listener learns only that something on this object is
		/// about to change, not which property, and no new args object is allocated per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each backing field is named by the Storage setting of its column. LINQ to SQL reads and
		/// writes these fields directly when materializing rows, which bypasses the setters and
		/// raises no events. Renaming a field without updating its Storage string breaks the
		/// mapping.
		/// </summary>
		private string _address;
		
		/// <summary>
		/// This and several other date-like columns are strings of up to 30 characters rather than
		/// DateTime. Only createat and receiveat are typed as dates. Sorting or range filters on
		/// these compare text, which follows time order only if every writer uses one fixed-width
		/// format.
		/// </summary>
		private string _allocationdate;
		
		private System.Nullable<int> _amount;
		
		private string _appointmentdate;
		
		private string _arrivedate;
		
		private System.Nullable<int> _branchid;
		
		private string _branchname;
		
		private string _cashier;
		
		private string _consignee;
		
		/// <summary>
		/// A non-nullable DateTime, so a new object holds DateTime.MinValue here until a caller
		/// assigns it, and an insert sends that value.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private System.Nullable<int> _createscore;
		
		private System.Nullable<decimal> _deliverFee;
		
		/// <summary>
		/// _discountamount, _giveamount and _truncamount are plain decimal, unlike the other money
		/// fields, so they start at 0 and cannot express a missing value.
		/// </summary>
		private decimal _discountamount;
		
		private string _dispatchermobile;
		
		private string _dispatchername;
		
		private System.Nullable<int> _eatpeople;
		
		private System.Nullable<int> _eatstatus;
		
		private string _elemeorderstatus;
		
		private decimal _giveamount;
		
		/// <summary>
		/// Holds the primary key. The constructor leaves it null and nothing in this class
		/// generates one, so a caller must assign it before the object is inserted.
		/// </summary>
		private string _id;
		
		private System.Nullable<decimal> _income;
		
		/// <summary>
		/// The nullable flags map TINYINT(1) columns and have three states. Null is distinct from
		/// false, both in the setters' comparisons and in query predicates.
		/// </summary>
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private string _isSend;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private string _lastupdateat;
		
		private string _lastupdateby;
		
		private string _meituandayseq;
		
		private string _meituanrefundreason;
		
		private System.Nullable<int> _memberinfoid;
		
		private string _mobilephone;
		
		private System.Nullable<int> _mtOrMySend;
		
		private string _ordercode;
		
		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _orderstatus;
		
		private string _payat;
		
		private System.Nullable<int> _paystatus;
		
		private string _poscode;
		
		private System.Nullable<System.DateTime> _receiveat;
		
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private string _tablecode;
		
		private string _tableopenat;
		
		private System.Nullable<int> _tenantid;
		
		private System.Nullable<decimal> _totalamount;
		
		private decimal _truncamount;
		
		/// <summary>
		/// The only non-nullable int column, so it starts at 0 rather than null.
		/// </summary>
		private int _updatestate;
		
		private System.Nullable<int> _usescore;

		/// <summary>
		/// Assigns nothing. Strings and nullable fields start as null, the non-nullable decimals
		/// and updatestate as 0, and createat as DateTime.MinValue, and no events fire because no
		/// setter runs.
		/// </summary>
		public PosOrderInfo()
		{
		}

		/// <summary>
		/// DebuggerNonUserCode lets the debugger step over these accessors when Just My Code is on.
		/// AutoSync.Never means LINQ to SQL does not read the column back after an insert or
		/// update, so the object keeps whatever value it was given.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", Name="address", DbType="VARCHAR(200)", AutoSync=AutoSync.Never)]
		public string address
		{
			get
			{
				return this._address;
			}
			// The setter does not enforce the DbType length. A 250-character address is stored in
			// the field even though the column is VARCHAR(200), and only the database decides what
			// happens to the excess.
			set
			{
				// For strings, != compares contents, not references, so assigning an equal string
				// from another instance raises nothing and the tracker sees no change. Null and
				// the empty string count as different values.
				if ((this._address != value))
				{
					// This runs before the field changes. If it were moved after the assignment, a
					// tracker that snapshots the object on this event would record the new value
					// as the original and send no UPDATE for the edit.
					this.SendPropertyChanging();
					this._address = value;
					// The name passed is the property name, not the column name. Here both are
					// address, but for allocationdate below the event says allocationdate while
					// the column is allocation_date, so listeners must match on property names.
					this.SendPropertyChanged("address");
				}
			}
		}
		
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
				// Nullable comparison uses lifted operators: null != null is false and null != 5
				// is true. Setting amount from null to 5 raises both events, while assigning null
				// to an already-null amount raises neither.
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
				// A plain int with no association mapping, so LINQ to SQL loads no branch object
				// through it. branchname is a separate copy that nothing here keeps in step with
				// branchid.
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
				// DateTime equality compares ticks and ignores Kind. Replacing a local value with
				// a UTC value that has the same ticks is therefore not seen as a change and is not
				// saved.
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deliverFee", Name="deliverFee", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> deliverFee
		{
			get
			{
				return this._deliverFee;
			}
			set
			{
				// Decimal equality compares numeric value, not scale. Setting deliverFee from 5.0
				// to 5.000 raises no events, and the field keeps the earlier scale.
				if ((this._deliverFee != value))
				{
					this.SendPropertyChanging();
					this._deliverFee = value;
					this.SendPropertyChanged("deliverFee");
				}
			}
		}
		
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
				if ((this._discountamount != value))
				{
					this.SendPropertyChanging();
					this._discountamount = value;
					this.SendPropertyChanged("discountamount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatchermobile", Name="dispatcher_mobile", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		public string dispatchermobile
		{
			get
			{
				return this._dispatchermobile;
			}
			set
			{
				if ((this._dispatchermobile != value))
				{
					this.SendPropertyChanging();
					this._dispatchermobile = value;
					this.SendPropertyChanged("dispatchermobile");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dispatchername", Name="dispatcher_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		public string dispatchername
		{
			get
			{
				return this._dispatchername;
			}
			set
			{
				if ((this._dispatchername != value))
				{
					this.SendPropertyChanging();
					this._dispatchername = value;
					this.SendPropertyChanged("dispatchername");
				}
			}
		}
		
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
				// The comparison is ordinal and case-sensitive, so ids that differ only in letter
				// case count as a change here, whatever collation the database applies.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_income", Name="income", DbType="decimal(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> income
		{
			get
			{
				return this._income;
			}
			set
			{
				if ((this._income != value))
				{
					this.SendPropertyChanging();
					this._income = value;
					this.SendPropertyChanged("income");
				}
			}
		}
		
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSend", Name="IsSend", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		public string IsSend
		{
			get
			{
				return this._isSend;
			}
			set
			{
				if ((this._isSend != value))
				{
					this.SendPropertyChanging();
					this._isSend = value;
					this.SendPropertyChanged("IsSend");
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_meituanrefundreason", Name="meituanrefundreason", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		public string meituanrefundreason
		{
			get
			{
				return this._meituanrefundreason;
			}
			set
			{
				if ((this._meituanrefundreason != value))
				{
					this.SendPropertyChanging();
					this._meituanrefundreason = value;
					this.SendPropertyChanged("meituanrefundreason");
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mtOrMySend", Name="mtOrMySend", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> mtOrMySend
		{
			get
			{
				return this._mtOrMySend;
			}
			set
			{
				if ((this._mtOrMySend != value))
				{
					this.SendPropertyChanging();
					this._mtOrMySend = value;
					this.SendPropertyChanged("mtOrMySend");
				}
			}
		}
		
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_receiveat", Name="receive_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> receiveat
		{
			get
			{
				return this._receiveat;
			}
			set
			{
				if ((this._receiveat != value))
				{
					this.SendPropertyChanging();
					this._receiveat = value;
					this.SendPropertyChanged("receiveat");
				}
			}
		}
		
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
		/// No column sets UpdateCheck or IsVersion, so LINQ to SQL's default applies. An UPDATE
		/// puts the original value of each mapped column in its WHERE clause. If another writer
		/// changed any of them, no row matches and SubmitChanges raises a ChangeConflictException.
		/// Despite its name, this column is treated as an ordinary value, not a version stamp.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		public int updatestate
		{
			get
			{
				return this._updatestate;
			}
			set
			{
				if ((this._updatestate != value))
				{
					this.SendPropertyChanging();
					this._updatestate = value;
					this.SendPropertyChanged("updatestate");
				}
			}
		}
		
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
				// Every property above follows this same compare, notify, assign, notify sequence.
				// A new column needs its Storage string, field name and event name kept in step
				// the same way.
				if ((this._usescore != value))
				{
					this.SendPropertyChanging();
					this._usescore = value;
					this.SendPropertyChanged("usescore");
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-named args before any field changes. A DataContext tracking
		/// this object listens here to learn that an edit is starting.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the field already holds the new value, carrying the property name, for
		/// binding and other listeners.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work. An override that skips raising the event leaves a
		/// tracking DataContext unaware of edits, and those changes would not be submitted.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The sender is this object, so a listener shared across many orders can tell
				// which one is changing, though not which property.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh args object per call, because each carries its own property name, unlike
				// the single shared instance used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
