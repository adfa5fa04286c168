/*
 * Represents one row of main.PosProdAlloc, linking a PosID to a ProdID with an OrderNo. It uses
 * the same compare, notify-changing, assign, notify-changed pattern for all three properties, so
 * listeners hear of a change only when a value actually differs.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.PosProdAlloc")]
	public class PosProdAlloc : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances and properties; the empty name means the changing notice does
		/// not say which property is affected.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _orderNo;
		
		private System.Nullable<int> _posID;
		
		private System.Nullable<int> _prodID;
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNo", Name="OrderNo", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> OrderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				// Example: setting OrderNo from 3 to 3 raises nothing, while 3 to null raises both
				// events because the lifted != treats null as different from any number.
				if ((this._orderNo != value))
				{
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("OrderNo");
				}
			}
		}
		
		/// <summary>
		/// PosID and ProdID together form the composite primary key. A row is identified by the
		/// pair, so editing either one on a tracked object re-targets it to a different row.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posID", Name="PosID", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		public System.Nullable<int> PosID
		{
			get
			{
				return this._posID;
			}
			set
			{
				if ((this._posID != value))
				{
					this.SendPropertyChanging();
					this._posID = value;
					this.SendPropertyChanged("PosID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_prodID", Name="ProdID", DbType="INT", IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> ProdID
		{
			get
			{
				return this._prodID;
			}
			set
			{
				if ((this._prodID != value))
				{
					this.SendPropertyChanging();
					this._prodID = value;
					this.SendPropertyChanged("ProdID");
				}
			}
		}
		
		public PosProdAlloc()
		{
		}
		
		/// <summary>
		/// Called before the field is written, so listeners can still read the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write, with the property name rather than the column name.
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
