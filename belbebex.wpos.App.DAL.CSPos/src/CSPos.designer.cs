using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos {
    [Table(Name="main.Goods")]
    public partial class Goods : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        
        private string _barcode;
        
        private int _catid;
        
        private System.Nullable<System.DateTime> _createat;
        
        private string _createby;
        
        private string _goodscode;
        
        private string _goodsname;
        
        private int _goodsstatus;
        
        private int _goodsunitid;
        
        private string _goodsunitname;
        
        private int _id;
        
        private string _imagename;
        
        private bool _ischangeprice;
        
        private bool _isdeleted;
        
        private bool _isdirty;
        
        private System.Nullable<bool> _isdsc;
        
        private bool _isforpoints;
        
        private bool _ishotgood;
        
        private bool _isnewgood;
        
        private System.Nullable<bool> _ispricetag;
        
        private System.Nullable<bool> _isstore;
        
        private bool _istakeout;
        
        private bool _istemp;
        
        private System.DateTime _lastsyncat;
        
        private System.Nullable<System.DateTime> _lastupdateat;
        
        private string _lastupdateby;
        
        private string _localid;
        
        private string _memo;
        
        private decimal _memprice;
        
        private decimal _memprice2;
        
        private string _mnemonic;
        
        private decimal _neworderid;
        
        private int _orderid;
        
        private int _parentid;
        
        private decimal _pointsvalue;
        
        private decimal _saleprice;
        
        private string _standardname;
        
        private decimal _takeoutprice;
        
        private int _toweigh;
        
        private string _webimagename;
        
        private string _weighplu;

        public Goods() {
        }
        
        [Column(Storage="_barcode", Name="bar_code", DbType="CHAR(13)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string barcode {
            get {
                return this._barcode;
            }
            set {
                if ((this._barcode != value)) {
                    this.SendPropertyChanging();
                    this._barcode = value;
                    this.SendPropertyChanged("barcode");
                }
            }
        }
        
        [Column(Storage="_catid", Name="cat_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int catid {
            get {
                return this._catid;
            }
            set {
                if ((this._catid != value)) {
                    this.SendPropertyChanging();
                    this._catid = value;
                    this.SendPropertyChanged("catid");
                }
            }
        }
        
        [Column(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> createat {
            get {
                return this._createat;
            }
            set {
                if ((this._createat != value)) {
                    this.SendPropertyChanging();
                    this._createat = value;
                    this.SendPropertyChanged("createat");
                }
            }
        }
        
        [Column(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string createby {
            get {
                return this._createby;
            }
            set {
                if ((this._createby != value)) {
                    this.SendPropertyChanging();
                    this._createby = value;
                    this.SendPropertyChanged("createby");
                }
            }
        }
        
        [Column(Storage="_goodscode", Name="goods_code", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string goodscode {
            get {
                return this._goodscode;
            }
            set {
                if ((this._goodscode != value)) {
                    this.SendPropertyChanging();
                    this._goodscode = value;
                    this.SendPropertyChanged("goodscode");
                }
            }
        }
        
        [Column(Storage="_goodsname", Name="goods_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string goodsname {
            get {
                return this._goodsname;
            }
            set {
                if ((this._goodsname != value)) {
                    this.SendPropertyChanging();
                    this._goodsname = value;
                    this.SendPropertyChanged("goodsname");
                }
            }
        }
        
        [Column(Storage="_goodsstatus", Name="goods_status", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int goodsstatus {
            get {
                return this._goodsstatus;
            }
            set {
                if ((this._goodsstatus != value)) {
                    this.SendPropertyChanging();
                    this._goodsstatus = value;
                    this.SendPropertyChanged("goodsstatus");
                }
            }
        }
        
        [Column(Storage="_goodsunitid", Name="goods_unit_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int goodsunitid {
            get {
                return this._goodsunitid;
            }
            set {
                if ((this._goodsunitid != value)) {
                    this.SendPropertyChanging();
                    this._goodsunitid = value;
                    this.SendPropertyChanged("goodsunitid");
                }
            }
        }
        
        [Column(Storage="_goodsunitname", Name="goods_unit_name", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string goodsunitname {
            get {
                return this._goodsunitname;
            }
            set {
                if ((this._goodsunitname != value)) {
                    this.SendPropertyChanging();
                    this._goodsunitname = value;
                    this.SendPropertyChanged("goodsunitname");
                }
            }
        }
        
        [Column(Storage="_id", Name="id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        [Column(Storage="_imagename", Name="imagename", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string imagename {
            get {
                return this._imagename;
            }
            set {
                if ((this._imagename != value)) {
                    this.SendPropertyChanging();
                    this._imagename = value;
                    this.SendPropertyChanged("imagename");
                }
            }
        }
        
        [Column(Storage="_ischangeprice", Name="is_change_price", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool ischangeprice {
            get {
                return this._ischangeprice;
            }
            set {
                if ((this._ischangeprice != value)) {
                    this.SendPropertyChanging();
                    this._ischangeprice = value;
                    this.SendPropertyChanged("ischangeprice");
                }
            }
        }
        
        [Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isdeleted {
            get {
                return this._isdeleted;
            }
            set {
                if ((this._isdeleted != value)) {
                    this.SendPropertyChanging();
                    this._isdeleted = value;
                    this.SendPropertyChanged("isdeleted");
                }
            }
        }
        
        [Column(Storage="_isdirty", Name="is_dirty", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isdirty {
            get {
                return this._isdirty;
            }
            set {
                if ((this._isdirty != value)) {
                    this.SendPropertyChanging();
                    this._isdirty = value;
                    this.SendPropertyChanged("isdirty");
                }
            }
        }
        
        [Column(Storage="_isdsc", Name="is_dsc", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> isdsc {
            get {
                return this._isdsc;
            }
            set {
                if ((this._isdsc != value)) {
                    this.SendPropertyChanging();
                    this._isdsc = value;
                    this.SendPropertyChanged("isdsc");
                }
            }
        }
        
        [Column(Storage="_isforpoints", Name="is_for_points", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isforpoints {
            get {
                return this._isforpoints;
            }
            set {
                if ((this._isforpoints != value)) {
                    this.SendPropertyChanging();
                    this._isforpoints = value;
                    this.SendPropertyChanged("isforpoints");
                }
            }
        }
        
        [Column(Storage="_ishotgood", Name="is_hot_good", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool ishotgood {
            get {
                return this._ishotgood;
            }
            set {
                if ((this._ishotgood != value)) {
                    this.SendPropertyChanging();
                    this._ishotgood = value;
                    this.SendPropertyChanged("ishotgood");
                }
            }
        }
        
        [Column(Storage="_isnewgood", Name="is_new_good", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool isnewgood {
            get {
                return this._isnewgood;
            }
            set {
                if ((this._isnewgood != value)) {
                    this.SendPropertyChanging();
                    this._isnewgood = value;
                    this.SendPropertyChanged("isnewgood");
                }
            }
        }
        
        [Column(Storage="_ispricetag", Name="is_pricetag", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> ispricetag {
            get {
                return this._ispricetag;
            }
            set {
                if ((this._ispricetag != value)) {
                    this.SendPropertyChanging();
                    this._ispricetag = value;
                    this.SendPropertyChanged("ispricetag");
                }
            }
        }
        
        [Column(Storage="_isstore", Name="is_store", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<bool> isstore {
            get {
                return this._isstore;
            }
            set {
                if ((this._isstore != value)) {
                    this.SendPropertyChanging();
                    this._isstore = value;
                    this.SendPropertyChanged("isstore");
                }
            }
        }
        
        [Column(Storage="_istakeout", Name="is_take_out", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool istakeout {
            get {
                return this._istakeout;
            }
            set {
                if ((this._istakeout != value)) {
                    this.SendPropertyChanging();
                    this._istakeout = value;
                    this.SendPropertyChanged("istakeout");
                }
            }
        }
        
        [Column(Storage="_istemp", Name="is_temp", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public bool istemp {
            get {
                return this._istemp;
            }
            set {
                if ((this._istemp != value)) {
                    this.SendPropertyChanging();
                    this._istemp = value;
                    this.SendPropertyChanged("istemp");
                }
            }
        }
        
        [Column(Storage="_lastsyncat", Name="last_sync_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public System.DateTime lastsyncat {
            get {
                return this._lastsyncat;
            }
            set {
                if ((this._lastsyncat != value)) {
                    this.SendPropertyChanging();
                    this._lastsyncat = value;
                    this.SendPropertyChanged("lastsyncat");
                }
            }
        }
        
        [Column(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<System.DateTime> lastupdateat {
            get {
                return this._lastupdateat;
            }
            set {
                if ((this._lastupdateat != value)) {
                    this.SendPropertyChanging();
                    this._lastupdateat = value;
                    this.SendPropertyChanged("lastupdateat");
                }
            }
        }
        
        [Column(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string lastupdateby {
            get {
                return this._lastupdateby;
            }
            set {
                if ((this._lastupdateby != value)) {
                    this.SendPropertyChanging();
                    this._lastupdateby = value;
                    this.SendPropertyChanged("lastupdateby");
                }
            }
        }
        
        [Column(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string localid {
            get {
                return this._localid;
            }
            set {
                if ((this._localid != value)) {
                    this.SendPropertyChanging();
                    this._localid = value;
                    this.SendPropertyChanged("localid");
                }
            }
        }
        
        [Column(Storage="_memo", Name="memo", DbType="varchar(255)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string memo {
            get {
                return this._memo;
            }
            set {
                if ((this._memo != value)) {
                    this.SendPropertyChanging();
                    this._memo = value;
                    this.SendPropertyChanged("memo");
                }
            }
        }
        
        [Column(Storage="_memprice", Name="mem_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal memprice {
            get {
                return this._memprice;
            }
            set {
                if ((this._memprice != value)) {
                    this.SendPropertyChanging();
                    this._memprice = value;
                    this.SendPropertyChanged("memprice");
                }
            }
        }
        
        [Column(Storage="_memprice2", Name="mem_price2", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal memprice2 {
            get {
                return this._memprice2;
            }
            set {
                if ((this._memprice2 != value)) {
                    this.SendPropertyChanging();
                    this._memprice2 = value;
                    this.SendPropertyChanged("memprice2");
                }
            }
        }
        
        [Column(Storage="_mnemonic", Name="mnemonic", DbType="CHAR(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public string mnemonic {
            get {
                return this._mnemonic;
            }
            set {
                if ((this._mnemonic != value)) {
                    this.SendPropertyChanging();
                    this._mnemonic = value;
                    this.SendPropertyChanged("mnemonic");
                }
            }
        }
        
        [Column(Storage="_neworderid", Name="new_order_id", DbType="DECIMAL", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal neworderid {
            get {
                return this._neworderid;
            }
            set {
                if ((this._neworderid != value)) {
                    this.SendPropertyChanging();
                    this._neworderid = value;
                    this.SendPropertyChanged("neworderid");
                }
            }
        }
        
        [Column(Storage="_orderid", Name="order_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int orderid {
            get {
                return this._orderid;
            }
            set {
                if ((this._orderid != value)) {
                    this.SendPropertyChanging();
                    this._orderid = value;
                    this.SendPropertyChanged("orderid");
                }
            }
        }
        
        [Column(Storage="_parentid", Name="parent_id", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int parentid {
            get {
                return this._parentid;
            }
            set {
                if ((this._parentid != value)) {
                    this.SendPropertyChanging();
                    this._parentid = value;
                    this.SendPropertyChanged("parentid");
                }
            }
        }
        
        [Column(Storage="_pointsvalue", Name="points_value", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal pointsvalue {
            get {
                return this._pointsvalue;
            }
            set {
                if ((this._pointsvalue != value)) {
                    this.SendPropertyChanging();
                    this._pointsvalue = value;
                    this.SendPropertyChanged("pointsvalue");
                }
            }
        }
        
        [Column(Storage="_saleprice", Name="sale_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal saleprice {
            get {
                return this._saleprice;
            }
            set {
                if ((this._saleprice != value)) {
                    this.SendPropertyChanging();
                    this._saleprice = value;
                    this.SendPropertyChanged("saleprice");
                }
            }
        }
        
        [Column(Storage="_standardname", Name="standard_name", DbType="varchar(255)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string standardname {
            get {
                return this._standardname;
            }
            set {
                if ((this._standardname != value)) {
                    this.SendPropertyChanging();
                    this._standardname = value;
                    this.SendPropertyChanged("standardname");
                }
            }
        }
        
        [Column(Storage="_takeoutprice", Name="takeout_price", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public decimal takeoutprice {
            get {
                return this._takeoutprice;
            }
            set {
                if ((this._takeoutprice != value)) {
                    this.SendPropertyChanging();
                    this._takeoutprice = value;
                    this.SendPropertyChanged("takeoutprice");
                }
            }
        }
        
        [Column(Storage="_toweigh", Name="to_weigh", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int toweigh {
            get {
                return this._toweigh;
            }
            set {
                if ((this._toweigh != value)) {
                    this.SendPropertyChanging();
                    this._toweigh = value;
                    this.SendPropertyChanged("toweigh");
                }
            }
        }
        
        [Column(Storage="_webimagename", Name="webimagename", DbType="varchar(225)", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string webimagename {
            get {
                return this._webimagename;
            }
            set {
                if ((this._webimagename != value)) {
                    this.SendPropertyChanging();
                    this._webimagename = value;
                    this.SendPropertyChanged("webimagename");
                }
            }
        }
        
        [Column(Storage="_weighplu", Name="weigh_plu", DbType="VARCHAR", AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public string weighplu {
            get {
                return this._weighplu;
            }
            set {
                if ((this._weighplu != value)) {
                    this.SendPropertyChanging();
                    this._weighplu = value;
                    this.SendPropertyChanged("weighplu");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [Table(Name="main.Goods_Goods_Spec_r")]
    public class GoodsGoodsSpecr : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
        
        private int _goodsid;
        
        private int _goodsspecid;
        
        private System.Nullable<int> _id;

        public GoodsGoodsSpecr() {
        }
        
        [Column(Storage="_goodsid", Name="goods_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int goodsid {
            get {
                return this._goodsid;
            }
            set {
                if ((this._goodsid != value)) {
                    this.SendPropertyChanging();
                    this._goodsid = value;
                    this.SendPropertyChanged("goodsid");
                }
            }
        }
        
        [Column(Storage="_goodsspecid", Name="goods_spec_id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
        [DebuggerNonUserCode()]
        public int goodsspecid {
            get {
                return this._goodsspecid;
            }
            set {
                if ((this._goodsspecid != value)) {
                    this.SendPropertyChanging();
                    this._goodsspecid = value;
                    this.SendPropertyChanged("goodsspecid");
                }
            }
        }
        
        [Column(Storage="_id", Name="id", DbType="int", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never)]
        [DebuggerNonUserCode()]
        public System.Nullable<int> id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.SendPropertyChanging();
                    this._id = value;
                    this.SendPropertyChanged("id");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
