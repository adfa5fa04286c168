/*
 * Maps each row of the main.StoreItem table to an object that LINQ to SQL can load, track and
 * write back, one property per column. Every property setter takes the same path: compare with the
 * stored field, and only on a real change call its OnXChanging hook with the new value, raise
 * PropertyChanging, write the field, raise PropertyChanged with the property name, then call
 * OnXChanged. The change events are what let a DataContext notice edits. The Column attributes
 * give each column's backing field, SQL type and key role. The hooks and OnCreated can be filled
 * in by another partial declaration of this class.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
	[Table(Name="main.StoreItem")]
	public partial class StoreItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise. Its empty property name signals
		/// that the object as a whole is about to change, which is all a change tracker needs to
		/// snapshot the original values, and it saves an allocation per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _StoreCode;
		
		private string _StoreName;
		
		private System.Nullable<int> _AreaSize;
		
		private string _Address;
		
		private string _LinkMan;
		
		private string _PhoneNo;
		
		private string _FaxNo;
		
		private string _EMail;
		
		private string _ZipCode;
		
		private string _CanPSTH;
		
		private string _CanWSale;
		
		private string _CanWTH;
		
		private string _CanPS;
		
		private System.Nullable<int> _OrganID;
		
		private string _StoreMemo;
		
		private string _AidCode;
	
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// OnCreated runs for every new instance, including those the DataContext builds when
		/// reading rows. Because Storage names the private fields, loaded column values go straight
		/// into them, so setters, events and per-column hooks do not fire during a load.
		/// </summary>
		public StoreItem()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Primary key: the DataContext identifies the row by it and keeps one tracked object per
		/// key value. IsDbGenerated marks it as assigned by the database on insert rather than by
		/// the caller.
		/// </summary>
		[Column(Storage="_ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Assigning the value already held raises no events and calls no hooks, so the
				// object is not marked as changed; setting ID from 7 to 7 does nothing.
				if ((this._ID != value))
				{
					// The hook sees the incoming value while the field still holds the old one; a
					// throw here stops the set before any event fires or the field changes.
					this.OnIDChanging(value);
					// Raised before the field is written so a listening tracker can copy the
					// original state; raising it after the assignment would let the new value be
					// recorded as the original.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					// Runs after listeners were told, with the field already updated.
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Fixed-width Char(3) column; it is not a key and, with no CanBeNull=false, may hold null.
		/// </summary>
		[Column(Storage="_StoreCode", DbType="Char(3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string StoreCode
		{
			get
			{
				return this._StoreCode;
			}
			set
			{
				if ((this._StoreCode != value))
				{
					this.OnStoreCodeChanging(value);
					this.SendPropertyChanging();
					this._StoreCode = value;
					this.SendPropertyChanged("StoreCode");
					this.OnStoreCodeChanged();
				}
			}
		}
		
		[Column(Storage="_StoreName", DbType="VarChar(40)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				if ((this._StoreName != value))
				{
					this.OnStoreNameChanging(value);
					this.SendPropertyChanging();
					this._StoreName = value;
					this.SendPropertyChanged("StoreName");
					this.OnStoreNameChanged();
				}
			}
		}
	
		[Column(Storage="_AreaSize", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> AreaSize
		{
			get
			{
				return this._AreaSize;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and null against
				// 120 as different, so clearing an AreaSize that is already empty raises nothing.
				if ((this._AreaSize != value))
				{
					this.OnAreaSizeChanging(value);
					this.SendPropertyChanging();
					this._AreaSize = value;
					this.SendPropertyChanged("AreaSize");
					this.OnAreaSizeChanged();
				}
			}
		}
		
		[Column(Storage="_Address", DbType="VarChar(40)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
				}
			}
		}
		
		[Column(Storage="_LinkMan", DbType="VarChar(10)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string LinkMan
		{
			get
			{
				return this._LinkMan;
			}
			set
			{
				if ((this._LinkMan != value))
				{
					this.OnLinkManChanging(value);
					this.SendPropertyChanging();
					this._LinkMan = value;
					this.SendPropertyChanged("LinkMan");
					this.OnLinkManChanged();
				}
			}
		}
		
		[Column(Storage="_PhoneNo", DbType="VarChar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string PhoneNo
		{
			get
			{
				return this._PhoneNo;
			}
			set
			{
				if ((this._PhoneNo != value))
				{
					this.OnPhoneNoChanging(value);
					this.SendPropertyChanging();
					this._PhoneNo = value;
					this.SendPropertyChanged("PhoneNo");
					this.OnPhoneNoChanged();
				}
			}
		}
		
		[Column(Storage="_FaxNo", DbType="VarChar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string FaxNo
		{
			get
			{
				return this._FaxNo;
			}
			set
			{
				if ((this._FaxNo != value))
				{
					this.OnFaxNoChanging(value);
					this.SendPropertyChanging();
					this._FaxNo = value;
					this.SendPropertyChanged("FaxNo");
					this.OnFaxNoChanged();
				}
			}
		}
		
		[Column(Storage="_EMail", DbType="VarChar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string EMail
		{
			get
			{
				return this._EMail;
			}
			set
			{
				if ((this._EMail != value))
				{
					this.OnEMailChanging(value);
					this.SendPropertyChanging();
					this._EMail = value;
					this.SendPropertyChanged("EMail");
					this.OnEMailChanged();
				}
			}
		}
		
		[Column(Storage="_ZipCode", DbType="Char(6)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ZipCode
		{
			get
			{
				return this._ZipCode;
			}
			set
			{
				if ((this._ZipCode != value))
				{
					this.OnZipCodeChanging(value);
					this.SendPropertyChanging();
					this._ZipCode = value;
					this.SendPropertyChanged("ZipCode");
					this.OnZipCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// CanPSTH, CanWSale, CanWTH and CanPS are each Char(1) columns held as strings; the
		/// setters place no limit on what is assigned, so length and allowed values rest with
		/// callers and the database.
		/// </summary>
		[Column(Storage="_CanPSTH", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CanPSTH
		{
			get
			{
				return this._CanPSTH;
			}
			set
			{
				if ((this._CanPSTH != value))
				{
					this.OnCanPSTHChanging(value);
					this.SendPropertyChanging();
					this._CanPSTH = value;
					this.SendPropertyChanged("CanPSTH");
					this.OnCanPSTHChanged();
				}
			}
		}
		
		[Column(Storage="_CanWSale", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CanWSale
		{
			get
			{
				return this._CanWSale;
			}
			set
			{
				if ((this._CanWSale != value))
				{
					this.OnCanWSaleChanging(value);
					this.SendPropertyChanging();
					this._CanWSale = value;
					this.SendPropertyChanged("CanWSale");
					this.OnCanWSaleChanged();
				}
			}
		}
		
		[Column(Storage="_CanWTH", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CanWTH
		{
			get
			{
				return this._CanWTH;
			}
			set
			{
				if ((this._CanWTH != value))
				{
					this.OnCanWTHChanging(value);
					this.SendPropertyChanging();
					this._CanWTH = value;
					this.SendPropertyChanged("CanWTH");
					this.OnCanWTHChanged();
				}
			}
		}
		
		[Column(Storage="_CanPS", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string CanPS
		{
			get
			{
				return this._CanPS;
			}
			set
			{
				if ((this._CanPS != value))
				{
					this.OnCanPSChanging(value);
					this.SendPropertyChanging();
					this._CanPS = value;
					this.SendPropertyChanged("CanPS");
					this.OnCanPSChanged();
				}
			}
		}
	
		/// <summary>
		/// OrganID is a plain nullable int column; no association is declared for it, so nothing
		/// here loads or checks a related row through it.
		/// </summary>
		[Column(Storage="_OrganID", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> OrganID
		{
			get
			{
				return this._OrganID;
			}
			set
			{
				if ((this._OrganID != value))
				{
					this.OnOrganIDChanging(value);
					this.SendPropertyChanging();
					this._OrganID = value;
					this.SendPropertyChanged("OrganID");
					this.OnOrganIDChanged();
				}
			}
		}
		
		[Column(Storage="_StoreMemo", DbType="VarChar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string StoreMemo
		{
			get
			{
				return this._StoreMemo;
			}
			set
			{
				if ((this._StoreMemo != value))
				{
					this.OnStoreMemoChanging(value);
					this.SendPropertyChanging();
					this._StoreMemo = value;
					this.SendPropertyChanged("StoreMemo");
					this.OnStoreMemoChanged();
				}
			}
		}
		
		[Column(Storage="_AidCode", DbType="VarChar(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string AidCode
		{
			get
			{
				return this._AidCode;
			}
			set
			{
				if ((this._AidCode != value))
				{
					this.OnAidCodeChanging(value);
					this.SendPropertyChanging();
					this._AidCode = value;
					this.SendPropertyChanged("AidCode");
					this.OnAidCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Every setter calls this before changing its field. It raises PropertyChanging only when
		/// a handler is attached; being virtual, a derived class can extend it for all properties
		/// at once.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new argument carrying the property name is built for each
		/// raise, so a bound listener can refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Hooks declared without a body; if no other part of the class implements one, the calls
		/// to it are removed. They return void, so a hook cannot alter the value being set.
		/// </summary>
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnStoreCodeChanging(string value);
		partial void OnStoreCodeChanged();
		partial void OnStoreNameChanging(string value);
		partial void OnStoreNameChanged();
		partial void OnAreaSizeChanging(System.Nullable<int> value);
		partial void OnAreaSizeChanged();
		partial void OnAddressChanging(string value);
		partial void OnAddressChanged();
		partial void OnLinkManChanging(string value);
		partial void OnLinkManChanged();
		partial void OnPhoneNoChanging(string value);
		partial void OnPhoneNoChanged();
		partial void OnFaxNoChanging(string value);
		partial void OnFaxNoChanged();
		partial void OnEMailChanging(string value);
		partial void OnEMailChanged();
		partial void OnZipCodeChanging(string value);
		partial void OnZipCodeChanged();
		partial void OnCanPSTHChanging(string value);
		partial void OnCanPSTHChanged();
		partial void OnCanWSaleChanging(string value);
		partial void OnCanWSaleChanged();
		partial void OnCanWTHChanging(string value);
		partial void OnCanWTHChanged();
		partial void OnCanPSChanging(string value);
		partial void OnCanPSChanged();
		partial void OnOrganIDChanging(System.Nullable<int> value);
		partial void OnOrganIDChanged();
		partial void OnStoreMemoChanging(string value);
		partial void OnStoreMemoChanged();
		partial void OnAidCodeChanging(string value);
		partial void OnAidCodeChanged();
		#endregion
	}
}
