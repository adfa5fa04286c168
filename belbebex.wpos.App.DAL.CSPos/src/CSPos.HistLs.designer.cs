namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLsPayDetail")]
	public class HistLsPayDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<decimal> _amount;
		
		private string _id;
		
		private string _isUpSend;
		
		private string _lsID;
		
		private System.Nullable<decimal> _oldAmount;
		
		private int _organID;
		
		private string _payCode;
		
		private string _payType;
		
		private int _posid;
		
		private int _storeID;
		
		private string _uploadTime;
		
		private System.Nullable<int> _vipID;
		
		public HistLsPayDetail()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_amount", AutoSync=AutoSync.Never, DbType="Money", Name="Amount")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> Amount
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
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Never, DbType="varchar(36)", Name="ID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUpSend", AutoSync=AutoSync.Never, DbType="CHAR(1)", Name="IsUpSend")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsUpSend
		{
			get
			{
				return this._isUpSend;
			}
			set
			{
				if ((this._isUpSend != value))
				{
					this.SendPropertyChanging();
					this._isUpSend = value;
					this.SendPropertyChanged("IsUpSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lsID", AutoSync=AutoSync.Never, DbType="varchar(36)", Name="LsID", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string LsID
		{
			get
			{
				return this._lsID;
			}
			set
			{
				if ((this._lsID != value))
				{
					this.SendPropertyChanging();
					this._lsID = value;
					this.SendPropertyChanged("LsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oldAmount", AutoSync=AutoSync.Never, DbType="Money", Name="OldAmount")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<decimal> OldAmount
		{
			get
			{
				return this._oldAmount;
			}
			set
			{
				if ((this._oldAmount != value))
				{
					this.SendPropertyChanging();
					this._oldAmount = value;
					this.SendPropertyChanged("OldAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organID", AutoSync=AutoSync.Never, DbType="Int", Name="OrganID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int OrganID
		{
			get
			{
				return this._organID;
			}
			set
			{
				if ((this._organID != value))
				{
					this.SendPropertyChanging();
					this._organID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payCode", AutoSync=AutoSync.Never, DbType="Varchar(20)", Name="PayCode")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PayCode
		{
			get
			{
				return this._payCode;
			}
			set
			{
				if ((this._payCode != value))
				{
					this.SendPropertyChanging();
					this._payCode = value;
					this.SendPropertyChanged("PayCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payType", AutoSync=AutoSync.Never, DbType="Char(1)", Name="PayType")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string PayType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posid", AutoSync=AutoSync.Never, DbType="Int", Name="POSID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int POSID
		{
			get
			{
				return this._posid;
			}
			set
			{
				if ((this._posid != value))
				{
					this.SendPropertyChanging();
					this._posid = value;
					this.SendPropertyChanged("POSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeID", AutoSync=AutoSync.Never, DbType="Int", Name="StoreID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int StoreID
		{
			get
			{
				return this._storeID;
			}
			set
			{
				if ((this._storeID != value))
				{
					this.SendPropertyChanging();
					this._storeID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uploadTime", AutoSync=AutoSync.Never, DbType="VARCHAR(19)", Name="UploadTime")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UploadTime
		{
			get
			{
				return this._uploadTime;
			}
			set
			{
				if ((this._uploadTime != value))
				{
					this.SendPropertyChanging();
					this._uploadTime = value;
					this.SendPropertyChanged("UploadTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipID", AutoSync=AutoSync.Never, DbType="Int", Name="VipId")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> VipId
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
					this.SendPropertyChanged("VipId");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.HistLSPosLog")]
	public class HistLSPosLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _desOperation;
		
		private string _funcCode;
		
		private string _id;
		
		private string _isUpSend;
		
		private int _organID;
		
		private int _posid;
		
		private string _sDateTime;
		
		private int _storeID;
		
		private string _uploadTime;
		
		private System.Nullable<int> _userID;
		
		public HistLSPosLog()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_desOperation", AutoSync=AutoSync.Never, DbType="VARCHAR(150)", Name="DesOperation")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string DesOperation
		{
			get
			{
				return this._desOperation;
			}
			set
			{
				if ((this._desOperation != value))
				{
					this.SendPropertyChanging();
					this._desOperation = value;
					this.SendPropertyChanged("DesOperation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_funcCode", AutoSync=AutoSync.Never, DbType="Char(7)", Name="FuncCode")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string FuncCode
		{
			get
			{
				return this._funcCode;
			}
			set
			{
				if ((this._funcCode != value))
				{
					this.SendPropertyChanging();
					this._funcCode = value;
					this.SendPropertyChanged("FuncCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Never, DbType="varchar(36)", Name="ID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isUpSend", AutoSync=AutoSync.Never, DbType="CHAR(1)", Name="IsUpSend")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string IsUpSend
		{
			get
			{
				return this._isUpSend;
			}
			set
			{
				if ((this._isUpSend != value))
				{
					this.SendPropertyChanging();
					this._isUpSend = value;
					this.SendPropertyChanged("IsUpSend");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organID", AutoSync=AutoSync.Never, DbType="Int", Name="OrganID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int OrganID
		{
			get
			{
				return this._organID;
			}
			set
			{
				if ((this._organID != value))
				{
					this.SendPropertyChanging();
					this._organID = value;
					this.SendPropertyChanged("OrganID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posid", AutoSync=AutoSync.Never, DbType="Int", Name="POSID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int POSID
		{
			get
			{
				return this._posid;
			}
			set
			{
				if ((this._posid != value))
				{
					this.SendPropertyChanging();
					this._posid = value;
					this.SendPropertyChanged("POSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sDateTime", AutoSync=AutoSync.Never, DbType="Char(19)", Name="sDateTime")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeID", AutoSync=AutoSync.Never, DbType="Int", Name="StoreID", IsPrimaryKey=true, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int StoreID
		{
			get
			{
				return this._storeID;
			}
			set
			{
				if ((this._storeID != value))
				{
					this.SendPropertyChanging();
					this._storeID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uploadTime", AutoSync=AutoSync.Never, DbType="VARCHAR(19)", Name="UploadTime")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string UploadTime
		{
			get
			{
				return this._uploadTime;
			}
			set
			{
				if ((this._uploadTime != value))
				{
					this.SendPropertyChanging();
					this._uploadTime = value;
					this.SendPropertyChanged("UploadTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", AutoSync=AutoSync.Never, DbType="Int", Name="UserID")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("UserID");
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
