/*
 * Maps one row of the main.Package_Group table to an object that DbLinq can read and write, with
 * each column held in a private field named by its Column attribute's Storage. Every public
 * property setter follows the same path: it compares the new value with the stored one and, only
 * if they differ, raises PropertyChanging, assigns the field, then raises PropertyChanged with the
 * property's name. Assigning an equal value raises neither event. The shared empty changing-args
 * object and the two Send methods are the only state and logic the properties share.
 */
using DbLinq.Data.Linq;
using DbLinq.Data.Linq.Mapping;
using System;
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
	/// The table name carries the "main." prefix, and the row's identity for the mapper is the
	/// string localid column, not the integer id.
	/// </summary>
	[Table(Name="main.Package_Group")]
	public class PackageGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One static instance serves every property and every object, so PropertyChanging handlers
		/// learn that some value is about to change but never which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public PackageGroup()
		{
		}

		/// <summary>
		/// The comparison is lifted over DateTime?: null to null counts as equal and raises
		/// nothing, while null to any date, or a date back to null, raises both events.
		/// </summary>
		[Column(Storage="_created", Name="created", DbType="DATETIME", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public DateTime? created
		{
			get
			{
				return this._created;
			}
			set
			{
				if ((this._created != value))
				{
					this.SendPropertyChanging();
					this._created = value;
					this.SendPropertyChanged("created");
				}
			}
		}
	
		/// <summary>
		/// CanBeNull=false and the 20-character length describe the column only; the setter itself
		/// accepts null or a longer string and stores it unchanged.
		/// </summary>
		[Column(Storage="_groupname", Name="group_name", DbType="VARCHAR(20)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string groupname
		{
			get
			{
				return this._groupname;
			}
			set
			{
				if ((this._groupname != value))
				{
					this.SendPropertyChanging();
					this._groupname = value;
					this.SendPropertyChanged("groupname");
				}
			}
		}
	
		/// <summary>
		/// Although named id, this column is not marked as the primary key, so the mapper does not
		/// use it to identify the row.
		/// </summary>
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
	
		[Column(Storage="_ismain", Name="is_main", DbType="TINYINT(1)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public bool ismain
		{
			get
			{
				return this._ismain;
			}
			set
			{
				if ((this._ismain != value))
				{
					this.SendPropertyChanging();
					this._ismain = value;
					this.SendPropertyChanged("ismain");
				}
			}
		}
	
		/// <summary>
		/// As the primary key, this string is what identifies the row on update and delete; string
		/// inequality here compares characters, so "A" and "a" are different keys.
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
	
		[Column(Storage="_packageid", Name="package_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int packageid
		{
			get
			{
				return this._packageid;
			}
			set
			{
				if ((this._packageid != value))
				{
					this.SendPropertyChanging();
					this._packageid = value;
					this.SendPropertyChanged("packageid");
				}
			}
		}
	
		/// <summary>
		/// Unlike localid, this column may be null, so a group can exist without a parent value.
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
	
		[Column(Storage="_quantityrequired", Name="quantity_required", DbType="int", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int quantityrequired
		{
			get
			{
				return this._quantityrequired;
			}
			set
			{
				if ((this._quantityrequired != value))
				{
					this.SendPropertyChanging();
					this._quantityrequired = value;
					this.SendPropertyChanged("quantityrequired");
				}
			}
		}
	
		/// <summary>
		/// Nullable int: setting 5 then null raises both events each time, while setting null when
		/// already null raises none.
		/// </summary>
		[Column(Storage="_total", Name="total", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this.SendPropertyChanging();
					this._total = value;
					this.SendPropertyChanged("total");
				}
			}
		}

		/// <summary>
		/// The handler is copied into a local before the null check so that a subscriber removed
		/// between the check and the call cannot leave a null delegate to invoke.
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
		/// Unlike the changing event, this builds new args on each call that carry the property
		/// name passed by the setter.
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
		/// These fields are named by the Storage settings above, so the mapper can fill them
		/// directly when it loads a row, which skips the setters and raises no events.
		/// </summary>
		private DateTime? _created;
		
		private string _groupname;
		
		private int _id;
		
		private bool _isdeleted;
		
		private bool _ismain;
		
		private string _localid;
		
		private int _packageid;
		
		private string _parentlocalid;
		
		private int _quantityrequired;
		
		private int? _total;
	}
}
