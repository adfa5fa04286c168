/*
 * Maps a row of main.Pos_Employee_r, which pairs an integer employee_id with a pos_authority
 * string, to a LINQ to SQL entity keyed by its own local_id. Setters follow the same sequence:
 * compare, raise PropertyChanging, assign, raise PropertyChanged. Equal assignments raise nothing.
 */
#pragma warning disable 1591

namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Diagnostics;


	[Table(Name="main.Pos_Employee_r")]
	public class PosEmployeer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		
		/// <summary>
		/// This is a plain column with no Association attribute, so LINQ to SQL does not navigate
		/// from it to any other entity.
		/// </summary>
		private int _employeeid;
		
		private string _localid;
		
		/// <summary>
		/// Mapped as a non-null VARCHAR(10), yet the field starts null until assigned or loaded.
		/// </summary>
		private string _posauthority;

   
    	public PosEmployeer()
		{
		}
		
		[Column(Storage="_employeeid", Name="employee_id", DbType="INT", AutoSync=AutoSync.Never, CanBeNull=false)]
		[DebuggerNonUserCode()]
		public int employeeid
		{
			get
			{
				return this._employeeid;
			}
			set
			{
				if ((this._employeeid != value))
				{
					this.SendPropertyChanging();
					this._employeeid = value;
					this.SendPropertyChanged("employeeid");
				}
			}
		}
		
		/// <summary>
		/// Sole primary key; the integer employeeid is not part of it.
		/// </summary>
		[Column(Storage="_localid", Name="local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
		
		[DebuggerNonUserCode()]
		[Column(Storage="_posauthority", Name="pos_authority", DbType="VARCHAR(10)", AutoSync=AutoSync.Never, CanBeNull=false)]
		public string posauthority
		{
			get
			{
				return this._posauthority;
			}
			set
			{
				if ((this._posauthority != value))
				{
					this.SendPropertyChanging();
					this._posauthority = value;
					this.SendPropertyChanged("posauthority");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name args, so listeners cannot tell which of the three properties
		/// is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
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
#pragma warning restore 1591
