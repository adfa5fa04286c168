/*
 * Maps one row of the main.OrganSet table to an object through LINQ to SQL attributes, and reports
 * every property change through INotifyPropertyChanging and INotifyPropertyChanged. Each Column
 * attribute names a private Storage field, which LINQ to SQL fills directly when it loads a row,
 * so loading raises no events and calls no hooks. Code that assigns a property goes through its
 * setter, and every setter keeps one order: skip an equal value, call the partial Changing hook
 * with the new value, raise PropertyChanging, store the value, raise PropertyChanged with the
 * property name, then call the partial Changed hook. Because of that order, a change tracker
 * listening to PropertyChanging sees each edit before the field is overwritten.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// 门店信息表
	/// </summary>
	[Table(Name="main.OrganSet")]
	public partial class OrganSet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name serves every PropertyChanging raise
		/// on every instance, so a set allocates nothing for that event; a listener cannot learn
		/// from it which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		private string _accountNo;
		
		private string _address;
		
		private string _aidCode;
		
		/// <summary>
		/// Nullable because the AreaID column allows NULL; to the setter and to the database, null
		/// and 0 are different values.
		/// </summary>
		private System.Nullable<int> _areaID;
		
		private string _bank;
		
		private string _emAil;
		
		private string _faxNo;
		
		/// <summary>
		/// Backing field for the primary key; it stays 0 on a new object until something assigns
		/// it.
		/// </summary>
		private int _id;
		
		private string _linkMan;
		
		private string _organCode;
		
		private string _organMemo;
		
		private string _organName;
		
		private string _organType;
		
		private string _phoneNo;
		
		private System.Nullable<int> _subCode;
		
		private string _zipCode;
		
    #region 可扩展性方法定义
		/// <summary>
		/// If no other part of this partial class implements a hook, the method and every call to
		/// it are removed, so a setter then costs only the equality test and the two event raises.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the incoming value while the field still holds the old one,
		/// so an implementation can compare the two, or throw to stop the assignment before any
		/// event is raised.
		/// </summary>
		partial void OnAccountNoChanging(string value);
		partial void OnAccountNoChanged();
		partial void OnAddressChanging(string value);
		partial void OnAddressChanged();
		partial void OnAidCodeChanging(string value);
		partial void OnAidCodeChanged();
		partial void OnAreaIDChanging(System.Nullable<int> value);
		partial void OnAreaIDChanged();
		partial void OnBankChanging(string value);
		partial void OnBankChanged();
		partial void OnEMailChanging(string value);
		partial void OnEMailChanged();
		partial void OnFaxNoChanging(string value);
		partial void OnFaxNoChanged();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnLinkManChanging(string value);
		partial void OnLinkManChanged();
		partial void OnOrganCodeChanging(string value);
		partial void OnOrganCodeChanged();
		partial void OnOrganMemoChanging(string value);
		partial void OnOrganMemoChanged();
		partial void OnOrganNameChanging(string value);
		partial void OnOrganNameChanged();
		partial void OnOrganTypeChanging(string value);
		partial void OnOrganTypeChanged();
		partial void OnPhoneNoChanging(string value);
		partial void OnPhoneNoChanged();
		partial void OnSubCodeChanging(System.Nullable<int> value);
		partial void OnSubCodeChanged();
		partial void OnZipCodeChanging(string value);
		partial void OnZipCodeChanged();
    #endregion

		/// <summary>
		/// Only the OnCreated hook runs here; every field keeps its type default (null strings,
		/// null nullable ints, ID 0) until it is set.
		/// </summary>
		public OrganSet()
		{
			OnCreated();
		}

#region 属性
        /// <summary>
		/// 银行账户
		/// </summary>
		[Column(Storage = "_accountNo", Name = "AccountNo", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string AccountNo
		{
			get
			{
				return this._accountNo;
			}
            // Nothing here checks the VARCHAR(20) length in the attribute; a longer string is
            // stored in the field as given.
            set
            {
                // String != compares contents ordinally, so assigning an equal string raises no
                // events and calls no hooks, while replacing a non-null value with null counts as
                // a change.
                if ((this._accountNo != value))
                {
                    this.OnAccountNoChanging(value);
                    // PropertyChanging must come before the assignment, because a listener that
                    // snapshots the old state, as the LINQ to SQL change tracker does, would
                    // otherwise find the new value already in place.
                    this.SendPropertyChanging();
                    this._accountNo = value;
                    // The name passed is the property name, which in this class matches the column
                    // name; binding listeners use it to refresh only this property.
                    this.SendPropertyChanged("AccountNo");
                    // The Changed hook runs last, after listeners have been notified, so it sees
                    // the stored value.
                    this.OnAccountNoChanged();
                }
            }
		}
		
		/// <summary>
		/// 地址
		/// </summary>
		[Column(Storage = "_address", Name = "Address", DbType = "VARCHAR(40)", AutoSync = AutoSync.Never)]
		public string Address
		{
			get
			{
				return this._address;
			}
            set
            {
                if ((this._address != value))
                {
                    this.OnAddressChanging(value);
                    this.SendPropertyChanging();
                    this._address = value;
                    this.SendPropertyChanged("Address");
                    this.OnAddressChanged();
                }
            }
		}
		
		/// <summary>
		/// 辅助编码
		/// </summary>
		[Column(Storage = "_aidCode", Name = "AidCode", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string AidCode
		{
			get
			{
				return this._aidCode;
			}
            set
            {
                if ((this._aidCode != value))
                {
                    this.OnAidCodeChanging(value);
                    this.SendPropertyChanging();
                    this._aidCode = value;
                    this.SendPropertyChanged("AidCode");
                    this.OnAidCodeChanged();
                }
            }
		}
		
		/// <summary>
		/// 所属地区编码
		/// </summary>
		[Column(Storage = "_areaID", Name = "AreaID", DbType = "int", AutoSync = AutoSync.Never)]
		public System.Nullable<int> AreaID
		{
			get
			{
				return this._areaID;
			}
            set
            {
                // Lifted comparison on Nullable<int>: null to 5 and 5 to null both count as
                // changes, while null to null does not.
                if ((this._areaID != value))
                {
                    this.OnAreaIDChanging(value);
                    this.SendPropertyChanging();
                    this._areaID = value;
                    this.SendPropertyChanged("AreaID");
                    this.OnAreaIDChanged();
                }
            }
		}
		
		/// <summary>
		/// 开户银行
		/// </summary>
		[Column(Storage = "_bank", Name = "Bank", DbType = "VARCHAR(30)", AutoSync = AutoSync.Never)]
		public string Bank
		{
			get
			{
				return this._bank;
			}
            set
            {
                if ((this._bank != value))
                {
                    this.OnBankChanging(value);
                    this.SendPropertyChanging();
                    this._bank = value;
                    this.SendPropertyChanged("Bank");
                    this.OnBankChanged();
                }
            }
		}
		
		/// <summary>
		/// 邮箱地址
		/// </summary>
		[Column(Storage = "_emAil", Name = "EMail", DbType = "VARCHAR(30)", AutoSync = AutoSync.Never)]
		public string EMail
		{
			get
			{
				return this._emAil;
			}
            set
            {
                if ((this._emAil != value))
                {
                    this.OnEMailChanging(value);
                    this.SendPropertyChanging();
                    this._emAil = value;
                    this.SendPropertyChanged("EMail");
                    this.OnEMailChanged();
                }
            }
		}
		
		/// <summary>
		/// 传真
		/// </summary>
		[Column(Storage = "_faxNo", Name = "FaxNo", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string FaxNo
		{
			get
			{
				return this._faxNo;
			}
            set
            {
                if ((this._faxNo != value))
                {
                    this.OnFaxNoChanging(value);
                    this.SendPropertyChanging();
                    this._faxNo = value;
                    this.SendPropertyChanged("FaxNo");
                    this.OnFaxNoChanged();
                }
            }
		}
		
		/// <summary>
		/// 记录ID
		/// </summary>
		[Column(Storage = "_id", Name = "ID", DbType = "INT", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Never, CanBeNull = false)]
		public int ID
		{
			get
			{
				return this._id;
			}
            // ID is the primary key and IsDbGenerated, so the database supplies its value on
            // insert; with AutoSync.Never, LINQ to SQL does not copy a generated value back into
            // this property after SubmitChanges.
            set
            {
                if ((this._id != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
		}
		
		/// <summary>
		/// 联系人
		/// </summary>
		[Column(Storage = "_linkMan", Name = "LinkMan", DbType = "VARCHAR(10)", AutoSync = AutoSync.Never)]
		public string LinkMan
		{
			get
			{
				return this._linkMan;
			}
            set
            {
                if ((this._linkMan != value))
                {
                    this.OnLinkManChanging(value);
                    this.SendPropertyChanging();
                    this._linkMan = value;
                    this.SendPropertyChanged("LinkMan");
                    this.OnLinkManChanged();
                }
            }
		}
		
		/// <summary>
		/// 机构码(公司A001+总店B001+门店|仓库C002+序号001)
		/// </summary>
		[Column(Storage = "_organCode", Name = "OrganCode", DbType = "CHAR(6)", AutoSync = AutoSync.Never, CanBeNull = false)]
		public string OrganCode
		{
			get
			{
				return this._organCode;
			}
            // CanBeNull = false tells LINQ to SQL that the OrganCode column holds no NULL, but
            // this setter still accepts null and checks neither the CHAR(6) length nor the code
            // layout described in the summary.
            set
            {
                if ((this._organCode != value))
                {
                    this.OnOrganCodeChanging(value);
                    this.SendPropertyChanging();
                    this._organCode = value;
                    this.SendPropertyChanged("OrganCode");
                    this.OnOrganCodeChanged();
                }
            }
		}
		
		/// <summary>
		/// 备注
		/// </summary>
		[Column(Storage = "_organMemo", Name = "OrganMemo", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
		public string OrganMemo
		{
			get
			{
				return this._organMemo;
			}
            set
            {
                if ((this._organMemo != value))
                {
                    this.OnOrganMemoChanging(value);
                    this.SendPropertyChanging();
                    this._organMemo = value;
                    this.SendPropertyChanged("OrganMemo");
                    this.OnOrganMemoChanged();
                }
            }
		}
		
		/// <summary>
		/// 机构名称
		/// </summary>
		[Column(Storage = "_organName", Name = "OrganName", DbType = "VARCHAR(50)", AutoSync = AutoSync.Never)]
		public string OrganName
		{
			get
			{
				return this._organName;
			}
            set
            {
                if ((this._organName != value))
                {
                    this.OnOrganNameChanging(value);
                    this.SendPropertyChanging();
                    this._organName = value;
                    this.SendPropertyChanged("OrganName");
                    this.OnOrganNameChanged();
                }
            }
		}
		
		/// <summary>
		/// 机构类型(1、供应商A|2、配送机构B|3、门店C|4、仓库D|5公司OEFG|6沈阳H|7铁岭I|8开原J|9朝阳K)
		/// </summary>
		[Column(Storage = "_organType", Name = "OrganType", DbType = "CHAR(1)", AutoSync = AutoSync.Never)]
		public string OrganType
		{
			get
			{
				return this._organType;
			}
            set
            {
                // OrganType is one character by its CHAR(1) column; the setter accepts any string
                // and does not check it against the listed type codes.
                if ((this._organType != value))
                {
                    this.OnOrganTypeChanging(value);
                    this.SendPropertyChanging();
                    this._organType = value;
                    this.SendPropertyChanged("OrganType");
                    this.OnOrganTypeChanged();
                }
            }
		}
		
		/// <summary>
		/// 电话
		/// </summary>
		[Column(Storage = "_phoneNo", Name = "PhoneNo", DbType = "VARCHAR(20)", AutoSync = AutoSync.Never)]
		public string PhoneNo
		{
			get
			{
				return this._phoneNo;
			}
            set
            {
                if ((this._phoneNo != value))
                {
                    this.OnPhoneNoChanging(value);
                    this.SendPropertyChanging();
                    this._phoneNo = value;
                    this.SendPropertyChanged("PhoneNo");
                    this.OnPhoneNoChanged();
                }
            }
		}
		
		/// <summary>
		/// 所属机构编码
		/// </summary>
		[Column(Storage = "_subCode", Name = "SubCode", DbType = "INT", AutoSync = AutoSync.Never)]
		public System.Nullable<int> SubCode
		{
			get
			{
				return this._subCode;
			}
            set
            {
                // SubCode is nullable like AreaID, so clearing it to null is a real change and
                // raises both events.
                if ((this._subCode != value))
                {
                    this.OnSubCodeChanging(value);
                    this.SendPropertyChanging();
                    this._subCode = value;
                    this.SendPropertyChanged("SubCode");
                    this.OnSubCodeChanged();
                }
            }
		}
		
		/// <summary>
		/// 邮政编码
		/// </summary>
		[Column(Storage = "_zipCode", Name = "ZipCode", DbType = "CHAR(6)", AutoSync = AutoSync.Never)]
		public string ZipCode
		{
			get
			{
				return this._zipCode;
			}
            set
            {
                if ((this._zipCode != value))
                {
                    this.OnZipCodeChanging(value);
                    this.SendPropertyChanging();
                    this._zipCode = value;
                    this.SendPropertyChanged("ZipCode");
                    this.OnZipCodeChanged();
                }
            }
		}
#endregion
		
#region INotifyPropertyChanging, INotifyPropertyChanged事件
        /// <summary>
        /// With no subscriber attached, both Send methods below do nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanging with the shared empty-name args; because it is protected
        /// virtual, a derived class can add work or suppress the event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike PropertyChanging, this allocates new args on each raise, because they carry the
        /// specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    #endregion
	}
}
#pragma warning restore 1591
