/*
 * Maps one row of the main.HistLsDetail table to an object for LINQ to SQL, with one property per
 * column. Amounts are held as nullable decimals, and codes, flags and identifiers as strings or
 * ints. Each setter raises PropertyChanging before it writes its backing field and PropertyChanged
 * after, and only when the new value differs, so a DataContext or bound UI sees every real edit.
 * Rows read from the database are filled through the Storage fields named in each ColumnAttribute,
 * so loading raises no events. Four columns together form the key: ID, OrganID, POSID and StoreID.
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
	/// The table name is fixed here, so queries and SubmitChanges on a Table&lt;HistLsDetail&gt;
	/// target main.HistLsDetail, and renaming the table in the database needs a matching change
	/// here.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsDetail")]
	public class HistLsDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance is shared by every setter and every object of this class, so the
		/// changing event allocates nothing. It names no property, so a listener learns which
		/// property changed only from the PropertyChanged that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL writes these backing fields directly when it loads a row, because each
		/// ColumnAttribute names one as Storage. Renaming a field without updating its Storage
		/// string breaks the mapping at run time.
		/// </summary>
		private System.Nullable<decimal> _Amount;
		
		private string _BarCode;
		
		private System.Nullable<int> _ClerkID;
		
		private System.Nullable<int> _ClsID;
		
		private System.Nullable<int> _ColorID;
		
		private string _DscFlag;
		
		private System.Nullable<decimal> _DscTotal;
		
		private System.Nullable<decimal> _HandDscTotal;
		
		private System.Nullable<int> _HandUserID;
		
		private string _ID;
		
		private string _IsUpSend;
		
		private string _LsID;
		
		private System.Nullable<decimal> _MljTotal;
		
		private int _OrganID;
		
		private int _POSID;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<int> _ProdID;
		
		private System.Nullable<int> _SizeID;
		
		private int _StoreID;
		
		private System.Nullable<decimal> _Total;
		
		private string _TradeFlag;
		
		private System.Nullable<decimal> _TranDscTotal;
		
		private string _UploadTime;
		
    /// <summary>
    /// LINQ to SQL needs this parameterless constructor to create instances from query results.
    /// Every field starts at its default, so the nullable ones are null and OrganID, POSID and
    /// StoreID are 0.
    /// </summary>
    public HistLsDetail()
    {
    }
		
		/// <summary>
		/// With AutoSync.Never on every column, LINQ to SQL never reads a value back from the
		/// database after an insert or update. The object keeps whatever the code set, even where
		/// the database fills in a default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", Name="Amount", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and raises
				// nothing, while null against 0 counts as different, so setting Amount from null
				// to 0 raises both events. Decimal equality ignores trailing zeros, so writing 5.0
				// over 5.00 raises nothing and keeps 5.00.
				if ((this._Amount != value))
				{
					// PropertyChanging must come before the write, so a listener such as the
					// DataContext change tracker can take the old values while they are still in
					// place; raised after the assignment, it would see only the new value.
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", Name="BarCode", DbType="VARChar(18)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				// String != compares content, not reference, so assigning an equal string from
				// another source raises no events, while null and an empty string count as
				// different.
				if ((this._BarCode != value))
				{
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClerkID", Name="ClerkID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ClerkID
		{
			get
			{
				return this._ClerkID;
			}
			set
			{
				if ((this._ClerkID != value))
				{
					this.SendPropertyChanging();
					this._ClerkID = value;
					this.SendPropertyChanged("ClerkID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClsID", Name="ClsID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ClsID
		{
			get
			{
				return this._ClsID;
			}
			set
			{
				if ((this._ClsID != value))
				{
					this.SendPropertyChanging();
					this._ClsID = value;
					this.SendPropertyChanged("ClsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorID", Name="ColorID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this.SendPropertyChanging();
					this._ColorID = value;
					this.SendPropertyChanged("ColorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscFlag", Name="DscFlag", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DscFlag
		{
			get
			{
				return this._DscFlag;
			}
			set
			{
				if ((this._DscFlag != value))
				{
					this.SendPropertyChanging();
					this._DscFlag = value;
					this.SendPropertyChanged("DscFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> DscTotal
		{
			get
			{
				return this._DscTotal;
			}
			set
			{
				if ((this._DscTotal != value))
				{
					this.SendPropertyChanging();
					this._DscTotal = value;
					this.SendPropertyChanged("DscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandDscTotal", Name="HandDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> HandDscTotal
		{
			get
			{
				return this._HandDscTotal;
			}
			set
			{
				if ((this._HandDscTotal != value))
				{
					this.SendPropertyChanging();
					this._HandDscTotal = value;
					this.SendPropertyChanged("HandDscTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandUserID", Name="HandUserID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> HandUserID
		{
			get
			{
				return this._HandUserID;
			}
			set
			{
				if ((this._HandUserID != value))
				{
					this.SendPropertyChanging();
					this._HandUserID = value;
					this.SendPropertyChanged("HandUserID");
				}
			}
		}
		
		/// <summary>
		/// ID is one of four primary-key columns and may not be null. Within one DataContext, LINQ
		/// to SQL resolves rows with the same ID, OrganID, POSID and StoreID to one tracked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpSend", Name="IsUpSend", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsUpSend
		{
			get
			{
				return this._IsUpSend;
			}
			set
			{
				if ((this._IsUpSend != value))
				{
					this.SendPropertyChanging();
					this._IsUpSend = value;
					this.SendPropertyChanged("IsUpSend");
				}
			}
		}
		
		/// <summary>
		/// LsID has the same type as HistLsOrder.LsID, but no association is declared between the
		/// two classes, so any link between their rows has to be written as a join in queries.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LsID", Name="LsID", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LsID
		{
			get
			{
				return this._LsID;
			}
			set
			{
				if ((this._LsID != value))
				{
					this.SendPropertyChanging();
					this._LsID = value;
					this.SendPropertyChanged("LsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MljTotal", Name="MljTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> MljTotal
		{
			get
			{
				return this._MljTotal;
			}
			set
			{
				if ((this._MljTotal != value))
				{
					this.SendPropertyChanging();
					this._MljTotal = value;
					this.SendPropertyChanged("MljTotal");
				}
			}
		}
		
		/// <summary>
		/// OrganID, POSID and StoreID are key columns typed as plain int, so they can never hold
		/// null. A new object keeps 0 in each until it is set, and setting 0 on it raises no
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganID", Name="OrganID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int OrganID
		{
			get
			{
				return this._OrganID;
			}
			set
			{
				if ((this._OrganID != value))
				{
					this.SendPropertyChanging();
					this._OrganID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POSID", Name="POSID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int POSID
		{
			get
			{
				return this._POSID;
			}
			set
			{
				if ((this._POSID != value))
				{
					this.SendPropertyChanging();
					this._POSID = value;
					this.SendPropertyChanged("POSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", Name="Price", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdID", Name="ProdID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> ProdID
		{
			get
			{
				return this._ProdID;
			}
			set
			{
				if ((this._ProdID != value))
				{
					this.SendPropertyChanging();
					this._ProdID = value;
					this.SendPropertyChanged("ProdID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeID", Name="SizeID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> SizeID
		{
			get
			{
				return this._SizeID;
			}
			set
			{
				if ((this._SizeID != value))
				{
					this.SendPropertyChanging();
					this._SizeID = value;
					this.SendPropertyChanged("SizeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreID", Name="StoreID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int StoreID
		{
			get
			{
				return this._StoreID;
			}
			set
			{
				if ((this._StoreID != value))
				{
					this.SendPropertyChanging();
					this._StoreID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this.SendPropertyChanging();
					this._Total = value;
					this.SendPropertyChanged("Total");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeFlag", Name="TradeFlag", DbType="Char（1）null", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string TradeFlag
		{
			get
			{
				return this._TradeFlag;
			}
			set
			{
				if ((this._TradeFlag != value))
				{
					this.SendPropertyChanging();
					this._TradeFlag = value;
					this.SendPropertyChanged("TradeFlag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranDscTotal", Name="TranDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> TranDscTotal
		{
			get
			{
				return this._TranDscTotal;
			}
			set
			{
				if ((this._TranDscTotal != value))
				{
					this.SendPropertyChanging();
					this._TranDscTotal = value;
					this.SendPropertyChanged("TranDscTotal");
				}
			}
		}
		
		/// <summary>
		/// UploadTime, like the other text columns, is a plain string here, so the format of its
		/// content and any parsing are left to the callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadTime", Name="UploadTime", DbType="VARCHAR(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UploadTime
		{
			get
			{
				return this._UploadTime;
			}
			set
			{
				if ((this._UploadTime != value))
				{
					this.SendPropertyChanging();
					this._UploadTime = value;
					this.SendPropertyChanged("UploadTime");
				}
			}
		}
		
		/// <summary>
		/// DataContext change tracking and data binding can subscribe to these two events; with no
		/// subscribers, the setters only write the field.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
    /// <summary>
    /// These methods are protected virtual, so a subclass can change how notifications are raised;
    /// every setter in this class goes through them.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      // With no subscriber the event field is null, and invoking it would throw
      // NullReferenceException, hence the check.
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    protected virtual void SendPropertyChanged(String propertyName)
    {
      if ((this.PropertyChanged != null))
      {
        // A new args object is built for each change because it carries the property name; the
        // names the setters pass match the property names, as binding code needs.
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
	}
}
