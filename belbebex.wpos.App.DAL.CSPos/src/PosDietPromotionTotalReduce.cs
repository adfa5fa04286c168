/*
 * Maps rows of the main.Pos_Diet_Promotion_Total_Reduce table to objects through DbLinq column
 * attributes, with one private backing field per column. Every property setter follows the same
 * sequence: it compares the new value with the stored one and, only when they differ, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property's name. A
 * subscriber such as a change tracker therefore hears about a change before the field is
 * overwritten. Columns that may be missing in the database use Nullable types, so an absent value
 * stays null rather than becoming zero or false.
 */
namespace belbebex.wpos.App.DAL.CSPos
{
	using DbLinq.Data.Linq;
	using System.Data.Linq.Mapping;
	using DbLinq.Vendor;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;

	[Table(Name="main.Pos_Diet_Promotion_Total_Reduce")]
	public class PosDietPromotionTotalReduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance with an empty property name is shared by every object and every
		/// property, so a PropertyChanging handler cannot learn from these args which column is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The mapper fills these fields directly through each column's Storage setting, so loading
		/// a row raises no events. Code in this class that assigns a field instead of its property
		/// also skips both notifications.
		/// </summary>
		private System.Nullable<System.DateTime> _createat;
		
		private string _createby;
		
		private System.Nullable<int> _dietpromotionid;
		
		private System.Nullable<decimal> _discount;
		
		private int _id;
		
		private System.Nullable<bool> _isdeleted;
		
		private System.Nullable<System.DateTime> _lastupdateat;
		
		private string _lastupdateby;
		
		private string _localid;
		
		private System.Nullable<int> _reducetype;
		
		private System.Nullable<decimal> _reduction;
		
		private System.Nullable<decimal> _satisfy;
		
		public PosDietPromotionTotalReduce()
		{
		}
		
		/// <summary>
		/// AutoSync.Never here and on every column means the mapping does not ask for this value to
		/// be read back from the database after an insert or update.
		/// </summary>
		[Column(Storage="_createat", Name="create_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<System.DateTime> createat
		{
			get
			{
				return this._createat;
			}
			set
			{
				// The lifted != on Nullable treats null and null as equal, so assigning null twice
				// raises nothing, while null to a date raises both events.
				if ((this._createat != value))
				{
					this.SendPropertyChanging();
					this._createat = value;
					this.SendPropertyChanged("createat");
				}
			}
		}
		
		[Column(Storage="_createby", Name="create_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string createby
		{
			get
			{
				return this._createby;
			}
			set
			{
				// String != compares contents, so assigning a different string object with the
				// same characters raises no events.
				if ((this._createby != value))
				{
					this.SendPropertyChanging();
					this._createby = value;
					this.SendPropertyChanged("createby");
				}
			}
		}
		
		[Column(Storage="_dietpromotionid", Name="diet_promotion_id", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> dietpromotionid
		{
			get
			{
				return this._dietpromotionid;
			}
			set
			{
				if ((this._dietpromotionid != value))
				{
					this.SendPropertyChanging();
					this._dietpromotionid = value;
					this.SendPropertyChanged("dietpromotionid");
				}
			}
		}
		
		/// <summary>
		/// DECIMAL(11,3) allows 11 digits, 3 of them after the point, so the largest value is
		/// 99999999.999.
		/// </summary>
		[Column(Storage="_discount", Name="discount", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				// Decimal equality ignores scale: if 2.5m is stored and 2.50m is assigned, they
				// compare equal, no events fire and the stored value keeps scale 1.
				if ((this._discount != value))
				{
					this.SendPropertyChanging();
					this._discount = value;
					this.SendPropertyChanged("discount");
				}
			}
		}
		
		/// <summary>
		/// The primary key is a non-nullable int and is marked as generated by the database; a new
		/// object starts with 0 until a value is assigned.
		/// </summary>
		[Column(Storage="_id", Name="id", DbType="integer", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		/// <summary>
		/// A TINYINT(1) column is exposed as bool?, so three states are possible: true, false, and
		/// null when the column holds no value.
		/// </summary>
		[Column(Storage="_isdeleted", Name="is_deleted", DbType="TINYINT(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<bool> isdeleted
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
		
		[Column(Storage="_lastupdateat", Name="last_update_at", DbType="datetime", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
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
		
		[Column(Storage="_lastupdateby", Name="last_update_by", DbType="varchar(30)", AutoSync=AutoSync.Never)]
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
		/// The mapping declares this column non-nullable, but the setter accepts null; nothing in
		/// this class enforces the rule.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[Column(Storage="_reducetype", Name="reduce_type", DbType="int(11)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> reducetype
		{
			get
			{
				return this._reducetype;
			}
			set
			{
				if ((this._reducetype != value))
				{
					this.SendPropertyChanging();
					this._reducetype = value;
					this.SendPropertyChanged("reducetype");
				}
			}
		}
		
		[Column(Storage="_reduction", Name="reduction", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> reduction
		{
			get
			{
				return this._reduction;
			}
			set
			{
				if ((this._reduction != value))
				{
					this.SendPropertyChanging();
					this._reduction = value;
					this.SendPropertyChanged("reduction");
				}
			}
		}
		
		[Column(Storage="_satisfy", Name="satisfy", DbType="DECIMAL(11,3)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<decimal> satisfy
		{
			get
			{
				return this._satisfy;
			}
			set
			{
				if ((this._satisfy != value))
				{
					this.SendPropertyChanging();
					this._satisfy = value;
					this.SendPropertyChanged("satisfy");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The check keeps the call from throwing when nobody has subscribed; each setter calls
		/// this before storing, so handlers still see the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, fresh args carrying the property name are created on every
		/// call.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
