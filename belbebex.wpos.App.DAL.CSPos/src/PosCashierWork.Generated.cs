// This file was generated with DbLinq codegen (based on http://dblinq.com/). Modify as you see fit.

using System;
using System.ComponentModel;
using System.Data;
using DbLinq.Data.Linq;
using DbLinq.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data.Linq.Provider;
using DbLinq.Linq;
using DbLinq.Vendor;
using System.Diagnostics;
using AutoSync = System.Data.Linq.Mapping.AutoSync;

namespace belbebex.wpos.App.DAL.CSPos
{
    /// <summary>
    /// Maps each instance to one row of main.Pos_CashierWork. Every mapped member carries a
    /// ColumnAttribute whose Storage string must equal the backing field's name and whose Name must
    /// equal the database column. Renaming either side therefore means editing the attribute text
    /// too. Change notification goes through the two events declared near the end, which a change
    /// tracker can subscribe to.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "main.Pos_CashierWork")]
    public class PosCashierWork : INotifyPropertyChanging, INotifyPropertyChanged
    {
    
        /// <summary>
        /// This one shared instance, with an empty property name, is passed on every
        /// PropertyChanging raise. A handler learns that something on this row is about to change,
        /// but never which property, and no arguments are allocated per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    
        /// <summary>
        /// Backs cashiercommit, which is mapped to a text column with no declared length limit.
        /// </summary>
        private string _cashiercommit;
    
        /// <summary>
        /// Nullable, so a database NULL stays distinct from zero. DECIMAL(11,3) keeps three of its
        /// eleven digits after the point, so the largest storable magnitude is 99999999.999, and a
        /// value such as 12.3456 carries more scale than the column holds.
        /// </summary>
        private decimal? _chuzhitotal;
    
        private DateTime? _createat;
    
        /// <summary>
        /// Backs elemeamount, which is kept as varchar(255) text rather than as a number. The same
        /// holds for elemeincome, elemenum and the three meituan fields, so any arithmetic on them
        /// needs the caller to parse the text first.
        /// </summary>
        private string _elemeamount;
    
        private string _elemeincome;
    
        private string _elemenum;
    
        private string _empcode;
    
        /// <summary>
        /// Holds 0 on a new instance. The column is marked as generated by the database, so a real
        /// key value exists only once the database has assigned one.
        /// </summary>
        private int _id;
    
        private string _localid;
    
        private DateTime? _loginat;
    
        private DateTime? _logoutat;
    
        private string _meituanamount;
    
        private string _meituanincome;
    
        private string _meituannum;
    
        /// <summary>
        /// The six money fields from here on share the nullable decimal storage and DECIMAL(11,3)
        /// column type of _chuzhitotal.
        /// </summary>
        private decimal? _moneyck;
    
        private decimal? _moneycsh;
    
        private decimal? _moneydjq;
    
        private decimal? _moneyhyqb;
    
        private decimal? _moneywx;
    
        private decimal? _moneyzfb;
    
        private string _posList;
    
        private decimal? _realityRefundAmount;
    
        private decimal? _refundAmount;
    
        private decimal? _reservationfund;
    
        /// <summary>
        /// A nullable int, so an unset value reads as null rather than 0.
        /// </summary>
        private int? _sReplay;
    
        private string _tePrintRecords;
    
        private string _transferprint;

        /// <summary>
        /// Leaves every field at its default: strings and nullable values are null and id is 0. A
        /// freshly built row therefore has a null empcode and localid, even though those columns
        /// are declared non-nullable.
        /// </summary>
        public PosCashierWork()
        {
        }

