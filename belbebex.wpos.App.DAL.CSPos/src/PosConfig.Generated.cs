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
    /// Maps each instance to one row of main.Pos_Config. It uses the same pattern of backing
    /// fields, guarded setters and two events as PosCashierWork, but is keyed by the text local_id
    /// instead of an integer.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "main.Pos_Config")]
    public class PosConfig : INotifyPropertyChanging, INotifyPropertyChanged
    {
    
        /// <summary>
        /// Shared by every PropertyChanging raise, so handlers are not told which property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
    
        /// <summary>
        /// Backs config, a TEXT column. The string is held exactly as given, and nothing here
        /// parses it.
        /// </summary>
        private string _config;
    
        private DateTime? _createat;
    
        private string _createby;
    
        /// <summary>
        /// A plain int that starts at 0. Unlike PosCashierWork.id, it is neither a key nor
        /// generated by the database, so its value comes only from what is loaded or assigned.
        /// </summary>
        private int _id;
    
        /// <summary>
        /// Nullable bools give three states, so unset (null) stays distinct from false. Both this
        /// field and _isdirty map to TINYINT(1) columns.
        /// </summary>
        private bool? _isdeleted;
    
        private bool? _isdirty;
    
        private DateTime? _lastupdateat;
    
        private string _lastupdateby;
    
        private string _localid;
    
        private string _packagename;
    
        private string _posconfgversion;

        /// <summary>
        /// Every field starts at its default, so localid, the primary key, stays null until it is
        /// assigned.
        /// </summary>
        public PosConfig()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_config", Name = "config", DbType = "TEXT", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string config
        {
            get
            {
                return this._config;
            }
            set
            {
                if ((this._config != value))
                {
                    this.SendPropertyChanging();
                    this._config = value;
                    this.SendPropertyChanged("config");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createat", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public DateTime? createat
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_createby", Name = "create_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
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
        /// CanBeNull = false agrees with the non-nullable int type, so this property can never hold
        /// null on the C# side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", Name = "id", DbType = "INT", AutoSync = AutoSync.Never, CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isdeleted", Name = "is_deleted", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public bool? isdeleted
        {
            get
            {
                return this._isdeleted;
            }
            set
            {
                // In the bool? comparison, null != false is true, so moving from unset to false
                // raises both events, while false to false raises none.
                if ((this._isdeleted != value))
                {
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isdirty", Name = "is_dirty", DbType = "TINYINT(1)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public bool? isdirty
        {
            get
            {
                return this._isdirty;
            }
            set
            {
                if ((this._isdirty != value))
                {
                    this.SendPropertyChanging();
                    this._isdirty = value;
                    this.SendPropertyChanged("isdirty");
                }
            }
        }

        /// <summary>
        /// No setter in this class updates lastupdateat or lastupdateby when another property
        /// changes, so callers must set them themselves.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lastupdateat", Name = "last_update_at", DbType = "DATETIME", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public DateTime? lastupdateat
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lastupdateby", Name = "last_update_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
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
        /// The sole primary key: a string of at most 36 characters that is declared non-null. The
        /// setter compares by content, so assigning an equal string is ignored and raises no
        /// events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_packagename", Name = "package_name", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string packagename
        {
            get
            {
                return this._packagename;
            }
            set
            {
                if ((this._packagename != value))
                {
                    this.SendPropertyChanging();
                    this._packagename = value;
                    this.SendPropertyChanged("packagename");
                }
            }
        }

        /// <summary>
        /// Held as VARCHAR(20) text, so the setter compares versions as strings: "1.0" and "1.00"
        /// count as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_posconfgversion", Name = "pos_confg_version", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
        [DebuggerNonUserCode]
        public string posconfgversion
        {
            get
            {
                return this._posconfgversion;
            }
            set
            {
                if ((this._posconfgversion != value))
                {
                    this.SendPropertyChanging();
                    this._posconfgversion = value;
                    this.SendPropertyChanged("posconfgversion");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can intercept notification for every property. Nothing is raised
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each setter passes its own property-name literal here, so renaming a property means
        /// updating that literal too, or listeners will see the old name.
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
