/*
 * A LINQ to SQL entity mapping rows of the main.Pos_Sequence table, keyed by table name, with a
 * nullable date, a table id and an integer update state. Each property setter compares the new
 * value with the stored one and, only when they differ, raises PropertyChanging before writing the
 * field and PropertyChanged after it, so a change tracker sees the change before the write
 * happens. The Storage settings name the private fields, so LINQ to SQL can fill loaded rows
 * without running the setters.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.ComponentModel;
using System.Linq.Expressions;

namespace OrderDal
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Pos_Sequence")]
	public class PosSequence : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty name is passed for every PropertyChanging, so
		/// listeners learn only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<System.DateTime> _date;
		
		private string _tableid;
		
		private string _tablename;
		
		private int _updatestate;
		
		public PosSequence()
		{
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", Name="date", DbType="DATETIME", AutoSync=AutoSync.Never)]
		public System.Nullable<System.DateTime> date
		{
			get
			{
				return this._date;
			}
			set
			{
				// Nullable comparison treats null and null as equal, so setting null over null
				// raises no events.
				if ((this._date != value))
				{
					this.SendPropertyChanging();
					this._date = value;
					this.SendPropertyChanged("date");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableid", Name="table_id", DbType="VARCHAR(20)", AutoSync=AutoSync.Never)]
		public string tableid
		{
			get
			{
				return this._tableid;
			}
			set
			{
				// String inequality compares content, so an equal string raises nothing.
				if ((this._tableid != value))
				{
					this.SendPropertyChanging();
					this._tableid = value;
					this.SendPropertyChanged("tableid");
				}
			}
		}
		
		/// <summary>
		/// The primary key, which cannot be null, identifies the row when updates and deletes are
		/// generated.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablename", Name="table_name", DbType="VARCHAR(30)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updatestate", Name="update_state", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		public int updatestate
		{
			get
			{
				return this._updatestate;
			}
			set
			{
				if ((this._updatestate != value))
				{
					this.SendPropertyChanging();
					this._updatestate = value;
					this.SendPropertyChanged("updatestate");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing is raised.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
