/*
 * Maps one row of the main.Package_Group_Goods table to an object for DbLinq, with each column
 * stored in the private field named by its Storage setting. Each property setter compares the
 * incoming value with the stored one and, when they differ, raises PropertyChanging, writes the
 * field, then raises PropertyChanged with that property's name. An equal value leaves the field
 * alone and raises no event. The static empty changing-args object and the two Send methods are
 * shared by all properties.
 */
using DbLinq.Data.Linq;
using DbLinq.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics;
using DbLinq.Linq;
using DbLinq.Vendor;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The row's key for the mapper is the string localid column; id, groupid and goodsid are plain
	/// integer columns here.
	/// </summary>
	[Table(Name="main.Package_Group_Goods")]
	public class PackageGroupGoods : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every instance and property, so changing handlers are not told which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public PackageGroupGoods()
		{
		}

		/// <summary>
		/// decimal equality ignores trailing zeros, so replacing 1.5 with 1.500 counts as no change
		/// and raises no events even though the stored scale differs; the column keeps three
		/// decimal places.
		/// </summary>
		[Column(Storage="_addprice", Name="add_price", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public decimal addprice
		{
			get
			{
				return this._addprice;
			}
			set
			{
				if ((this._addprice != value))
				{
					this.SendPropertyChanging();
					this._addprice = value;
					this.SendPropertyChanged("addprice");
				}
			}
		}
	
		[Column(Storage="_goodsid", Name="goods_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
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
	
		/// <summary>
		/// Stored as a plain int with no association declared, so nothing in this mapping checks
		/// that the value matches an existing group row.
		/// </summary>
		[Column(Storage="_groupid", Name="group_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int groupid
		{
			get
			{
				return this._groupid;
			}
			set
			{
				if ((this._groupid != value))
				{
					this.SendPropertyChanging();
					this._groupid = value;
					this.SendPropertyChanged("groupid");
				}
			}
		}
	
		[Column(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
	
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
	
		/// <summary>
		/// As the primary key this string identifies the row; the 36-character limit is a column
		/// setting only and is not checked by the setter.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="varchar(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		/// The only nullable column in this class, so a row may have no parent value.
		/// </summary>
		[Column(Storage="_parentlocalid", Name="parent_local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string parentlocalid
		{
			get
			{
				return this._parentlocalid;
			}
			set
			{
				if ((this._parentlocalid != value))
				{
					this.SendPropertyChanging();
					this._parentlocalid = value;
					this.SendPropertyChanged("parentlocalid");
				}
			}
		}
	
		/// <summary>
		/// Any int is accepted, including zero or negatives; the setter does no range check.
		/// </summary>
		[Column(Storage="_quantity", Name="quantity", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int quantity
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

		/// <summary>
		/// Copying the delegate to a local first means a handler removed after the null check
		/// cannot cause a call through null.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object is made on each call so that each one carries the name of the property
		/// that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Named by the Storage settings, these fields let the mapper set column values directly
		/// when it loads a row, bypassing the setters and their events.
		/// </summary>
		private decimal _addprice;
		
		private int _goodsid;
		
		private int _groupid;
		
		private int _id;
		
		private bool _isdeleted;
		
		private string _localid;
		
		private string _parentlocalid;
		
		private int _quantity;
	}
}
