/*
 * Maps one row of main.Goods_Unit to an object for LINQ to SQL: a unit's code, name and memo, a
 * deleted flag, and who created and last updated it and when, keyed by a string local id. Setters
 * drop assignments equal to the stored value. A real change raises PropertyChanging first, then
 * stores, then raises PropertyChanged with the property's name, the order a DataContext needs to
 * record the old value before an edit. Every mapped column except memo is declared not null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;
namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods_Unit")]
	public class GoodsUnit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared args object with an empty property name is reused for every PropertyChanging
		/// raise, so nothing is allocated per change, and handlers learn only that some property on
		/// this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// DateTime is a value type, so a new instance holds DateTime.MinValue here until code sets
		/// it or a row is loaded; nothing in this class fills the audit times.
		/// </summary>
		private DateTime _createat;
		private string _createby;
		private string _goodsunitcode;
		private string _goodsunitname;
		private int _id;
		/// <summary>
		/// A plain bool, unlike the nullable flag on specs, so a new object starts as not deleted
		/// rather than unknown.
		/// </summary>
		private bool _isdeleted;
		private DateTime _lastupdateat;
		private string _lastupdateby;
		private string _localid;
		private string _memo;
		public GoodsUnit()
		{
		}
		/// <summary>
		/// With AutoSync.Never, LINQ to SQL does not read this column back after an insert or
		/// update, so the object keeps whatever value code assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public DateTime createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// DateTime inequality compares ticks only, so a value that differs just in Kind,
				// local against UTC, counts as unchanged and raises no events.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(29)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitcode", Name="goods_unit_code", DbType="CHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string goodsunitcode
		{
			get
			{
				return this._goodsunitcode;
			}
			set
			{
				if ((this._goodsunitcode != value))
				{
					this.SendPropertyChanging();
					this._goodsunitcode = value;
					this.SendPropertyChanged("goodsunitcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsunitname", Name="goods_unit_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string goodsunitname
		{
			get
			{
				return this._goodsunitname;
			}
			set
			{
				if ((this._goodsunitname != value))
				{
					this.SendPropertyChanging();
					this._goodsunitname = value;
					this.SendPropertyChanged("goodsunitname");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated is not set, so on insert LINQ to SQL sends whatever id the object holds,
		/// which is zero if it was never assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INTEGER", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// Plain bool comparison: only a true to false flip, or the reverse, raises the
				// events.
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public DateTime lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string lastupdateby
		{
			get
			{
				return this._lastupdateby;
			}
			set
			{
				if ((this._lastupdateby != value))
				{
					this.SendPropertyChanging();
					this._lastupdateby = value;
					this.SendPropertyChanged("lastupdateby");
				}
			}
		}
		
		/// <summary>
		/// Rows are identified by this string key, so changing localid on a tracked object changes
		/// which row it stands for.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		/// <summary>
		/// The only column here allowed to be null in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
					// Must come before the field is overwritten, or a tracking listener would
					// capture the new memo as the original and miss the edit.
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Checks for subscribers before raising, so an object that no DataContext or view is
		/// watching changes silently.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds fresh args carrying the property name passed by the setter, such as "memo", so
		/// handlers can react to one column only.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
