/*
 * Maps one row of the main.Pos_Employee table to a LINQ to SQL entity that reports its own
 * changes. Each mapped column has a private backing field named by the Storage setting of its
 * Column attribute, so LINQ to SQL can fill fields directly when loading rows, while application
 * code assigns through the property setters. Every setter compares the old and new values, raises
 * PropertyChanging, stores the value, and then raises PropertyChanged with the property's name.
 * Assigning an equal value raises nothing. Rows are keyed by the local_id string, not by the
 * integer id.
 */
#pragma warning disable 1591

namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;


	/// <summary>
	/// LINQ to SQL uses this name as written when it generates SQL, schema prefix included.
	/// </summary>
	[Table(Name="main.Pos_Employee")]
	public class PosEmployee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every object and every setter, so no allocation happens per
		/// assignment. The changing event carries an empty property name, so listeners learn only
		/// that some change is coming, not which property it affects.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		
		/// <summary>
		/// Nullable fields start as null. Plain int fields such as _branchid and _id start at 0
		/// until they are assigned or loaded.
		/// </summary>
		private System.Nullable<System.DateTime> _birthday;
		
		private int _branchid;
		
		private string _code;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<decimal> _discountamount;
		
		private System.Nullable<decimal> _discountrate;
		
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		/// <summary>
		/// This key field starts null even though its column is mapped with CanBeNull=false.
		/// </summary>
		private string _localid;
		
		private string _loginname;
		
		private string _memo;
		
		private string _name;
		
		private string _orgLoginType;
		
		private string _passwordforlocal;
		
		private string _phone;
		
		private System.Nullable<int> _roleid;
		
		private string _rolename;
		
		private System.Nullable<bool> _sex;
		
		private System.Nullable<bool> _state;

   		private System.Nullable<int> _userid;

    	

    	/// <summary>
    	/// Leaves every field at its default. No events fire during construction because nothing is
    	/// assigned through the setters.
    	/// </summary>
    	public PosEmployee()
		{
		}

        /// <summary>
        /// With AutoSync.Never, which every column here uses, LINQ to SQL does not read values back
        /// after an insert or update. Database defaults or generated values therefore do not appear
        /// on this object until it is queried again.
        /// </summary>
        [DebuggerNonUserCode()]
        [Column(Storage="_birthday", Name="birthday", DbType="datetime", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal and raises
				// nothing, while null against a date, or a date against null, counts as a change.
				if ((this._birthday != value))
				{
					// Changing fires before the field is overwritten, so a change tracker
					// listening here can still capture the old value.
					this.SendPropertyChanging();
					this._birthday = value;
					// The string must match the property name exactly, since binding listeners
					// match on it; a typo would silently stop updates for this property.
					this.SendPropertyChanged("birthday");
				}
			}
		}
		
		/// <summary>
		/// Because branch_id is non-null and backed by a plain int, an object whose value was never
		/// assigned carries 0 rather than NULL.
		/// </summary>
		[Column(Storage="_branchid", Name="branch_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int branchid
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

        [DebuggerNonUserCode()]
        [Column(Storage="_code", Name="code", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string that is a
				// different instance raises no events.
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_createat", Name="create_at", DbType="datetime\r\n", AutoSync=AutoSync.Never)]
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
		
		[DebuggerNonUserCode()]
		[Column(Storage="_createby", Name="create_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// The column type decimal(11,3) sets the stored precision; the C# decimal is not rounded
		/// in this setter.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_discountamount", Name="discount_amount", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> discountamount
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
		
		[Column(Storage="_discountrate", Name="discount_rate", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discountrate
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
		
		/// <summary>
		/// id is an ordinary column here, not the key. Identity tracking relies on localid, so two
		/// objects with the same id but different localid values are separate entities.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="Integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
        /// A nullable bool gives three states: true, false, and not set. Only a real transition
        /// between them raises events.
        /// </summary>
        [Column(Storage = "_isdeleted", Name = "is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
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
		
		[DebuggerNonUserCode()]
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
		
		[DebuggerNonUserCode()]
		[Column(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
		/// This is the only IsPrimaryKey column, so LINQ to SQL uses it to match loaded rows to
		/// cached objects and to target updates and deletes. Changing it on a tracked object
		/// changes the row it refers to.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// Mapped non-null and limited to 30 characters by its column type; the setter itself
		/// checks neither.
		/// </summary>
		[Column(Storage="_loginname", Name="login_name", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string loginname
		{
			get
			{
				return this._loginname;
			}
			set
			{
				if ((this._loginname != value))
				{
					this.SendPropertyChanging();
					this._loginname = value;
					this.SendPropertyChanged("loginname");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		public string memo
		{
			get
			{
				return this._memo;
			}
			set
			{
				if ((this._memo != value))
				{
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_name", Name="name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
	    }
		
		/// <summary>
		/// Unlike the others, this property and its column both use the mixed-case name
		/// OrgLoginType, and the name sent with PropertyChanged matches the property rather than
		/// the field.
		/// </summary>
		[DebuggerNonUserCode()]
		[Column(Storage="_orgLoginType", Name="OrgLoginType", DbType="CHAR(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public string OrgLoginType
		{
			get
			{
				return this._orgLoginType;
			}
			set
			{
				if ((this._orgLoginType != value))
				{
					this.SendPropertyChanging();
					this._orgLoginType = value;
					this.SendPropertyChanged("OrgLoginType");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_passwordforlocal", Name="password_for_local", DbType="varchar(50)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public string passwordforlocal
		{
			get
			{
				return this._passwordforlocal;
			}
			set
			{
				if ((this._passwordforlocal != value))
				{
					this.SendPropertyChanging();
					this._passwordforlocal = value;
					this.SendPropertyChanged("passwordforlocal");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_phone", Name="phone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
				}
			}
		}
		
		[Column(Storage="_roleid", Name="role_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> roleid
		{
			get
			{
				return this._roleid;
			}
			set
			{
				if ((this._roleid != value))
				{
					this.SendPropertyChanging();
					this._roleid = value;
					this.SendPropertyChanged("roleid");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_rolename", Name="role_name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		public string rolename
		{
			get
			{
				return this._rolename;
			}
			set
			{
				if ((this._rolename != value))
				{
					this.SendPropertyChanging();
					this._rolename = value;
					this.SendPropertyChanged("rolename");
				}
			}
		}
		
		/// <summary>
		/// Stored as tinyint(1) and exposed as a nullable bool, like isdeleted and state.
		/// </summary>
		[Column(Storage="_sex", Name="sex", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> sex
		{
			get
			{
				return this._sex;
			}
			set
			{
				if ((this._sex != value))
				{
					this.SendPropertyChanging();
					this._sex = value;
					this.SendPropertyChanged("sex");
				}
			}
		}
		
		[DebuggerNonUserCode()]
		[Column(Storage="_state", Name="state", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		public System.Nullable<bool> state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}

        [Column(Storage = "_userid", Name = "user_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this.SendPropertyChanging();
					this._userid = value;
					this.SendPropertyChanged("userid");
				}
			}
		}
		
		/// <summary>
		/// Raised through SendPropertyChanging before each assignment that changes a value. It has
		/// no subscribers by default.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Every setter routes through this method, so overriding it in a subclass affects
		/// notifications for every property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The null check skips the call when no handler is attached, avoiding a
			// NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args are allocated per call because, unlike the changing event, the name differs for
		/// each property.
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
