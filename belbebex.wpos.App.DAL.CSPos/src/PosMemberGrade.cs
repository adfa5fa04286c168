/*
 * Maps one row of the main.Pos_Member_Grade table to an object that LINQ to SQL can load, track
 * and write back. Every mapped property keeps its value in a private field named in the Storage
 * setting of its Column attribute. Each setter compares the new value with the stored one and only
 * acts when they differ. When they differ, it raises PropertyChanging, writes the field, then
 * raises PropertyChanged with the property name. That sequence lets a change tracker capture the
 * old state before it is overwritten.
 */
namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Mapped as a LINQ to SQL table entity whose identity is the string localid, not the integer
	/// id; the tracker matches rows and builds update and delete statements on that key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Member_Grade")]
	public class PosMemberGrade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// no argument object is allocated per set; listeners therefore cannot tell from it which
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		/// <summary>
		/// Backing fields are the targets of the Storage settings, so rows read from the database
		/// are written straight into them and raise no change events while loading.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<decimal> _discountrate;
		
		private string _gradecode;
		
		private string _gradename;
		
		private int _id;
		
		private bool _isdeleted;
		
		private System.Nullable<bool> _isonlinedefault;
		
		private int _ispackagedisc;
		
		private int _ispromotiondisc;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private string _memo;
		
		private System.Nullable<decimal> _pointsfactor;
		
		private System.Nullable<int> _preferentialpolicy;
		
		private System.Nullable<decimal> _scorerate;
		
		private System.Nullable<int> _scoreusage;
		
		private int _tosavepoints;
		
		private int _usevipprice;

		/// <summary>
		/// Leaves every field at its default: strings null, ints 0, bools false, nullables null.
		/// gradecode and localid are mapped with CanBeNull=false, so a new instance should have
		/// both set before it is inserted.
		/// </summary>
		public PosMemberGrade()
		{
		}
		
		
		/// <summary>
		/// AutoSync.Never means values the database produces on insert or update are not read back
		/// into this object; create and update stamps have to be set in code to be seen here.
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
				// Lifted comparison on a nullable value: null against null counts as equal and
				// raises nothing, while null against any date counts as a change.
				if ((this._createat != value))
				{
					// Raised before the field is written so a listener still sees the old value;
					// doing it after the assignment would let the tracker take its snapshot too
					// late.
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Equality on decimal ignores trailing zeros, so setting 0.90 when 0.9 is stored is not a
		/// change: no events fire and the stored scale stays as it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discountrate", Name="discount_rate", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Strings compare by value with ordinal !=, so null and the empty string count as
		/// different and switching between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gradecode", Name="grade_code", DbType="varchar(4)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string gradecode
		{
			get
			{
				return this._gradecode;
			}
			set
			{
				if ((this._gradecode != value))
				{
					this.SendPropertyChanging();
					this._gradecode = value;
					this.SendPropertyChanged("gradecode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gradename", Name="grade_name", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string gradename
		{
			get
			{
				return this._gradename;
			}
			set
			{
				if ((this._gradename != value))
				{
					this.SendPropertyChanging();
					this._gradename = value;
					this.SendPropertyChanged("gradename");
				}
			}
		}
		
		/// <summary>
		/// Plain integer column with no key or identity flag, so nothing here assigns it
		/// automatically or keeps it unique.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// A one-digit tinyint column is exposed as a non-nullable bool, so a row that holds null
		/// in this column cannot be loaded into this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Nullable bool keeps three states; null is a value of its own, and setting false over
		/// null counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isonlinedefault", Name="is_online_default", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isonlinedefault
		{
			get
			{
				return this._isonlinedefault;
			}
			set
			{
				if ((this._isonlinedefault != value))
				{
					this.SendPropertyChanging();
					this._isonlinedefault = value;
					this.SendPropertyChanged("isonlinedefault");
				}
			}
		}
		
		/// <summary>
		/// Stored as an int rather than a bool, so the setter accepts any integer without a range
		/// check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispackagedisc", Name="is_package_disc", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int ispackagedisc
		{
			get
			{
				return this._ispackagedisc;
			}
			set
			{
				if ((this._ispackagedisc != value))
				{
					this.SendPropertyChanging();
					this._ispackagedisc = value;
					this.SendPropertyChanged("ispackagedisc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispromotiondisc", Name="is_promotion_disc", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int ispromotiondisc
		{
			get
			{
				return this._ispromotiondisc;
			}
			set
			{
				if ((this._ispromotiondisc != value))
				{
					this.SendPropertyChanging();
					this._ispromotiondisc = value;
					this.SendPropertyChanged("ispromotiondisc");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._lastupdateat = value;
					this.SendPropertyChanged("lastupdateat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Primary key of the mapping and the identity LINQ to SQL caches instances by; changing it
		/// on an instance that a DataContext already tracks is rejected when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Uses two decimal places where discountrate and scorerate use three; the setter does not
		/// round, so any extra digits are left for the database to handle.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pointsfactor", Name="points_factor", DbType="decimal(11,2)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> pointsfactor
		{
			get
			{
				return this._pointsfactor;
			}
			set
			{
				if ((this._pointsfactor != value))
				{
					this.SendPropertyChanging();
					this._pointsfactor = value;
					this.SendPropertyChanged("pointsfactor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preferentialpolicy", Name="preferential_policy", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> preferentialpolicy
		{
			get
			{
				return this._preferentialpolicy;
			}
			set
			{
				if ((this._preferentialpolicy != value))
				{
					this.SendPropertyChanging();
					this._preferentialpolicy = value;
					this.SendPropertyChanged("preferentialpolicy");
				}
			}
		}
		
		/// <summary>
		/// Nullable rate stored with three decimal places, compared with decimal equality like
		/// discountrate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scorerate", Name="score_rate", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> scorerate
		{
			get
			{
				return this._scorerate;
			}
			set
			{
				if ((this._scorerate != value))
				{
					this.SendPropertyChanging();
					this._scorerate = value;
					this.SendPropertyChanged("scorerate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scoreusage", Name="score_usage", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> scoreusage
		{
			get
			{
				return this._scoreusage;
			}
			set
			{
				if ((this._scoreusage != value))
				{
					this.SendPropertyChanging();
					this._scoreusage = value;
					this.SendPropertyChanged("scoreusage");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable int defaulting to 0 on a new instance; nothing in the setter limits its
		/// range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tosavepoints", Name="to_save_points", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int tosavepoints
		{
			get
			{
				return this._tosavepoints;
			}
			set
			{
				if ((this._tosavepoints != value))
				{
					this.SendPropertyChanging();
					this._tosavepoints = value;
					this.SendPropertyChanged("tosavepoints");
				}
			}
		}
		
		/// <summary>
		/// Column name is usevip_price, not the underscore pattern of the property name, so raw SQL
		/// or a mapping change has to use it as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usevipprice", Name="usevip_price", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int usevipprice
		{
			get
			{
				return this._usevipprice;
			}
			set
			{
				if ((this._usevipprice != value))
				{
					this.SendPropertyChanging();
					this._usevipprice = value;
					this.SendPropertyChanged("usevipprice");
				}
			}
		}
		
		/// <summary>
		/// Subscribed to by a change tracker such as a LINQ to SQL DataContext to copy original
		/// values before the first edit; with no subscriber the setters only write the field.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work around each change; it always passes the shared
		/// empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// The name passed is the property name, not the column name, for example "lastupdateat"
		/// rather than "last_update_at", which is what data-binding listeners match on.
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
