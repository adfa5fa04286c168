/*
 * Gives typed access to a set of mapped tables through one DbLinq data context. Each constructor
 * passes its connection details, and optionally a mapping source and SQL dialect, to the base
 * DataContext, then calls OnCreated. The table properties keep no state of their own: each getter
 * asks the base context for the table of its entity type. As a result, every table read from one
 * instance shares that context's connection and change tracking. DataContext and Table<T> carry
 * their DbLinq namespace because System.Data.Linq is also imported and defines types with the same
 * names, so the bare names would be ambiguous.
 */
namespace belbebex.wpos.App.DAL.CSPos
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Common;
    using DbLinq.Sqlite;
    using DbLinq.Data.Linq;
    using DbLinq.Vendor;

    /// <summary>
    /// Data context over the store's local database. Each property exposes one mapped table as a
    /// queryable Table, and edits to entities read through it are written back when the context
    /// submits changes.
    /// </summary>
    public partial class BasicInfor : DbLinq.Data.Linq.DataContext
    {
        /// <summary>
        /// Only a connection string is given, so the base class decides which vendor and mapping to
        /// use.
        /// </summary>
        public BasicInfor(string connectionString)
            : base(connectionString)
        {
            // OnCreated runs after the base constructor has returned, so the context already holds
            // its connection settings when it is called.
            OnCreated();
        }

        /// <summary>
        /// The mapping source controls how entity types are bound to tables. The vendor choice is
        /// still left to the base class.
        /// </summary>
        public BasicInfor(string connection, System.Data.Linq.Mapping.MappingSource mappingSource)
            : base(connection, mappingSource)
        {
            // Every constructor ends with this same call, so setup placed in OnCreated applies
            // whichever overload builds the context.
            OnCreated();
        }

        /// <summary>
        /// Takes an existing connection and a custom mapping source but no explicit dialect. Unlike
        /// the single-argument connection overload, this one does not pick SQLite.
        /// </summary>
        public BasicInfor(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource)
            : base(connection, mappingSource)
        {
            // Here the caller hands over a connection object, so the context works on that
            // instance rather than on one built from a string.
            OnCreated();
        }

        /// <summary>
        /// Each property shares its entity type's name. Inside a type argument only types are
        /// looked up, so Branch there names the entity even though this property is also called
        /// Branch.
        /// </summary>
        public DbLinq.Data.Linq.Table<Branch> Branch
        {
            get
            {
                // Nothing is read here. A query built on the returned table runs only when it is
                // enumerated, and every access to the property calls GetTable again.
                return base.GetTable<Branch>();
            }
        }

        /// <summary>
        /// From here on every property has the same shape: read-only, with no backing field and no
        /// setter. Callers can query a table or add rows through it, but they cannot swap the table
        /// out.
        /// </summary>
        public DbLinq.Data.Linq.Table<Category> Category
        {
            get
            {
                // A table with no rows still comes back as a usable Table, and enumerating a query
                // on it yields an empty sequence.
                return base.GetTable<Category>();
            }
        }

        /// <summary>
        /// ClsItem lives in the Authorization namespace, which this file does not import, so the
        /// type is written out in full. The other entities are referenced by bare name.
        /// </summary>
        public DbLinq.Data.Linq.Table<belbebex.wpos.App.DAL.Authorization.ClsItem> ClsItem
        {
            get
            {
                // When attribute mapping is used, this type binds to dbo.ClsItem with ClsCode as
                // its primary key. The context therefore tells rows apart by ClsCode, and ID is an
                // ordinary column.
                return base.GetTable<belbebex.wpos.App.DAL.Authorization.ClsItem>();
            }
        }

        /// <summary>
        /// ColorSizeGT and ColorSizeItem are separate entity types, so each property reaches its
        /// own table, and a query that needs both must join them explicitly.
        /// </summary>
        public DbLinq.Data.Linq.Table<ColorSizeGT> ColorSizeGT
        {
            get
            {
                return base.GetTable<ColorSizeGT>();
            }
        }

        public DbLinq.Data.Linq.Table<ColorSizeItem> ColorSizeItem
        {
            get
            {
                return base.GetTable<ColorSizeItem>();
            }
        }

        /// <summary>
        /// Device rows are reached only through this property. The class caches no Device list, so
        /// each time a query is enumerated it runs against the database again.
        /// </summary>
        public DbLinq.Data.Linq.Table<Device> Device
        {
            get
            {
                return base.GetTable<Device>();
            }
        }

        public DbLinq.Data.Linq.Table<GiveBackReason> GiveBackReason
        {
            get
            {
                return base.GetTable<GiveBackReason>();
            }
        }

        /// <summary>
        /// Goods, GoodsGoodsSpecr and GoodsSpec are three distinct tables here. Nothing in this
        /// class relates them, so any link between them lives in the queries callers write.
        /// </summary>
        public DbLinq.Data.Linq.Table<Goods> Goods
        {
            get
            {
                // Rows added to this table, for example with InsertOnSubmit, are written only when
                // the context submits its changes, and a Goods query run before then does not
                // return them.
                return base.GetTable<Goods>();
            }
        }

        public DbLinq.Data.Linq.Table<GoodsGoodsSpecr> GoodsGoodsSpecr
        {
            get
            {
                return base.GetTable<GoodsGoodsSpecr>();
            }
        }

        public DbLinq.Data.Linq.Table<GoodsSpec> GoodsSpec
        {
            get
            {
                return base.GetTable<GoodsSpec>();
            }
        }

        public DbLinq.Data.Linq.Table<GoodsUnit> GoodsUnit
        {
            get
            {
                return base.GetTable<GoodsUnit>();
            }
        }

        /// <summary>
        /// Each Hist property maps its own table, and this class copies nothing between those
        /// tables and the Pos tables further down.
        /// </summary>
        public DbLinq.Data.Linq.Table<HistLsDetail> HistLsDetail
        {
            get
            {
                return base.GetTable<HistLsDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<HistLsOrder> HistLsOrder
        {
            get
            {
                return base.GetTable<HistLsOrder>();
            }
        }

        public DbLinq.Data.Linq.Table<HistLsPayDetail> HistLsPayDetail
        {
            get
            {
                return base.GetTable<HistLsPayDetail>();
            }
        }

        /// <summary>
        /// The property keeps the type's casing, HistLSPosLog with a capital LS, unlike
        /// HistLsDetail and the other Hist names. C# is case sensitive, so HistLsPosLog will not
        /// compile.
        /// </summary>
        public DbLinq.Data.Linq.Table<HistLSPosLog> HistLSPosLog
        {
            get
            {
                return base.GetTable<HistLSPosLog>();
            }
        }

        public DbLinq.Data.Linq.Table<HistLsSum> HistLsSum
        {
            get
            {
                return base.GetTable<HistLsSum>();
            }
        }

        public DbLinq.Data.Linq.Table<HistOtherLs> HistOtherLs
        {
            get
            {
                return base.GetTable<HistOtherLs>();
            }
        }

        public DbLinq.Data.Linq.Table<LogoutCardHistory> LogoutCardHistory
        {
            get
            {
                return base.GetTable<LogoutCardHistory>();
            }
        }

        /// <summary>
        /// Property names follow the entity type names exactly, including lowercase ones like this
        /// and tsysfunc, so callers must use that spelling.
        /// </summary>
        public DbLinq.Data.Linq.Table<messagenotification> messagenotification
        {
            get
            {
                return base.GetTable<messagenotification>();
            }
        }

        /// <summary>
        /// Capitalised, Operator is an ordinary identifier, since only the lowercase spelling is a
        /// C# keyword, so it can serve as both the type name and the property name.
        /// </summary>
        public DbLinq.Data.Linq.Table<Operator> Operator
        {
            get
            {
                return base.GetTable<Operator>();
            }
        }

        public DbLinq.Data.Linq.Table<OrganSet> OrganSet
        {
            get
            {
                return base.GetTable<OrganSet>();
            }
        }

        /// <summary>
        /// Package, PackageGroup and PackageGroupGoods each get their own property. Their rows are
        /// read and inserted through separate tables, yet one submit on this context sends the
        /// pending changes of all three.
        /// </summary>
        public DbLinq.Data.Linq.Table<Package> Package
        {
            get
            {
                return base.GetTable<Package>();
            }
        }

        public DbLinq.Data.Linq.Table<PackageGroup> PackageGroup
        {
            get
            {
                return base.GetTable<PackageGroup>();
            }
        }

        public DbLinq.Data.Linq.Table<PackageGroupGoods> PackageGroupGoods
        {
            get
            {
                return base.GetTable<PackageGroupGoods>();
            }
        }

        /// <summary>
        /// PayInfo, PosPayment and PosSalePayment are three separate entity types, so each property
        /// reaches a different table.
        /// </summary>
        public DbLinq.Data.Linq.Table<PayInfo> PayInfo
        {
            get
            {
                return base.GetTable<PayInfo>();
            }
        }

        public DbLinq.Data.Linq.Table<PosArea> PosArea
        {
            get
            {
                return base.GetTable<PosArea>();
            }
        }

        public DbLinq.Data.Linq.Table<PosAuthority> PosAuthority
        {
            get
            {
                return base.GetTable<PosAuthority>();
            }
        }

        public DbLinq.Data.Linq.Table<PosCashierWork> PosCashierWork
        {
            get
            {
                return base.GetTable<PosCashierWork>();
            }
        }

        public DbLinq.Data.Linq.Table<PosConfig> PosConfig
        {
            get
            {
                return base.GetTable<PosConfig>();
            }
        }

        /// <summary>
        /// Eight PosDietPromotion properties follow, one per entity type and each a table of its
        /// own, and none of them filters the others.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosDietPromotionBranchr> PosDietPromotionBranchr
        {
            get
            {
                return base.GetTable<PosDietPromotionBranchr>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionBuyGive> PosDietPromotionBuyGive
        {
            get
            {
                return base.GetTable<PosDietPromotionBuyGive>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionCategory> PosDietPromotionCategory
        {
            get
            {
                return base.GetTable<PosDietPromotionCategory>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionDiscount> PosDietPromotionDiscount
        {
            get
            {
                return base.GetTable<PosDietPromotionDiscount>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionGoodsr> PosDietPromotionGoodsr
        {
            get
            {
                return base.GetTable<PosDietPromotionGoodsr>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionSatisfyReduce> PosDietPromotionSatisfyReduce
        {
            get
            {
                return base.GetTable<PosDietPromotionSatisfyReduce>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionSpecial> PosDietPromotionSpecial
        {
            get
            {
                return base.GetTable<PosDietPromotionSpecial>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDietPromotionTotalReduce> PosDietPromotionTotalReduce
        {
            get
            {
                return base.GetTable<PosDietPromotionTotalReduce>();
            }
        }

        public DbLinq.Data.Linq.Table<PosDownload> PosDownload
        {
            get
            {
                return base.GetTable<PosDownload>();
            }
        }

        /// <summary>
        /// PosEmployee and PosEmployeer are different entity types with different tables, and both
        /// compile in the same places, so the type argument in a query decides which one is read.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosEmployee> PosEmployee
        {
            get
            {
                return base.GetTable<PosEmployee>();
            }
        }

        public DbLinq.Data.Linq.Table<PosEmployeer> PosEmployeer
        {
            get
            {
                return base.GetTable<PosEmployeer>();
            }
        }

        public DbLinq.Data.Linq.Table<PosMember> PosMember
        {
            get
            {
                return base.GetTable<PosMember>();
            }
        }

        public DbLinq.Data.Linq.Table<PosMemberGrade> PosMemberGrade
        {
            get
            {
                return base.GetTable<PosMemberGrade>();
            }
        }

        /// <summary>
        /// PosMenu and PosMenuGoods are read through separate properties, and the type argument of
        /// each getter alone picks the table.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosMenu> PosMenu
        {
            get
            {
                return base.GetTable<PosMenu>();
            }
        }

        public DbLinq.Data.Linq.Table<PosMenuGoods> PosMenuGoods
        {
            get
            {
                return base.GetTable<PosMenuGoods>();
            }
        }

        public DbLinq.Data.Linq.Table<PosOpt> PosOpt
        {
            get
            {
                return base.GetTable<PosOpt>();
            }
        }

        public DbLinq.Data.Linq.Table<PosOrderDetail> PosOrderDetail
        {
            get
            {
                return base.GetTable<PosOrderDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<PosOrderInfo> PosOrderInfo
        {
            get
            {
                return base.GetTable<PosOrderInfo>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPayment> PosPayment
        {
            get
            {
                return base.GetTable<PosPayment>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPrintPlan> PosPrintPlan
        {
            get
            {
                return base.GetTable<PosPrintPlan>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPrintPlanGoodr> PosPrintPlanGoodr
        {
            get
            {
                return base.GetTable<PosPrintPlanGoodr>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPrintTagConfig> PosPrintTagConfig
        {
            get
            {
                return base.GetTable<PosPrintTagConfig>();
            }
        }

        /// <summary>
        /// PosProdAlloc, PosProdDetail and PosProdInfo form another group of three separate tables,
        /// which are queried independently unless a caller joins them.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosProdAlloc> PosProdAlloc
        {
            get
            {
                return base.GetTable<PosProdAlloc>();
            }
        }

        public DbLinq.Data.Linq.Table<PosProdDetail> PosProdDetail
        {
            get
            {
                return base.GetTable<PosProdDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<PosProdInfo> PosProdInfo
        {
            get
            {
                return base.GetTable<PosProdInfo>();
            }
        }

        /// <summary>
        /// PosPromotion, PosPromotionCatr and PosPromotionGoods are different types from the eight
        /// PosDietPromotion tables above, so a query on one group never returns rows of the other.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosPromotion> PosPromotion
        {
            get
            {
                return base.GetTable<PosPromotion>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPromotionCatr> PosPromotionCatr
        {
            get
            {
                return base.GetTable<PosPromotionCatr>();
            }
        }

        public DbLinq.Data.Linq.Table<PosPromotionGoods> PosPromotionGoods
        {
            get
            {
                return base.GetTable<PosPromotionGoods>();
            }
        }

        /// <summary>
        /// PosSale and the five PosSale properties after it are separate tables, but entities
        /// edited through any of them are tracked by the same context and go out on the same
        /// submit.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosSale> PosSale
        {
            get
            {
                return base.GetTable<PosSale>();
            }
        }

        /// <summary>
        /// Detail rows sit in their own table, and nothing declared here loads a PosSale's
        /// PosSaleDetail rows along with it.
        /// </summary>
        public DbLinq.Data.Linq.Table<PosSaleDetail> PosSaleDetail
        {
            get
            {
                return base.GetTable<PosSaleDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<PosSaleGoodsSpec> PosSaleGoodsSpec
        {
            get
            {
                return base.GetTable<PosSaleGoodsSpec>();
            }
        }

        public DbLinq.Data.Linq.Table<PosSaleOrder> PosSaleOrder
        {
            get
            {
                return base.GetTable<PosSaleOrder>();
            }
        }

        public DbLinq.Data.Linq.Table<PosSaleOrderDetail> PosSaleOrderDetail
        {
            get
            {
                return base.GetTable<PosSaleOrderDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<PosSalePayment> PosSalePayment
        {
            get
            {
                return base.GetTable<PosSalePayment>();
            }
        }

        public DbLinq.Data.Linq.Table<PosStackSell> PosStackSell
        {
            get
            {
                return base.GetTable<PosStackSell>();
            }
        }

        public DbLinq.Data.Linq.Table<PosTable> PosTable
        {
            get
            {
                return base.GetTable<PosTable>();
            }
        }

        public DbLinq.Data.Linq.Table<Product> Product
        {
            get
            {
                return base.GetTable<Product>();
            }
        }

        /// <summary>
        /// The property name keeps the entity's spelling exactly, trailing r included, like
        /// GoodsGoodsSpecr and PosPrintPlanGoodr.
        /// </summary>
        public DbLinq.Data.Linq.Table<RDDetailGoodsSpecsr> RDDetailGoodsSpecsr
        {
            get
            {
                return base.GetTable<RDDetailGoodsSpecsr>();
            }
        }

        public DbLinq.Data.Linq.Table<RDetail> RDetail
        {
            get
            {
                return base.GetTable<RDetail>();
            }
        }

        public DbLinq.Data.Linq.Table<RoleRight> RoleRight
        {
            get
            {
                return base.GetTable<RoleRight>();
            }
        }

        public DbLinq.Data.Linq.Table<RSum> RSum
        {
            get
            {
                return base.GetTable<RSum>();
            }
        }

        public DbLinq.Data.Linq.Table<ShortcutKey> ShortcutKey
        {
            get
            {
                return base.GetTable<ShortcutKey>();
            }
        }

        public DbLinq.Data.Linq.Table<StoreItem> StoreItem
        {
            get
            {
                return base.GetTable<StoreItem>();
            }
        }

        public DbLinq.Data.Linq.Table<SubPos> SubPos
        {
            get
            {
                return base.GetTable<SubPos>();
            }
        }

        public DbLinq.Data.Linq.Table<tsysfunc> tsysfunc
        {
            get
            {
                return base.GetTable<tsysfunc>();
            }
        }

        public DbLinq.Data.Linq.Table<UserOrgan> UserOrgan
        {
            get
            {
                return base.GetTable<UserOrgan>();
            }
        }

        /// <summary>
        /// To the compiler UserRole and UserRole2 are unrelated types, so code written for one does
        /// not accept entities of the other.
        /// </summary>
        public DbLinq.Data.Linq.Table<UserRole> UserRole
        {
            get
            {
                return base.GetTable<UserRole>();
            }
        }

        public DbLinq.Data.Linq.Table<UserRole2> UserRole2
        {
            get
            {
                return base.GetTable<UserRole2>();
            }
        }

        public DbLinq.Data.Linq.Table<UserShortCut> UserShortCut
        {
            get
            {
                return base.GetTable<UserShortCut>();
            }
        }

        public DbLinq.Data.Linq.Table<VipPointsGoods> VipPointsGoods
        {
            get
            {
                return base.GetTable<VipPointsGoods>();
            }
        }

        /// <summary>
        /// The dialect-aware constructors come after the last table property, and member order has
        /// no effect on which constructor a call selects.
        /// </summary>
        public DbLinq.Data.Linq.Table<VipTradeHistory> VipTradeHistory
        {
            get
            {
                return base.GetTable<VipTradeHistory>();
            }
        }

        /// <summary>
        /// This is the only overload that fixes the dialect: it always pairs the given connection
        /// with the SQLite vendor, so the connection should be a SQLite one.
        /// </summary>
        public BasicInfor(System.Data.IDbConnection connection) :
                base(connection, new SqliteVendor())
        {
            // A new SqliteVendor is created for each context, so contexts built this way never
            // share a vendor instance.
            OnCreated();
        }

        /// <summary>
        /// Takes the same connection, but the caller supplies the SQL dialect, so these mappings
        /// can run against a vendor other than SQLite.
        /// </summary>
        public BasicInfor(System.Data.IDbConnection connection, IVendor sqlDialect)
            : base(connection, sqlDialect)
        {
            // The dialect goes straight to the base, so the SQL generated for these queries
            // follows whichever vendor the caller chose. For example, passing a SqliteVendor here
            // gives the same setup as the one-argument connection overload.
            OnCreated();
        }

        /// <summary>
        /// Takes an explicit mapping source and an explicit dialect. Use it when neither the
        /// default mapping nor the SQLite vendor fits.
        /// </summary>
        public BasicInfor(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource, IVendor sqlDialect)
            : base(connection, mappingSource, sqlDialect)
        {
            // This overload forwards all three arguments. Each overload that lacks one of them
            // leaves the missing part to the base class, except the one-argument connection
            // overload, which fixes SQLite as the dialect.
            OnCreated();
        }
    }
}
