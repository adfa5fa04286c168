/*
 * Holds one row of main.Pos_PrintPlan_Good_r as a LINQ to SQL entity, with the same
 * change-notification path as PosPrintPlan: each setter compares, raises PropertyChanging with
 * shared empty-name args, writes the field and then raises PropertyChanged with the property name.
 * A row pairs a chooseid with an idtype code and a plan reference, and loads fill the Storage
 * fields without raising events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// 打印方案菜品关系表
	/// </summary>
    [Table(Name="main.Pos_PrintPlan_Good_r")]
	public class PosPrintPlanGoodr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances and all properties, so PropertyChanging handlers cannot tell
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The same number means different things under different idtype codes, e.g. chooseid 5
		/// with idtype 0 and with idtype 3 name different targets, so neither field identifies a
		/// target alone.
		/// </summary>
		private System.Nullable<int> _chooseid;
		
		private string _choosename;
		
		private System.Nullable<int> _idtype;
		
		private string _localid;
		
		/// <summary>
		/// Unlike the int planid, this is a varchar(36) string; the two are stored and compared
		/// independently and the setters never copy one into the other.
		/// </summary>
		private string _newplanid;
		
		private System.Nullable<int> _planid;
		
		/// <summary>
		/// The print count is held as text (DbType "string"), so numeric use needs parsing, and "1"
		/// and "01" count as different values to the setter.
		/// </summary>
		private string _printNum;
		
		
		public PosPrintPlanGoodr()
		{
		}
		
        /// <summary>
        /// 选择ID，与IDType组合起来使用
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chooseid", Name="choose_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> chooseid
		{
			get
			{
				return this._chooseid;
			}
			set
			{
				if ((this._chooseid != value))
				{
					this.SendPropertyChanging();
					this._chooseid = value;
					this.SendPropertyChanged("chooseid");
				}
			}
		}
		
        /// <summary>
        /// 选择名称，与IDType组合起来使用,备注：给手机端提供了搜索后，在这个表里面加的字段，用处搜素结果集
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_choosename", Name="choose_name", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string choosename
		{
			get
			{
				return this._choosename;
			}
			set
			{
				if ((this._choosename != value))
				{
					this.SendPropertyChanging();
					this._choosename = value;
					this.SendPropertyChanged("choosename");
				}
			}
		}
		
        /// <summary>
        /// idType  0指category，1指team，2指subject，3指good，4指make
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idtype", Name="id_type", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> idtype
		{
			get
			{
				return this._idtype;
			}
			set
			{
				if ((this._idtype != value))
				{
					this.SendPropertyChanging();
					this._idtype = value;
					this.SendPropertyChanged("idtype");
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
				if ((this._localid != value))
				{
					this.SendPropertyChanging();
					this._localid = value;
					this.SendPropertyChanged("localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newplanid", Name="new_plan_id", DbType="varchar(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string newplanid
		{
			get
			{
				return this._newplanid;
			}
			set
			{
				if ((this._newplanid != value))
				{
					this.SendPropertyChanging();
					this._newplanid = value;
					this.SendPropertyChanged("newplanid");
				}
			}
		}
		
        /// <summary>
        /// 方案ID
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_planid", Name="plan_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> planid
		{
			get
			{
				return this._planid;
			}
			set
			{
				if ((this._planid != value))
				{
					this.SendPropertyChanging();
					this._planid = value;
					this.SendPropertyChanged("planid");
				}
			}
		}
		
        /// <summary>
        /// 打印份数
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_printNum", Name="printNUM", DbType="string", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string printNUM
		{
			get
			{
				return this._printNum;
			}
			set
			{
				// The field is _printNum, but the event name is printNUM, matching the property
				// and column spelling rather than the field.
				if ((this._printNum != value))
				{
					this.SendPropertyChanging();
					this._printNum = value;
					this.SendPropertyChanged("printNUM");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
        protected virtual void SendPropertyChanging()
        {
            // The local copy keeps the handler list from turning null between the check and the
            // call.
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
				// Args are created per call because each carries the name of the changed property.
				e(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
