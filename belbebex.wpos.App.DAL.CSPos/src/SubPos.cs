/*
 * Maps rows of the main.Sub_Pos table to tracked objects, with lowercase property names bound to
 * column names through the Name setting of each Column attribute. Each setter ignores an unchanged
 * value. Otherwise it runs its Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged and runs its Changed hook, in that order, so a DataContext learns of the change
 * before it happens.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace belbebex.wpos.App.DAL.CSPos
{
	[Table(Name="main.Sub_Pos")]
	public partial class SubPos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-named argument reused for every PropertyChanging raise, avoiding an
		/// allocation per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _id;
		
		private System.Nullable<System.DateTime> _createat;
		
		private System.Nullable<int> _status;
		
		private System.Nullable<int> _subbranchid;
		
		private string _subposcode;
		
		private System.Nullable<int> _subposid;
	
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public SubPos()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The string key is not database generated, so a caller must fill id before the object is
		/// inserted; CanBeNull=false declares the column as not nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal copy of the
				// current id triggers nothing.
				if ((this._id != value))
				{
					this.OnidChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
					this.OnidChanged();
				}
			}
		}
		
		/// <summary>
		/// Name binds the property createat to the column create_at; the property name, and the
		/// string passed to SendPropertyChanged, stay without the underscore.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// Lifted comparison on DateTime?: two nulls are equal, while two values one tick
				// apart are not, so any time difference counts as a change.
				if ((this._createat != value))
				{
					this.oncreateatChanging(value);
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
					this.oncreateatChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", Name="status", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this.onstatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
					this.onstatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subbranchid", Name="sub_ branchid", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> subbranchid
		{
			get
			{
				return this._subbranchid;
			}
			set
			{
				if ((this._subbranchid != value))
				{
					this.onsubbranchidChanging(value);
					this.SendPropertyChanging();
					this._subbranchid = value;
					this.SendPropertyChanged("subbranchid");
					this.onsubbranchidChanged();
				}
			}
		}
		
		/// <summary>
		/// VARCHAR(50) on the database side; the setter itself accepts a string of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subposcode", Name="sub_pos_code", DbType="VARCHAR(50)", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string subposcode
		{
			get
			{
				return this._subposcode;
			}
			set
			{
				if ((this._subposcode != value))
				{
					this.onsubposcodeChanging(value);
					this.SendPropertyChanging();
					this._subposcode = value;
					this.SendPropertyChanged("subposcode");
					this.onsubposcodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subposid", Name="sub_posid", DbType="INT", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> subposid
		{
			get
			{
				return this._subposid;
			}
			set
			{
				if ((this._subposid != value))
				{
					this.onsubposidChanging(value);
					this.SendPropertyChanging();
					this._subposid = value;
					this.SendPropertyChanged("subposid");
					this.onsubposidChanged();
				}
			}
		}
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh argument naming the changed property for each raise, and does nothing
		/// when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Only OnCreated, OnidChanging and OnidChanged begin with a capital On; the others begin
		/// with lowercase on. An implementing declaration must repeat each name and parameter type
		/// exactly, or it is rejected as having no matching definition.
		/// </summary>
		partial void OnCreated();
		partial void OnidChanging(string value);
		partial void OnidChanged();
		partial void oncreateatChanging(System.Nullable<System.DateTime> value);
		partial void oncreateatChanged();
		partial void onstatusChanging(System.Nullable<int> value);
		partial void onstatusChanged();
		partial void onsubbranchidChanging(System.Nullable<int> value);
		partial void onsubbranchidChanged();
		partial void onsubposcodeChanging(string value);
		partial void onsubposcodeChanged();
		partial void onsubposidChanging(System.Nullable<int> value);
		partial void onsubposidChanged();
		#endregion
	}
}
