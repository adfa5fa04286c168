/*
 * Maps one row of the main.RDetail table to a LINQ to SQL entity whose public properties mirror
 * its columns one to one. Each property's get/set pair reads and writes a private backing field,
 * and the column attribute names that same field as Storage. When LINQ to SQL loads a row, it
 * fills these fields directly. When caller code assigns a property, the setter compares the new
 * value with the old one and, only if they differ, raises PropertyChanging, stores the value, then
 * raises PropertyChanged with the property's own name. The two protected Send methods at the end
 * carry every notification, so each setter depends on them and on that call order.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Linq;

namespace belbebex.wpos.App.DAL.CSPos
{
	#region RDetail
	/// <summary>
	/// The table attribute binds the class to main.RDetail. The class implements both notification
	/// interfaces, so a DataContext or a data-bound view can track edits through the events rather
	/// than by comparing snapshots.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.RDetail")]
	public class RDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance serves every changing notification from every RDetail. Its property
		/// name is empty, so a PropertyChanging handler cannot tell from the args which member is
		/// about to change, only that this object is.
		/// </summary>
		private static   PropertyChangingEventArgs emptyChangingEventArgs = new   PropertyChangingEventArgs("");

		/// <summary>
		/// Nullable value fields hold SQL NULL as null. A new instance starts with every such field
		/// null until a row is loaded or a setter runs.
		/// </summary>
		private decimal?      _amount;
		private   string      _barCode;
		private   int?      _catID;
		private   int?      _clerkID;
		private decimal?      _defScOre;
		private decimal?      _defScOreRate;
		private   string      _description;
		private   string      _desKnO;
		private   int?      _dietPromotionID;
		private   string      _dscFlag;
		/// <summary>
		/// DscRate is the only decimal here that is not nullable, so it starts at 0 rather than
		/// null and can never carry a NULL read from the column.
		/// </summary>
		private   decimal      _dscRate;
		private decimal?      _dscTotal;
		private decimal?      _flavorprice;
		private   int?      _freeGoodsID;
		private   int?      _guideID;
		private decimal?      _handDscTotal;
		private   int?      _handUserID;
		/// <summary>
		/// Backing field for the primary key. It stays null after construction because the
		/// constructor assigns nothing.
		/// </summary>
		private   string      _id;
		private   string      _isAdjust;
		private   string      _isBarCodeProd;
		/// <summary>
		/// The non-nullable bool fields start false. The bool? fields further down start null,
		/// giving those columns a third state.
		/// </summary>
		private   bool      _isCanDel;
		private   string      _isChange;
		private   string      _isDel;
		private   string      _isDsc;
		private   bool      _isDscOpen;
		private   string      _isIntCount;
		private   string      _isLargess;
		private   bool?      _isPackage;
		private   bool?      _isPackageRetail;
		private   bool      _isPriceOpen;
		private   string      _ispricetag;
		private   bool      _isQtyOpen;
		private decimal?      _mljTotal;
		private   string      _packageNotice;
		private   string      _parentRetailLocalID;
		private   string      _pcOntrol;
		private   int?      _posPromotionID;
		private decimal?      _price;
		private decimal?      _primeSalePrice;
		private   string      _prodCode;
		private   int?      _prodID;
		private   string      _prodName;
		private   int?      _promotionType;
		private   int?      _recOrder;
		private   string      _retailLocalID;
		private   string      _rnOID;
		private   string      _specNotice;
		private   string      _taste;
		private decimal?      _total;
		private   string      _tradeFlag;
		private decimal?      _vipDscPrice;
		private decimal?      _vipPrice;
		private decimal?      _vipPrice2;
		private decimal?      _vipPrice3;
		/// <summary>
		/// Sets no fields, so every value is the CLR default: nulls for strings and nullable types,
		/// 0 for DscRate and false for the plain bools.
		/// </summary>
		public RDetail()
		{
		}
		
		/// <summary>
		/// Storage="_amount" makes LINQ to SQL write the field, not the setter, when it
		/// materializes a row, so loading data raises no change events. AutoSync.Never means the
		/// value is not read back from the database after an insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="Amount", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? Amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				// The nullable comparison is lifted: null to 0 counts as a change, null to null
				// does not, and 12.50m to 12.5m does not either, because decimal equality ignores
				// trailing zeros. A repeated assignment therefore raises no events.
				if ((this._amount != value))
				{
					// Changing is raised before the field is overwritten, so a subscriber can
					// still read the old value. Moving this call below the assignment would let a
					// change tracker record the new value as the original.
					this.SendPropertyChanging();
					this._amount = value;
					// The string passed here must be the public property name, not the column
					// name. Binding listeners match on it.
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		/// <summary>
		/// The declared type allows at most 18 characters. The setter itself does no length check,
		/// so a longer string is only rejected or cut by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_barCode", Name="BarCode", DbType="VARChar（18）null", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BarCode
		{
			get
			{
				return this._barCode;
			}
			set
			{
				// String != compares by value, so assigning an equal but distinct string instance
				// raises nothing. Null and "" count as different and do raise events.
				if ((this._barCode != value))
				{
					this.SendPropertyChanging();
					this._barCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		/// <summary>
		/// Null here is written to CatID as NULL. An int value of 0 is a real value and is distinct
		/// from null under the lifted comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_catID", Name="CatID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? CatID
		{
			get
			{
				return this._catID;
			}
			set
			{
				if ((this._catID != value))
				{
					this.SendPropertyChanging();
					this._catID = value;
					this.SendPropertyChanged("CatID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_clerkID", Name="ClerkID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? ClerkID
		{
			get
			{
				return this._clerkID;
			}
			set
			{
				if ((this._clerkID != value))
				{
					this.SendPropertyChanging();
					this._clerkID = value;
					this.SendPropertyChanged("ClerkID");
				}
			}
		}
		
		/// <summary>
		/// Storage must name the backing field exactly as spelled, _defScOre. LINQ to SQL resolves
		/// it by reflection, so a rename of the field without updating this string breaks the
		/// mapping at runtime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_defScOre", Name="DefSCore", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? DefSCore
		{
			get
			{
				return this._defScOre;
			}
			set
			{
				if ((this._defScOre != value))
				{
					this.SendPropertyChanging();
					this._defScOre = value;
					// The notification uses "DefSCore", the property name, matching the casing
					// used elsewhere in this class.
					this.SendPropertyChanged("DefSCore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_defScOreRate", Name="DefSCoreRate", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? DefSCoreRate
		{
			get
			{
				return this._defScOreRate;
			}
			set
			{
				if ((this._defScOreRate != value))
				{
					this.SendPropertyChanging();
					this._defScOreRate = value;
					this.SendPropertyChanged("DefSCoreRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", Name="Description", DbType="VARCHAR2(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Column name DesK_No differs from the property name DesKNo. Queries written against
		/// DesKNo are translated to DesK_No through this attribute alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_desKnO", Name="DesK_No", DbType="VARCHAR(225)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DesKNo
		{
			get
			{
				return this._desKnO;
			}
			set
			{
				if ((this._desKnO != value))
				{
					this.SendPropertyChanging();
					this._desKnO = value;
					// Listeners receive "DesKNo" here, never "DesK_No". Code that reacts to the
					// event should match on property names.
					this.SendPropertyChanged("DesKNo");
				}
			}
		}
		
		/// <summary>
		/// Column and property share the lowercase-first name dietPromotionId. The event string
		/// keeps that exact casing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dietPromotionID", Name="dietPromotionId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? dietPromotionId
		{
			get
			{
				return this._dietPromotionID;
			}
			set
			{
				if ((this._dietPromotionID != value))
				{
					this.SendPropertyChanging();
					this._dietPromotionID = value;
					this.SendPropertyChanged("dietPromotionId");
				}
			}
		}
		
		/// <summary>
		/// One-character flag column held as a string. Any comparison against it is a string
		/// comparison, not a char comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscFlag", Name="DscFlag", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DscFlag
		{
			get
			{
				return this._dscFlag;
			}
			set
			{
				if ((this._dscFlag != value))
				{
					this.SendPropertyChanging();
					this._dscFlag = value;
					this.SendPropertyChanged("DscFlag");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11, 3) allows 11 digits with 3 after the point, so the largest magnitude is
		/// 99999999.999. CanBeNull=false matches the non-nullable CLR type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscRate", Name="DscRate", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal DscRate
		{
			get
			{
				return this._dscRate;
			}
			set
			{
				// Plain decimal comparison with no null case. Assigning 0.100m when the field
				// holds 0.1m raises nothing, since the two values compare equal.
				if ((this._dscRate != value))
				{
					this.SendPropertyChanging();
					this._dscRate = value;
					this.SendPropertyChanged("DscRate");
				}
			}
		}
		
		/// <summary>
		/// Money column. Like the other nullable totals it can stay null when no value was ever
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? DscTotal
		{
			get
			{
				return this._dscTotal;
			}
			set
			{
				if ((this._dscTotal != value))
				{
					this.SendPropertyChanging();
					this._dscTotal = value;
					this.SendPropertyChanged("DscTotal");
				}
			}
		}
		
		/// <summary>
		/// Column flavor_price maps to the property flavorprice. Only the attribute links the two
		/// spellings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flavorprice", Name="flavor_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? flavorprice
		{
			get
			{
				return this._flavorprice;
			}
			set
			{
				if ((this._flavorprice != value))
				{
					this.SendPropertyChanging();
					this._flavorprice = value;
					this.SendPropertyChanged("flavorprice");
				}
			}
		}
		
		/// <summary>
		/// Nullable int. Null is stored as NULL, distinct from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_freeGoodsID", Name="freeGoodsId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? freeGoodsId
		{
			get
			{
				return this._freeGoodsID;
			}
			set
			{
				if ((this._freeGoodsID != value))
				{
					this.SendPropertyChanging();
					this._freeGoodsID = value;
					this.SendPropertyChanged("freeGoodsId");
				}
			}
		}
		
		/// <summary>
		/// Column guide_Id maps to the property guideId. The event below reports "guideId".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? guideId
		{
			get
			{
				return this._guideID;
			}
			set
			{
				if ((this._guideID != value))
				{
					this.SendPropertyChanging();
					this._guideID = value;
					this.SendPropertyChanged("guideId");
				}
			}
		}
		
		/// <summary>
		/// Nullable money total with its own backing field. No other property in this class reads
		/// or derives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_handDscTotal", Name="HandDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? HandDscTotal
		{
			get
			{
				return this._handDscTotal;
			}
			set
			{
				if ((this._handDscTotal != value))
				{
					this.SendPropertyChanging();
					this._handDscTotal = value;
					this.SendPropertyChanged("HandDscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_handUserID", Name="HandUserID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? HandUserID
		{
			get
			{
				return this._handUserID;
			}
			set
			{
				if ((this._handUserID != value))
				{
					this.SendPropertyChanging();
					this._handUserID = value;
					this.SendPropertyChanged("HandUserID");
				}
			}
		}
		
		/// <summary>
		/// IsPrimaryKey makes ID the entity's identity: a DataContext caches instances by it and
		/// uses it to find the row on update or delete. CanBeNull=false declares the column
		/// non-null, while the constructor leaves the field null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="varchar ", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				// LINQ to SQL does not allow the identity member of an attached, tracked entity to
				// change, so changing ID after attachment makes SubmitChanges fail. Assigning
				// before attaching is accepted.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAdjust", Name="IsAdjust", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsAdjust
		{
			get
			{
				return this._isAdjust;
			}
			set
			{
				if ((this._isAdjust != value))
				{
					this.SendPropertyChanging();
					this._isAdjust = value;
					this.SendPropertyChanged("IsAdjust");
				}
			}
		}
		
		/// <summary>
		/// char(1) flag stored as a one-character string, like the other Is* string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isBarCodeProd", Name="IsBarCodeProd", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsBarCodeProd
		{
			get
			{
				return this._isBarCodeProd;
			}
			set
			{
				if ((this._isBarCodeProd != value))
				{
					this.SendPropertyChanging();
					this._isBarCodeProd = value;
					this.SendPropertyChanged("IsBarCodeProd");
				}
			}
		}
		
		/// <summary>
		/// TINYINT(1) is mapped to a non-nullable bool. CanBeNull=false matches that, so the field
		/// has exactly two states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCanDel", Name="IsCanDel", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsCanDel
		{
			get
			{
				return this._isCanDel;
			}
			set
			{
				// Bool comparison. Only a true/false flip raises events.
				if ((this._isCanDel != value))
				{
					this.SendPropertyChanging();
					this._isCanDel = value;
					this.SendPropertyChanged("IsCanDel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isChange", Name="IsChange", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsChange
		{
			get
			{
				return this._isChange;
			}
			set
			{
				if ((this._isChange != value))
				{
					this.SendPropertyChanging();
					this._isChange = value;
					this.SendPropertyChanged("IsChange");
				}
			}
		}
		
		/// <summary>
		/// Flag stored as a string rather than a bool. Its values are whatever the callers write;
		/// the setter accepts any string, including longer than one character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDel", Name="IsDel", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsDel
		{
			get
			{
				return this._isDel;
			}
			set
			{
				if ((this._isDel != value))
				{
					this.SendPropertyChanging();
					this._isDel = value;
					this.SendPropertyChanged("IsDel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDsc", Name="IsDsc", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsDsc
		{
			get
			{
				return this._isDsc;
			}
			set
			{
				if ((this._isDsc != value))
				{
					this.SendPropertyChanging();
					this._isDsc = value;
					this.SendPropertyChanged("IsDsc");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable bool over TINYINT(1). It defaults to false on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDscOpen", Name="IsDscOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsDscOpen
		{
			get
			{
				return this._isDscOpen;
			}
			set
			{
				if ((this._isDscOpen != value))
				{
					this.SendPropertyChanging();
					this._isDscOpen = value;
					this.SendPropertyChanged("IsDscOpen");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isIntCount", Name="IsIntCount", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLargess", Name="IsLargess", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsLargess
		{
			get
			{
				return this._isLargess;
			}
			set
			{
				if ((this._isLargess != value))
				{
					this.SendPropertyChanging();
					this._isLargess = value;
					this.SendPropertyChanged("IsLargess");
				}
			}
		}
		
		/// <summary>
		/// bool? over TINYINT(1) without CanBeNull=false, so NULL loads as null. Null to false
		/// counts as a change and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPackage", Name="IsPackage", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool? IsPackage
		{
			get
			{
				return this._isPackage;
			}
			set
			{
				if ((this._isPackage != value))
				{
					this.SendPropertyChanging();
					this._isPackage = value;
					this.SendPropertyChanged("IsPackage");
				}
			}
		}
		
		/// <summary>
		/// Same three-state shape as IsPackage, with its own field and notification name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPackageRetail", Name="IsPackageRetail", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool? IsPackageRetail
		{
			get
			{
				return this._isPackageRetail;
			}
			set
			{
				if ((this._isPackageRetail != value))
				{
					this.SendPropertyChanging();
					this._isPackageRetail = value;
					this.SendPropertyChanged("IsPackageRetail");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable bool. It starts false and cannot hold NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPriceOpen", Name="IsPriceOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsPriceOpen
		{
			get
			{
				return this._isPriceOpen;
			}
			set
			{
				if ((this._isPriceOpen != value))
				{
					this.SendPropertyChanging();
					this._isPriceOpen = value;
					this.SendPropertyChanged("IsPriceOpen");
				}
			}
		}
		
		/// <summary>
		/// Column is_price_tag maps to the lowercase property ispricetag, and the event string uses
		/// the property spelling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ispricetag", Name="is_price_tag", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ispricetag
		{
			get
			{
				return this._ispricetag;
			}
			set
			{
				if ((this._ispricetag != value))
				{
					this.SendPropertyChanging();
					this._ispricetag = value;
					this.SendPropertyChanged("ispricetag");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable bool over TINYINT(1), declared CanBeNull=false like the other plain bool
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isQtyOpen", Name="IsQtyOpen", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public bool IsQtyOpen
		{
			get
			{
				return this._isQtyOpen;
			}
			set
			{
				if ((this._isQtyOpen != value))
				{
					this.SendPropertyChanging();
					this._isQtyOpen = value;
					this.SendPropertyChanged("IsQtyOpen");
				}
			}
		}
		
		/// <summary>
		/// Declared as decimal(11,3) rather than Money, so it shares DscRate's range, though here
		/// it is nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mljTotal", Name="mljTotal", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? mljTotal
		{
			get
			{
				return this._mljTotal;
			}
			set
			{
				if ((this._mljTotal != value))
				{
					this.SendPropertyChanging();
					this._mljTotal = value;
					this.SendPropertyChanged("mljTotal");
				}
			}
		}
		
		/// <summary>
		/// The declared type caps the column at 50 characters. The setter accepts any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageNotice", Name="PackageNotice", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PackageNotice
		{
			get
			{
				return this._packageNotice;
			}
			set
			{
				if ((this._packageNotice != value))
				{
					this.SendPropertyChanging();
					this._packageNotice = value;
					this.SendPropertyChanged("PackageNotice");
				}
			}
		}
		
		/// <summary>
		/// Same declared width as RetailLocalId, VARCHAR(50), so a value copied between the two
		/// fits both columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentRetailLocalID", Name="ParentRetailLocalId", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ParentRetailLocalId
		{
			get
			{
				return this._parentRetailLocalID;
			}
			set
			{
				if ((this._parentRetailLocalID != value))
				{
					this.SendPropertyChanging();
					this._parentRetailLocalID = value;
					this.SendPropertyChanged("ParentRetailLocalId");
				}
			}
		}
		
		/// <summary>
		/// Column type allows up to 10 characters. The value is passed through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pcOntrol", Name="PControl", DbType="varchar(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PControl
		{
			get
			{
				return this._pcOntrol;
			}
			set
			{
				if ((this._pcOntrol != value))
				{
					this.SendPropertyChanging();
					this._pcOntrol = value;
					this.SendPropertyChanged("PControl");
				}
			}
		}
		
		/// <summary>
		/// Nullable int. Null and 0 are different values for both the comparison and the stored
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posPromotionID", Name="PosPromotionId", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? PosPromotionId
		{
			get
			{
				return this._posPromotionID;
			}
			set
			{
				if ((this._posPromotionID != value))
				{
					this.SendPropertyChanging();
					this._posPromotionID = value;
					this.SendPropertyChanged("PosPromotionId");
				}
			}
		}
		
		/// <summary>
		/// Nullable money price. Loaded rows set it through Storage, so no event fires on load.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", Name="Price", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? Price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this.SendPropertyChanging();
					this._price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11,3) like the VIP discount price, not Money like Price.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primeSalePrice", Name="PrimeSalePrice", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? PrimeSalePrice
		{
			get
			{
				return this._primeSalePrice;
			}
			set
			{
				if ((this._primeSalePrice != value))
				{
					this.SendPropertyChanging();
					this._primeSalePrice = value;
					this.SendPropertyChanged("PrimeSalePrice");
				}
			}
		}
		
		/// <summary>
		/// Declared at varchar(18), the same width as BarCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodCode", Name="ProdCode", DbType="varchar(18)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Nullable int. Null is kept as null, never coerced to 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodID", Name="ProdID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? ProdID
		{
			get
			{
				return this._prodID;
			}
			set
			{
				if ((this._prodID != value))
				{
					this.SendPropertyChanging();
					this._prodID = value;
					this.SendPropertyChanged("ProdID");
				}
			}
		}
		
		/// <summary>
		/// The column holds up to 40 characters. The setter does not trim or check length, so it
		/// stores whatever string it is given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodName", Name="ProdName", DbType="Varchar(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Nullable int. The setter attaches no meaning to particular values; it only compares and
		/// stores them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_promotionType", Name="PromotionType", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? PromotionType
		{
			get
			{
				return this._promotionType;
			}
			set
			{
				if ((this._promotionType != value))
				{
					this.SendPropertyChanging();
					this._promotionType = value;
					this.SendPropertyChanged("PromotionType");
				}
			}
		}
		
		/// <summary>
		/// Nullable int column. Nothing in this class assigns or orders by it, so any sequencing
		/// comes from callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recOrder", Name="RecOrder", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int? RecOrder
		{
			get
			{
				return this._recOrder;
			}
			set
			{
				if ((this._recOrder != value))
				{
					this.SendPropertyChanging();
					this._recOrder = value;
					this.SendPropertyChanged("RecOrder");
				}
			}
		}
		
		/// <summary>
		/// String column of up to 50 characters. It is declared independently of
		/// ParentRetailLocalId, and this class does not link the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_retailLocalID", Name="RetailLocalId", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RetailLocalId
		{
			get
			{
				return this._retailLocalID;
			}
			set
			{
				if ((this._retailLocalID != value))
				{
					this.SendPropertyChanging();
					this._retailLocalID = value;
					this.SendPropertyChanged("RetailLocalId");
				}
			}
		}
		
		/// <summary>
		/// Declared at varChar(36). The setter stores any string unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rnOID", Name="RNoID", DbType="varChar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string RNoID
		{
			get
			{
				return this._rnOID;
			}
			set
			{
				if ((this._rnOID != value))
				{
					this.SendPropertyChanging();
					this._rnOID = value;
					this.SendPropertyChanged("RNoID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_specNotice", Name="SpecNotice", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string SpecNotice
		{
			get
			{
				return this._specNotice;
			}
			set
			{
				if ((this._specNotice != value))
				{
					this.SendPropertyChanging();
					this._specNotice = value;
					this.SendPropertyChanged("SpecNotice");
				}
			}
		}
		
		/// <summary>
		/// Up to 50 characters in the column, with the same change-notification pattern as the
		/// other strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taste", Name="Taste", DbType="VARCHAR2(50)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Taste
		{
			get
			{
				return this._taste;
			}
			set
			{
				if ((this._taste != value))
				{
					this.SendPropertyChanging();
					this._taste = value;
					this.SendPropertyChanged("Taste");
				}
			}
		}
		
		/// <summary>
		/// Nullable money total. The class holds it as given and does not recompute it from Price,
		/// Amount or the discount fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? Total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
		
		/// <summary>
		/// One-character flag stored as a string, compared by value in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeFlag", Name="TradeFlag", DbType="Char（1）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TradeFlag
		{
			get
			{
				return this._tradeFlag;
			}
			set
			{
				if ((this._tradeFlag != value))
				{
					this.SendPropertyChanging();
					this._tradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11,3), nullable. It is set independently of VipPrice and the other VIP prices.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipDscPrice", Name="VipDscPrice", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? VipDscPrice
		{
			get
			{
				return this._vipDscPrice;
			}
			set
			{
				if ((this._vipDscPrice != value))
				{
					this.SendPropertyChanging();
					this._vipDscPrice = value;
					this.SendPropertyChanged("VipDscPrice");
				}
			}
		}
		
		/// <summary>
		/// Money column, nullable, and the first of three parallel VIP price properties.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice", Name="VipPrice", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public decimal? VipPrice
		{
			get
			{
				return this._vipPrice;
			}
			set
			{
				if ((this._vipPrice != value))
				{
					this.SendPropertyChanging();
					this._vipPrice = value;
					this.SendPropertyChanged("VipPrice");
				}
			}
		}
		
		/// <summary>
		/// Same shape as VipPrice with its own field, column and event name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice2", Name="VipPrice2", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		/// <summary>
		/// Same shape as VipPrice, raising "VipPrice3" in its change notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipPrice3", Name="VipPrice3", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		/// Raised before a field changes, always with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can override it to intercept every pre-change notification. Each
		/// setter calls it before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the call does nothing, so an entity that no DataContext or view
			// has attached to raises nothing.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Virtual as well. Each setter calls it after the field is written, passing the property's
		/// own name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh PropertyChangedEventArgs is built per call because each carries a
				// different property name, unlike the shared instance used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	#endregion
}
