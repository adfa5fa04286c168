/*
 * Holds one row of the main.Product table as a LINQ to SQL entity, with each column kept in a
 * private field and exposed through a property of the same shape. Column attributes tie each
 * property to its column and to the field that backs it, so the mapping can load rows straight
 * into the fields. Every setter follows the same pattern: compare the new value with the stored
 * one, and if they differ, raise PropertyChanging, assign, then raise PropertyChanged with the
 * property's name. The two protected helpers at the end are the only places that raise the events,
 * so each property change goes through them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace belbebex.wpos.App.DAL.CSPos
{
    /// <summary>
    /// Maps the class to the table named main.Product; a DataContext uses this name when it builds
    /// queries and updates for Product rows.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="main.Product")]
    public class Product : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field below is named in a ColumnAttribute's Storage argument as a string,
        /// so renaming a field without updating that string breaks the column mapping at run time
        /// rather than at compile time. Reference-type and nullable fields start as null, so a new
        /// Product has every column unset except ID.
        /// </summary>
        private string _aidCode;
        private string _barCode;
        private string _boxCode;
        private decimal? _boxPrice;
        private int? _brandID;
        private int? _clsID;
        private int? _colorGrpCodeID;
        private string _colorSize;
        private string _editDate;
        private string _editUser;
        private int? _gatherIsFix;
        private int? _gatherRate;
        /// <summary>
        /// Only non-nullable field, so it starts at 0 rather than null; a Product built in code
        /// reports ID 0 until it is assigned or loaded.
        /// </summary>
        private int _id;
        private string _isIntCount;
        private decimal? _kccOunt;
        private string _newDate;
        private string _newUser;
        private decimal? _otAx;
        private string _pControl;
        private string _prodAdr;
        private string _prodCode;
        private string _prodMemo1;
        private string _prodMemo2;
        private string _prodName;
        private string _prodType;
        private decimal? _pspRice;
        private string _punit;
        private decimal? _puNitAmt;
        private string _scaleType;
        private string _shortName;
        private int? _sizeGrpCodeID;
        private string _spec;
        private decimal? _sTax;
        private decimal? _stdOpRice;
        private decimal? _stdPrice;
        private int? _supID;
        private int? _takeIsFix;
        private int? _takeRate;
        private string _unit;
        private int? _validDays;
        private decimal? _vipPrice1;
        private decimal? _vipPrice2;
        private decimal? _vipPrice3;
        private decimal? _wpRice;
        /// <summary>
        /// One shared instance is passed to every PropertyChanging handler, whichever property is
        /// changing, so a handler cannot tell from this argument which property is about to change;
        /// PropertyChanged, by contrast, gets a fresh argument carrying the property's name.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs("")
        ;
        /// <summary>
        /// Raised before a backing field is overwritten, so listeners still see the old value; LINQ
        /// to SQL change tracking relies on this order to keep the original values of an entity
        /// that implements INotifyPropertyChanging.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised after the backing field holds the new value, with the property name set, so bound
        /// views or other listeners can re-read just that property.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sets nothing; all fields keep their defaults, and rows read from the database are filled
        /// in through the Storage fields rather than through this constructor's parameters.
        /// </summary>
        public Product()
        {
        }
        /// <summary>
        /// Storage makes the mapping read and write _aidCode directly when loading a row, so
        /// materializing an entity from a query does not run the setter and raises no change
        /// events. VARCHAR(20) is the declared column type; nothing in this class limits string
        /// length, so a longer value is accepted here and only meets the limit at the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aidCode", Name="AidCode", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string AidCode
        {
            get
            {
                return this._aidCode;
            }
            set
            {
                // String != compares by value, ordinally and case-sensitively; assigning "A1" over
                // an existing "A1" does nothing, while "a1" over "A1" counts as a change and
                // raises both events.
                if ((this._aidCode != value))
                {
                    // Must come before the assignment so the change tracker and other
                    // PropertyChanging listeners can act while the field still holds the old
                    // value; moving it after the assignment would leave them seeing only the new
                    // value.
                    this.SendPropertyChanging();
                    this._aidCode = value;
                    // The literal must match the property name exactly, because listeners look the
                    // property up by this string; renaming the property without changing the
                    // literal leaves listeners refreshing the wrong or no property.
                    this.SendPropertyChanged("AidCode");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barCode", Name="BarCode", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string BarCode
        {
            get
            {
                return this._barCode;
            }
            set
            {
                if ((this._barCode != value))
                {
                    this.SendPropertyChanging();
                    this._barCode = value;
                    this.SendPropertyChanged("BarCode");
                }
            }
        }
        /// <summary>
        /// Declared as fixed-length CHAR(13), unlike the VARCHAR columns; where the database pads
        /// such columns, a value read back can carry trailing spaces and then compares unequal
        /// under the ordinal != check to the same code without them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxCode", Name="BoxCode", DbType="CHAR(13)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string BoxCode
        {
            get
            {
                return this._boxCode;
            }
            set
            {
                if ((this._boxCode != value))
                {
                    this.SendPropertyChanging();
                    this._boxCode = value;
                    this.SendPropertyChanged("BoxCode");
                }
            }
        }
        /// <summary>
        /// MONEY column mapped to decimal?, so a null column comes back as null rather than 0; code
        /// reading BoxPrice has to handle the null case before doing arithmetic.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_boxPrice", Name="BoxPrice", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? BoxPrice
        {
            get
            {
                return this._boxPrice;
            }
            set
            {
                // Lifted decimal comparison: null to null is equal and fires nothing, null to
                // 12.50 fires both events, and 12.5 to 12.50 compares equal because decimal
                // equality ignores trailing zeros, so no events fire and the stored scale stays as
                // it was.
                if ((this._boxPrice != value))
                {
                    this.SendPropertyChanging();
                    this._boxPrice = value;
                    this.SendPropertyChanged("BoxPrice");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brandID", Name="BrandID", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? BrandID
        {
            get
            {
                return this._brandID;
            }
            set
            {
                // Lifted int? comparison: setting 3 over null or null over 3 is a change, while 3
                // over 3 or null over null is not, so clearing an unset value raises no events.
                if ((this._brandID != value))
                {
                    this.SendPropertyChanging();
                    this._brandID = value;
                    this.SendPropertyChanged("BrandID");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clsID", Name="ClsID", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? ClsID
        {
            get
            {
                return this._clsID;
            }
            set
            {
                if ((this._clsID != value))
                {
                    this.SendPropertyChanging();
                    this._clsID = value;
                    this.SendPropertyChanged("ClsID");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colorGrpCodeID", Name="ColorGrpCodeID", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? ColorGrpCodeID
        {
            get
            {
                return this._colorGrpCodeID;
            }
            set
            {
                if ((this._colorGrpCodeID != value))
                {
                    this.SendPropertyChanging();
                    this._colorGrpCodeID = value;
                    this.SendPropertyChanged("ColorGrpCodeID");
                }
            }
        }
        /// <summary>
        /// CHAR(1) column held as a whole string; nothing here checks that only one character is
        /// assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colorSize", Name="ColorSize", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ColorSize
        {
            get
            {
                return this._colorSize;
            }
            set
            {
                if ((this._colorSize != value))
                {
                    this.SendPropertyChanging();
                    this._colorSize = value;
                    this.SendPropertyChanged("ColorSize");
                }
            }
        }
        /// <summary>
        /// The date is kept as text in a CHAR(10) column; the entity does no parsing or validation,
        /// so ordering or comparing these values works on the characters, not on dates.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_editDate", Name="EditDate", DbType="CHAR(10)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EditDate
        {
            get
            {
                return this._editDate;
            }
            set
            {
                if ((this._editDate != value))
                {
                    this.SendPropertyChanging();
                    this._editDate = value;
                    this.SendPropertyChanged("EditDate");
                }
            }
        }
        /// <summary>
        /// Same fixed CHAR(7) width as NewUser; the value is stored as given with no check on its
        /// length or content.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_editUser", Name="EditUser", DbType="CHAR(7)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EditUser
        {
            get
            {
                return this._editUser;
            }
            set
            {
                if ((this._editUser != value))
                {
                    this.SendPropertyChanging();
                    this._editUser = value;
                    this.SendPropertyChanged("EditUser");
                }
            }
        }
        /// <summary>
        /// Typed as a nullable int, not a bool, so any integer or null can be stored; the class
        /// puts no limit on the range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherIsFix", Name="GatherIsFix", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? GatherIsFix
        {
            get
            {
                return this._gatherIsFix;
            }
            set
            {
                if ((this._gatherIsFix != value))
                {
                    this.SendPropertyChanging();
                    this._gatherIsFix = value;
                    this.SendPropertyChanged("GatherIsFix");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRate", Name="GatherRate", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? GatherRate
        {
            get
            {
                return this._gatherRate;
            }
            set
            {
                if ((this._gatherRate != value))
                {
                    this.SendPropertyChanging();
                    this._gatherRate = value;
                    this.SendPropertyChanged("GatherRate");
                }
            }
        }
        /// <summary>
        /// IsPrimaryKey makes ID the identity the DataContext uses to match loaded rows to tracked
        /// objects, and IsDbGenerated marks the value as one the database supplies on insert.
        /// CanBeNull=false matches the non-nullable int field, which is why this property alone has
        /// no null state.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int ID
        {
            get
            {
                return this._id;
            }
            set
            {
                // Setting ID goes through the same change events as any other column; on a tracked
                // entity this alters the key the DataContext identifies the object by.
                if ((this._id != value))
                {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isIntCount", Name="IsIntCount", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string IsIntCount
        {
            get
            {
                return this._isIntCount;
            }
            set
            {
                if ((this._isIntCount != value))
                {
                    this.SendPropertyChanging();
                    this._isIntCount = value;
                    this.SendPropertyChanged("IsIntCount");
                }
            }
        }
        /// <summary>
        /// The field name's casing differs from both the property and the column (KCCount); the
        /// Storage string has to keep this exact spelling of the field, not the column name, or the
        /// mapping cannot find it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kccOunt", Name="KCCount", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? KCCount
        {
            get
            {
                return this._kccOunt;
            }
            set
            {
                if ((this._kccOunt != value))
                {
                    this.SendPropertyChanging();
                    this._kccOunt = value;
                    this.SendPropertyChanged("KCCount");
                }
            }
        }
        /// <summary>
        /// Unlike EditDate, the declared DbType gives no length; the C# side is an unbounded string
        /// either way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newDate", Name="NewDate", DbType="CHAR", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string NewDate
        {
            get
            {
                return this._newDate;
            }
            set
            {
                if ((this._newDate != value))
                {
                    this.SendPropertyChanging();
                    this._newDate = value;
                    this.SendPropertyChanged("NewDate");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newUser", Name="NewUser", DbType="CHAR(7)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string NewUser
        {
            get
            {
                return this._newUser;
            }
            set
            {
                if ((this._newUser != value))
                {
                    this.SendPropertyChanging();
                    this._newUser = value;
                    this.SendPropertyChanged("NewUser");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otAx", Name="OTax", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? OTax
        {
            get
            {
                return this._otAx;
            }
            set
            {
                if ((this._otAx != value))
                {
                    this.SendPropertyChanging();
                    this._otAx = value;
                    this.SendPropertyChanged("OTax");
                }
            }
        }
        /// <summary>
        /// Property, column and event name all start in lower case; bindings and queries must use
        /// this exact casing because the name strings are matched as written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pControl", Name="pControl", DbType="CHAR(10)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string pControl
        {
            get
            {
                return this._pControl;
            }
            set
            {
                if ((this._pControl != value))
                {
                    this.SendPropertyChanging();
                    this._pControl = value;
                    // The event name keeps the lower-case spelling so it matches the property, not
                    // a capitalised form.
                    this.SendPropertyChanged("pControl");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodAdr", Name="ProdAdr", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdAdr
        {
            get
            {
                return this._prodAdr;
            }
            set
            {
                if ((this._prodAdr != value))
                {
                    this.SendPropertyChanging();
                    this._prodAdr = value;
                    this.SendPropertyChanged("ProdAdr");
                }
            }
        }
        /// <summary>
        /// Fixed CHAR(13), the same declared width as BoxCode.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodCode", Name="ProdCode", DbType="CHAR(13)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdCode
        {
            get
            {
                return this._prodCode;
            }
            set
            {
                if ((this._prodCode != value))
                {
                    this.SendPropertyChanging();
                    this._prodCode = value;
                    this.SendPropertyChanged("ProdCode");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodMemo1", Name="ProdMemo1", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdMemo1
        {
            get
            {
                return this._prodMemo1;
            }
            set
            {
                if ((this._prodMemo1 != value))
                {
                    this.SendPropertyChanging();
                    this._prodMemo1 = value;
                    this.SendPropertyChanged("ProdMemo1");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodMemo2", Name="ProdMemo2", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdMemo2
        {
            get
            {
                return this._prodMemo2;
            }
            set
            {
                if ((this._prodMemo2 != value))
                {
                    this.SendPropertyChanging();
                    this._prodMemo2 = value;
                    this.SendPropertyChanged("ProdMemo2");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodName", Name="ProdName", DbType="VARCHAR(40)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdName
        {
            get
            {
                return this._prodName;
            }
            set
            {
                if ((this._prodName != value))
                {
                    this.SendPropertyChanging();
                    this._prodName = value;
                    this.SendPropertyChanged("ProdName");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodType", Name="ProdType", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ProdType
        {
            get
            {
                return this._prodType;
            }
            set
            {
                if ((this._prodType != value))
                {
                    this.SendPropertyChanging();
                    this._prodType = value;
                    this.SendPropertyChanged("ProdType");
                }
            }
        }
        /// <summary>
        /// Storage names _pspRice, whose casing differs from the property PSPrice; only the Storage
        /// string has to match the field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pspRice", Name="PSPrice", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? PSPrice
        {
            get
            {
                return this._pspRice;
            }
            set
            {
                if ((this._pspRice != value))
                {
                    this.SendPropertyChanging();
                    this._pspRice = value;
                    this.SendPropertyChanged("PSPrice");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_punit", Name="Punit", DbType="CHAR(4)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Punit
        {
            get
            {
                return this._punit;
            }
            set
            {
                if ((this._punit != value))
                {
                    this.SendPropertyChanging();
                    this._punit = value;
                    this.SendPropertyChanged("Punit");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_puNitAmt", Name="PUnitAmt", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? PUnitAmt
        {
            get
            {
                return this._puNitAmt;
            }
            set
            {
                if ((this._puNitAmt != value))
                {
                    this.SendPropertyChanging();
                    this._puNitAmt = value;
                    this.SendPropertyChanged("PUnitAmt");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scaleType", Name="ScaleType", DbType="CHAR(1)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ScaleType
        {
            get
            {
                return this._scaleType;
            }
            set
            {
                if ((this._scaleType != value))
                {
                    this.SendPropertyChanging();
                    this._scaleType = value;
                    this.SendPropertyChanged("ScaleType");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shortName", Name="ShortName", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string ShortName
        {
            get
            {
                return this._shortName;
            }
            set
            {
                if ((this._shortName != value))
                {
                    this.SendPropertyChanging();
                    this._shortName = value;
                    this.SendPropertyChanged("ShortName");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sizeGrpCodeID", Name="SizeGrpCodeID", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? SizeGrpCodeID
        {
            get
            {
                return this._sizeGrpCodeID;
            }
            set
            {
                if ((this._sizeGrpCodeID != value))
                {
                    this.SendPropertyChanging();
                    this._sizeGrpCodeID = value;
                    this.SendPropertyChanged("SizeGrpCodeID");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spec", Name="Spec", DbType="VARCHAR(20)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Spec
        {
            get
            {
                return this._spec;
            }
            set
            {
                if ((this._spec != value))
                {
                    this.SendPropertyChanging();
                    this._spec = value;
                    this.SendPropertyChanged("Spec");
                }
            }
        }
        /// <summary>
        /// A lower-case property name that differs only in case from its field _sTax; the event
        /// name "sTax" matches the property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sTax", Name="sTax", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? sTax
        {
            get
            {
                return this._sTax;
            }
            set
            {
                if ((this._sTax != value))
                {
                    this.SendPropertyChanging();
                    this._sTax = value;
                    this.SendPropertyChanged("sTax");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdOpRice", Name="StdOPrice", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? StdOPrice
        {
            get
            {
                return this._stdOpRice;
            }
            set
            {
                if ((this._stdOpRice != value))
                {
                    this.SendPropertyChanging();
                    this._stdOpRice = value;
                    this.SendPropertyChanged("StdOPrice");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stdPrice", Name="StdPrice", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? StdPrice
        {
            get
            {
                return this._stdPrice;
            }
            set
            {
                if ((this._stdPrice != value))
                {
                    this.SendPropertyChanging();
                    this._stdPrice = value;
                    this.SendPropertyChanged("StdPrice");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_supID", Name="SupID", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? SupID
        {
            get
            {
                return this._supID;
            }
            set
            {
                if ((this._supID != value))
                {
                    this.SendPropertyChanging();
                    this._supID = value;
                    this.SendPropertyChanged("SupID");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeIsFix", Name="TakeIsFix", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? TakeIsFix
        {
            get
            {
                return this._takeIsFix;
            }
            set
            {
                if ((this._takeIsFix != value))
                {
                    this.SendPropertyChanging();
                    this._takeIsFix = value;
                    this.SendPropertyChanged("TakeIsFix");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_takeRate", Name="TakeRate", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? TakeRate
        {
            get
            {
                return this._takeRate;
            }
            set
            {
                if ((this._takeRate != value))
                {
                    this.SendPropertyChanging();
                    this._takeRate = value;
                    this.SendPropertyChanged("TakeRate");
                }
            }
        }
        /// <summary>
        /// Lower-case property and column name, typed CHAR(4) like Punit; the two are separate
        /// columns with separate fields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unit", Name="unit", DbType="CHAR(4)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string unit
        {
            get
            {
                return this._unit;
            }
            set
            {
                if ((this._unit != value))
                {
                    this.SendPropertyChanging();
                    this._unit = value;
                    // Must stay "unit" in lower case to match the property, since PropertyChanged
                    // listeners compare names as written.
                    this.SendPropertyChanged("unit");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_validDays", Name="ValidDays", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public int? ValidDays
        {
            get
            {
                return this._validDays;
            }
            set
            {
                if ((this._validDays != value))
                {
                    this.SendPropertyChanging();
                    this._validDays = value;
                    this.SendPropertyChanged("ValidDays");
                }
            }
        }
        /// <summary>
        /// VipPrice1 to VipPrice3 are three independent nullable MONEY columns; setting one never
        /// touches the others or raises events for them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice1", Name="VipPrice1", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? VipPrice1
        {
            get
            {
                return this._vipPrice1;
            }
            set
            {
                if ((this._vipPrice1 != value))
                {
                    this.SendPropertyChanging();
                    this._vipPrice1 = value;
                    this.SendPropertyChanged("VipPrice1");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice2", Name="VipPrice2", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? VipPrice2
        {
            get
            {
                return this._vipPrice2;
            }
            set
            {
                if ((this._vipPrice2 != value))
                {
                    this.SendPropertyChanging();
                    this._vipPrice2 = value;
                    this.SendPropertyChanged("VipPrice2");
                }
            }
        }
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice3", Name="VipPrice3", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? VipPrice3
        {
            get
            {
                return this._vipPrice3;
            }
            set
            {
                if ((this._vipPrice3 != value))
                {
                    this.SendPropertyChanging();
                    this._vipPrice3 = value;
                    this.SendPropertyChanged("VipPrice3");
                }
            }
        }
        /// <summary>
        /// Last mapped column; like the other prices it is nullable, so a missing value reads back
        /// as null, not 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wpRice", Name="WPrice", DbType="MONEY", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
        [global::System.Diagnostics.DebuggerNonUserCode]
        public decimal? WPrice
        {
            get
            {
                return this._wpRice;
            }
            set
            {
                if ((this._wpRice != value))
                {
                    this.SendPropertyChanging();
                    this._wpRice = value;
                    this.SendPropertyChanged("WPrice");
                }
            }
        }
        /// <summary>
        /// Protected and virtual so a subclass can add behaviour before each change. Every setter
        /// calls it only after finding the value actually differs, so it fires once per real change
        /// and never for a repeated assignment.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException, so a Product used outside any DataContext or binding simply
            // skips the notification.
            if ((this.PropertyChanging != null))
            {
                // Passes the shared emptyChangingEventArgs rather than allocating per call, so
                // frequent setter calls create no new argument objects for this event.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        /// <summary>
        /// Called by each setter after the field is assigned, with the property's own name, so
        /// handlers reading the property get the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Same null guard as SendPropertyChanging, so setting a property on an unbound,
            // untracked entity does nothing beyond the assignment.
            if ((this.PropertyChanged != null))
            {
                // A new PropertyChangedEventArgs is built on each call because it carries the name
                // of the property that changed, unlike the shared argument used for
                // PropertyChanging.
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
