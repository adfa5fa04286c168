namespace belbebex.wpos.App.DAL.CSPos
{
	using System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.RDDetail_GoodsSpecs_r")]
	public partial class RDDetailGoodsSpecsr : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int? _goodsSpecid;
		
		private string _localid;
		
		private string _rdDetailid;
		
		private string _rnOID;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		public RDDetailGoodsSpecsr()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsSpecid", Name="GoodsSpec_id", DbType="INT", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? GoodsSpecid
		{
			get
			{
				return this._goodsSpecid;
			}
			set
			{
				if ((this._goodsSpecid != value))
				{
					this.SendPropertyChanging();
					this._goodsSpecid = value;
					this.SendPropertyChanged("GoodsSpecid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_localid", Name="Local_id", DbType="VARCHAR(36)", IsPrimaryKey=true, AutoSync=AutoSync.Never, CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Localid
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
					this.SendPropertyChanged("Localid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rdDetailid", Name="RdDetail_id", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string RdDetailid
		{
			get
			{
				return this._rdDetailid;
			}
			set
			{
				if ((this._rdDetailid != value))
				{
					this.SendPropertyChanging();
					this._rdDetailid = value;
					this.SendPropertyChanged("RdDetailid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rnOID", Name="RNoID", DbType="VARCHAR(36)", AutoSync=AutoSync.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string RNoID
		{
			get
			{
				return this._rnOID;
			}
			set
			{
				if ((this._rnOID != value))
				{
					this.SendPropertyChanging();
					this._rnOID = value;
					this.SendPropertyChanged("RNoID");
				}
			}
		}


		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
