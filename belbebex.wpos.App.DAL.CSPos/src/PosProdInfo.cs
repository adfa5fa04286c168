/*
 * Maps one row of the main.Pos_Prod_Info table to a LINQ to SQL entity whose nullable fields hold
 * order, payment, seating and audit values for a point-of-sale record. Every property setter
 * follows the same path: it compares the incoming value with its backing field, and only when they
 * differ raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property's name. The Column attributes name those backing fields as Storage, so rows loaded by a
 * DataContext fill the fields directly without firing either notification. The two protected Send
 * methods are the single channel every setter reports through, so overriding them changes
 * notification for all columns at once.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The table mapping comes entirely from attributes, and id is the only column marked as
	/// primary key, so identity tracking and updates key on that one string.
	/// </summary>
	[Table(Name="main.Pos_Prod_Info")]
	public class PosProdInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
		/// <summary>
		/// Shared by every PropertyChanging raise, so setting a property allocates no new args for
		/// it; its property name is empty, which means a Changing listener cannot tell which column
		/// is about to change and must wait for PropertyChanged to learn that.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// All backing fields start null after construction; the nullable value types let a missing
		/// database value stay distinct from 0, false or DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _allocationdate;
		
		private System.Nullable<int> _amount;
		
		private System.Nullable<System.DateTime> _appointmentdate;

		private System.Nullable<int> _branchid;

		private System.Nullable<int> _cashier;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;

		private System.Nullable<int> _createscore;

		private System.Nullable<int> _eatpeople;

		private System.Nullable<int> _eatstatus;
		
		/// <summary>
		/// Holds the primary key, declared as a 36-character column, and unlike every other column
		/// it is mapped with CanBeNull=false.
		/// </summary>
		private string _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<bool> _isfreeofcharge;
		
		private System.Nullable<bool> _isrefund;
		
		private System.Nullable<bool> _isuseprivilege;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;

		private System.Nullable<int> _memberinfoid;
		
		private string _ordercode;

		private System.Nullable<int> _ordermode;
		
		private System.Nullable<int> _orderstatus;
		
		private System.Nullable<System.DateTime> _payat;
		
		private System.Nullable<int> _paystatus;
		
		private string _poscode;

		/// <summary>
		/// This and _totalamount map to decimal(11,3) columns: 11 digits in all with 3 after the
		/// point, so the largest value the column can hold is 99999999.999.
		/// </summary>
		private System.Nullable<decimal> _receivedamount;
		
		private string _remark;
		
		private System.Nullable<System.DateTime> _tableopenat;

		private System.Nullable<int> _tenantid;

		private System.Nullable<decimal> _totalamount;
		
		private System.Nullable<int> _usescore;

        /// <summary>
        /// Leaves every field null and attaches no listeners; id in particular stays null until
        /// assigned, even though its column is declared not nullable.
        /// </summary>
        public PosProdInfo()
		{
		}

		/// <summary>
		/// DebuggerNonUserCode makes the debugger step over this accessor when Just My Code is on;
		/// AutoSync.Never means the value is not read back from the database after an insert or
		/// update, so the field keeps whatever was last set here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_allocationdate", Name="allocation_date", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> allocationdate
		{
			get
			{
				return this._allocationdate;
			}
			set
			{
				// Lifted != on Nullable<DateTime>: null against null counts as equal and raises
				// nothing, while null against a date, or two different dates, raises both events,
				// so reassigning the current value never shows up as an edit.
				if ((this._allocationdate != value))
				{
					// Changing must fire before the field is overwritten; a DataContext listening
					// here can copy the original values at this point, and reversing the order
					// would let it record the new value as the original.
					this.SendPropertyChanging();
					this._allocationdate = value;
					// The string must match the property name exactly; renaming the property
					// without updating this literal would leave bound listeners waiting for a name
					// that never arrives.
					this.SendPropertyChanged("allocationdate");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_amount", Name="amount", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// Example: changing amount from null to 3 raises Changing, stores 3, then raises
				// Changed with "amount"; setting 3 a second time fails this test and does nothing.
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_appointmentdate", Name="appointment_date", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> appointmentdate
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_branchid", Name="branch_id", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_cashier", Name="cashier", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> cashier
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_createby", Name="create_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal but distinct
				// string instance raises no events; the varchar(50) length comes only from the
				// column declaration, and the setter itself does not check it.
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_createscore", Name="create_score", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_eatpeople", Name="eat_people", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_eatstatus", Name="eat_status", DbType="int", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// IsPrimaryKey makes this the entity's identity for the DataContext, and LINQ to SQL does
		/// not allow the key of a tracked entity to change, so id is set before the entity is
		/// attached or inserted.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// These booleans are stored in TINYINT(1) columns; null remains a third state apart from
		/// true and false, so a test such as isdeleted == true treats a null row as not deleted.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_isfreeofcharge", Name="is_free_of_charge", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_isrefund", Name="is_refund", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_isuseprivilege", Name="is_use_privilege", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(50)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_memberinfoid", Name="member_info_id", DbType="int", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// char(20) is a fixed-width column, so a database may return a shorter code padded with
		/// trailing spaces, and the != test below would then see the padded and unpadded forms as
		/// different values.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_ordercode", Name="order_code", DbType="char(20)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_ordermode", Name="order_mode", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_orderstatus", Name="order_status", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_payat", Name="pay_at", DbType="datetime", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_paystatus", Name="pay_status", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_poscode", Name="pos_code", DbType="char(20)", AutoSync=AutoSync.Never)]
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
		/// Decimal equality ignores trailing zeros, so 1.5 and 1.500 compare equal and raise
		/// nothing, even though the column keeps three decimal places.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_receivedamount", Name="received_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_remark", Name="remark", DbType="varchar(200)", AutoSync=AutoSync.Never)]
		public string remark
		{
			get
			{
				return this._remark;
			}
			set
			{
				// null and the empty string differ under !=, so switching a remark between them
				// raises both events even though neither carries any text.
				if ((this._remark != value))
				{
					this.SendPropertyChanging();
					this._remark = value;
					this.SendPropertyChanged("remark");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_tableopenat", Name="table_open_at", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> tableopenat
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_tenantid", Name="tenant_id", DbType="int", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_totalamount", Name="total_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> totalamount
		{
			get
			{
				return this._totalamount;
			}
			set
			{
				// No relation between totalamount and receivedamount is enforced here; each setter
				// stores its own value independently of the other.
				if ((this._totalamount != value))
				{
					this.SendPropertyChanging();
					this._totalamount = value;
					this.SendPropertyChanged("totalamount");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[Column(Storage="_usescore", Name="use_score", DbType="int", AutoSync=AutoSync.Never)]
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
		/// Raised with the shared empty-name args just before any column's field is overwritten.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column's field has been overwritten, carrying that column's property
		/// name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Virtual so a derived entity can add behaviour; the null check skips the raise when
		/// nothing is subscribed, which is the state right after construction.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Builds a new args object on every call because each carries a different property name,
		/// unlike the single shared args used for PropertyChanging.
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
