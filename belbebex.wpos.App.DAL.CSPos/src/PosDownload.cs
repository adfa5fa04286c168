/*
 * Maps rows of the main.Pos_Download table, each pairing a table name with a sync time held as
 * text, using the same notify-on-change property pattern: a setter raises PropertyChanging, stores
 * the value, then raises PropertyChanged, and only when the value differs. The id is a
 * database-generated primary key.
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

	[Table(Name="main.Pos_Download")]
	public class PosDownload : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static args object with an empty name is reused for every PropertyChanging event of
		/// every instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id;
		
		private string _synctime;
		
		private string _tablename;
		
		public PosDownload()
		{
		}
		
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
		/// The sync time is stored as varchar(30) text rather than a date, so the setter's equality
		/// check compares characters, and its format is whatever callers write.
		/// </summary>
		[Column(Storage="_synctime", Name="synctime", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string synctime
		{
			get
			{
				return this._synctime;
			}
			set
			{
				if ((this._synctime != value))
				{
					this.SendPropertyChanging();
					this._synctime = value;
					this.SendPropertyChanged("synctime");
				}
			}
		}
		
		/// <summary>
		/// Both text columns are declared non-nullable, yet nothing in the setters rejects null.
		/// </summary>
		[Column(Storage="_tablename", Name="tablename", DbType="varchar(30)", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public string tablename
		{
			get
			{
				return this._tablename;
			}
			set
			{
				if ((this._tablename != value))
				{
					this.SendPropertyChanging();
					this._tablename = value;
					this.SendPropertyChanged("tablename");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before a field is overwritten, and only when a handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
