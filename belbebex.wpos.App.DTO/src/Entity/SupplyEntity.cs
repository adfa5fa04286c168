/*
 * Serializable supplier record whose setters filter what they store. A string property ignores
 * null or empty input and keeps its previous value. The value-type and nullable setters test the
 * text of the value, and several fields start with non-zero defaults. As a result, a freshly built
 * instance already holds usable defaults, and later assignments of null or empty text leave those
 * defaults in place.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity
{
    /// <summary>
    /// 供应商基本信息
    /// </summary>
    [Serializable]
    public class SupplyEntity
    {
        public SupplyEntity()
        {
        }

        /// <summary>
        /// Backing fields are read directly by the getters, so each field's initial value is what a
        /// property returns until a setter accepts a new value.
        /// </summary>
        private int _id;
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            // The text of an int is never null or empty, so every ID assignment is stored,
            // including 0 and negative values.
            set { if (value.ToString() != null & value.ToString() != "")_id = value; }
        }
        private string _supcode;
        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupCode
        {
            get { return _supcode; }
            // The & operator evaluates both comparisons even when value is null, and comparing
            // null with "" with != does not throw. Assigning null or "" is ignored, so once
            // SupCode holds text it can't be cleared through this setter; the same rule holds for
            // every string property below.
            set { if (value != null & value != "")_supcode = value; }
        }
        private string _supname;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupName
        {
            get { return _supname; }
            set { if (value != null & value != "")_supname = value; }
        }
        private string _aidcode;
        /// <summary>
        /// 助记码
        /// </summary>
        public string AidCode
        {
            get { return _aidcode; }
            set { if (value != null & value != "")_aidcode = value; }
        }
        private string _address;
        /// <summary>
        /// 联系地址
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { if (value != null & value != "")_address = value; }
        }
        private string _zipcode;
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string ZipCode
        {
            get { return _zipcode; }
            set { if (value != null & value != "")_zipcode = value; }
        }
        private string _phoneno;
        /// <summary>
        /// 电话
        /// </summary>
        public string PhoneNo
        {
            get { return _phoneno; }
            set { if (value != null & value != "")_phoneno = value; }
        }
        private string _faxno;
        /// <summary>
        /// 传真
        /// </summary>
        public string FaxNo
        {
            get { return _faxno; }
            set { if (value != null & value != "")_faxno = value; }
        }
        private string _email;
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { if (value != null & value != "")_email = value; }
        }
        private string _linkman;
        /// <summary>
        /// 联系人
        /// </summary>
        public string LinkMan
        {
            get { return _linkman; }
            set { if (value != null & value != "")_linkman = value; }
        }
        private string _bank;
        /// <summary>
        /// 开户银行
        /// </summary>
        public string Bank
        {
            get { return _bank; }
            set { if (value != null & value != "")_bank = value; }
        }
        private string _accountno;
        /// <summary>
        /// 银行帐号
        /// </summary>
        public string AccountNo
        {
            get { return _accountno; }
            set { if (value != null & value != "")_accountno = value; }
        }
        /// <summary>
        /// Starts at 30. Nullable&lt;int&gt;.ToString returns an empty string when there is no
        /// value, so assigning null is ignored: for example, AllowDays = null leaves 30, while
        /// AllowDays = 0 stores 0.
        /// </summary>
        private Nullable<int> _allowdays = 30;
        /// <summary>
        /// 允许欠款天数
        /// </summary>
        public Nullable<int> AllowDays
        {
            get { return _allowdays; }
            set { if (value.ToString() != null & value.ToString() != "")_allowdays = value; }
        }
        private string _supmemo;
        /// <summary>
        /// 供应商备注
        /// </summary>
        public string SupMemo
        {
            get { return _supmemo; }
            set { if (value != null & value != "")_supmemo = value; }
        }
        /// <summary>
        /// JHTotal, THTotal, PayTotal and FYTotal start at 0.00, and, as with AllowDays, assigning
        /// null keeps the current amount instead of clearing it.
        /// </summary>
        private Nullable<decimal> _jhtotal = 0.00M;
        /// <summary>
        /// 欠款金额
        /// </summary>
        public Nullable<decimal> JHTotal
        {
            get { return _jhtotal; }
            set { if (value.ToString() != null & value.ToString() != "")_jhtotal = value; }
        }
        private Nullable<decimal> _thtotal = 0.00M;
        /// <summary>
        /// 已退货金额
        /// </summary>
        public Nullable<decimal> THTotal
        {
            get { return _thtotal; }
            set { if (value.ToString() != null & value.ToString() != "")_thtotal = value; }
        }
        /// <summary>
        /// Unlike the other amounts this one starts as null, and because null assignments are
        /// ignored it stays null until a real value is assigned.
        /// </summary>
        private Nullable<decimal> _dsctotal;
        /// <summary>
        /// 实际欠款金额
        /// </summary>
        public Nullable<decimal> DscTotal
        {
            get { return _dsctotal; }
            set { if (value.ToString() != null & value.ToString() != "")_dsctotal = value; }
        }
        private Nullable<decimal> _paytotal = 0.00M;
        /// <summary>
        /// 结算总额
        /// </summary>
        public Nullable<decimal> PayTotal
        {
            get { return _paytotal; }
            set { if (value.ToString() != null & value.ToString() != "")_paytotal = value; }
        }
        private Nullable<decimal> _fytotal = 0.00M;
        /// <summary>
        /// 其它费用
        /// </summary>
        public Nullable<decimal> FYTotal
        {
            get { return _fytotal; }
            set { if (value.ToString() != null & value.ToString() != "")_fytotal = value; }
        }
        private string _supstate;
        /// <summary>
        /// 供应商状态
        /// </summary>
        public string SupState
        {
            get { return _supstate; }
            set { if (value != null & value != "")_supstate = value; }
        }
        private bool _deleted;
        /// <summary>
        /// 删除标志
        /// </summary>
        public bool Deleted
        {
            get { return _deleted; }
            // A bool's text is never empty, so both true and false are stored.
            set { if (value.ToString() != null & value.ToString() != "")_deleted = value; }
        }
        private int _createduser;
        /// <summary>
        /// 创建人编码
        /// </summary>
        public int CreatedUser
        {
            get { return _createduser; }
            // The text of an int is never empty, so every value is stored.
            set { if (string.IsNullOrEmpty(value.ToString()) == false)_createduser = value; }
        }
        /// <summary>
        /// The default is parsed from a fixed literal each time an instance is created, using the
        /// current culture's date rules.
        /// </summary>
        private DateTime _createdtime = DateTime.Parse("2013/03/03");
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime
        {
            get { return _createdtime; }
            set { if (string.IsNullOrEmpty(value.ToString()) == false)_createdtime = value; }
        }
        private int _modifieduser;
        /// <summary>
        /// 修改人编码
        /// </summary>
        public int ModifiedUser
        {
            get { return _modifieduser; }
            set
            {
                if(string.IsNullOrEmpty(value.ToString())){
                    _modifieduser = 1;
                }else{_modifieduser = value;}
            }
        }
        private Nullable<DateTime> _modifiedtime = DateTime.Parse("2013/03/03");
        /// <summary>
        /// 修改时间
        /// </summary>
        public Nullable<DateTime> ModifiedTime
        {
            get { return _modifiedtime; }
            set
            {
                // Assigning null does not store null: the empty text of a null Nullable<DateTime>
                // makes this branch reset the field to the same fixed default date used at
                // construction, so ModifiedTime never returns null.
                if(string.IsNullOrEmpty(value.ToString())){
                    _modifiedtime = DateTime.Parse("2013/03/03");
                }else{
                    _modifiedtime = value;}
            }
        }
    }
}
