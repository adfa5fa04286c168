#pragma warning disable 1591
#pragma warning restore 1591
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.PosOpt")]
	public class PosOpt : INotifyPropertyChanging, INotifyPropertyChanged
    {

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private string _ftype;

		private string _optName;

		private string _optValue;

    public PosOpt()
    {
    }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ftype", Name="Ftype", DbType="char(1)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public string Ftype
		{
			get
			{
				return this._ftype;
			}
			set
			{
				if ((this._ftype != value))
				{
					this.SendPropertyChanging();
					this._ftype = value;
					this.SendPropertyChanged("Ftype");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_optName", Name="OptName", DbType="varchar(20)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		public string OptName
		{
			get
			{
				return this._optName;
			}
			set
			{
				if ((this._optName != value))
				{
					this.SendPropertyChanging();
					this._optName = value;
					this.SendPropertyChanged("OptName");
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_optValue", Name="OptValue", DbType="varchar(50)", AutoSync=AutoSync.Never)]
		public string OptValue
		{
			get
			{
				return this._optValue;
			}
			set
			{
				if ((this._optValue != value))
				{
					this.SendPropertyChanging();
					this._optValue = value;
					this.SendPropertyChanged("OptValue");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
