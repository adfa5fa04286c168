/*
 * Maps one row of the table main.Pos_Order_Detail to an object that LINQ to SQL can read, track
 * and write, with a private field behind each mapped column. Every property setter takes the same
 * path. It compares the new value with the stored one, calls the OnXChanging hook, raises
 * PropertyChanging, assigns the field, raises PropertyChanged with the property's name, and then
 * calls the OnXChanged hook. The partial hooks have no bodies here, and C# drops calls to a
 * partial method that has no implementing declaration, so they do nothing until another part of
 * this partial class supplies them. The only shared state is the static event-args object used for
 * every PropertyChanging notification.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace belbebex.wpos.App.DAL.CSPos
{
    [System.Data.Linq.Mapping.TableAttribute(Name = "main.Pos_Order_Detail")]
    public partial class PosOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by all objects and reused for every PropertyChanging raise. It is
        /// built from String.Empty, so a PropertyChanging handler cannot learn from it which
        /// property is about to change. Handlers that need the name must wait for PropertyChanged,
        /// which carries it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// This is the backing store for cashier_discount. The Column attribute names this field as
        /// its Storage, so LINQ to SQL writes it directly when it materializes a row. That path
        /// bypasses the setter and raises no events. decimal(11,3) allows 8 integer digits and 3
        /// fractional digits, so 12345678.999 fits and 123456789.0 does not.
        /// </summary>
        private Nullable<decimal> _cashierdiscount;

        /// <summary>
        /// This is null until it is set, because the constructor gives no default and the column
        /// allows null.
        /// </summary>
        private Nullable<System.DateTime> _createat;

        private Nullable<int> _createby;

        /// <summary>
        /// This is a plain nullable int with no association attribute, so LINQ to SQL loads no
        /// related object through it.
        /// </summary>
        private Nullable<int> _goodsinfoid;

        private string _goodsinfoname;

        private Nullable<int> _goodspackageid;

        private string _goodspackagename;

        /// <summary>
        /// The value is 0 on a new object until it is filled. The column is the table's primary key
        /// and is marked database-generated.
        /// </summary>
        private int _id;

        private Nullable<bool> _isdeleted;

        private Nullable<bool> _isfreeofcharge;

        /// <summary>
        /// This is one of only two non-nullable value fields in the class, along with _id. A new
        /// object therefore holds false here, not null.
        /// </summary>
        private bool _ispackage;

        private Nullable<bool> _ispricetag;

        private Nullable<bool> _isrefund;

        private Nullable<System.DateTime> _lastupdateat;

        private Nullable<int> _lastupdateby;

        /// <summary>
        /// The column is varchar(36), so a value longer than 36 characters will not fit it.
        /// </summary>
        private string _localid;

        /// <summary>
        /// Its column is declared CanBeNull = false, the only string column with that flag. The
        /// field itself still starts as null on a new object.
        /// </summary>
        private string _orderinfoid;

        /// <summary>
        /// The column keeps three fractional digits, so a quantity such as 0.5 or 1.25 fits, but
        /// 1.2345 cannot be held exactly by the column.
        /// </summary>
        private Nullable<decimal> _quantity;

        private Nullable<decimal> _receivedamount;

        /// <summary>
        /// Its DbType is VARCHAR with no length, unlike the other string columns.
        /// </summary>
        private string _remark;

        /// <summary>
        /// The field is spelled with "ID" while the property and hooks use "Id". The Storage string
        /// on retailLocalId must match this field name exactly, so renaming either one needs the
        /// other changed too.
        /// </summary>
        private string _retailLocalID;

        private Nullable<decimal> _saleprice;

        private Nullable<decimal> _salepriceactual;

        private string _size;

        private Nullable<int> _status;

        private string _taste;

        /// <summary>
        /// It maps to a column named tasteName, without the underscore style the other column names
        /// use.
        /// </summary>
        private string _tasteName;

        private Nullable<decimal> _totalamount;

    #region 可扩展性方法定义
        /// <summary>
        /// This is called once from the constructor. It is the only hook that runs without a
        /// property change.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Each property has a pair of hooks. The Changing hook receives the incoming value while
        /// the field still holds the old one, so it can inspect both. The Changed hook takes no
        /// argument and runs after the field is updated and PropertyChanged has been raised.
        /// </summary>
        partial void OncashierdiscountChanged();

        partial void OncashierdiscountChanging(Nullable<decimal> value);

        partial void OncreateatChanged();

        partial void OncreateatChanging(Nullable<System.DateTime> value);

        partial void OncreatebyChanged();

        partial void OncreatebyChanging(Nullable<int> value);

        partial void OngoodsinfoidChanged();

        partial void OngoodsinfoidChanging(Nullable<int> value);

        partial void OngoodsinfonameChanged();

        partial void OngoodsinfonameChanging(string value);

        partial void OngoodspackageidChanged();

        partial void OngoodspackageidChanging(Nullable<int> value);

        partial void OngoodspackagenameChanged();

        partial void OngoodspackagenameChanging(string value);

        partial void OnidChanged();

        /// <summary>
        /// This is the one Changing hook that takes a non-nullable int, because id is the key
        /// column and cannot be null.
        /// </summary>
        partial void OnidChanging(int value);

        partial void OnisdeletedChanged();

        partial void OnisdeletedChanging(Nullable<bool> value);

        partial void OnisfreeofchargeChanged();

        partial void OnisfreeofchargeChanging(Nullable<bool> value);

        partial void OnispackageChanged();

        /// <summary>
        /// This takes a plain bool, matching the non-nullable ispackage column.
        /// </summary>
        partial void OnispackageChanging(bool value);

        partial void OnispricetagChanged();

        partial void OnispricetagChanging(Nullable<bool> value);

        partial void OnisrefundChanged();

        partial void OnisrefundChanging(Nullable<bool> value);

        partial void OnlastupdateatChanged();

        partial void OnlastupdateatChanging(Nullable<System.DateTime> value);

        partial void OnlastupdatebyChanged();

        partial void OnlastupdatebyChanging(Nullable<int> value);

        partial void OnlocalidChanged();

        partial void OnlocalidChanging(string value);

        partial void OnorderinfoidChanged();

        partial void OnorderinfoidChanging(string value);

        partial void OnquantityChanged();

        partial void OnquantityChanging(Nullable<decimal> value);

        partial void OnreceivedamountChanged();

        partial void OnreceivedamountChanging(Nullable<decimal> value);

        partial void OnremarkChanged();

        partial void OnremarkChanging(string value);

        partial void OnretailLocalIdChanged();

        partial void OnretailLocalIdChanging(string value);

        partial void OnsalepriceChanged();

        partial void OnsalepriceChanging(Nullable<decimal> value);

        partial void OnsalepriceactualChanged();

        partial void OnsalepriceactualChanging(Nullable<decimal> value);

        partial void OnsizeChanged();

        partial void OnsizeChanging(string value);

        partial void OnstatusChanged();

        partial void OnstatusChanging(Nullable<int> value);

        partial void OntasteChanged();

        partial void OntasteChanging(string value);

        partial void OntasteNameChanged();

        partial void OntasteNameChanging(string value);

        partial void OntotalamountChanged();

        partial void OntotalamountChanging(Nullable<decimal> value);
    #endregion

        /// <summary>
        /// The constructor sets no field values. Nullable fields and strings start as null, id as 0
        /// and ispackage as false. LINQ to SQL needs a parameterless constructor to create objects
        /// for queried rows, so OnCreated also runs for loaded rows, before their column values are
        /// written into the fields.
        /// </summary>
        public PosOrderDetail()
        {
            OnCreated();
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over this accessor. AutoSync.Never tells
        /// LINQ to SQL not to read this column back from the database after an insert or update.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_cashierdiscount", Name = "cashier_discount", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> cashierdiscount
        {
            get
            {
                return this._cashierdiscount;
            }
            set
            {
                // The lifted != on decimal? treats two nulls as equal and null versus any number
                // as different. Decimal equality ignores scale, so 1.0 and 1.00 compare equal.
                // Assigning 1.00 over a stored 1.0 therefore raises no events and keeps the stored
                // 1.0.
                if ((this._cashierdiscount != value))
                {
                    this.OncashierdiscountChanging(value);
                    // This runs before the assignment so that a listener on PropertyChanging still
                    // sees the old value in the field. Assigning first would make a change tracker
                    // record the new value as the original.
                    this.SendPropertyChanging();
                    this._cashierdiscount = value;
                    // The string is the property name, not the column name "cashier_discount".
                    // Bindings that listen for "cashierdiscount" depend on it, so a property
                    // rename must update this literal.
                    this.SendPropertyChanged("cashierdiscount");
                    this.OncashierdiscountChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_createat", Name = "create_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        public Nullable<System.DateTime> createat
        {
            get
            {
                return this._createat;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Two values with the same
                // ticks but different Kind (Local and Utc) count as equal, so switching only the
                // Kind raises no events and is not stored.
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_createby", Name = "create_by", DbType = "int", AutoSync = AutoSync.Never)]
        public Nullable<int> createby
        {
            get
            {
                return this._createby;
            }
            set
            {
                // The same rule applies as for decimal?: null to null is no change, and null to 0
                // is a change that raises both events.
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_goodsinfoid", Name = "goods_info_id", DbType = "int", AutoSync = AutoSync.Never)]
        public Nullable<int> goodsinfoid
        {
            get
            {
                return this._goodsinfoid;
            }
            set
            {
                if ((this._goodsinfoid != value))
                {
                    this.OngoodsinfoidChanging(value);
                    this.SendPropertyChanging();
                    this._goodsinfoid = value;
                    this.SendPropertyChanged("goodsinfoid");
                    this.OngoodsinfoidChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_goodsinfoname", Name = "goods_info_name", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        public string goodsinfoname
        {
            get
            {
                return this._goodsinfoname;
            }
            set
            {
                // String != compares characters ordinally and is case-sensitive, so "Cola"
                // replacing "cola" counts as a change. Null and "" also differ, so setting "" over
                // null raises both events.
                if ((this._goodsinfoname != value))
                {
                    this.OngoodsinfonameChanging(value);
                    this.SendPropertyChanging();
                    this._goodsinfoname = value;
                    this.SendPropertyChanged("goodsinfoname");
                    this.OngoodsinfonameChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_goodspackageid", Name = "goods_package_id", DbType = "int", AutoSync = AutoSync.Never)]
        public Nullable<int> goodspackageid
        {
            get
            {
                return this._goodspackageid;
            }
            set
            {
                // Only the id number is stored here. Changing it does not update goodspackagename,
                // which is kept separately.
                if ((this._goodspackageid != value))
                {
                    this.OngoodspackageidChanging(value);
                    this.SendPropertyChanging();
                    this._goodspackageid = value;
                    this.SendPropertyChanged("goodspackageid");
                    this.OngoodspackageidChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_goodspackagename", Name = "goods_package_name", DbType = "varchar(100)", AutoSync = AutoSync.Never)]
        public string goodspackagename
        {
            get
            {
                return this._goodspackagename;
            }
            set
            {
                if ((this._goodspackagename != value))
                {
                    this.OngoodspackagenameChanging(value);
                    this.SendPropertyChanging();
                    this._goodspackagename = value;
                    this.SendPropertyChanged("goodspackagename");
                    this.OngoodspackagenameChanged();
                }
            }
        }

        /// <summary>
        /// This is marked IsPrimaryKey and IsDbGenerated, so the database supplies the value on
        /// insert. LINQ to SQL uses this key to decide whether two loaded rows are the same object.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_id", Name = "id", AutoSync = AutoSync.Never, DbType = "integer", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // Plain int comparison applies, so setting id to the value it already holds does
                // nothing.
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
        /// The tinyint(1) column is exposed as bool?, so null, false and true are three distinct
        /// states. Assigning false over null counts as a change.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_isdeleted", Name = "is_deleted", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
        public Nullable<bool> isdeleted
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_isfreeofcharge", Name = "is_free_of_charge", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
        public Nullable<bool> isfreeofcharge
        {
            get
            {
                return this._isfreeofcharge;
            }
            set
            {
                if ((this._isfreeofcharge != value))
                {
                    this.OnisfreeofchargeChanging(value);
                    this.SendPropertyChanging();
                    this._isfreeofcharge = value;
                    this.SendPropertyChanged("isfreeofcharge");
                    this.OnisfreeofchargeChanged();
                }
            }
        }

        /// <summary>
        /// CanBeNull = false together with the bool type means this column always carries a value
        /// from the object. A new object that never sets it will be written as false.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_ispackage", Name = "is_package", DbType = "tinyint(1)", AutoSync = AutoSync.Never, CanBeNull = false)]
        public bool ispackage
        {
            get
            {
                return this._ispackage;
            }
            set
            {
                // This is a plain bool comparison, so the setter reacts only when the value flips
                // between true and false.
                if ((this._ispackage != value))
                {
                    this.OnispackageChanging(value);
                    this.SendPropertyChanging();
                    this._ispackage = value;
                    this.SendPropertyChanged("ispackage");
                    this.OnispackageChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_ispricetag", Name = "is_pricetag", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
        public Nullable<bool> ispricetag
        {
            get
            {
                return this._ispricetag;
            }
            set
            {
                if ((this._ispricetag != value))
                {
                    this.OnispricetagChanging(value);
                    this.SendPropertyChanging();
                    this._ispricetag = value;
                    this.SendPropertyChanged("ispricetag");
                    this.OnispricetagChanged();
                }
            }
        }

        /// <summary>
        /// Like the other tinyint(1) flags, this treats null as a state of its own that is
        /// different from false.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_isrefund", Name = "is_refund", DbType = "tinyint(1)", AutoSync = AutoSync.Never)]
        public Nullable<bool> isrefund
        {
            get
            {
                return this._isrefund;
            }
            set
            {
                if ((this._isrefund != value))
                {
                    this.OnisrefundChanging(value);
                    this.SendPropertyChanging();
                    this._isrefund = value;
                    this.SendPropertyChanged("isrefund");
                    this.OnisrefundChanged();
                }
            }
        }

        /// <summary>
        /// Nothing in this class sets this or lastupdateby automatically. Callers or the partial
        /// hooks must assign them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_lastupdateat", Name = "last_update_at", DbType = "datetime", AutoSync = AutoSync.Never)]
        public Nullable<System.DateTime> lastupdateat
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_lastupdateby", Name = "last_update_by", DbType = "int", AutoSync = AutoSync.Never)]
        public Nullable<int> lastupdateby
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_localid", Name = "local_id", DbType = "varchar(36)", AutoSync = AutoSync.Never)]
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
                    this.OnlocalidChanging(value);
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                    this.OnlocalidChanged();
                }
            }
        }

        /// <summary>
        /// This is declared CanBeNull = false and VARCHAR(36). The setter still accepts null
        /// without complaint, and the column flag takes effect only when LINQ to SQL writes to the
        /// database.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_orderinfoid", Name = "order_info_id", DbType = "VARCHAR(36)", AutoSync = AutoSync.Never, CanBeNull = false)]
        public string orderinfoid
        {
            get
            {
                return this._orderinfoid;
            }
            set
            {
                if ((this._orderinfoid != value))
                {
                    this.OnorderinfoidChanging(value);
                    this.SendPropertyChanging();
                    this._orderinfoid = value;
                    this.SendPropertyChanged("orderinfoid");
                    this.OnorderinfoidChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_quantity", Name = "quantity", DbType = "DECIMAL(11, 3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> quantity
        {
            get
            {
                return this._quantity;
            }
            set
            {
                // Setting 2 over a stored 2.000 raises nothing, because decimal equality ignores
                // trailing zeros.
                if ((this._quantity != value))
                {
                    this.OnquantityChanging(value);
                    this.SendPropertyChanging();
                    this._quantity = value;
                    this.SendPropertyChanged("quantity");
                    this.OnquantityChanged();
                }
            }
        }

        /// <summary>
        /// This is the same decimal(11,3) range as the other money columns. The setter applies no
        /// rounding, so extra fractional digits stay in the object until the value is written.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_receivedamount", Name = "received_amount", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> receivedamount
        {
            get
            {
                return this._receivedamount;
            }
            set
            {
                if ((this._receivedamount != value))
                {
                    this.OnreceivedamountChanging(value);
                    this.SendPropertyChanging();
                    this._receivedamount = value;
                    this.SendPropertyChanged("receivedamount");
                    this.OnreceivedamountChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_remark", Name = "remark", DbType = "VARCHAR", AutoSync = AutoSync.Never)]
        public string remark
        {
            get
            {
                return this._remark;
            }
            set
            {
                // Because VARCHAR here has no length, this class places no length limit on the
                // remark text.
                if ((this._remark != value))
                {
                    this.OnremarkChanging(value);
                    this.SendPropertyChanging();
                    this._remark = value;
                    this.SendPropertyChanged("remark");
                    this.OnremarkChanged();
                }
            }
        }

        /// <summary>
        /// The property name differs in case from its Storage field _retailLocalID. This works
        /// because Storage is matched to the field name string, not derived from the property.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_retailLocalID", Name = "retail_Local_Id", DbType = "varchar(255)", AutoSync = AutoSync.Never)]
        public string retailLocalId
        {
            get
            {
                return this._retailLocalID;
            }
            set
            {
                if ((this._retailLocalID != value))
                {
                    this.OnretailLocalIdChanging(value);
                    this.SendPropertyChanging();
                    this._retailLocalID = value;
                    this.SendPropertyChanged("retailLocalId");
                    // The name sent is "retailLocalId", the property's spelling, not the field's
                    // "ID" spelling.
                    this.OnretailLocalIdChanged();
                }
            }
        }

        /// <summary>
        /// saleprice and salepriceactual are separate columns. Nothing in this class derives one
        /// from the other or from quantity.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_saleprice", Name = "sale_price", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> saleprice
        {
            get
            {
                return this._saleprice;
            }
            set
            {
                if ((this._saleprice != value))
                {
                    this.OnsalepriceChanging(value);
                    this.SendPropertyChanging();
                    this._saleprice = value;
                    this.SendPropertyChanged("saleprice");
                    this.OnsalepriceChanged();
                }
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_salepriceactual", Name = "sale_price_actual", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> salepriceactual
        {
            get
            {
                return this._salepriceactual;
            }
            set
            {
                if ((this._salepriceactual != value))
                {
                    this.OnsalepriceactualChanging(value);
                    this.SendPropertyChanging();
                    this._salepriceactual = value;
                    this.SendPropertyChanged("salepriceactual");
                    this.OnsalepriceactualChanged();
                }
            }
        }

        /// <summary>
        /// VARCHAR(50) limits the stored text to 50 characters in the column. The setter does not
        /// check length.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_size", Name = "size", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
        public string size
        {
            get
            {
                return this._size;
            }
            set
            {
                if ((this._size != value))
                {
                    this.OnsizeChanging(value);
                    this.SendPropertyChanging();
                    this._size = value;
                    this.SendPropertyChanged("size");
                    this.OnsizeChanged();
                }
            }
        }

        /// <summary>
        /// This is a nullable int with no range check, so any int or null can be assigned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_status", Name = "status", DbType = "int", AutoSync = AutoSync.Never)]
        public Nullable<int> status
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

        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_taste", Name = "taste", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
        public string taste
        {
            get
            {
                return this._taste;
            }
            set
            {
                if ((this._taste != value))
                {
                    this.OntasteChanging(value);
                    this.SendPropertyChanging();
                    this._taste = value;
                    this.SendPropertyChanged("taste");
                    this.OntasteChanged();
                }
            }
        }

        /// <summary>
        /// Its column is VARCHAR(255), larger than the VARCHAR(50) taste column, and is stored
        /// independently of it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_tasteName", Name = "tasteName", DbType = "VARCHAR(255)", AutoSync = AutoSync.Never)]
        public string tasteName
        {
            get
            {
                return this._tasteName;
            }
            set
            {
                if ((this._tasteName != value))
                {
                    this.OntasteNameChanging(value);
                    this.SendPropertyChanging();
                    this._tasteName = value;
                    this.SendPropertyChanged("tasteName");
                    this.OntasteNameChanged();
                }
            }
        }

        /// <summary>
        /// totalamount is set directly and never computed here. A change to quantity or
        /// salepriceactual leaves it as it was.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [Column(Storage = "_totalamount", Name = "total_amount", DbType = "decimal(11,3)", AutoSync = AutoSync.Never)]
        public Nullable<decimal> totalamount
        {
            get
            {
                return this._totalamount;
            }
            set
            {
                if ((this._totalamount != value))
                {
                    this.OntotalamountChanging(value);
                    this.SendPropertyChanging();
                    this._totalamount = value;
                    this.SendPropertyChanged("totalamount");
                    this.OntotalamountChanged();
                }
            }
        }

        /// <summary>
        /// This is null until a handler subscribes. SendPropertyChanging checks for that before
        /// invoking it.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// LINQ to SQL and data-binding code can subscribe here. Handlers receive the property name
        /// set in each setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is copied to a local variable before the null check. If the last handler
        /// unsubscribes on another thread between the check and the call, the local copy prevents a
        /// null invocation. The method is virtual, and every setter calls it through this, so a
        /// subclass can intercept all changing notifications.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler handler = this.PropertyChanging;
            if ((handler != null))
            {
                // This always passes the shared empty-name args, whichever property is changing.
                handler(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This creates a new PropertyChangedEventArgs on each call so that the name can vary. It
        /// runs only when a setter's comparison finds a real change.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                // Handlers run synchronously here, before the setter calls its OnXChanged hook. An
                // exception from a handler leaves the field already updated, and the Changed hook
                // is skipped.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