        /// <summary>
        /// AutoSync.Never, which every column in this class uses, tells the mapper not to read the
        /// column back after an insert or update. DebuggerNonUserCode makes the debugger step over
        /// these accessors.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cashiercommit", Name = "cashier_commit", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string cashiercommit
        {
            get
            {
                return this._cashiercommit;
            }
            set
            {
                // Assigning an equal value is a no-op that raises no events, so rewriting the same
                // text does not mark the row as changed. String != compares contents, so two
                // separate "abc" instances count as equal, while null and "" count as different
                // and raise both events.
                if ((this._cashiercommit != value))
                {
                    // PropertyChanging is raised before the field changes so a listener can still
                    // read the old value; then the field is assigned, then PropertyChanged is
                    // raised. Swapping these steps would show listeners the new value in both
                    // events.
                    this.SendPropertyChanging();
                    this._cashiercommit = value;
                    this.SendPropertyChanged("cashiercommit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_chuzhitotal", Name = "chuzhi_total", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? chuzhitotal
        {
            get
            {
                return this._chuzhitotal;
            }
            set
            {
                // The lifted decimal? comparison treats null as unequal to any number and compares
                // numbers by value. Going from 1.0 to 1.00 therefore counts as equal and fires
                // nothing, even though the scale differs, while going from null to 0 fires both
                // events.
                if ((this._chuzhitotal != value))
                {
                    this.SendPropertyChanging();
                    this._chuzhitotal = value;
                    this.SendPropertyChanged("chuzhitotal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createat", Name = "create_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public DateTime? createat
        {
            get
            {
                return this._createat;
            }
            set
            {
                // DateTime equality compares ticks only. Replacing a value with one of the same
                // ticks but a different Kind counts as no change and raises no events.
                if ((this._createat != value))
                {
                    this.SendPropertyChanging();
                    this._createat = value;
                    this.SendPropertyChanged("createat");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemeamount", Name = "elemeamount", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string elemeamount
        {
            get
            {
                return this._elemeamount;
            }
            set
            {
                if ((this._elemeamount != value))
                {
                    this.SendPropertyChanging();
                    this._elemeamount = value;
                    this.SendPropertyChanged("elemeamount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemeincome", Name = "elemeincome", DbType = "VARCHAR(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string elemeincome
        {
            get
            {
                return this._elemeincome;
            }
            set
            {
                if ((this._elemeincome != value))
                {
                    this.SendPropertyChanging();
                    this._elemeincome = value;
                    this.SendPropertyChanged("elemeincome");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_elemenum", Name = "elemenum", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string elemenum
        {
            get
            {
                return this._elemenum;
            }
            set
            {
                if ((this._elemenum != value))
                {
                    this.SendPropertyChanging();
                    this._elemenum = value;
                    this.SendPropertyChanged("elemenum");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false is mapping metadata only; the setter below accepts null like any other
        /// string property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_empcode", Name = "emp_code", DbType = "varchar(36)", AutoSync = AutoSync.Never, CanBeNull = false)]
        [DebuggerNonUserCode]
        public string empcode
        {
            get
            {
                return this._empcode;
            }
            set
            {
                if ((this._empcode != value))
                {
                    this.SendPropertyChanging();
                    this._empcode = value;
                    this.SendPropertyChanged("empcode");
                }
            }
        }

        /// <summary>
        /// This is the only primary key in this class and is marked IsDbGenerated, so rows are
        /// identified by this integer rather than by localid. The setter still lets any value be
        /// assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "integer", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
        [DebuggerNonUserCode]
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
        /// Not a key here, unlike in PosConfig, where local_id is the primary key. VARCHAR(36) caps
        /// it at 36 characters, and the setter does not check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never, CanBeNull = false)]
        [DebuggerNonUserCode]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loginat", Name = "login_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public DateTime? loginat
        {
            get
            {
                return this._loginat;
            }
            set
            {
                // loginat and logoutat are independent nullable values. Nothing in this class
                // requires logoutat to be later than loginat or to be set only after it.
                if ((this._loginat != value))
                {
                    this.SendPropertyChanging();
                    this._loginat = value;
                    this.SendPropertyChanged("loginat");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_logoutat", Name = "logout_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public DateTime? logoutat
        {
            get
            {
                return this._logoutat;
            }
            set
            {
                if ((this._logoutat != value))
                {
                    this.SendPropertyChanging();
                    this._logoutat = value;
                    this.SendPropertyChanged("logoutat");
                }
            }
        }

        /// <summary>
        /// Stored as text like elemeamount, so the guard compares strings: "10" and "10.0" count as
        /// different values and raise events, even though they may parse to the same number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituanamount", Name = "meituanamount", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string meituanamount
        {
            get
            {
                return this._meituanamount;
            }
            set
            {
                if ((this._meituanamount != value))
                {
                    this.SendPropertyChanging();
                    this._meituanamount = value;
                    this.SendPropertyChanged("meituanamount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituanincome", Name = "meituanincome", DbType = "VARCHAR(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string meituanincome
        {
            get
            {
                return this._meituanincome;
            }
            set
            {
                if ((this._meituanincome != value))
                {
                    this.SendPropertyChanging();
                    this._meituanincome = value;
                    this.SendPropertyChanged("meituanincome");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_meituannum", Name = "meituannum", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string meituannum
        {
            get
            {
                return this._meituannum;
            }
            set
            {
                if ((this._meituannum != value))
                {
                    this.SendPropertyChanging();
                    this._meituannum = value;
                    this.SendPropertyChanged("meituannum");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyck", Name = "money_ck", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneyck
        {
            get
            {
                return this._moneyck;
            }
            set
            {
                if ((this._moneyck != value))
                {
                    this.SendPropertyChanging();
                    this._moneyck = value;
                    this.SendPropertyChanged("moneyck");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneycsh", Name = "money_csh", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneycsh
        {
            get
            {
                return this._moneycsh;
            }
            set
            {
                if ((this._moneycsh != value))
                {
                    this.SendPropertyChanging();
                    this._moneycsh = value;
                    this.SendPropertyChanged("moneycsh");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneydjq", Name = "money_djq", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneydjq
        {
            get
            {
                return this._moneydjq;
            }
            set
            {
                if ((this._moneydjq != value))
                {
                    this.SendPropertyChanging();
                    this._moneydjq = value;
                    this.SendPropertyChanged("moneydjq");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyhyqb", Name = "money_hyqb", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneyhyqb
        {
            get
            {
                return this._moneyhyqb;
            }
            set
            {
                if ((this._moneyhyqb != value))
                {
                    this.SendPropertyChanging();
                    this._moneyhyqb = value;
                    this.SendPropertyChanged("moneyhyqb");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneywx", Name = "money_wx", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneywx
        {
            get
            {
                return this._moneywx;
            }
            set
            {
                if ((this._moneywx != value))
                {
                    this.SendPropertyChanging();
                    this._moneywx = value;
                    this.SendPropertyChanged("moneywx");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_moneyzfb", Name = "money_zfb", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? moneyzfb
        {
            get
            {
                return this._moneyzfb;
            }
            set
            {
                if ((this._moneyzfb != value))
                {
                    this.SendPropertyChanging();
                    this._moneyzfb = value;
                    this.SendPropertyChanged("moneyzfb");
                }
            }
        }

        /// <summary>
        /// posList, tePrintRecords and transferprint are unbounded text columns. The class stores
        /// whatever string it is given and parses none of them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_posList", Name = "posList", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string posList
        {
            get
            {
                return this._posList;
            }
            set
            {
                if ((this._posList != value))
                {
                    this.SendPropertyChanging();
                    this._posList = value;
                    this.SendPropertyChanged("posList");
                }
            }
        }

        /// <summary>
        /// realityRefundAmount and refundAmount are separate nullable decimals. This class does not
        /// relate them to each other or to the money fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_realityRefundAmount", Name = "realityRefundAmount", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? realityRefundAmount
        {
            get
            {
                return this._realityRefundAmount;
            }
            set
            {
                if ((this._realityRefundAmount != value))
                {
                    this.SendPropertyChanging();
                    this._realityRefundAmount = value;
                    this.SendPropertyChanged("realityRefundAmount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_refundAmount", Name = "refundAmount", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? refundAmount
        {
            get
            {
                return this._refundAmount;
            }
            set
            {
                if ((this._refundAmount != value))
                {
                    this.SendPropertyChanging();
                    this._refundAmount = value;
                    this.SendPropertyChanged("refundAmount");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_reservationfund", Name = "reservation_fund", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public decimal? reservationfund
        {
            get
            {
                return this._reservationfund;
            }
            set
            {
                if ((this._reservationfund != value))
                {
                    this.SendPropertyChanging();
                    this._reservationfund = value;
                    this.SendPropertyChanged("reservationfund");
                }
            }
        }

        /// <summary>
        /// A change between null and 0 counts as a real change here and raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sReplay", Name = "sReplay", DbType = "int", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public int? sReplay
        {
            get
            {
                return this._sReplay;
            }
            set
            {
                if ((this._sReplay != value))
                {
                    this.SendPropertyChanging();
                    this._sReplay = value;
                    this.SendPropertyChanged("sReplay");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tePrintRecords", Name = "tePrintRecords", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string tePrintRecords
        {
            get
            {
                return this._tePrintRecords;
            }
            set
            {
                if ((this._tePrintRecords != value))
                {
                    this.SendPropertyChanging();
                    this._tePrintRecords = value;
                    this.SendPropertyChanged("tePrintRecords");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_transferprint", Name = "transfer_print", DbType = "text", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string transferprint
        {
            get
            {
                return this._transferprint;
            }
            set
            {
                if ((this._transferprint != value))
                {
                    this.SendPropertyChanging();
                    this._transferprint = value;
                    this.SendPropertyChanged("transferprint");
                }
            }
        }

        /// <summary>
        /// Null until a handler subscribes. Only SendPropertyChanging raises it, once per real
        /// change and before the field is written.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised once per real change, after the field is written, and carries the property name
        /// passed in by the setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can add work or suppress notification for every property at once.
        /// The null check skips the call when nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds a new PropertyChangedEventArgs on each call. The name comes from a string literal
        /// in each setter, so renaming a property without editing that literal makes listeners
        /// receive the old name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
