/*
 * Maps one row of the main.Pos_Member table to an object that LINQ to SQL can query, track and
 * write back, with one private field per column and one public property over each field. Every
 * setter follows the same sequence. If the new value equals the stored one, nothing happens.
 * Otherwise it calls an optional partial Changing hook, raises PropertyChanging, stores the value,
 * raises PropertyChanged with the property name, and calls an optional partial Changed hook. The
 * two events are how a DataContext and bound UI learn of edits, so that order matters to change
 * tracking. Rows are identified by localid, the only member mapped as primary key, not by id.
 */
namespace belbebex.wpos.App.DAL.CSPos
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Data;
    using System.Data.Common;
    using System.Data.Linq.SqlClient;
    using System.Diagnostics;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Member")]
    public partial class PosMember : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging
        /// event. Listeners learn that some property of this object is about to change, but not
        /// which one, and no new args object is allocated per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        
        /// <summary>
        /// Each ColumnAttribute names one of these fields as its Storage, so LINQ to SQL writes
        /// query results straight into the fields and skips the setters. Loading a row therefore
        /// raises no events and calls no hooks. The birthday column is kept as free text, not a
        /// date.
        /// </summary>
        private string _birthday;
        
        /// <summary>
        /// Nullable value types mirror columns that may hold no value, with null meaning the column
        /// is empty in the row. This one backs the buy_times column.
        /// </summary>
        private System.Nullable<int> _buytimes;
        
        /// <summary>
        /// Creation time, which nothing in this class fills in; it stays null on a new object until
        /// a caller sets it.
        /// </summary>
        private System.Nullable<System.DateTime> _createat;
        
        /// <summary>
        /// Text up to 20 characters for the create_by column.
        /// </summary>
        private string _createby;
        
        /// <summary>
        /// Up to 50 characters; no format is checked anywhere in this class.
        /// </summary>
        private string _email;
        
        /// <summary>
        /// A plain int because the column is mapped with CanBeNull=false, so a new object holds 0
        /// until assigned.
        /// </summary>
        private int _gradeid;
        
        /// <summary>
        /// Also a plain int starting at 0; it maps to the id column but plays no part in the
        /// object's identity.
        /// </summary>
        private int _id;
        
        /// <summary>
        /// Text up to 20 characters for the id_code column.
        /// </summary>
        private string _idcode;
        
        /// <summary>
        /// Three states, null, false and true, read from a tinyint(1) column.
        /// </summary>
        private System.Nullable<bool> _isdeleted;
        
        /// <summary>
        /// The decimal fields map to DECIMAL(11, 3) columns, which hold at most eight digits before
        /// the point and three after, such as 12345678.123. The setters do not check that range.
        /// </summary>
        private System.Nullable<decimal> _largessscore;
        
        /// <summary>
        /// Last update time, not maintained automatically by anything shown here.
        /// </summary>
        private System.Nullable<System.DateTime> _lastupdateat;
        
        /// <summary>
        /// Text up to 20 characters for last_update_by.
        /// </summary>
        private string _lastupdateby;
        
        /// <summary>
        /// Primary key text of up to 36 characters; null on a new object until assigned.
        /// </summary>
        private string _localid;
        
        /// <summary>
        /// Free text up to 225 characters.
        /// </summary>
        private string _memo;
        
        /// <summary>
        /// Another DECIMAL(11, 3) value, null when the column is empty.
        /// </summary>
        private System.Nullable<decimal> _overscore;
        
        /// <summary>
        /// Text up to 20 characters for the phone1 column.
        /// </summary>
        private string _phone1;
        
        /// <summary>
        /// Registration time, mapped to a column spelled regDate rather than with underscores.
        /// </summary>
        private System.Nullable<System.DateTime> _regDate;
        
        /// <summary>
        /// A single character, matching the VARCHAR(1) column.
        /// </summary>
        private string _regsource;
        
        /// <summary>
        /// Another DECIMAL(11, 3) value for remaining_score.
        /// </summary>
        private System.Nullable<decimal> _remainingscore;
        
        /// <summary>
        /// Stored as a nullable int; the meaning of each number is not fixed in this class.
        /// </summary>
        private System.Nullable<int> _sex;
        
        /// <summary>
        /// Not nullable in the mapping, so a new object starts at 0.
        /// </summary>
        private int _status;
        
        /// <summary>
        /// The sum_consume, sum_feed and sum_score fields below are all DECIMAL(11, 3) and may be
        /// null.
        /// </summary>
        private System.Nullable<decimal> _sumconsume;
        
        private System.Nullable<decimal> _sumfeed;
        
        private System.Nullable<decimal> _sumscore;
        
        /// <summary>
        /// Mapped with CanBeNull=false, yet a new object holds null here until a value is assigned.
        /// </summary>
        private string _vipcode;
        
        /// <summary>
        /// Up to 50 characters for vip_name.
        /// </summary>
        private string _vipname;
        
        /// <summary>
        /// The vip_store and vip_store_total fields are DECIMAL(11, 3) and may be null.
        /// </summary>
        private System.Nullable<decimal> _vipstore;
        
        private System.Nullable<decimal> _vipstoretotal;
        
    #region 可扩展性方法定义
        /// <summary>
        /// A partial method with no implementing declaration is removed from the program together
        /// with every call to it, including evaluation of its arguments. These hooks cost nothing
        /// unless another part of PosMember gives them a body.
        /// </summary>
        partial void OnCreated();
        
        /// <summary>
        /// Each Changed hook runs after the field is stored and PropertyChanged has fired, so it
        /// sees the new value.
        /// </summary>
        partial void OnbirthdayChanged();
        
        /// <summary>
        /// Each Changing hook receives the proposed value while the old one is still stored and
        /// before any event is raised. An implementation that throws here leaves the field and the
        /// listeners untouched.
        /// </summary>
        partial void OnbirthdayChanging(string value);
        
        partial void OnbuytimesChanged();
        
        partial void OnbuytimesChanging(System.Nullable<int> value);
        
        partial void OncreateatChanged();
        
        partial void OncreateatChanging(System.Nullable<System.DateTime> value);
        
        partial void OncreatebyChanged();
        
        partial void OncreatebyChanging(string value);
        
        partial void OnemailChanged();
        
        partial void OnemailChanging(string value);
        
        partial void OngradeidChanged();
        
        partial void OngradeidChanging(int value);
        
        partial void OnidChanged();
        
        partial void OnidChanging(int value);
        
        partial void OnidcodeChanged();
        
        partial void OnidcodeChanging(string value);
        
        partial void OnisdeletedChanged();
        
        partial void OnisdeletedChanging(System.Nullable<bool> value);
        
        partial void OnlargessscoreChanged();
        
        partial void OnlargessscoreChanging(System.Nullable<decimal> value);
        
        partial void OnlastupdateatChanged();
        
        partial void OnlastupdateatChanging(System.Nullable<System.DateTime> value);
        
        partial void OnlastupdatebyChanged();
        
        partial void OnlastupdatebyChanging(string value);
        
        partial void OnlocalidChanged();
        
        partial void OnlocalidChanging(string value);
        
        partial void OnmemoChanged();
        
        partial void OnmemoChanging(string value);
        
        partial void OnoverscoreChanged();
        
        partial void OnoverscoreChanging(System.Nullable<decimal> value);
        
        partial void Onphone1Changed();
        
        partial void Onphone1Changing(string value);
        
        partial void OnregDateChanged();
        
        partial void OnregDateChanging(System.Nullable<System.DateTime> value);
        
        partial void OnregsourceChanged();
        
        partial void OnregsourceChanging(string value);
        
        partial void OnremainingscoreChanged();
        
        partial void OnremainingscoreChanging(System.Nullable<decimal> value);
        
        partial void OnsexChanged();
        
        partial void OnsexChanging(System.Nullable<int> value);
        
        partial void OnstatusChanged();
        
        partial void OnstatusChanging(int value);
        
        partial void OnsumconsumeChanged();
        
        partial void OnsumconsumeChanging(System.Nullable<decimal> value);
        
        partial void OnsumfeedChanged();
        
        partial void OnsumfeedChanging(System.Nullable<decimal> value);
        
        partial void OnsumscoreChanged();
        
        partial void OnsumscoreChanging(System.Nullable<decimal> value);
        
        partial void OnvipcodeChanged();
        
        partial void OnvipcodeChanging(string value);
        
        partial void OnvipnameChanged();
        
        partial void OnvipnameChanging(string value);
        
        partial void OnvipstoreChanged();
        
        partial void OnvipstoreChanging(System.Nullable<decimal> value);
        
        partial void OnvipstoretotalChanged();
        
        partial void OnvipstoretotalChanging(System.Nullable<decimal> value);
    #endregion
        
        /// <summary>
        /// All fields keep their defaults, null for strings and nullables and 0 for ints. OnCreated
        /// is the one hook at construction time. LINQ to SQL also uses this parameterless
        /// constructor when it builds objects from query results.
        /// </summary>
        public PosMember()
        {
            OnCreated();
        }
        
        /// <summary>
        /// Mapped to birthday as VARCHAR(20) text, with no date parsing or validation.
        /// AutoSync.Never means LINQ to SQL does not read the column back after an insert or
        /// update, which holds for every property here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthday", Name="birthday", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string birthday
        {
            get
            {
                return this._birthday;
            }
            set
            {
                // String != compares contents, so assigning equal text, or null over null, raises
                // nothing and leaves the object unmarked as changed.
                if ((this._birthday != value))
                {
                    // The hook runs first so it can inspect or reject the value before any
                    // listener hears of the change.
                    this.OnbirthdayChanging(value);
                    // Raised before the assignment because LINQ to SQL's change tracker uses this
                    // event to copy the object's original values on the first edit. Raised after,
                    // the old value would already be lost.
                    this.SendPropertyChanging();
                    this._birthday = value;
                    // The name must match the property exactly, or bound controls will not refresh
                    // the right member.
                    this.SendPropertyChanged("birthday");
                    this.OnbirthdayChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to buy_times. Nullable != is lifted: null against null compares equal, but null
        /// against 5 does not, so moving between null and a number fires both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buytimes", Name="buy_times", DbType="int", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<int> buytimes
        {
            get
            {
                return this._buytimes;
            }
            set
            {
                if ((this._buytimes != value))
                {
                    this.OnbuytimesChanging(value);
                    this.SendPropertyChanging();
                    this._buytimes = value;
                    this.SendPropertyChanged("buytimes");
                    this.OnbuytimesChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to create_at. Because of AutoSync.Never, a value the database supplies on insert
        /// would not be copied back into the object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        /// Mapped to create_by as text up to 20 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    this.OncreatebyChanging(value);
                    this.SendPropertyChanging();
                    this._createby = value;
                    this.SendPropertyChanged("createby");
                    this.OncreatebyChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to email; the setter accepts any string, including null and empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", Name="email", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.OnemailChanging(value);
                    this.SendPropertyChanging();
                    this._email = value;
                    this.SendPropertyChanged("email");
                    this.OnemailChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to grade_id as not nullable, so an object saved without setting it writes 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gradeid", Name="grade_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int gradeid
        {
            get
            {
                return this._gradeid;
            }
            set
            {
                if ((this._gradeid != value))
                {
                    this.OngradeidChanging(value);
                    this.SendPropertyChanging();
                    this._gradeid = value;
                    this.SendPropertyChanged("gradeid");
                    this.OngradeidChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to id, but not marked IsPrimaryKey. LINQ to SQL does not use it for identity, and
        /// with AutoSync.Never it does not read a generated value back after insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    this.OnidChanging(value);
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                    this.OnidChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to id_code as text up to 20 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idcode", Name="id_code", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string idcode
        {
            get
            {
                return this._idcode;
            }
            set
            {
                if ((this._idcode != value))
                {
                    this.OnidcodeChanging(value);
                    this.SendPropertyChanging();
                    this._idcode = value;
                    this.SendPropertyChanged("idcode");
                    this.OnidcodeChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to is_deleted. Null stays distinct from false, so setting false over null counts
        /// as a change and raises the events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        /// Mapped to largessscore as DECIMAL(11, 3); null when unset.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_largessscore", Name="largessscore", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> largessscore
        {
            get
            {
                return this._largessscore;
            }
            set
            {
                if ((this._largessscore != value))
                {
                    this.OnlargessscoreChanging(value);
                    this.SendPropertyChanging();
                    this._largessscore = value;
                    this.SendPropertyChanged("largessscore");
                    this.OnlargessscoreChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to last_update_at; callers must set it themselves when they edit a row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
        
        /// <summary>
        /// Mapped to last_update_by as text up to 20 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    this.OnlastupdatebyChanging(value);
                    this.SendPropertyChanging();
                    this._lastupdateby = value;
                    this.SendPropertyChanged("lastupdateby");
                    this.OnlastupdatebyChanged();
                }
            }
        }
        
        /// <summary>
        /// The only member marked IsPrimaryKey. LINQ to SQL uses this string to match query results
        /// to tracked objects and to target rows in updates and deletes. It does not accept a key
        /// change on an object already attached to a DataContext.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    // Runs before the key changes; an implementation that throws keeps the current
                    // key in place.
                    this.OnlocalidChanging(value);
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                    this.OnlocalidChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to memo with a 225-character column limit that the setter does not enforce.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(225)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    this.OnmemoChanging(value);
                    this.SendPropertyChanging();
                    this._memo = value;
                    this.SendPropertyChanged("memo");
                    this.OnmemoChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to overscore as DECIMAL(11, 3).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_overscore", Name="overscore", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> overscore
        {
            get
            {
                return this._overscore;
            }
            set
            {
                if ((this._overscore != value))
                {
                    this.OnoverscoreChanging(value);
                    this.SendPropertyChanging();
                    this._overscore = value;
                    this.SendPropertyChanged("overscore");
                    this.OnoverscoreChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to phone1 as text up to 20 characters, with no format check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone1", Name="phone1", DbType="varchar(20)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string phone1
        {
            get
            {
                return this._phone1;
            }
            set
            {
                if ((this._phone1 != value))
                {
                    this.Onphone1Changing(value);
                    this.SendPropertyChanging();
                    this._phone1 = value;
                    this.SendPropertyChanged("phone1");
                    this.Onphone1Changed();
                }
            }
        }
        
        /// <summary>
        /// The column is named regDate exactly as written, unlike the underscore names used for the
        /// other columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regDate", Name="regDate", DbType="DATETIME", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<System.DateTime> regDate
        {
            get
            {
                return this._regDate;
            }
            set
            {
                if ((this._regDate != value))
                {
                    this.OnregDateChanging(value);
                    this.SendPropertyChanging();
                    this._regDate = value;
                    this.SendPropertyChanged("regDate");
                    this.OnregDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to reg_source, a one-character column. Longer strings are accepted by the setter
        /// and left for the database to handle.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regsource", Name="reg_source", DbType="VARCHAR(1)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string regsource
        {
            get
            {
                return this._regsource;
            }
            set
            {
                if ((this._regsource != value))
                {
                    this.OnregsourceChanging(value);
                    this.SendPropertyChanging();
                    this._regsource = value;
                    this.SendPropertyChanged("regsource");
                    this.OnregsourceChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to remaining_score as DECIMAL(11, 3).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remainingscore", Name="remaining_score", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> remainingscore
        {
            get
            {
                return this._remainingscore;
            }
            set
            {
                if ((this._remainingscore != value))
                {
                    this.OnremainingscoreChanging(value);
                    this.SendPropertyChanging();
                    this._remainingscore = value;
                    this.SendPropertyChanged("remainingscore");
                    this.OnremainingscoreChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to sex as a nullable INT column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sex", Name="sex", DbType="INT", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<int> sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                if ((this._sex != value))
                {
                    this.OnsexChanging(value);
                    this.SendPropertyChanging();
                    this._sex = value;
                    this.SendPropertyChanged("sex");
                    this.OnsexChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to status as not nullable; a new object carries 0 unless a value is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int status
        {
            get
            {
                return this._status;
            }
            set
            {
                if ((this._status != value))
                {
                    this.OnstatusChanging(value);
                    this.SendPropertyChanging();
                    this._status = value;
                    this.SendPropertyChanged("status");
                    this.OnstatusChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to sum_consume as DECIMAL(11, 3). No other property in this class updates it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumconsume", Name="sum_consume", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> sumconsume
        {
            get
            {
                return this._sumconsume;
            }
            set
            {
                if ((this._sumconsume != value))
                {
                    this.OnsumconsumeChanging(value);
                    this.SendPropertyChanging();
                    this._sumconsume = value;
                    this.SendPropertyChanged("sumconsume");
                    this.OnsumconsumeChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to sum_feed as DECIMAL(11, 3).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumfeed", Name="sum_feed", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> sumfeed
        {
            get
            {
                return this._sumfeed;
            }
            set
            {
                if ((this._sumfeed != value))
                {
                    this.OnsumfeedChanging(value);
                    this.SendPropertyChanging();
                    this._sumfeed = value;
                    this.SendPropertyChanged("sumfeed");
                    this.OnsumfeedChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to sum_score as DECIMAL(11, 3).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumscore", Name="sum_score", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> sumscore
        {
            get
            {
                return this._sumscore;
            }
            set
            {
                if ((this._sumscore != value))
                {
                    this.OnsumscoreChanging(value);
                    this.SendPropertyChanging();
                    this._sumscore = value;
                    this.SendPropertyChanged("sumscore");
                    this.OnsumscoreChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to vip_code with up to 13 characters and declared not nullable. The setter itself
        /// does not reject null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipcode", Name="vip_code", DbType="VARCHAR(13)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string vipcode
        {
            get
            {
                return this._vipcode;
            }
            set
            {
                if ((this._vipcode != value))
                {
                    this.OnvipcodeChanging(value);
                    this.SendPropertyChanging();
                    this._vipcode = value;
                    this.SendPropertyChanged("vipcode");
                    this.OnvipcodeChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to vip_name as text up to 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipname", Name="vip_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string vipname
        {
            get
            {
                return this._vipname;
            }
            set
            {
                if ((this._vipname != value))
                {
                    this.OnvipnameChanging(value);
                    this.SendPropertyChanging();
                    this._vipname = value;
                    this.SendPropertyChanged("vipname");
                    this.OnvipnameChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to vip_store as DECIMAL(11, 3).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipstore", Name="vip_store", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> vipstore
        {
            get
            {
                return this._vipstore;
            }
            set
            {
                if ((this._vipstore != value))
                {
                    this.OnvipstoreChanging(value);
                    this.SendPropertyChanging();
                    this._vipstore = value;
                    this.SendPropertyChanged("vipstore");
                    this.OnvipstoreChanged();
                }
            }
        }
        
        /// <summary>
        /// Mapped to vip_store_total as DECIMAL(11, 3). Nothing here keeps it consistent with
        /// vipstore.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipstoretotal", Name="vip_store_total", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.Nullable<decimal> vipstoretotal
        {
            get
            {
                return this._vipstoretotal;
            }
            set
            {
                if ((this._vipstoretotal != value))
                {
                    this.OnvipstoretotalChanging(value);
                    this.SendPropertyChanging();
                    this._vipstoretotal = value;
                    this.SendPropertyChanged("vipstoretotal");
                    this.OnvipstoretotalChanged();
                }
            }
        }
        
        /// <summary>
        /// A DataContext that tracks this object listens here to learn, before each edit, that its
        /// original values must be preserved.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Raised after each stored change with the property name, for data binding and other
        /// observers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a subclass can alter how notices go out. With no handler attached, as on an
        /// object no DataContext tracks, it does nothing beyond the null check.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing notice, this builds new args on each call so listeners receive the
        /// name of the property that changed.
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
