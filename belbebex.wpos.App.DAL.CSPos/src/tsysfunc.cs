/*
 * Maps rows of the main.tsysfunc table, keyed by the fixed-width FuncCode, to objects a
 * DataContext can track. Every setter compares first. Only on a real change does it run the
 * Changing hook with the new value, raise PropertyChanging, store the field, raise PropertyChanged
 * with the property name and run the Changed hook.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace belbebex.wpos.App.DAL.CSPos
{
	[Table(Name="main.tsysfunc")]
	public partial class tsysfunc : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Desprice;
		
		private string _FuncCode;
		
		private string _FuncFlag;
		
		private string _FuncName;
		
		private string _iNodeCode;
		
		private System.Nullable<int> _SerialNo;
		
		private string _TradeType;
	
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		public tsysfunc()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Nullable Varchar(100) column; with no Name given, the column is also called Desprice.
		/// </summary>
		[Column(Storage="_Desprice", DbType="Varchar(100)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string Desprice
		{
			get
			{
				return this._Desprice;
			}
			set
			{
				if ((this._Desprice != value))
				{
					this.OnDespriceChanging(value);
					this.SendPropertyChanging();
					this._Desprice = value;
					this.SendPropertyChanged("Desprice");
					this.OnDespriceChanged();
				}
			}
		}
		
		/// <summary>
		/// FuncCode is the primary key and is not database generated, so callers supply it; the
		/// DataContext keeps at most one tracked tsysfunc per key, so two loads of the same code
		/// return the same object.
		/// </summary>
		[Column(Storage="_FuncCode", DbType="Char(7)", CanBeNull=false, IsPrimaryKey=true, AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string FuncCode
		{
			get
			{
				return this._FuncCode;
			}
			set
			{
				if ((this._FuncCode != value))
				{
					// The hook gets the new code while FuncCode still reports the old one;
					// throwing here stops the set before any event fires.
					this.OnFuncCodeChanging(value);
					this.SendPropertyChanging();
					this._FuncCode = value;
					this.SendPropertyChanged("FuncCode");
					this.OnFuncCodeChanged();
				}
			}
		}
		
		[Column(Storage="_FuncFlag", DbType="Char(1)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string FuncFlag
		{
			get
			{
				return this._FuncFlag;
			}
			set
			{
				if ((this._FuncFlag != value))
				{
					this.OnFuncFlagChanging(value);
					this.SendPropertyChanging();
					this._FuncFlag = value;
					this.SendPropertyChanged("FuncFlag");
					this.OnFuncFlagChanged();
				}
			}
		}
		
		[Column(Storage="_FuncName", DbType="VarChar(40)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string FuncName
		{
			get
			{
				return this._FuncName;
			}
			set
			{
				if ((this._FuncName != value))
				{
					this.OnFuncNameChanging(value);
					this.SendPropertyChanging();
					this._FuncName = value;
					this.SendPropertyChanged("FuncName");
					this.OnFuncNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(6) column; with no Name given, the property name, leading lowercase i included, is
		/// used as the column name.
		/// </summary>
		[Column(Storage="_iNodeCode", DbType="Char(6)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string iNodeCode
		{
			get
			{
				return this._iNodeCode;
			}
			set
			{
				if ((this._iNodeCode != value))
				{
					this.OniNodeCodeChanging(value);
					this.SendPropertyChanging();
					this._iNodeCode = value;
					this.SendPropertyChanged("iNodeCode");
					this.OniNodeCodeChanged();
				}
			}
		}
		
		[Column(Storage="_SerialNo", DbType="int", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public System.Nullable<int> SerialNo
		{
			get
			{
				return this._SerialNo;
			}
			set
			{
				// Lifted != on int?: going from null to 0 counts as a change, while null to null
				// does not.
				if ((this._SerialNo != value))
				{
					this.OnSerialNoChanging(value);
					this.SendPropertyChanging();
					this._SerialNo = value;
					this.SendPropertyChanged("SerialNo");
					this.OnSerialNoChanged();
				}
			}
		}
		
		[Column(Storage="_TradeType", DbType="Char(10)", AutoSync=AutoSync.Never)]
		[DebuggerNonUserCode()]
		public string TradeType
		{
			get
			{
				return this._TradeType;
			}
			set
			{
				if ((this._TradeType != value))
				{
					this.OnTradeTypeChanging(value);
					this.SendPropertyChanging();
					this._TradeType = value;
					this.SendPropertyChanged("TradeType");
					this.OnTradeTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised by each setter before its field is overwritten, with one shared empty-named
		/// argument, so a tracker can copy the original values first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument carrying the property name on each raise lets bound listeners refresh
		/// only that property.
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
		/// Calls to a hook that has no implementing declaration are removed. An implementation
		/// elsewhere must match these names and parameter types, and since it returns void, it can
		/// observe a change or throw but not replace the value.
		/// </summary>
		partial void OnCreated();
		partial void OnDespriceChanging(string value);
		partial void OnDespriceChanged();
		partial void OnFuncCodeChanging(string value);
		partial void OnFuncCodeChanged();
		partial void OnFuncFlagChanging(string value);
		partial void OnFuncFlagChanged();
		partial void OnFuncNameChanging(string value);
		partial void OnFuncNameChanged();
		partial void OniNodeCodeChanging(string value);
		partial void OniNodeCodeChanged();
		partial void OnSerialNoChanging(System.Nullable<int> value);
		partial void OnSerialNoChanged();
		partial void OnTradeTypeChanging(string value);
		partial void OnTradeTypeChanged();
		#endregion
	}
}
