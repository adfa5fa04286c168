/*
 * Maps one row of the main.HistLsOrder table for LINQ to SQL: address, contact, customer and
 * status text, a row number and a money total, keyed by ID alone. Setters follow the same pattern
 * as HistLsDetail. Each raises PropertyChanging before writing its backing field and
 * PropertyChanged after, and only when the value changes. Loads go straight to the Storage fields.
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
	/// Queries and submits on a Table&lt;HistLsOrder&gt; go to main.HistLsOrder, so this name must
	/// match the database table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsOrder")]
	public class HistLsOrder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// These args are allocated once and shared by every changing event. They name no property,
		/// so listeners read the name from the PropertyChanged that follows.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Adr;
		
		private string _ID;
		
		private string _LsID;
		
		private string _MakeDate;
		
		private string _Memo;
		
		private string _OrderCustCode;
		
		private string _OrderCUstName;
		
		private string _ProdStatus;
		
		private System.Nullable<int> _RNO;
		
		private string _Telphone;
		
		private System.Nullable<decimal> _Total;
		
    /// <summary>
    /// LINQ to SQL needs this parameterless constructor to create objects from query rows; every
    /// field starts as null.
    /// </summary>
    public HistLsOrder()
    {
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adr", Name="Adr", DbType="varchar(40)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Adr
		{
			get
			{
				return this._Adr;
			}
			set
			{
				if ((this._Adr != value))
				{
					this.SendPropertyChanging();
					this._Adr = value;
					this.SendPropertyChanged("Adr");
				}
			}
		}
		
		/// <summary>
		/// ID is the only key column and may not be null. Within one DataContext, rows with the
		/// same ID resolve to one tracked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="varchar (36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MakeDate", Name="MakeDate", DbType="varchar(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string MakeDate
		{
			get
			{
				return this._MakeDate;
			}
			set
			{
				if ((this._MakeDate != value))
				{
					this.SendPropertyChanging();
					this._MakeDate = value;
					this.SendPropertyChanged("MakeDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", Name="Memo", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderCustCode", Name="OrderCustCode", DbType="varchar(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string OrderCustCode
		{
			get
			{
				return this._OrderCustCode;
			}
			set
			{
				if ((this._OrderCustCode != value))
				{
					this.SendPropertyChanging();
					this._OrderCustCode = value;
					this.SendPropertyChanged("OrderCustCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderCUstName", Name="OrderCUstName", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string OrderCUstName
		{
			get
			{
				return this._OrderCUstName;
			}
			set
			{
				if ((this._OrderCUstName != value))
				{
					this.SendPropertyChanging();
					this._OrderCUstName = value;
					this.SendPropertyChanged("OrderCUstName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdStatus", Name="ProdStatus", DbType="char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string ProdStatus
		{
			get
			{
				return this._ProdStatus;
			}
			set
			{
				if ((this._ProdStatus != value))
				{
					this.SendPropertyChanging();
					this._ProdStatus = value;
					this.SendPropertyChanged("ProdStatus");
				}
			}
		}
		
		/// <summary>
		/// The property and column are named RNo while the field is _RNO. The Storage string must
		/// keep the field's spelling and the event name must keep the property's, or loading or
		/// binding breaks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RNO", Name="RNo", DbType="int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> RNo
		{
			get
			{
				return this._RNO;
			}
			set
			{
				// Nullable int comparison: null to 0 raises both events, while 3 to 3 and null to
				// null raise none.
				if ((this._RNO != value))
				{
					this.SendPropertyChanging();
					this._RNO = value;
					this.SendPropertyChanged("RNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Telphone", Name="Telphone", DbType="varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Telphone
		{
			get
			{
				return this._Telphone;
			}
			set
			{
				if ((this._Telphone != value))
				{
					this.SendPropertyChanging();
					this._Telphone = value;
					this.SendPropertyChanged("Telphone");
				}
			}
		}
		
		/// <summary>
		/// This money column is held as a nullable decimal. Decimal equality ignores trailing
		/// zeros, so writing 10.0 over 10.00 raises nothing and keeps 10.00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", Name="Total", DbType="money", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// DataContext change tracking and data binding can subscribe to these events; with no
		/// subscriber, the setters only store the value.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
    /// <summary>
    /// Every setter calls this before its write, so a tracker can record the old value; the null
    /// check skips the call when nothing is subscribed.
    /// </summary>
    protected virtual void SendPropertyChanging()
    {
      if ((this.PropertyChanging != null))
      {
        this.PropertyChanging(this, emptyChangingEventArgs);
      }
    }
    
    /// <summary>
    /// Builds fresh args on each call to carry the name passed by the setter, which is the
    /// property's name and not the field's.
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
