/*
 * Maps one row of the main.PayInfo table to an object for DbLinq, with each column kept in the
 * private field named by its Storage setting. Each property setter compares the new value with the
 * stored one and, only when they differ, raises PropertyChanging, assigns the field, and raises
 * PropertyChanged with the property name. Setting an equal value does nothing. Unlike a string
 * key, the integer ID is the primary key and is marked as generated by the database. The static
 * empty changing-args object and the two Send methods serve every property.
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
	/// The table name includes the "main." prefix; the key is the integer ID column.
	/// </summary>
	[Table(Name="main.PayInfo")]
	public class PayInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance for all properties and objects, so a changing handler cannot tell
		/// which column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		public PayInfo()
		{
		}

		/// <summary>
		/// This and the other single-character code columns are held as strings, so the setter
		/// accepts strings of any length, or null, and compares them by exact characters: "Y" and
		/// "y" differ.
		/// </summary>
		[Column(Storage="_changeCode", Name="ChangeCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string ChangeCode
		{
			get
			{
				return this._changeCode;
			}
			set
			{
				if ((this._changeCode != value))
				{
					this.SendPropertyChanging();
					this._changeCode = value;
					this.SendPropertyChanged("ChangeCode");
				}
			}
		}
	
		/// <summary>
		/// MONEY is mapped to a nullable decimal, so null and 0 are different values and switching
		/// between them raises both events.
		/// </summary>
		[Column(Storage="_exchgRate", Name="ExchgRate", DbType="MONEY", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public decimal? ExchgRate
		{
			get
			{
				return this._exchgRate;
			}
			set
			{
				if ((this._exchgRate != value))
				{
					this.SendPropertyChanging();
					this._exchgRate = value;
					this.SendPropertyChanged("ExchgRate");
				}
			}
		}
	
		[Column(Storage="_gatherRate", Name="GatherRate", DbType="INT", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public int? GatherRate
		{
			get
			{
				return this._gatherRate;
			}
			set
			{
				if ((this._gatherRate != value))
				{
					this.SendPropertyChanging();
					this._gatherRate = value;
					this.SendPropertyChanged("GatherRate");
				}
			}
		}
	
		/// <summary>
		/// The only key in this class and marked as generated by the database, so an inserted row's
		/// value comes from the database rather than being required from the caller.
		/// </summary>
		[Column(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int ID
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
					this.SendPropertyChanged("ID");
				}
			}
		}
	
		[Column(Storage="_isChange", Name="IsChange", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsChange
		{
			get
			{
				return this._isChange;
			}
			set
			{
				if ((this._isChange != value))
				{
					this.SendPropertyChanging();
					this._isChange = value;
					this.SendPropertyChanged("IsChange");
				}
			}
		}
	
		[Column(Storage="_isGetCode", Name="IsGetCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string IsGetCode
		{
			get
			{
				return this._isGetCode;
			}
			set
			{
				if ((this._isGetCode != value))
				{
					this.SendPropertyChanging();
					this._isGetCode = value;
					this.SendPropertyChanged("IsGetCode");
				}
			}
		}
	
		[Column(Storage="_noDsc", Name="NoDsc", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string NoDsc
		{
			get
			{
				return this._noDsc;
			}
			set
			{
				if ((this._noDsc != value))
				{
					this.SendPropertyChanging();
					this._noDsc = value;
					this.SendPropertyChanged("NoDsc");
				}
			}
		}
	
		[Column(Storage="_payCode", Name="PayCode", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string PayCode
		{
			get
			{
				return this._payCode;
			}
			set
			{
				if ((this._payCode != value))
				{
					this.SendPropertyChanging();
					this._payCode = value;
					this.SendPropertyChanged("PayCode");
				}
			}
		}
	
		/// <summary>
		/// The column is fixed at eight characters, but the setter stores whatever string it is
		/// given without padding or trimming.
		/// </summary>
		[Column(Storage="_payName", Name="PayName", DbType="CHAR(8)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string PayName
		{
			get
			{
				return this._payName;
			}
			set
			{
				if ((this._payName != value))
				{
					this.SendPropertyChanging();
					this._payName = value;
					this.SendPropertyChanged("PayName");
				}
			}
		}

		/// <summary>
		/// The handler is read once into a local so that an unsubscribe between the null check and
		/// the call cannot lead to invoking null.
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
		/// Each call builds new args with the name handed in by the setter, so listeners can tell
		/// which property changed.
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
		/// These are the fields named by Storage; the mapper can write them directly when
		/// materializing a row, which skips the setters and raises no events.
		/// </summary>
		private string _changeCode;
		
		private decimal? _exchgRate;
		
		private int? _gatherRate;
		
		private int _id;
		
		private string _isChange;
		
		private string _isGetCode;
		
		private string _noDsc;
		
		private string _payCode;
		
		private string _payName;
	}
}
