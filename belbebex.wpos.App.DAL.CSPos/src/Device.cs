/*
 * Maps rows of main.Device to objects holding a database-generated integer ID, three nullable int
 * columns and four fixed-width CHAR text columns. Each property stores into the private field
 * named by its Storage setting and, on a real change, calls its partial Changing hook, raises
 * PropertyChanging, writes the field, raises PropertyChanged with the property name, and calls its
 * partial Changed hook. Subscribers attach to the two events; when there are none, the events are
 * skipped.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.Device")]
	public partial class Device : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared: every Device instance passes this same args object, whose property
		/// name is empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<int> _attrib;
		
		private int _id;
		
		/// <summary>
		/// The Storage strings on IOrder and IStyle refer to _ioRder and _isTyle by their exact
		/// spelling, so these fields keep these names.
		/// </summary>
		private System.Nullable<int> _ioRder;
		
		private System.Nullable<int> _isTyle;
		
		private string _scAption;
		
		private string _snAme;
		
		private string _spLace;
		
		private string _stYpe;
		
		#region 可扩展性方法定义
		/// <summary>
		/// Each pair of hooks below wraps one setter: the Changing hook sees the proposed value
		/// while the old one is still in place, and the Changed hook runs after both events.
		/// </summary>
		partial void OnCreated();
		
		partial void OnAttribChanging(System.Nullable<int> value);
		
		partial void OnAttribChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnIOrderChanging(System.Nullable<int> value);
		
		partial void OnIOrderChanged();
		
		partial void OnIStyleChanging(System.Nullable<int> value);
		
		partial void OnIStyleChanged();
		
		partial void OnSCaptionChanging(string value);
		
		partial void OnSCaptionChanged();
		
		partial void OnSNameChanging(string value);
		
		partial void OnSNameChanged();
		
		partial void OnSPlaceChanging(string value);
		
		partial void OnSPlaceChanged();
		
		partial void OnSTypeChanging(string value);
		
		partial void OnSTypeChanged();
		#endregion
		
		public Device()
		{
			OnCreated();
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attrib", Name="Attrib", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> Attrib
		{
			get
			{
				return this._attrib;
			}
			set
			{
				// For int? the comparison is lifted: null to 5 or 5 to null counts as a change,
				// null to null does not, so each run of events matches an actual change of value.
				if ((this._attrib != value))
				{
					this.OnAttribChanging(value);
					// PropertyChanging must come before the store so that a listener taking a
					// snapshot of the original sees the value before the change.
					this.SendPropertyChanging();
					this._attrib = value;
					this.SendPropertyChanged("Attrib");
					this.OnAttribChanged();
				}
			}
		}
		
		/// <summary>
		/// Primary key, generated by the database on insert; code that assigns ID itself still goes
		/// through the full event sequence below.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", Name="ID", DbType="INT", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Never, CanBeNull=false)]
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._id = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ioRder", Name="IOrder", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> IOrder
		{
			get
			{
				return this._ioRder;
			}
			set
			{
				if ((this._ioRder != value))
				{
					this.OnIOrderChanging(value);
					this.SendPropertyChanging();
					this._ioRder = value;
					this.SendPropertyChanged("IOrder");
					this.OnIOrderChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTyle", Name="IStyle", DbType="INT", AutoSync=AutoSync.Never)]
		public System.Nullable<int> IStyle
		{
			get
			{
				return this._isTyle;
			}
			set
			{
				if ((this._isTyle != value))
				{
					this.OnIStyleChanging(value);
					this.SendPropertyChanging();
					this._isTyle = value;
					this.SendPropertyChanged("IStyle");
					this.OnIStyleChanged();
				}
			}
		}
		
		/// <summary>
		/// SCaption, SName and SPlace are each declared CHAR(30) and SType CHAR(15); the setters
		/// pass values of any length through unchanged.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scAption", Name="SCaption", DbType="CHAR(30)", AutoSync=AutoSync.Never)]
		public string SCaption
		{
			get
			{
				return this._scAption;
			}
			set
			{
				// Example: with SCaption holding "A", assigning "A" returns at once, while
				// assigning "B" calls OnSCaptionChanging("B"), both events and OnSCaptionChanged
				// in that order.
				if ((this._scAption != value))
				{
					this.OnSCaptionChanging(value);
					this.SendPropertyChanging();
					this._scAption = value;
					this.SendPropertyChanged("SCaption");
					this.OnSCaptionChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_snAme", Name="SName", DbType="CHAR(30)", AutoSync=AutoSync.Never)]
		public string SName
		{
			get
			{
				return this._snAme;
			}
			set
			{
				if ((this._snAme != value))
				{
					this.OnSNameChanging(value);
					this.SendPropertyChanging();
					this._snAme = value;
					this.SendPropertyChanged("SName");
					this.OnSNameChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spLace", Name="SPlace", DbType="CHAR(30)", AutoSync=AutoSync.Never)]
		public string SPlace
		{
			get
			{
				return this._spLace;
			}
			set
			{
				if ((this._spLace != value))
				{
					this.OnSPlaceChanging(value);
					this.SendPropertyChanging();
					this._spLace = value;
					this.SendPropertyChanged("SPlace");
					this.OnSPlaceChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stYpe", Name="SType", DbType="CHAR(15)", AutoSync=AutoSync.Never)]
		public string SType
		{
			get
			{
				return this._stYpe;
			}
			set
			{
				if ((this._stYpe != value))
				{
					this.OnSTypeChanging(value);
					this.SendPropertyChanging();
					this._stYpe = value;
					this.SendPropertyChanged("SType");
					this.OnSTypeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the event field is null and the call is skipped; because the
			// method is virtual, a subclass can add or suppress notification.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh args object on each call carries the property name, such as "SType", so
				// PropertyChanged listeners can tell which column changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
