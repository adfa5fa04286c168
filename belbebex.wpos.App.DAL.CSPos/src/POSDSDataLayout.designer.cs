using System;
using System.Data;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;
namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsSum")]
	public class HistLsSum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _CashierID;
		
		private System.Nullable<decimal> _Change;
		
		private string _CustType;
		
		private System.Nullable<decimal> _DscTotal;
		
		private string _ID;
		
		private string _InvCode;
		
		private string _IsUpSend;
		
		private string _LsNo;
		
		private int _OrganID;
		
		private int _POSID;
		
		private string _sDateTime;
		
		private int _StoreID;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _TotalPay;
		
		private string _TradeFlag;
		
		private string _TradeMemo;
		
		private System.Nullable<decimal> _TranDscTotal;
		
		private System.Nullable<decimal> _Tscore;
		
		private string _UploadTime;
		
		private System.Nullable<int> _VipID;
		
		private System.Nullable<decimal> _VipScore;
		
		private System.Nullable<decimal> _VipTotal;
		
		public HistLsSum()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashierID", Name="CashierID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> CashierID
		{
			get
			{
				return this._CashierID;
			}
			set
			{
				if ((this._CashierID != value))
				{
					this.SendPropertyChanging();
					this._CashierID = value;
					this.SendPropertyChanged("CashierID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Change", Name="Change", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> Change
		{
			get
			{
				return this._Change;
			}
			set
			{
				if ((this._Change != value))
				{
					this.SendPropertyChanging();
					this._Change = value;
					this.SendPropertyChanged("Change");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustType", Name="CustType", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string CustType
		{
			get
			{
				return this._CustType;
			}
			set
			{
				if ((this._CustType != value))
				{
					this.SendPropertyChanging();
					this._CustType = value;
					this.SendPropertyChanged("CustType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvCode", Name="InvCode", DbType="Varchar（20）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string InvCode
		{
			get
			{
				return this._InvCode;
			}
			set
			{
				if ((this._InvCode != value))
				{
					this.SendPropertyChanging();
					this._InvCode = value;
					this.SendPropertyChanged("InvCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpSend", Name="IsUpSend", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LsNo", Name="LsNo", DbType="Char(15)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string LsNo
		{
			get
			{
				return this._LsNo;
			}
			set
			{
				if ((this._LsNo != value))
				{
					this.SendPropertyChanging();
					this._LsNo = value;
					this.SendPropertyChanged("LsNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganID", Name="OrganID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sDateTime", Name="sDateTime", DbType="Char(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string sDateTime
		{
			get
			{
				return this._sDateTime;
			}
			set
			{
				if ((this._sDateTime != value))
				{
					this.SendPropertyChanging();
					this._sDateTime = value;
					this.SendPropertyChanged("sDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreID", Name="StoreID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPay", Name="TotalPay", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> TotalPay
		{
			get
			{
				return this._TotalPay;
			}
			set
			{
				if ((this._TotalPay != value))
				{
					this.SendPropertyChanging();
					this._TotalPay = value;
					this.SendPropertyChanged("TotalPay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeFlag", Name="TradeFlag", DbType="Char（1）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeMemo", Name="TradeMemo", DbType="Varchar(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string TradeMemo
		{
			get
			{
				return this._TradeMemo;
			}
			set
			{
				if ((this._TradeMemo != value))
				{
					this.SendPropertyChanging();
					this._TradeMemo = value;
					this.SendPropertyChanged("TradeMemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranDscTotal", Name="TranDscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tscore", Name="Tscore", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> Tscore
		{
			get
			{
				return this._Tscore;
			}
			set
			{
				if ((this._Tscore != value))
				{
					this.SendPropertyChanging();
					this._Tscore = value;
					this.SendPropertyChanged("Tscore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadTime", Name="UploadTime", DbType="Varchar(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipID", Name="VipID", DbType="Int", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> VipID
		{
			get
			{
				return this._VipID;
			}
			set
			{
				if ((this._VipID != value))
				{
					this.SendPropertyChanging();
					this._VipID = value;
					this.SendPropertyChanged("VipID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipScore", Name="VipScore", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> VipScore
		{
			get
			{
				return this._VipScore;
			}
			set
			{
				if ((this._VipScore != value))
				{
					this.SendPropertyChanging();
					this._VipScore = value;
					this.SendPropertyChanged("VipScore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipTotal", Name="VipTotal", DbType="Money", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<decimal> VipTotal
		{
			get
			{
				return this._VipTotal;
			}
			set
			{
				if ((this._VipTotal != value))
				{
					this.SendPropertyChanging();
					this._VipTotal = value;
					this.SendPropertyChanged("VipTotal");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistOtherLs")]
	public class HistOtherLs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _CashierID;
		
		private string _ID;
		
		private string _IsUpSend;
		
		private string _LsNo;
		
		private int _OrganID;
		
		private int _POSID;
		
		private string _sDateTime;
		
		private int _StoreID;
		
		private System.Nullable<decimal> _Total;
		
		private string _TradeFlag;
		
		private string _UploadTime;
		
		public HistOtherLs()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashierID", Name="CashierID", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> CashierID
		{
			get
			{
				return this._CashierID;
			}
			set
			{
				if ((this._CashierID != value))
				{
					this.SendPropertyChanging();
					this._CashierID = value;
					this.SendPropertyChanged("CashierID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LsNo", Name="LsNo", DbType="Char(15)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string LsNo
		{
			get
			{
				return this._LsNo;
			}
			set
			{
				if ((this._LsNo != value))
				{
					this.SendPropertyChanging();
					this._LsNo = value;
					this.SendPropertyChanged("LsNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganID", Name="OrganID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sDateTime", Name="sDateTime", DbType="Char(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string sDateTime
		{
			get
			{
				return this._sDateTime;
			}
			set
			{
				if ((this._sDateTime != value))
				{
					this.SendPropertyChanging();
					this._sDateTime = value;
					this.SendPropertyChanged("sDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreID", Name="StoreID", DbType="Int", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeFlag", Name="TradeFlag", DbType="Char（1）", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UploadTime", Name="UploadTime", DbType="Varchar(19)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
