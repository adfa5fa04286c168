/*
 * Maps one row of the main.Package table to an object through LINQ to SQL attributes, and reports
 * every property change through INotifyPropertyChanging and INotifyPropertyChanged. The primary
 * key is the string local_id; id is a plain column. Property names drop the underscores of their
 * columns (createat for create_at), the partial hooks keep the column spelling
 * (Oncreate_atChanging), and PropertyChanged carries the property name. Each setter skips equal
 * values, then calls the Changing hook, raises PropertyChanging, stores, raises PropertyChanged
 * and calls the Changed hook; rows loaded by LINQ to SQL go straight into the Storage fields
 * without events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// 大酒店套餐信息
	/// </summary>
	[Table(Name="main.Package")]
	public partial class Package : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared empty-name args reused for every PropertyChanging raise, as in OrganSet; the args
		/// name no property, so a listener cannot tell which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private string _barCode;
		
		/// <summary>
		/// Non-nullable DateTime fields: a new Package holds DateTime.MinValue in createat,
		/// lastsyncat and lastupdateat until they are set, and nothing in this class fills them in,
		/// even though their columns are marked CanBeNull = false.
		/// </summary>
		private System.DateTime _createat;
		
		private string _createby;
		
		private int _id;
		
		private string _imagename;
		
		/// <summary>
		/// isdeleted and isdirty are plain bools mapped to TINYINT(1) columns; both start false on
		/// a new object, and no code in this class sets either of them.
		/// </summary>
		private bool _isdeleted;
		
		private bool _isdirty;
		
		/// <summary>
		/// Flag columns such as isDsc, isHere, isTake and isTakeout are CHAR(1) strings rather than
		/// bools; their codes appear only in the summaries below, and the setters accept any
		/// string, including null.
		/// </summary>
		private string _isDsc;
		
		private string _isHere;
		
		private string _isOrder;
		
		private string _isScore;
		
		private string _isTake;
		
		private string _isTakeout;
		
		private System.DateTime _lastsyncat;
		
		private System.DateTime _lastupdateat;
		
		private string _lastupdateby;
		
		/// <summary>
		/// Backing field of the string primary key; no attribute marks it as generated, and it
		/// starts null until assigned.
		/// </summary>
		private string _localid;
		
		private string _mnemonic;
		
		/// <summary>
		/// Non-nullable decimal mapped to DECIMAL with no precision given; it starts at 0.
		/// </summary>
		private decimal _neworderid;
		
		private int _orderid;
		
		private string _packagecode;
		
		private string _packagename;
		
		private int _packagestatus;
		
		private string _parentlocalid;
		
		/// <summary>
		/// Price fields are non-nullable decimals that start at 0 and map to DECIMAL(11,3); the
		/// setters do not round, so 1.2345 stays 1.2345 in the field.
		/// </summary>
		private decimal _saleprice;
		
		private decimal _takeoutprice;
		
		private decimal _totalprice;
		
		/// <summary>
		/// The two VIP prices are the only nullable numbers in this class: null means no value and
		/// is distinct from 0.
		/// </summary>
		private System.Nullable<decimal> _vipprice;
		
		private System.Nullable<decimal> _vipPrice2;
		
		private string _webimagename;
		
    #region 可扩展性方法定义
		/// <summary>
		/// Hook names follow the column names, underscores included, not the property names, so an
		/// implementing part must use these spellings, for example Onsale_priceChanging for the
		/// saleprice property.
		/// </summary>
		partial void OnCreated();
		partial void OnbarCodeChanging(string value);
		partial void OnbarCodeChanged();
		partial void Oncreate_atChanging(System.DateTime value);
		partial void Oncreate_atChanged();
		partial void Oncreate_byChanging(string value);
		partial void Oncreate_byChanged();
		partial void OnidChanging(int value);
		partial void OnidChanged();
		partial void OnimagenameChanging(string value);
		partial void OnimagenameChanged();
		partial void Onis_deletedChanging(bool value);
		partial void Onis_deletedChanged();
		partial void Onis_dirtyChanging(bool value);
		partial void Onis_dirtyChanged();
		partial void OnisDscChanging(string value);
		partial void OnisDscChanged();
		partial void OnisHereChanging(string value);
		partial void OnisHereChanged();
		partial void OnisOrderChanging(string value);
		partial void OnisOrderChanged();
		partial void OnisScoreChanging(string value);
		partial void OnisScoreChanged();
		partial void OnisTakeChanging(string value);
		partial void OnisTakeChanged();
		partial void OnisTakeoutChanging(string value);
		partial void OnisTakeoutChanged();
		partial void Onlast_sync_atChanging(System.DateTime value);
		partial void Onlast_sync_atChanged();
		partial void Onlast_update_atChanging(System.DateTime value);
		partial void Onlast_update_atChanged();
		partial void Onlast_update_byChanging(string value);
		partial void Onlast_update_byChanged();
		partial void Onlocal_idChanging(string value);
		partial void Onlocal_idChanged();
		partial void OnmnemonicChanging(string value);
		partial void OnmnemonicChanged();
		partial void Onnew_order_idChanging(decimal value);
		partial void Onnew_order_idChanged();
		partial void Onorder_idChanging(int value);
		partial void Onorder_idChanged();
		partial void Onpackage_codeChanging(string value);
		partial void Onpackage_codeChanged();
		partial void Onpackage_nameChanging(string value);
		partial void Onpackage_nameChanged();
		partial void Onpackage_statusChanging(int value);
		partial void Onpackage_statusChanged();
		partial void Onparent_local_idChanging(string value);
		partial void Onparent_local_idChanged();
		partial void Onsale_priceChanging(decimal value);
		partial void Onsale_priceChanged();
		partial void Ontakeout_priceChanging(decimal value);
		partial void Ontakeout_priceChanged();
		partial void Ontotal_priceChanging(decimal value);
		partial void Ontotal_priceChanged();
		partial void Onvip_priceChanging(System.Nullable<decimal> value);
		partial void Onvip_priceChanged();
		partial void OnvipPrice2Changing(System.Nullable<decimal> value);
		partial void OnvipPrice2Changed();
		partial void OnwebimagenameChanging(string value);
		partial void OnwebimagenameChanged();
    #endregion

		/// <summary>
		/// Only OnCreated runs; strings stay null, even those marked CanBeNull = false such as
		/// packagecode, mnemonic and localid, while numbers stay 0, flags false and dates
		/// DateTime.MinValue until assigned.
		/// </summary>
		public Package()
		{
			OnCreated();
		}

#region 属性
        /// <summary>
		/// 条码
		/// </summary>
		[Column(Storage = "_barCode", Name = "barCode", DbType = "char(13)", AutoSync = AutoSync.Never)]
		public string barCode
		{
			get
			{
				return this._barCode;
			}
            // The char(13) length is not checked, so a 12- or 14-character code is stored as
            // given.
            set
            {
                if ((this._barCode != value))
                {
                    this.OnbarCodeChanging(value);
                    this.SendPropertyChanging();
                    this._barCode = value;
                    this.SendPropertyChanged("barCode");
                    this.OnbarCodeChanged();
                }
            }
		}
		
		/// <summary>
		/// 创建时间
		/// </summary>
		[Column(Storage = "_createat", Name = "create_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
		public System.DateTime createat
		{
			get
			{
				return this._createat;
			}
            set
            {
                // DateTime != compares ticks and ignores Kind, so assigning the same instant with
                // a different Kind raises nothing and keeps the old Kind in the field.
                if ((this._createat != value))
                {
                    this.Oncreate_atChanging(value);
                    this.SendPropertyChanging();
                    this._createat = value;
                    // The event carries "createat", the property name, not the column name
                    // create_at, so a listener that maps names to columns has to translate them.
                    this.SendPropertyChanged("createat");
                    this.Oncreate_atChanged();
                }
            }
		}
		
		/// <summary>
		/// 创建人
		/// </summary>
		[Column(Storage = "_createby", Name = "create_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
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
                    this.Oncreate_byChanging(value);
                    this.SendPropertyChanging();
                    this._createby = value;
                    this.SendPropertyChanged("createby");
                    this.Oncreate_byChanged();
                }
            }
		}
		
		/// <summary>
		/// 自增长ID
		/// </summary>
		[Column(Storage = "_id", Name = "id", DbType = "INTEGER", AutoSync = AutoSync.Never, CanBeNull = false)]
		public int id
		{
			get
			{
				return this._id;
			}
            // id is mapped as a plain INTEGER column with no key or generation attribute, so LINQ
            // to SQL treats it as ordinary data holding whatever value it was given, 0 on a new
            // object.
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
		/// 图片名称
		/// </summary>
		[Column(Storage = "_imagename", Name = "imagename", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string imagename
		{
			get
			{
				return this._imagename;
			}
            set
            {
                if ((this._imagename != value))
                {
                    this.OnimagenameChanging(value);
                    this.SendPropertyChanging();
                    this._imagename = value;
                    this.SendPropertyChanged("imagename");
                    this.OnimagenameChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否已删除
		/// </summary>
		[Column(Storage = "_isdeleted", Name = "is_deleted", DbType = "TINYINT(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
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
                    this.Onis_deletedChanging(value);
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                    this.Onis_deletedChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否已改变数据
		/// </summary>
		[Column(Storage = "_isdirty", Name = "is_dirty", DbType = "TINYINT(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public bool isdirty
		{
			get
			{
				return this._isdirty;
			}
            set
            {
                // isdirty is an ordinary column: setting other properties never changes it, and
                // setting it raises its own pair of events like any other property.
                if ((this._isdirty != value))
                {
                    this.Onis_dirtyChanging(value);
                    this.SendPropertyChanging();
                    this._isdirty = value;
                    this.SendPropertyChanged("isdirty");
                    this.Onis_dirtyChanged();
                }
            }
		}
		
		/// <summary>
		/// 可打折(1是否2否）
		/// </summary>
		[Column(Storage = "_isDsc", Name = "isDsc", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string isDsc
		{
			get
			{
				return this._isDsc;
			}
            // There is no check against the codes in the summary; a value of "3" or a
            // two-character string is stored as given.
            set
            {
                if ((this._isDsc != value))
                {
                    this.OnisDscChanging(value);
                    this.SendPropertyChanging();
                    this._isDsc = value;
                    this.SendPropertyChanged("isDsc");
                    this.OnisDscChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否店内
		/// </summary>
		[Column(Storage = "_isHere", Name = "isHere", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string isHere
		{
			get
			{
				return this._isHere;
			}
            set
            {
                if ((this._isHere != value))
                {
                    this.OnisHereChanging(value);
                    this.SendPropertyChanging();
                    this._isHere = value;
                    this.SendPropertyChanged("isHere");
                    this.OnisHereChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否订餐
		/// </summary>
		[Column(Storage = "_isOrder", Name = "isOrder", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string isOrder
		{
			get
			{
				return this._isOrder;
			}
            set
            {
                if ((this._isOrder != value))
                {
                    this.OnisOrderChanging(value);
                    this.SendPropertyChanging();
                    this._isOrder = value;
                    this.SendPropertyChanged("isOrder");
                    this.OnisOrderChanged();
                }
            }
		}
		
		/// <summary>
		/// VIP可兑换积分[1可换分2不可换]
		/// </summary>
		[Column(Storage = "_isScore", Name = "isScore", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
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
                    this.OnisScoreChanging(value);
                    this.SendPropertyChanging();
                    this._isScore = value;
                    this.SendPropertyChanged("isScore");
                    this.OnisScoreChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否外卖
		/// </summary>
		[Column(Storage = "_isTake", Name = "isTake", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string isTake
		{
			get
			{
				return this._isTake;
			}
            set
            {
                if ((this._isTake != value))
                {
                    this.OnisTakeChanging(value);
                    this.SendPropertyChanging();
                    this._isTake = value;
                    this.SendPropertyChanged("isTake");
                    this.OnisTakeChanged();
                }
            }
		}
		
		/// <summary>
		/// 是否外带
		/// </summary>
		[Column(Storage = "_isTakeout", Name = "isTakeout", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string isTakeout
		{
			get
			{
				return this._isTakeout;
			}
            set
            {
                if ((this._isTakeout != value))
                {
                    this.OnisTakeoutChanging(value);
                    this.SendPropertyChanging();
                    this._isTakeout = value;
                    this.SendPropertyChanged("isTakeout");
                    this.OnisTakeoutChanged();
                }
            }
		}
		
		/// <summary>
		/// 最后一次下载信息的时间
		/// </summary>
		[Column(Storage = "_lastsyncat", Name = "last_sync_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
		public System.DateTime lastsyncat
		{
			get
			{
				return this._lastsyncat;
			}
            set
            {
                if ((this._lastsyncat != value))
                {
                    this.Onlast_sync_atChanging(value);
                    this.SendPropertyChanging();
                    this._lastsyncat = value;
                    this.SendPropertyChanged("lastsyncat");
                    this.Onlast_sync_atChanged();
                }
            }
		}
		
		/// <summary>
		/// 最后更新时间
		/// </summary>
		[Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "DATETIME", AutoSync = AutoSync.Never, CanBeNull = false)]
		public System.DateTime lastupdateat
		{
			get
			{
				return this._lastupdateat;
			}
            set
            {
                if ((this._lastupdateat != value))
                {
                    this.Onlast_update_atChanging(value);
                    this.SendPropertyChanging();
                    this._lastupdateat = value;
                    this.SendPropertyChanged("lastupdateat");
                    this.Onlast_update_atChanged();
                }
            }
		}
		
		/// <summary>
		/// 最后更新人
		/// </summary>
		[Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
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
                    this.Onlast_update_byChanging(value);
                    this.SendPropertyChanging();
                    this._lastupdateby = value;
                    this.SendPropertyChanged("lastupdateby");
                    this.Onlast_update_byChanged();
                }
            }
		}
		
		/// <summary>
		/// 本地创建唯一ＩＤ
		/// </summary>
		[Column(Storage = "_localid", Name = "local_id", DbType = "VARCHAR(36)", IsPrimaryKey = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public string localid
		{
			get
			{
				return this._localid;
			}
            // localid is the primary key, yet its setter raises both events like any other
            // property, and nothing here blocks changing the key of a loaded object.
            set
            {
                if ((this._localid != value))
                {
                    this.Onlocal_idChanging(value);
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                    this.Onlocal_idChanged();
                }
            }
		}
		
		/// <summary>
		/// 助记符
		/// </summary>
		[Column(Storage = "_mnemonic", Name = "mnemonic", DbType = "CHAR(10)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public string mnemonic
		{
			get
			{
				return this._mnemonic;
			}
            set
            {
                // mnemonic is CanBeNull = false and CHAR(10), but the setter stores null or longer
                // strings as given.
                if ((this._mnemonic != value))
                {
                    this.OnmnemonicChanging(value);
                    this.SendPropertyChanging();
                    this._mnemonic = value;
                    this.SendPropertyChanged("mnemonic");
                    this.OnmnemonicChanged();
                }
            }
		}
		
		/// <summary>
		/// new_order_id is a non-nullable decimal column, separate from the int order_id below;
		/// nothing in this class relates the two.
		/// </summary>
		[Column(Storage = "_neworderid", Name = "new_order_id", DbType = "DECIMAL", AutoSync = AutoSync.Never, CanBeNull = false)]
		public decimal neworderid
		{
			get
			{
				return this._neworderid;
			}
            set
            {
                if ((this._neworderid != value))
                {
                    this.Onnew_order_idChanging(value);
                    this.SendPropertyChanging();
                    this._neworderid = value;
                    this.SendPropertyChanged("neworderid");
                    this.Onnew_order_idChanged();
                }
            }
		}
		
		/// <summary>
		/// 套餐顺序号
		/// </summary>
		[Column(Storage = "_orderid", Name = "order_id", DbType = "int", AutoSync = AutoSync.Never, CanBeNull = false)]
		public int orderid
		{
			get
			{
				return this._orderid;
			}
            set
            {
                // orderid is a plain int; duplicates, zero and negatives are all accepted.
                if ((this._orderid != value))
                {
                    this.Onorder_idChanging(value);
                    this.SendPropertyChanging();
                    this._orderid = value;
                    this.SendPropertyChanged("orderid");
                    this.Onorder_idChanged();
                }
            }
		}
		
		/// <summary>
		/// 套餐代码
		/// </summary>
		[Column(Storage = "_packagecode", Name = "package_code", DbType = "CHAR(20)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public string packagecode
		{
			get
			{
				return this._packagecode;
			}
            set
            {
                if ((this._packagecode != value))
                {
                    this.Onpackage_codeChanging(value);
                    this.SendPropertyChanging();
                    this._packagecode = value;
                    this.SendPropertyChanged("packagecode");
                    this.Onpackage_codeChanged();
                }
            }
		}
		
		/// <summary>
		/// 套餐名称
		/// </summary>
		[Column(Storage = "_packagename", Name = "package_name", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public string packagename
		{
			get
			{
				return this._packagename;
			}
            set
            {
                // package_name is non-nullable VARCHAR(50), but the setter checks neither null nor
                // length.
                if ((this._packagename != value))
                {
                    this.Onpackage_nameChanging(value);
                    this.SendPropertyChanging();
                    this._packagename = value;
                    this.SendPropertyChanged("packagename");
                    this.Onpackage_nameChanged();
                }
            }
		}
		
		/// <summary>
		/// 套餐状态
		/// </summary>
		[Column(Storage = "_packagestatus", Name = "package_status", DbType = "INT", AutoSync = AutoSync.Never, CanBeNull = false)]
		public int packagestatus
		{
			get
			{
				return this._packagestatus;
			}
            set
            {
                // packagestatus takes any int; no status values are defined or checked in this
                // class.
                if ((this._packagestatus != value))
                {
                    this.Onpackage_statusChanging(value);
                    this.SendPropertyChanging();
                    this._packagestatus = value;
                    this.SendPropertyChanged("packagestatus");
                    this.Onpackage_statusChanged();
                }
            }
		}
		
		/// <summary>
		/// 父节点唯一ＩＤ
		/// </summary>
		[Column(Storage = "_parentlocalid", Name = "parent_local_id", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never)]
		public string parentlocalid
		{
			get
			{
				return this._parentlocalid;
			}
            set
            {
                // No Association attribute is declared, so LINQ to SQL treats parent_local_id as a
                // plain string column and loads no related object through it.
                if ((this._parentlocalid != value))
                {
                    this.Onparent_local_idChanging(value);
                    this.SendPropertyChanging();
                    this._parentlocalid = value;
                    this.SendPropertyChanged("parentlocalid");
                    this.Onparent_local_idChanged();
                }
            }
		}
		
		/// <summary>
		/// 销售价
		/// </summary>
		[Column(Storage = "_saleprice", Name = "sale_price", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public decimal saleprice
		{
			get
			{
				return this._saleprice;
			}
            set
            {
                // Decimal != compares numeric value and ignores scale: with 12.50m stored,
                // assigning 12.5m raises nothing, and the field keeps 12.50m.
                if ((this._saleprice != value))
                {
                    this.Onsale_priceChanging(value);
                    this.SendPropertyChanging();
                    this._saleprice = value;
                    this.SendPropertyChanged("saleprice");
                    this.Onsale_priceChanged();
                }
            }
		}
		
		/// <summary>
		/// 外卖价
		/// </summary>
		[Column(Storage = "_takeoutprice", Name = "takeout_price", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public decimal takeoutprice
		{
			get
			{
				return this._takeoutprice;
			}
            set
            {
                // saleprice, takeoutprice and totalprice are independent fields; setting one never
                // updates the others.
                if ((this._takeoutprice != value))
                {
                    this.Ontakeout_priceChanging(value);
                    this.SendPropertyChanging();
                    this._takeoutprice = value;
                    this.SendPropertyChanged("takeoutprice");
                    this.Ontakeout_priceChanged();
                }
            }
		}
		
		/// <summary>
		/// 标准价
		/// </summary>
		[Column(Storage = "_totalprice", Name = "total_price", DbType = "DECIMAL(11,3)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public decimal totalprice
		{
			get
			{
				return this._totalprice;
			}
            set
            {
                if ((this._totalprice != value))
                {
                    this.Ontotal_priceChanging(value);
                    this.SendPropertyChanging();
                    this._totalprice = value;
                    this.SendPropertyChanged("totalprice");
                    this.Ontotal_priceChanged();
                }
            }
		}
		
		/// <summary>
		/// vip_price is a nullable decimal(11,3) column; null means no VIP price has been set.
		/// </summary>
		[Column(Storage = "_vipprice", Name = "vip_price", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
		public System.Nullable<decimal> vipprice
		{
			get
			{
				return this._vipprice;
			}
            set
            {
                // Lifted comparison: null to 0m is a change and raises both events, while null to
                // null is not.
                if ((this._vipprice != value))
                {
                    this.Onvip_priceChanging(value);
                    this.SendPropertyChanging();
                    this._vipprice = value;
                    this.SendPropertyChanged("vipprice");
                    this.Onvip_priceChanged();
                }
            }
		}
		
		/// <summary>
		/// vipPrice2 keeps the column's mixed case in both the property name and the hook names.
		/// </summary>
		[Column(Storage = "_vipPrice2", Name = "vipPrice2", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
		public System.Nullable<decimal> vipPrice2
		{
			get
			{
				return this._vipPrice2;
			}
            set
            {
                if ((this._vipPrice2 != value))
                {
                    this.OnvipPrice2Changing(value);
                    this.SendPropertyChanging();
                    this._vipPrice2 = value;
                    this.SendPropertyChanged("vipPrice2");
                    this.OnvipPrice2Changed();
                }
            }
		}
		
		/// <summary>
		/// 图片名称
		/// </summary>
		[Column(Storage = "_webimagename", Name = "webimagename", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
		public string webimagename
		{
			get
			{
				return this._webimagename;
			}
            set
            {
                // webimagename is varchar(255) and separate from the VARCHAR(20) imagename;
                // setting one leaves the other untouched.
                if ((this._webimagename != value))
                {
                    this.OnwebimagenameChanging(value);
                    this.SendPropertyChanging();
                    this._webimagename = value;
                    this.SendPropertyChanged("webimagename");
                    this.OnwebimagenameChanged();
                }
            }
		}
#endregion
		
#region INotifyPropertyChanging, INotifyPropertyChanged事件
        /// <summary>
        /// When a LINQ to SQL DataContext tracks this object, its change tracker subscribes to
        /// PropertyChanging; with no subscribers, both Send methods below do nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised before the field changes, so that a tracker can copy the original value first.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call, because each raise carries the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    #endregion
	}
}
#pragma warning restore 1591
