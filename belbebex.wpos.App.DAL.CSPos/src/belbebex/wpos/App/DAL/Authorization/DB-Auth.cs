/*
 * Maps five SQL Server tables (dbo.tNodeTree, dbo.tSysFunc, dbo.UserOrgan, dbo.UserRole and
 * dbo.Role) to LINQ to SQL entity classes. Each property carries a ColumnAttribute whose Storage
 * names its backing field, so LINQ to SQL fills and reads the fields directly and skips the
 * setters when it materializes rows. tSysFunc is plain storage. The other four classes raise
 * PropertyChanging before a field is written and PropertyChanged after it, which lets a
 * change-tracking DataContext record the old value first. Each notifying class keeps one static
 * empty-named PropertyChangingEventArgs that every instance reuses.
 */
namespace belbebex.wpos.App.DAL.Authorization {
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	
	/// <summary>
	/// Entity for dbo.tNodeTree, keyed by the six-character NodeCode, with a name, a Deleted bit
	/// and creation/modification audit columns. Instances are meant to be created by a DataContext
	/// query or with the parameterless constructor and then tracked through the two change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tNodeTree")]
	public class tNodeTree : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// Shared by every tNodeTree instance and every property, so PropertyChanging never names
		/// the property about to change; a listener has to snapshot the whole object rather than
		/// one field.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		private string _NodeCode;
		private string _NodeName;
		private bool _Deleted;
		private string _CreatedUser;
		private System.DateTime _CreatedTime;
		private string _ModifiedUser;
		/// <summary>
		/// Nullable because the column has no NOT NULL; a row that has never been modified reads
		/// back as null here, while CreatedTime is always a real DateTime.
		/// </summary>
		private System.Nullable<System.DateTime> _ModifiedTime;
		/// <summary>
		/// LINQ to SQL builds entities through a public parameterless constructor and then writes
		/// the Storage fields, so any field set up here would be overwritten for loaded rows.
		/// </summary>
		public tNodeTree()
		{
		}
		/// <summary>
		/// Sole primary key; a DataContext uses it for identity, so two loaded objects with the
		/// same NodeCode are the same tracked entity. Char(6) is fixed width, so SQL Server pads
		/// shorter values with spaces, and "AB" comes back as "AB" followed by four spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NodeCode", DbType="Char(6) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string NodeCode {
			get {
				return this._NodeCode;
			}
			set {
				// String != compares by value, so assigning an equal string raises no events and
				// leaves the entity unchanged for change tracking; because of padding, assigning
				// "AB" to a loaded "AB    " still counts as a change.
				if ((this._NodeCode != value)) {
					// Must run before the assignment, since a listener such as a DataContext
					// captures the original values at this point; moving it after the write would
					// lose the old value.
					this.SendPropertyChanging();
					this._NodeCode = value;
					this.SendPropertyChanged("NodeCode");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NodeName", DbType="VarChar(50)")]
		public string NodeName {
			get {
				return this._NodeName;
			}
			set {
				if ((this._NodeName != value)) {
					this.SendPropertyChanging();
					this._NodeName = value;
					this.SendPropertyChanged("NodeName");
				}
			}
		}
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so a new entity starts as false unless the caller
		/// sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted {
			get {
				return this._Deleted;
			}
			set {
				if ((this._Deleted != value)) {
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		/// <summary>
		/// CanBeNull=false means LINQ to SQL rejects a null here when submitting, so CreatedUser
		/// must be assigned before an insert; the setter itself does not check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser {
			get {
				return this._CreatedUser;
			}
			set {
				if ((this._CreatedUser != value)) {
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime {
			get {
				return this._CreatedTime;
			}
			set {
				if ((this._CreatedTime != value)) {
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser {
			get {
				return this._ModifiedUser;
			}
			set {
				if ((this._ModifiedUser != value)) {
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		/// <summary>
		/// Nullable column; the != below is the lifted comparison, so null to null is no change,
		/// while null to a value or a value to null raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime {
			get {
				return this._ModifiedTime;
			}
			set {
				// For example, the stored value null and value null compare equal, so nothing
				// fires; the stored value null and value 1 Jan compare unequal, so both events
				// fire.
				if ((this._ModifiedTime != value)) {
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
				}
			}
		}
		/// <summary>
		/// Raised from SendPropertyChanging with the shared empty-named args, before any field
		/// changes.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Raised from SendPropertyChanged with the property's own name, after the field holds the
		/// new value.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Virtual so a subclass can hook or suppress the pre-change signal; with no subscriber the
		/// setter just writes the field.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Builds a new args object on each call, unlike the changing path, because it carries the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.tSysFunc with no change-notification interfaces and no column marked
	/// IsPrimaryKey. LINQ to SQL can query it, but a DataContext will not insert, update or delete
	/// it through its table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tSysFunc")]
	public class tSysFunc
	{
		
		private string _FuncCode;
		
		private string _FuncName;
		
		private System.Nullable<int> _SerialNo;
		
		/// <summary>
		/// Char(6), the same width as tNodeTree.NodeCode; nothing in this class links the two.
		/// </summary>
		private string _iNodeCode;
		
		/// <summary>
		/// A Char(1) column read as a nullable char, so an SQL NULL becomes null and any stored
		/// character comes through as a single char.
		/// </summary>
		private System.Nullable<char> _FuncFlag;
		
		private string _TradeType;
		
		private bool _Deleted;
		
		private string _CreatedUser;
		
		private System.DateTime _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;

        /// <summary>
        /// Kept parameterless so LINQ to SQL can create instances while reading rows.
        /// </summary>
        public tSysFunc()
        {
        }

        /// <summary>
        /// Plain column here, not a key, so duplicate FuncCode values do not conflict at the
        /// mapping level.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FuncCode", DbType = "Char(7)")]
		public string FuncCode {
			get {
				return this._FuncCode;
			}
			set {
				// Value guard only; no events are raised, so a caller that edits these properties
				// is not noticed by any listener.
				if ((this._FuncCode != value))
				{
					this._FuncCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FuncName", DbType="VarChar(40)")]
		public string FuncName {
			get {
				return this._FuncName;
			}
			set {
				if ((this._FuncName != value))
				{
					this._FuncName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialNo", DbType="Int")]
		public System.Nullable<int> SerialNo {
			get {
				return this._SerialNo;
			}
			set {
				if ((this._SerialNo != value))
				{
					this._SerialNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iNodeCode", DbType="Char(6)")]
		public string iNodeCode {
			get {
				return this._iNodeCode;
			}
			set {
				if ((this._iNodeCode != value))
				{
					this._iNodeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FuncFlag", DbType="Char(1)")]
		public System.Nullable<char> FuncFlag {
			get {
				return this._FuncFlag;
			}
			set {
				if ((this._FuncFlag != value))
				{
					this._FuncFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TradeType", DbType="Char(10)")]
		public string TradeType {
			get {
				return this._TradeType;
			}
			set {
				if ((this._TradeType != value))
				{
					this._TradeType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted {
			get {
				return this._Deleted;
			}
			set {
				if ((this._Deleted != value))
				{
					this._Deleted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser {
			get {
				return this._CreatedUser;
			}
			set {
				if ((this._CreatedUser != value))
				{
					this._CreatedUser = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime {
			get {
				return this._CreatedTime;
			}
			set {
				if ((this._CreatedTime != value))
				{
					this._CreatedTime = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike ModifiedUser in the other four classes, this one is NOT NULL with
		/// CanBeNull=false, so every tSysFunc row has to carry a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string ModifiedUser {
			get {
				return this._ModifiedUser;
			}
			set {
				if ((this._ModifiedUser != value))
				{
					this._ModifiedUser = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime {
			get {
				return this._ModifiedTime;
			}
			set {
				if ((this._ModifiedTime != value))
				{
					this._ModifiedTime = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.UserOrgan, one row per user and organisation pair, with the same audit
	/// columns and the same notification pattern as tNodeTree.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserOrgan")]
	public class UserOrgan : INotifyPropertyChanging, INotifyPropertyChanged
	{

        public UserOrgan()
        {
        }

		/// <summary>
		/// One instance for all UserOrgan objects; it is read-only in use, since it is only ever
		/// passed to handlers.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
        private string _UserCode;
		
		private string _OrganCode;
		
		private bool _Deleted;
		
		private string _CreatedUser;
		
		private System.DateTime _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;
		
		/// <summary>
		/// First half of a two-column primary key; identity needs both UserCode and OrganCode, so
		/// one user can appear under several organisations.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="Char(7) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this.SendPropertyChanging();
					this._UserCode = value;
					this.SendPropertyChanged("UserCode");
				}
			}
		}
		
		/// <summary>
		/// Second key column; changing either key part on a tracked entity changes its identity, so
		/// listeners see the change like any other column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrganCode", DbType="Char(6) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string OrganCode
		{
			get
			{
				return this._OrganCode;
			}
			set
			{
				if ((this._OrganCode != value))
				{
					this.SendPropertyChanging();
					this._OrganCode = value;
					this.SendPropertyChanged("OrganCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser
		{
			get
			{
				return this._CreatedUser;
			}
			set
			{
				if ((this._CreatedUser != value))
				{
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime
		{
			get
			{
				return this._CreatedTime;
			}
			set
			{
				if ((this._CreatedTime != value))
				{
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		
		/// <summary>
		/// Nullable here, so rows that have not been modified can leave it null, unlike
		/// tSysFunc.ModifiedUser.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser
		{
			get
			{
				return this._ModifiedUser;
			}
			set
			{
				if ((this._ModifiedUser != value))
				{
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime
		{
			get
			{
				return this._ModifiedTime;
			}
			set
			{
				if ((this._ModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as in tNodeTree: no-op without subscribers, otherwise hands the shared args
		/// to each handler.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the literal name the setter gave, which has to match the property name for bound
		/// listeners to refresh the right value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.UserRole, one row per role and user pair, tracked through the same
	/// changing/changed event pair.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserRole")]
	public class UserRole : INotifyPropertyChanging, INotifyPropertyChanged
	{

        public UserRole()
        {
        }

		/// <summary>
		/// Shared empty-named args, so PropertyChanging on a UserRole never names the property
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
        private string _RoleCode;
		
		private string _UserCode;
		
		private bool _Deleted;
		
		private string _CreatedUser;
		
		private System.DateTime _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;
		
		/// <summary>
		/// RoleCode and UserCode together form the key, so the same user can hold several roles and
		/// each role can have many users, but a given pair can appear only once.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleCode", DbType="Char(7) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RoleCode
		{
			get
			{
				return this._RoleCode;
			}
			set
			{
				if ((this._RoleCode != value))
				{
					this.SendPropertyChanging();
					this._RoleCode = value;
					this.SendPropertyChanged("RoleCode");
				}
			}
		}
		
		/// <summary>
		/// Same Char(7) width as UserOrgan.UserCode; a value shorter than seven characters comes
		/// back space-padded from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="Char(7) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this.SendPropertyChanging();
					this._UserCode = value;
					this.SendPropertyChanged("UserCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser
		{
			get
			{
				return this._CreatedUser;
			}
			set
			{
				if ((this._CreatedUser != value))
				{
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime
		{
			get
			{
				return this._CreatedTime;
			}
			set
			{
				if ((this._CreatedTime != value))
				{
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser
		{
			get
			{
				return this._ModifiedUser;
			}
			set
			{
				if ((this._ModifiedUser != value))
				{
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime
		{
			get
			{
				return this._ModifiedTime;
			}
			set
			{
				if ((this._ModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
				}
			}
		}
		
		/// <summary>
		/// Subscribers receive the changing signal before any field of this UserRole is
		/// overwritten.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called first in every setter, only when the new value differs from the stored one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called last in every setter, once the field already holds the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.Role, keyed by RoleCode alone, with a required name, an optional memo and the
	/// shared audit columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Role")]
	public class Role : INotifyPropertyChanging, INotifyPropertyChanged
	{

        public Role()
        {
        }

		/// <summary>
		/// Reused for every Role change notification; handlers must not rely on its PropertyName,
		/// which is empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
        private string _RoleCode;
		
		private string _RoleName;
		
		private string _RoleMemo;
		
		private bool _Deleted;
		
		private string _CreatedUser;
		
		private System.DateTime _CreatedTime;
		
		private string _ModifiedUser;
		
		private System.Nullable<System.DateTime> _ModifiedTime;
		
		/// <summary>
		/// Single-column key, unlike the two link tables, so RoleCode alone decides identity within
		/// a DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleCode", DbType="Char(7) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string RoleCode
		{
			get
			{
				return this._RoleCode;
			}
			set
			{
				if ((this._RoleCode != value))
				{
					this.SendPropertyChanging();
					this._RoleCode = value;
					this.SendPropertyChanged("RoleCode");
				}
			}
		}
		
		/// <summary>
		/// VarChar(20) NOT NULL: a null fails on submit, and a value longer than 20 characters is
		/// rejected by the database rather than by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleName", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string RoleName
		{
			get
			{
				return this._RoleName;
			}
			set
			{
				if ((this._RoleName != value))
				{
					this.SendPropertyChanging();
					this._RoleName = value;
					this.SendPropertyChanged("RoleName");
				}
			}
		}
		
		/// <summary>
		/// The only optional text column in Role; null and the empty string are different values,
		/// and switching between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoleMemo", DbType="VarChar(50)")]
		public string RoleMemo
		{
			get
			{
				return this._RoleMemo;
			}
			set
			{
				if ((this._RoleMemo != value))
				{
					this.SendPropertyChanging();
					this._RoleMemo = value;
					this.SendPropertyChanged("RoleMemo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Bit NOT NULL")]
		public bool Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this.SendPropertyChanging();
					this._Deleted = value;
					this.SendPropertyChanged("Deleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedUser", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string CreatedUser
		{
			get
			{
				return this._CreatedUser;
			}
			set
			{
				if ((this._CreatedUser != value))
				{
					this.SendPropertyChanging();
					this._CreatedUser = value;
					this.SendPropertyChanged("CreatedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedTime", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedTime
		{
			get
			{
				return this._CreatedTime;
			}
			set
			{
				if ((this._CreatedTime != value))
				{
					this.SendPropertyChanging();
					this._CreatedTime = value;
					this.SendPropertyChanged("CreatedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedUser", DbType="Char(7)")]
		public string ModifiedUser
		{
			get
			{
				return this._ModifiedUser;
			}
			set
			{
				if ((this._ModifiedUser != value))
				{
					this.SendPropertyChanging();
					this._ModifiedUser = value;
					this.SendPropertyChanged("ModifiedUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedTime
		{
			get
			{
				return this._ModifiedTime;
			}
			set
			{
				if ((this._ModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._ModifiedTime = value;
					this.SendPropertyChanged("ModifiedTime");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before the write so that a tracking DataContext can copy the Role's old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after the write; no subscriber means the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
