#pragma warning disable 1591

namespace belbebex.wpos.App.DAL.CSPos {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.RoleRight")]
	public class RoleRight : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _mdlCode;
		
		private System.Nullable<int> _right1;
		
		private System.Nullable<int> _right2;
		
		private System.Nullable<int> _right3;
		
		private System.Nullable<int> _right4;
		
		private System.Nullable<int> _right5;
		
		private System.Nullable<int> _right6;
		
		private System.Nullable<int> _roleID;
		
		public RoleRight()
		{
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public int ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mdlCode", Name="MdlCode", DbType="char(7)", AutoSync=AutoSync.Never)]
		public string MdlCode
		{
			get
			{
				return this._mdlCode;
			}
			set
			{
				if ((this._mdlCode != value))
				{
					this.SendPropertyChanging();
					this._mdlCode = value;
					this.SendPropertyChanged("MdlCode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right1", Name="Right1", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right1
		{
			get
			{
				return this._right1;
			}
			set
			{
				if ((this._right1 != value))
				{
					this.SendPropertyChanging();
					this._right1 = value;
					this.SendPropertyChanged("Right1");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right2", Name="Right2", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right2
		{
			get
			{
				return this._right2;
			}
			set
			{
				if ((this._right2 != value))
				{
					this.SendPropertyChanging();
					this._right2 = value;
					this.SendPropertyChanged("Right2");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right3", Name="Right3", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right3
		{
			get
			{
				return this._right3;
			}
			set
			{
				if ((this._right3 != value))
				{
					this.SendPropertyChanging();
					this._right3 = value;
					this.SendPropertyChanged("Right3");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right4", Name="Right4", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right4
		{
			get
			{
				return this._right4;
			}
			set
			{
				if ((this._right4 != value))
				{
					this.SendPropertyChanging();
					this._right4 = value;
					this.SendPropertyChanged("Right4");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right5", Name="Right5", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right5
		{
			get
			{
				return this._right5;
			}
			set
			{
				if ((this._right5 != value))
				{
					this.SendPropertyChanging();
					this._right5 = value;
					this.SendPropertyChanged("Right5");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_right6", Name="Right6", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Right6
		{
			get
			{
				return this._right6;
			}
			set
			{
				if ((this._right6 != value))
				{
					this.SendPropertyChanging();
					this._right6 = value;
					this.SendPropertyChanged("Right6");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_roleID", Name="RoleID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> RoleID
		{
			get
			{
				return this._roleID;
			}
			set
			{
				if ((this._roleID != value))
				{
					this.SendPropertyChanging();
					this._roleID = value;
					this.SendPropertyChanged("RoleID");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.RSum")]
	public class RSum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _cashierID;
		
		private string _custType;
		
		private System.Nullable<decimal> _dscTotal;
		
		private System.Nullable<int> _guideID;
		
		private string _id;
		
		private string _orderNo;
		
		private System.Nullable<int> _rnO;
		
		private string _sDateTime;
		
		private System.Nullable<decimal> _total;
		
		private string _tradeFlag;
		
		private string _tradeMemo;
		
		private string _vipCode;
		
		private System.Nullable<int> _vipID;
		
		private string _vipName;
		
		public RSum()
		{
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cashierID", Name="CashierID", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> CashierID
		{
			get
			{
				return this._cashierID;
			}
			set
			{
				if ((this._cashierID != value))
				{
					this.SendPropertyChanging();
					this._cashierID = value;
					this.SendPropertyChanged("CashierID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_custType", Name="CustType", DbType="Char(1)", AutoSync=AutoSync.Never)]
		public string CustType
		{
			get
			{
				return this._custType;
			}
			set
			{
				if ((this._custType != value))
				{
					this.SendPropertyChanging();
					this._custType = value;
					this.SendPropertyChanged("CustType");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dscTotal", Name="DscTotal", DbType="Money", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> DscTotal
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> guideId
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public string ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNo", Name="OrderNo", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string OrderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				if ((this._orderNo != value))
				{
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("OrderNo");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rnO", Name="RNo", DbType="int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> RNo
		{
			get
			{
				return this._rnO;
			}
			set
			{
				if ((this._rnO != value))
				{
					this.SendPropertyChanging();
					this._rnO = value;
					this.SendPropertyChanged("RNo");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sDateTime", Name="sDateTime", DbType="Char(19)", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", Name="Total", DbType="Money", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> Total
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeFlag", Name="TradeFlag", DbType="Char（1）null", AutoSync=AutoSync.Never)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeMemo", Name="TradeMemo", DbType="Varchar(20)", AutoSync=AutoSync.Never)]
		public string TradeMemo
		{
			get
			{
				return this._tradeMemo;
			}
			set
			{
				if ((this._tradeMemo != value))
				{
					this.SendPropertyChanging();
					this._tradeMemo = value;
					this.SendPropertyChanged("TradeMemo");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipCode", Name="VipCode", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string VipCode
		{
			get
			{
				return this._vipCode;
			}
			set
			{
				if ((this._vipCode != value))
				{
					this.SendPropertyChanging();
					this._vipCode = value;
					this.SendPropertyChanged("VipCode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipID", Name="VipID", DbType="Int", AutoSync=AutoSync.Never)]
		public System.Nullable<int> VipID
		{
			get
			{
				return this._vipID;
			}
			set
			{
				if ((this._vipID != value))
				{
					this.SendPropertyChanging();
					this._vipID = value;
					this.SendPropertyChanged("VipID");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipName", Name="VipName", DbType="VARCHAR2(20)", AutoSync=AutoSync.Never)]
		public string VipName
		{
			get
			{
				return this._vipName;
			}
			set
			{
				if ((this._vipName != value))
				{
					this.SendPropertyChanging();
					this._vipName = value;
					this.SendPropertyChanged("VipName");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Shortcut_Key")]
	public class ShortcutKey : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _keycode;
		
		private string _keyname;
		
		private string _keyvalue;
		
		public ShortcutKey()
		{
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keycode", Name="key_code", DbType="VARCHAR(30)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public string keycode
		{
			get
			{
				return this._keycode;
			}
			set
			{
				if ((this._keycode != value))
				{
					this.SendPropertyChanging();
					this._keycode = value;
					this.SendPropertyChanged("keycode");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyname", Name="key_name", DbType="VARCHAR(30)", AutoSync=AutoSync.Never)]
		public string keyname
		{
			get
			{
				return this._keyname;
			}
			set
			{
				if ((this._keyname != value))
				{
					this.SendPropertyChanging();
					this._keyname = value;
					this.SendPropertyChanged("keyname");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyvalue", Name="key_value", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string keyvalue
		{
			get
			{
				return this._keyvalue;
			}
			set
			{
				if ((this._keyvalue != value))
				{
					this.SendPropertyChanging();
					this._keyvalue = value;
					this.SendPropertyChanged("keyvalue");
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
