/*
 * Maps rows of main.ColorSizeItem to objects with a database-generated integer key and five string
 * columns, each raising PropertyChanging before and PropertyChanged after a real change. Setters
 * share one order of steps: equality check, Changing hook with the new value, changing event,
 * field store, changed event with the name, Changed hook. The column widths in DbType, such as
 * CHAR(3) for ItemCode, CHAR(1) for ItemType and VARCHAR(50) for ItemMemo, are declared for the
 * database and are not checked by the setters.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.ColorSizeItem")]
	public partial class ColorSizeItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; its empty name tells PropertyChanging listeners only that some
		/// property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _aidCode;
		
		private int _id;
		
		private string _itemCode;
		
		private string _itemMemo;
		
		private string _itemName;
		
		private string _itemType;
		
		#region 可扩展性方法定义
		partial void OnCreated();
		
		partial void OnAidCodeChanging(string value);
		
		partial void OnAidCodeChanged();
		
		partial void OnIDChanging(int value);
		
		partial void OnIDChanged();
		
		partial void OnItemCodeChanging(string value);
		
		partial void OnItemCodeChanged();
		
		partial void OnItemMemoChanging(string value);
		
		partial void OnItemMemoChanged();
		
		partial void OnItemNameChanging(string value);
		
		partial void OnItemNameChanged();
		
		partial void OnItemTypeChanging(string value);
		
		partial void OnItemTypeChanged();
		#endregion
		
		/// <summary>
		/// Extra setup for new objects goes in OnCreated, which does nothing unless another part of
		/// the partial class defines it.
		/// </summary>
		public ColorSizeItem()
		{
			OnCreated();
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aidCode", Name="AidCode", DbType="CHAR(10)", AutoSync=AutoSync.Never)]
		public string AidCode
		{
			get
			{
				return this._aidCode;
			}
			set
			{
				if ((this._aidCode != value))
				{
					this.OnAidCodeChanging(value);
					this.SendPropertyChanging();
					this._aidCode = value;
					this.SendPropertyChanged("AidCode");
					this.OnAidCodeChanged();
				}
			}
		}
		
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
				// Assigning the same ID does nothing; a different one goes through the same hook
				// and event sequence as any other column, key or not.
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemCode", Name="ItemCode", DbType="CHAR(3)", AutoSync=AutoSync.Never)]
		public string ItemCode
		{
			get
			{
				return this._itemCode;
			}
			set
			{
				// The comparison is ordinal and case-sensitive, so replacing "ab" with "AB" counts
				// as a change and raises both events.
				if ((this._itemCode != value))
				{
					this.OnItemCodeChanging(value);
					this.SendPropertyChanging();
					this._itemCode = value;
					this.SendPropertyChanged("ItemCode");
					this.OnItemCodeChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemMemo", Name="ItemMemo", DbType="VARCHAR(50)", AutoSync=AutoSync.Never)]
		public string ItemMemo
		{
			get
			{
				return this._itemMemo;
			}
			set
			{
				if ((this._itemMemo != value))
				{
					this.OnItemMemoChanging(value);
					this.SendPropertyChanging();
					this._itemMemo = value;
					this.SendPropertyChanged("ItemMemo");
					this.OnItemMemoChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemName", Name="ItemName", DbType="CHAR(20)", AutoSync=AutoSync.Never)]
		public string ItemName
		{
			get
			{
				return this._itemName;
			}
			set
			{
				if ((this._itemName != value))
				{
					this.OnItemNameChanging(value);
					this.SendPropertyChanging();
					this._itemName = value;
					this.SendPropertyChanged("ItemName");
					this.OnItemNameChanged();
				}
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemType", Name="ItemType", DbType="CHAR(1)", AutoSync=AutoSync.Never)]
		public string ItemType
		{
			get
			{
				return this._itemType;
			}
			set
			{
				if ((this._itemType != value))
				{
					this.OnItemTypeChanging(value);
					// Raising before the assignment lets a listener capture the old value;
					// swapping this with the store would hand listeners the new value instead.
					this.SendPropertyChanging();
					this._itemType = value;
					this.SendPropertyChanged("ItemType");
					this.OnItemTypeChanged();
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
				// The property name arrives as a literal string from each setter, so it must be
				// kept in step with the property if either is renamed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
