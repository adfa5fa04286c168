/*
 * Maps one row of the main.Goods_Spec table to an object for LINQ to SQL: a spec's description,
 * type, price, ordering key and deleted flag, keyed by a string local id. Each setter ignores a
 * value equal to the one already stored. On a real change it raises PropertyChanging, stores the
 * value, then raises PropertyChanged with the property name, so a DataContext can track edits and
 * bound views can refresh.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Goods_Spec")]
	public class GoodsSpec : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// notification, so no allocation happens per change, and listeners cannot tell from it
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private string _goodsspecdescription;
		private string _goodsspectype;
		private int _id;
		private System.Nullable<bool> _isdeleted;
		private string _localid;
		private int _orderkey;
		/// <summary>
		/// Nullable, so a price missing from the row stays null instead of becoming zero.
		/// </summary>
		private System.Nullable<decimal> _price;
		public GoodsSpec()
		{
		}
		/// <summary>
		/// Storage names the backing field, so LINQ to SQL fills the field directly when loading
		/// rows, and the setter's notifications do not fire during loading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspecdescription", Name="goods_spec_description", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string goodsspecdescription
		{
			get
			{
				return this._goodsspecdescription;
			}
			set
			{
				// String inequality compares content, so assigning an equal string from a
				// different instance raises no events.
				if ((this._goodsspecdescription != value))
				{
					// Raised before the field changes so a listener can still read the old value,
					// as a DataContext does when it snapshots originals for change tracking.
					this.SendPropertyChanging();
					this._goodsspecdescription = value;
					this.SendPropertyChanged("goodsspecdescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsspectype", Name="goods_spec_type", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string goodsspectype
		{
			get
			{
				return this._goodsspectype;
			}
			set
			{
				if ((this._goodsspectype != value))
				{
					this.SendPropertyChanging();
					this._goodsspectype = value;
					this.SendPropertyChanged("goodsspectype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="integer", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="tinyint(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
		{
			get
			{
				return this._isdeleted;
			}
			set
			{
				// Lifted comparison: null against null counts as equal, while null against false
				// counts as a change and raises both events.
				if ((this._isdeleted != value))
				{
					this.SendPropertyChanging();
					this._isdeleted = value;
					this.SendPropertyChanged("isdeleted");
				}
			}
		}
		
		/// <summary>
		/// The key is localid, not id, so LINQ to SQL identifies and updates rows by this string of
		/// up to 36 characters.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderkey", Name="order_key", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int orderkey
		{
			get
			{
				return this._orderkey;
			}
			set
			{
				if ((this._orderkey != value))
				{
					this.SendPropertyChanging();
					this._orderkey = value;
					this.SendPropertyChanged("orderkey");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", Name="price", DbType="decimal(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> price
		{
			get
			{
				return this._price;
			}
			set
			{
				// Decimal equality ignores scale, so setting 2.50m when 2.5m is stored raises no
				// events and keeps the stored representation.
				if ((this._price != value))
				{
					this.SendPropertyChanging();
					this._price = value;
					this.SendPropertyChanged("price");
				}
			}
		}
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The null check skips raising when nothing has subscribed, and virtual lets a subclass
		/// change or suppress the notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built on each call because it carries
		/// the changed property's name.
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
