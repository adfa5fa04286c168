/*
 * Holds one row of the main.Pos_PrintPlan table as a LINQ to SQL entity. Each column attribute
 * binds a property to a column through its Storage field, so rows loaded from the database fill
 * the private fields directly and raise no events. After loading, every property setter follows
 * the same path: compare with the stored value, raise PropertyChanging, write the field, then
 * raise PropertyChanged with the property name. A DataContext or binding that subscribes to these
 * two events sees each real change once, while assigning an equal value stays silent. No setter
 * checks ranges or codes, so any value the type allows is stored.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// 打印方案表
	/// </summary>
    [Table(Name="main.Pos_PrintPlan")]
	public class PosPrintPlan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object, reused by every instance for every PropertyChanging event; its
		/// name is empty, so handlers learn only that some property of the sender is about to
		/// change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Nullable fields model columns that allow NULL; a new instance leaves them null until a
		/// setter or a load fills them.
		/// </summary>
		private System.Nullable<int> _bottomblank;
		
		private System.Nullable<int> _columnCount;
		
		private System.Nullable<int> _columnDiatance;
		
		/// <summary>
		/// TINYINT columns are held as sbyte?, giving -128 to 127 rather than a plain true/false,
		/// so flag checks have to compare numbers.
		/// </summary>
		private System.Nullable<sbyte> _isAutoAddPaint;
		
		/// <summary>
		/// Unlike the sbyte flags, is_cancle is TINYINT(1) and maps to bool?, so it has three
		/// states: true, false and null.
		/// </summary>
		private System.Nullable<bool> _iscancle;
		
		private System.Nullable<sbyte> _isPrintBill;
		
		private System.Nullable<sbyte> _isPrintDelivery;
		
		/// <summary>
		/// The only field of a non-nullable value type (CanBeNull=false on its column), so a new
		/// instance starts at 0 rather than null.
		/// </summary>
		private int _isPrintOtherOrder;
		
		private System.Nullable<int> _lableHeight;
		
		private System.Nullable<int> _lableWidth;
		
		private System.Nullable<int> _leftmargin;
		
		/// <summary>
		/// Backs the varchar(36) primary key, the value LINQ to SQL uses to identify and track this
		/// row.
		/// </summary>
		private string _localid;
		
		private System.Nullable<int> _papertype;
		
		private string _planname;
		
		private System.Nullable<int> _plantype;
		
		private string _posprintid;
		
		private System.Nullable<int> _printcount;
		
		private System.Nullable<int> _printid;
		
		private System.Nullable<int> _printtype;
		
		
		/// <summary>
		/// Performs no setup; type defaults are the whole initial state of each instance field.
		/// </summary>
		public PosPrintPlan()
		{
		}
		
        /// <summary>
        /// 底部间距
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bottomblank", Name="bottom_blank", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> bottomblank
		{
			get
			{
				return this._bottomblank;
			}
			set
			{
				// Nullable != lifts the comparison: null against null counts as equal and skips
				// the update, null against 10 differs; e.g. setting 10 on a fresh instance raises
				// both events, setting 10 again raises none.
				if ((this._bottomblank != value))
				{
					// Changing must fire before the field is written, so a subscriber reading this
					// object at that moment still sees the old value, which a change tracker needs
					// to keep the original for its update.
					this.SendPropertyChanging();
					this._bottomblank = value;
					// The string passed here is the property name, not the column name
					// bottom_blank; a handler matching on names must use the property spelling.
					this.SendPropertyChanged("bottomblank");
				}
			}
		}
		
        /// <summary>
        /// 每行字符数
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnCount", Name="columnCount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> columnCount
		{
			get
			{
				return this._columnCount;
			}
			set
			{
				if ((this._columnCount != value))
				{
					this.SendPropertyChanging();
					this._columnCount = value;
					this.SendPropertyChanged("columnCount");
				}
			}
		}
		
        /// <summary>
        /// 列距
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnDiatance", Name="columnDiatance", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> columnDiatance
		{
			get
			{
				return this._columnDiatance;
			}
			set
			{
				if ((this._columnDiatance != value))
				{
					this.SendPropertyChanging();
					this._columnDiatance = value;
					this.SendPropertyChanged("columnDiatance");
				}
			}
		}
		
        /// <summary>
        /// 是否自动裁切
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAutoAddPaint", Name="isAutoAddPaint", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isAutoAddPaint
		{
			get
			{
				return this._isAutoAddPaint;
			}
			set
			{
				if ((this._isAutoAddPaint != value))
				{
					this.SendPropertyChanging();
					this._isAutoAddPaint = value;
					this.SendPropertyChanged("isAutoAddPaint");
				}
			}
		}
		
        /// <summary>
        /// 是否作废
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscancle", Name="is_cancle", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> iscancle
		{
			get
			{
				return this._iscancle;
			}
			set
			{
				if ((this._iscancle != value))
				{
					this.SendPropertyChanging();
					this._iscancle = value;
					this.SendPropertyChanged("iscancle");
				}
			}
		}
		
        /// <summary>
        /// 是否打印消费方案
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintBill", Name="isPrintBill", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isPrintBill
		{
			get
			{
				return this._isPrintBill;
			}
			set
			{
				if ((this._isPrintBill != value))
				{
					this.SendPropertyChanging();
					this._isPrintBill = value;
					this.SendPropertyChanged("isPrintBill");
				}
			}
		}
		
        /// <summary>
        /// 是否打印外送方案
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintDelivery", Name="isPrintDelivery", DbType="TINYINT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<sbyte> isPrintDelivery
		{
			get
			{
				return this._isPrintDelivery;
			}
			set
			{
				if ((this._isPrintDelivery != value))
				{
					this.SendPropertyChanging();
					this._isPrintDelivery = value;
					this.SendPropertyChanged("isPrintDelivery");
				}
			}
		}
		
        /// <summary>
        /// 是否打印其他单据方案
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPrintOtherOrder", Name="IsPrintOtherOrder", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int IsPrintOtherOrder
		{
			get
			{
				return this._isPrintOtherOrder;
			}
			set
			{
				// A plain int compare: setting 0 over 0 does nothing, and there is no null state
				// to leave or return to.
				if ((this._isPrintOtherOrder != value))
				{
					this.SendPropertyChanging();
					this._isPrintOtherOrder = value;
					this.SendPropertyChanged("IsPrintOtherOrder");
				}
			}
		}
		
        /// <summary>
        /// 票贴高度
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lableHeight", Name="lableHeight", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> lableHeight
		{
			get
			{
				return this._lableHeight;
			}
			set
			{
				if ((this._lableHeight != value))
				{
					this.SendPropertyChanging();
					this._lableHeight = value;
					this.SendPropertyChanged("lableHeight");
				}
			}
		}
		
        /// <summary>
        /// 票贴宽度
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lableWidth", Name="lableWidth", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> lableWidth
		{
			get
			{
				return this._lableWidth;
			}
			set
			{
				if ((this._lableWidth != value))
				{
					this.SendPropertyChanging();
					this._lableWidth = value;
					this.SendPropertyChanged("lableWidth");
				}
			}
		}
		
        /// <summary>
        /// 左偏移
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftmargin", Name="left_margin", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> leftmargin
		{
			get
			{
				return this._leftmargin;
			}
			set
			{
				if ((this._leftmargin != value))
				{
					this.SendPropertyChanging();
					this._leftmargin = value;
					this.SendPropertyChanged("leftmargin");
				}
			}
		}
		
        /// <summary>
        /// 本地主键
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string localid
		{
			get
			{
				return this._localid;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another source
				// raises no events, while assigning null over a value does.
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
        /// <summary>
        /// 纸张类型：0：58mm,1：80mm,2：高度自适应票据，3：票据后裁剪
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_papertype", Name="paper_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> papertype
		{
			get
			{
				return this._papertype;
			}
			set
			{
				// Stored as given: the setter does not map or check the paper codes listed above,
				// so code reading papertype has to handle null and unlisted values itself.
				if ((this._papertype != value))
				{
					this.SendPropertyChanging();
					this._papertype = value;
					this.SendPropertyChanged("papertype");
				}
			}
		}
		
        /// <summary>
        /// 方案名称
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planname", Name="plan_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string planname
		{
			get
			{
				return this._planname;
			}
			set
			{
				if ((this._planname != value))
				{
					this.SendPropertyChanging();
					this._planname = value;
					this.SendPropertyChanged("planname");
				}
			}
		}
		
        /// <summary>
        /// 方案类型：0：消费单，1：外送单
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plantype", Name="plan_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> plantype
		{
			get
			{
				return this._plantype;
			}
			set
			{
				if ((this._plantype != value))
				{
					this.SendPropertyChanging();
					this._plantype = value;
					this.SendPropertyChanged("plantype");
				}
			}
		}
		
        /// <summary>
        /// 打印方案id
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posprintid", Name="pos_print_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string posprintid
		{
			get
			{
				return this._posprintid;
			}
			set
			{
				if ((this._posprintid != value))
				{
					this.SendPropertyChanging();
					this._posprintid = value;
					this.SendPropertyChanged("posprintid");
				}
			}
		}
		
        /// <summary>
        /// 每单打印数量
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printcount", Name="printcount", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printcount
		{
			get
			{
				return this._printcount;
			}
			set
			{
				if ((this._printcount != value))
				{
					this.SendPropertyChanging();
					this._printcount = value;
					this.SendPropertyChanged("printcount");
				}
			}
		}
		
        /// <summary>
        /// 方案ID：0：自定义，1：适用于宽度58mm打印机，2：适用于宽度80mm打印机
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printid", Name="print_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printid
		{
			get
			{
				return this._printid;
			}
			set
			{
				if ((this._printid != value))
				{
					this.SendPropertyChanging();
					this._printid = value;
					this.SendPropertyChanged("printid");
				}
			}
		}
		
        /// <summary>
        /// 打印方式：1：每单独立打印。 0：打印全部。
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printtype", Name="print_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> printtype
		{
			get
			{
				return this._printtype;
			}
			set
			{
				if ((this._printtype != value))
				{
					this.SendPropertyChanging();
					this._printtype = value;
					this.SendPropertyChanged("printtype");
				}
			}
		}
		
		/// <summary>
		/// Raised before a field changes, always with the shared empty-name args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a field changes, carrying the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
        /// <summary>
        /// Protected and virtual, so a subclass can override how or whether the changing notice is
        /// sent; every setter goes through here.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangingEventHandler e = PropertyChanging;
			if ((e != null))
			{
				e(this, emptyChangingEventArgs);
			}
        }
        protected virtual void SendPropertyChanged(String propertyName)
		{
            PropertyChangedEventHandler e = PropertyChanged;
			if ((e != null))
			{
				// A new args object is built per call, unlike the changing event, since each one
				// carries a different property name.
				e(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
