namespace belbebex.wpos.App.Test.LT.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Product")]
	public class Product : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ProdCode;
		
		private string _ClsCode;
		
		private string _BrandCode;
		
		private string _BarCode;
		
		private string _ProdName;
		
		private string _ShortName;
		
		private string _AidCode;
		
		private string _ColorSize;
		
		private string _ColorGrpCode;
		
		private string _SizeGrpCode;
		
		private string _SupCode;
		
		private string _Spec;
		
		private string _ProdAdr;
		
		private string _Unit;
		
		private string _PUnit;
		
		private System.Nullable<decimal> _PUnitAmt;
		
		private System.Nullable<char> _ProdType;
		
		private System.Nullable<char> _IsIntCount;
		
		private string _BoxCode;
		
		private System.Nullable<decimal> _BoxPrice;
		
		private System.Nullable<decimal> _StdPrice;
		
		private System.Nullable<decimal> _StdOPrice;
		
		private System.Nullable<decimal> _VipPrice1;
		
		private System.Nullable<decimal> _VipPrice2;
		
		private string _VipPrice3;
		
		private System.Nullable<decimal> _WPrice;
		
		private System.Nullable<decimal> _PSPrice;
		
		private System.Nullable<decimal> _OTax;
		
		private System.Nullable<decimal> _STax;
		
		private string _PControl;
		
		private System.Nullable<int> _ValidDays;
		
		private System.Nullable<int> _GatherRate;
		
		private string _ProdMemo1;
		
		private string _ProdMemo2;
		
		private System.Nullable<int> _TakeRate;
		
		private System.Nullable<bool> _Deleted;
		
		private string _CreatedUser;
		
		private System.Nullable<System.DateTime> _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;

		public Product()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdCode", DbType="Char(13) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ProdCode
		{
			get
			{
				return this._ProdCode;
			}
			set
			{
				if ((this._ProdCode != value))
				{
					this.SendPropertyChanging();
					this._ProdCode = value;
					this.SendPropertyChanged("ProdCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClsCode", DbType="Char(12)")]
		public string ClsCode
		{
			get
			{
				return this._ClsCode;
			}
			set
			{
				if ((this._ClsCode != value))
				{
					this.SendPropertyChanging();
					this._ClsCode = value;
					this.SendPropertyChanged("ClsCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrandCode", DbType="Char(7)")]
		public string BrandCode
		{
			get
			{
				return this._BrandCode;
			}
			set
			{
				if ((this._BrandCode != value))
				{
					this.SendPropertyChanging();
					this._BrandCode = value;
					this.SendPropertyChanged("BrandCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="Char(13)")]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this.SendPropertyChanging();
					this._BarCode = value;
					this.SendPropertyChanged("BarCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdName", DbType="VarChar(40)")]
		public string ProdName
		{
			get
			{
				return this._ProdName;
			}
			set
			{
				if ((this._ProdName != value))
				{
					this.SendPropertyChanging();
					this._ProdName = value;
					this.SendPropertyChanged("ProdName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortName", DbType="VarChar(20)")]
		public string ShortName
		{
			get
			{
				return this._ShortName;
			}
			set
			{
				if ((this._ShortName != value))
				{
					this.SendPropertyChanging();
					this._ShortName = value;
					this.SendPropertyChanged("ShortName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AidCode", DbType="VarChar(20)")]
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
					this.SendPropertyChanging();
					this._AidCode = value;
					this.SendPropertyChanged("AidCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorSize", DbType="Char(10)")]
		public string ColorSize
		{
			get
			{
				return this._ColorSize;
			}
			set
			{
				if ((this._ColorSize != value))
				{
					this.SendPropertyChanging();
					this._ColorSize = value;
					this.SendPropertyChanged("ColorSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorGrpCode", DbType="Char(4)")]
		public string ColorGrpCode
		{
			get
			{
				return this._ColorGrpCode;
			}
			set
			{
				if ((this._ColorGrpCode != value))
				{
					this.SendPropertyChanging();
					this._ColorGrpCode = value;
					this.SendPropertyChanged("ColorGrpCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeGrpCode", DbType="Char(4)")]
		public string SizeGrpCode
		{
			get
			{
				return this._SizeGrpCode;
			}
			set
			{
				if ((this._SizeGrpCode != value))
				{
					this.SendPropertyChanging();
					this._SizeGrpCode = value;
					this.SendPropertyChanged("SizeGrpCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupCode", DbType="Char(7)")]
		public string SupCode
		{
			get
			{
				return this._SupCode;
			}
			set
			{
				if ((this._SupCode != value))
				{
					this.SendPropertyChanging();
					this._SupCode = value;
					this.SendPropertyChanged("SupCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Spec", DbType="VarChar(20)")]
		public string Spec
		{
			get
			{
				return this._Spec;
			}
			set
			{
				if ((this._Spec != value))
				{
					this.SendPropertyChanging();
					this._Spec = value;
					this.SendPropertyChanged("Spec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdAdr", DbType="VarChar(20)")]
		public string ProdAdr
		{
			get
			{
				return this._ProdAdr;
			}
			set
			{
				if ((this._ProdAdr != value))
				{
					this.SendPropertyChanging();
					this._ProdAdr = value;
					this.SendPropertyChanged("ProdAdr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="Char(4)")]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this.SendPropertyChanging();
					this._Unit = value;
					this.SendPropertyChanged("Unit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PUnit", DbType="Char(4)")]
		public string PUnit
		{
			get
			{
				return this._PUnit;
			}
			set
			{
				if ((this._PUnit != value))
				{
					this.SendPropertyChanging();
					this._PUnit = value;
					this.SendPropertyChanged("PUnit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PUnitAmt", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> PUnitAmt
		{
			get
			{
				return this._PUnitAmt;
			}
			set
			{
				if ((this._PUnitAmt != value))
				{
					this.SendPropertyChanging();
					this._PUnitAmt = value;
					this.SendPropertyChanged("PUnitAmt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdType", DbType="Char(1)")]
		public System.Nullable<char> ProdType
		{
			get
			{
				return this._ProdType;
			}
			set
			{
				if ((this._ProdType != value))
				{
					this.SendPropertyChanging();
					this._ProdType = value;
					this.SendPropertyChanged("ProdType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIntCount", DbType="Char(1)")]
		public System.Nullable<char> IsIntCount
		{
			get
			{
				return this._IsIntCount;
			}
			set
			{
				if ((this._IsIntCount != value))
				{
					this.SendPropertyChanging();
					this._IsIntCount = value;
					this.SendPropertyChanged("IsIntCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BoxCode", DbType="Char(13)")]
		public string BoxCode
		{
			get
			{
				return this._BoxCode;
			}
			set
			{
				if ((this._BoxCode != value))
				{
					this.SendPropertyChanging();
					this._BoxCode = value;
					this.SendPropertyChanged("BoxCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BoxPrice", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> BoxPrice
		{
			get
			{
				return this._BoxPrice;
			}
			set
			{
				if ((this._BoxPrice != value))
				{
					this.SendPropertyChanging();
					this._BoxPrice = value;
					this.SendPropertyChanged("BoxPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdPrice", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> StdPrice
		{
			get
			{
				return this._StdPrice;
			}
			set
			{
				if ((this._StdPrice != value))
				{
					this.SendPropertyChanging();
					this._StdPrice = value;
					this.SendPropertyChanged("StdPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StdOPrice", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> StdOPrice
		{
			get
			{
				return this._StdOPrice;
			}
			set
			{
				if ((this._StdOPrice != value))
				{
					this.SendPropertyChanging();
					this._StdOPrice = value;
					this.SendPropertyChanged("StdOPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice1", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> VipPrice1
		{
			get
			{
				return this._VipPrice1;
			}
			set
			{
				if ((this._VipPrice1 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice1 = value;
					this.SendPropertyChanged("VipPrice1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice2", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> VipPrice2
		{
			get
			{
				return this._VipPrice2;
			}
			set
			{
				if ((this._VipPrice2 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice2 = value;
					this.SendPropertyChanged("VipPrice2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice3", DbType="Char(10)")]
		public string VipPrice3
		{
			get
			{
				return this._VipPrice3;
			}
			set
			{
				if ((this._VipPrice3 != value))
				{
					this.SendPropertyChanging();
					this._VipPrice3 = value;
					this.SendPropertyChanged("VipPrice3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WPrice", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> WPrice
		{
			get
			{
				return this._WPrice;
			}
			set
			{
				if ((this._WPrice != value))
				{
					this.SendPropertyChanging();
					this._WPrice = value;
					this.SendPropertyChanged("WPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PSPrice", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> PSPrice
		{
			get
			{
				return this._PSPrice;
			}
			set
			{
				if ((this._PSPrice != value))
				{
					this.SendPropertyChanging();
					this._PSPrice = value;
					this.SendPropertyChanged("PSPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OTax", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> OTax
		{
			get
			{
				return this._OTax;
			}
			set
			{
				if ((this._OTax != value))
				{
					this.SendPropertyChanging();
					this._OTax = value;
					this.SendPropertyChanged("OTax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STax", DbType="Decimal(10,2)")]
		public System.Nullable<decimal> STax
		{
			get
			{
				return this._STax;
			}
			set
			{
				if ((this._STax != value))
				{
					this.SendPropertyChanging();
					this._STax = value;
					this.SendPropertyChanged("STax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PControl", DbType="Char(10)")]
		public string PControl
		{
			get
			{
				return this._PControl;
			}
			set
			{
				if ((this._PControl != value))
				{
					this.SendPropertyChanging();
					this._PControl = value;
					this.SendPropertyChanged("PControl");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDays", DbType="Int")]
		public System.Nullable<int> ValidDays
		{
			get
			{
				return this._ValidDays;
			}
			set
			{
				if ((this._ValidDays != value))
				{
					this.SendPropertyChanging();
					this._ValidDays = value;
					this.SendPropertyChanged("ValidDays");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GatherRate", DbType="Int")]
		public System.Nullable<int> GatherRate
		{
			get
			{
				return this._GatherRate;
			}
			set
			{
				if ((this._GatherRate != value))
				{
					this.SendPropertyChanging();
					this._GatherRate = value;
					this.SendPropertyChanged("GatherRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdMemo1", DbType="VarChar(50)")]
		public string ProdMemo1
		{
			get
			{
				return this._ProdMemo1;
			}
			set
			{
				if ((this._ProdMemo1 != value))
				{
					this.SendPropertyChanging();
					this._ProdMemo1 = value;
					this.SendPropertyChanged("ProdMemo1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProdMemo2", DbType="VarChar(50)")]
		public string ProdMemo2
		{
			get
			{
				return this._ProdMemo2;
			}
			set
			{
				if ((this._ProdMemo2 != value))
				{
					this.SendPropertyChanging();
					this._ProdMemo2 = value;
					this.SendPropertyChanged("ProdMemo2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TakeRate", DbType="Int")]
		public System.Nullable<int> TakeRate
		{
			get
			{
				return this._TakeRate;
			}
			set
			{
				if ((this._TakeRate != value))
				{
					this.SendPropertyChanging();
					this._TakeRate = value;
					this.SendPropertyChanged("TakeRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit")]
		public System.Nullable<bool> Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7)")]
		public string CreatedUser
		{
			get
			{
				return this._CreatedUser;
			}
			set
			{
				if ((this._CreatedUser != value))
				{
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreatedTime
		{
			get
			{
				return this._CreatedTime;
			}
			set
			{
				if ((this._CreatedTime != value))
				{
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser
		{
			get
			{
				return this._ModifiedUser;
			}
			set
			{
				if ((this._ModifiedUser != value))
				{
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime
		{
			get
			{
				return this._ModifiedTime;
			}
			set
			{
				if ((this._ModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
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
