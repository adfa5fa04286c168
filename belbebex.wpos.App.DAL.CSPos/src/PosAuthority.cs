/*
 * Maps one row of the main.Pos_Authority table to a LINQ to SQL entity with thirteen column
 * properties. It is built like the area entity: each setter compares, raises PropertyChanging,
 * stores the value, then raises PropertyChanged with its name, and does nothing when the value is
 * unchanged. Unlike that entity, it is keyed by an int id marked as database-generated. Its id,
 * is_deleted and name columns carry CanBeNull=false. The branch_id, tenant_id and order_key
 * columns are nullable ints, and code and parentcode share the VARCHAR(10) type.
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
	/// <summary>
	/// There is no association mapping here. branch_id and tenant_id are plain nullable int
	/// columns, so loading this entity loads no related objects.
	/// </summary>
	[Table(Name="main.Pos_Authority")]
	public class PosAuthority : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is reused for every PropertyChanging event.
		/// Listeners learn only that the object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _branchid;
		
		private string _code;
		
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		/// <summary>
		/// Non-nullable int, so a new object starts with id 0 until a value is assigned.
		/// </summary>
		private int _id;
		
		/// <summary>
		/// A plain bool, so a new object starts as false. Its column is is_deleted, whereas the
		/// area entity maps a column named isdeleted.
		/// </summary>
		private bool _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _memo;
		
		private string _name;
		
		private System.Nullable<int> _orderkey;
		
		private string _parentcode;
		
		private System.Nullable<int> _tenantid;
		
		public PosAuthority()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_branchid", Name="branch_id", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> branchid
		{
			get
			{
				return this._branchid;
			}
			set
			{
				if ((this._branchid != value))
				{
					this.SendPropertyChanging();
					this._branchid = value;
					this.SendPropertyChanged("branchid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", Name="code", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createat", Name="create_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createby", Name="create_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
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
		
		/// <summary>
		/// IsPrimaryKey makes id the identity LINQ to SQL tracks this object by, and IsDbGenerated
		/// marks it as filled by the database on insert. AutoSync.Never tells LINQ to SQL not to
		/// read the column back after a submit, so the property keeps whatever value the object
		/// held.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="id", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// A plain int comparison: assigning the same id again, for example 5 over 5,
				// raises no events.
				if ((this._id != value))
				{
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("id");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the non-nullable bool field. The setter raises events only when
		/// the flag actually flips between true and false.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateat", Name="last_update_at", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> lastupdateat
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastupdateby", Name="last_update_by", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_memo", Name="memo", DbType="VARCHAR(255)", AutoSync=AutoSync.Never)]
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
					this.SendPropertyChanging();
					this._memo = value;
					this.SendPropertyChanged("memo");
				}
			}
		}
		
		/// <summary>
		/// The setter accepts any string, including null or one longer than 20 characters.
		/// CanBeNull=false and VARCHAR(20) describe the column and are not checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", Name="name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderkey", Name="order_key", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> orderkey
		{
			get
			{
				return this._orderkey;
			}
			set
			{
				// This is a lifted nullable comparison, so null and 0 count as different.
				// Switching between them raises both events, while assigning null over null raises
				// none.
				if ((this._orderkey != value))
				{
					this.SendPropertyChanging();
					this._orderkey = value;
					this.SendPropertyChanged("orderkey");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCode()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentcode", Name="parentcode", DbType="VARCHAR(10)", AutoSync=AutoSync.Never)]
		public string parentcode
		{
			get
			{
				return this._parentcode;
			}
			set
			{
				// Compared by string contents, like code. A null parentcode and an empty one count
				// as different values.
				if ((this._parentcode != value))
				{
					this.SendPropertyChanging();
					this._parentcode = value;
					this.SendPropertyChanged("parentcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tenantid", Name="tenant_id", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public System.Nullable<int> tenantid
		{
			get
			{
				return this._tenantid;
			}
			set
			{
				// Same lifted comparison as branchid: a change from null to 1 raises both events,
				// and assigning 1 over 1 raises neither.
				if ((this._tenantid != value))
				{
					this.SendPropertyChanging();
					this._tenantid = value;
					this.SendPropertyChanged("tenantid");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before it writes its field. It copies the handler to a local so
		/// that an unsubscribe between the null check and the call cannot leave a null delegate to
		/// invoke.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the write, with a fresh args object carrying the property
		/// name. Because it is virtual, a subclass can change how or whether the notification is
		/// raised.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
