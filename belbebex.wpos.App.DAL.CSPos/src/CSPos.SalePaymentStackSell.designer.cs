#pragma warning disable 1591

namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sale_Payment")]
	public class PosSalePayment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private decimal _amount;
		
		private System.Nullable<int> _guideID;
		
		private int _id;
		
		private System.Nullable<bool> _isbalance;
		
		private bool _isdelete;
		
		private int _isManualMark;
		
		private System.Nullable<bool> _isrefund;
		
		private string _isRenew;
		
		private System.Nullable<int> _isscore;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _localid;
		
		private string _memo;
		
		private System.Nullable<decimal> _oldbanlance;
		
		private string _otherCode;
		
		private string _outtradeno;
		
		private string _paymentcode;
		
		private System.Nullable<int> _payType;
		
		private int _pospaymentid;
		
		private string _pospaymentname;
		
		private string _possaleid;
		
		private string _salecode;
		
		private System.Nullable<int> _transTerminal;
		
		private System.Nullable<int> _vipid;
		
		private string _yhqcOde;
		
		private string _yhqtYpe;
		
		public PosSalePayment()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", Name="amount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public decimal amount
		{
			get
			{
				return this._amount;
			}
			set
			{
				if ((this._amount != value))
				{
					this.SendPropertyChanging();
					this._amount = value;
					this.SendPropertyChanged("amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guideID", Name="guide_Id", DbType="int", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isbalance", Name="is_balance", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isbalance
		{
			get
			{
				return this._isbalance;
			}
			set
			{
				if ((this._isbalance != value))
				{
					this.SendPropertyChanging();
					this._isbalance = value;
					this.SendPropertyChanged("isbalance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdelete", Name="isdelete", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public bool isdelete
		{
			get
			{
				return this._isdelete;
			}
			set
			{
				if ((this._isdelete != value))
				{
					this.SendPropertyChanging();
					this._isdelete = value;
					this.SendPropertyChanged("isdelete");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isManualMark", Name="is_Manual_Mark", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public int isManualMark
		{
			get
			{
				return this._isManualMark;
			}
			set
			{
				if ((this._isManualMark != value))
				{
					this.SendPropertyChanging();
					this._isManualMark = value;
					this.SendPropertyChanged("isManualMark");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isrefund", Name="is_refund", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<bool> isrefund
		{
			get
			{
				return this._isrefund;
			}
			set
			{
				if ((this._isrefund != value))
				{
					this.SendPropertyChanging();
					this._isrefund = value;
					this.SendPropertyChanged("isrefund");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRenew", Name="isRenew", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string isRenew
		{
			get
			{
				return this._isRenew;
			}
			set
			{
				if ((this._isRenew != value))
				{
					this.SendPropertyChanging();
					this._isRenew = value;
					this.SendPropertyChanged("isRenew");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isscore", Name="is_score", DbType="int", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> isscore
		{
			get
			{
				return this._isscore;
			}
			set
			{
				if ((this._isscore != value))
				{
					this.SendPropertyChanging();
					this._isscore = value;
					this.SendPropertyChanged("isscore");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oldbanlance", Name="old_banlance", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> oldbanlance
		{
			get
			{
				return this._oldbanlance;
			}
			set
			{
				if ((this._oldbanlance != value))
				{
					this.SendPropertyChanging();
					this._oldbanlance = value;
					this.SendPropertyChanged("oldbanlance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_otherCode", Name="Other_Code", DbType="varchar(255)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string OtherCode
		{
			get
			{
				return this._otherCode;
			}
			set
			{
				if ((this._otherCode != value))
				{
					this.SendPropertyChanging();
					this._otherCode = value;
					this.SendPropertyChanged("OtherCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_outtradeno", Name="out_trade_no", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string outtradeno
		{
			get
			{
				return this._outtradeno;
			}
			set
			{
				if ((this._outtradeno != value))
				{
					this.SendPropertyChanging();
					this._outtradeno = value;
					this.SendPropertyChanged("outtradeno");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentcode", Name="payment_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string paymentcode
		{
			get
			{
				return this._paymentcode;
			}
			set
			{
				if ((this._paymentcode != value))
				{
					this.SendPropertyChanging();
					this._paymentcode = value;
					this.SendPropertyChanged("paymentcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", Name="Pay_Type", DbType="int", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> PayType
		{
			get
			{
				return this._payType;
			}
			set
			{
				if ((this._payType != value))
				{
					this.SendPropertyChanging();
					this._payType = value;
					this.SendPropertyChanged("PayType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pospaymentid", Name="pos_payment_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public int pospaymentid
		{
			get
			{
				return this._pospaymentid;
			}
			set
			{
				if ((this._pospaymentid != value))
				{
					this.SendPropertyChanging();
					this._pospaymentid = value;
					this.SendPropertyChanged("pospaymentid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pospaymentname", Name="pos_payment_name", DbType="VARCHAR2(20)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string pospaymentname
		{
			get
			{
				return this._pospaymentname;
			}
			set
			{
				if ((this._pospaymentname != value))
				{
					this.SendPropertyChanging();
					this._pospaymentname = value;
					this.SendPropertyChanged("pospaymentname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_possaleid", Name="pos_sale_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string possaleid
		{
			get
			{
				return this._possaleid;
			}
			set
			{
				if ((this._possaleid != value))
				{
					this.SendPropertyChanging();
					this._possaleid = value;
					this.SendPropertyChanged("possaleid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_salecode", Name="sale_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string salecode
		{
			get
			{
				return this._salecode;
			}
			set
			{
				if ((this._salecode != value))
				{
					this.SendPropertyChanging();
					this._salecode = value;
					this.SendPropertyChanged("salecode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transTerminal", Name="Trans_Terminal", DbType="int", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> TransTerminal
		{
			get
			{
				return this._transTerminal;
			}
			set
			{
				if ((this._transTerminal != value))
				{
					this.SendPropertyChanging();
					this._transTerminal = value;
					this.SendPropertyChanged("TransTerminal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipid", Name="vip_id", DbType="int", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> vipid
		{
			get
			{
				return this._vipid;
			}
			set
			{
				if ((this._vipid != value))
				{
					this.SendPropertyChanging();
					this._vipid = value;
					this.SendPropertyChanged("vipid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhqcOde", Name="YHQCode", DbType="char(22)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string YHQCode
		{
			get
			{
				return this._yhqcOde;
			}
			set
			{
				if ((this._yhqcOde != value))
				{
					this.SendPropertyChanging();
					this._yhqcOde = value;
					this.SendPropertyChanged("YHQCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yhqtYpe", Name="YHQType", DbType="char(1)", AutoSync=AutoSync.Never)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string YHQType
		{
			get
			{
				return this._yhqtYpe;
			}
			set
			{
				if ((this._yhqtYpe != value))
				{
					this.SendPropertyChanging();
					this._yhqtYpe = value;
					this.SendPropertyChanged("YHQType");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Stack_Sell")]
	public partial class PosStackSell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private string _created;
		
		private int _goodsid;
		
		private string _localid;
		
		private decimal _lockquantity;
		
		private decimal _quantity;
		
		public PosStackSell()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_created", Name="created", DbType="varchar(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public string created
		{
			get
			{
				return this._created;
			}
			set
			{
				if ((this._created != value))
				{
					this.SendPropertyChanging();
					this._created = value;
					this.SendPropertyChanged("created");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsid", Name="goods_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public int goodsid
		{
			get
			{
				return this._goodsid;
			}
			set
			{
				if ((this._goodsid != value))
				{
					this.SendPropertyChanging();
					this._goodsid = value;
					this.SendPropertyChanged("goodsid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lockquantity", Name="lockquantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public decimal lockquantity
		{
			get
			{
				return this._lockquantity;
			}
			set
			{
				if ((this._lockquantity != value))
				{
					this.SendPropertyChanging();
					this._lockquantity = value;
					this.SendPropertyChanged("lockquantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_quantity", Name="quantity", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[System.Diagnostics.DebuggerNonUserCode()]
		public decimal quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				if ((this._quantity != value))
				{
					this.SendPropertyChanging();
					this._quantity = value;
					this.SendPropertyChanged("quantity");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
