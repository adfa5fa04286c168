/*
 * Routes individual synced records to per-table handlers and queues batches of sync data. The
 * constructor gets connection 0 from ReadAllOpt, wraps it in a BasicInfor helper and starts an
 * empty queue. SyncTableData reads a record's runtime type name and forwards the record to the
 * matching Do handler. SyncEmployee packs a batch of records, its timestamp, its table name and a
 * first-run flag into a SyncInfo and appends it to the shared queue.
 */
using System.Collections.Generic;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System.Data;
using belbebex.wpos.App.Common;
using Newtonsoft.Json;
using belbebex.wpos.App.Util.Communication;
using belbebex.wpos.App.Components;
using belbebex.wpos.App.Configuration;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace belbebex.wpos.App.Components.PosWeb
{
    using PosConfig = belbebex.wpos.App.DAL.CSPos.PosConfig;
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
  public partial class PosWebBC
    {
        List<PosDietPromotionTotalReduce> tRlist = new List<PosDietPromotionTotalReduce>();
        /// <summary>
        /// Built once in the constructor over the connection it obtains, so uses of it through this
        /// instance share that one connection.
        /// </summary>
        private BasicInfor mybasicMsg;

        private bool _isFirst;

        /// <summary>
        /// Holds batches in the order SyncEmployee appends them; nothing in this class removes
        /// entries.
        /// </summary>
        private List<SyncInfo> _syncInfos;
        public PosWebBC()
        {
            _syncInfos = new List<SyncInfo>();
            // The connection is passed straight into BasicInfor and is not kept in a field of its
            // own.
            IDbConnection iDbConnection = ReadAllOpt.GetConnectionNew(0);
            mybasicMsg = new BasicInfor(iDbConnection);
        }

        public void SyncTableData(object obj)
        {
            // The switch matches the exact runtime type name, so a subclass of any listed type has
            // a different FullName and falls through to the default case. A null obj throws
            // NullReferenceException at GetType before any case is tried.
            switch (obj.GetType().FullName)
            {
                case "belbebex.wpos.App.DAL.CSPos.PosEmployee":
                    DoPosEmployee((PosEmployee)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.Goods":
                    DoGoods((Goods)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.GoodsSpec":
                    DoGoodsSpec((GoodsSpec)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.GoodsUnit":
                    DoGoodsUnit((GoodsUnit)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.GoodsGoodsSpecr":
                    DoGoodsGoodsSpecr((GoodsGoodsSpecr)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.Category":
                    DoCategory((Category)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.Package":
                    DoPackage((Package)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PackageGroup":
                    DoPackageGroup((PackageGroup)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PackageGroupGoods":
                    DoPackageGroupGoods((PackageGroupGoods)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosPromotion":
                    DoPosPromotion((PosPromotion)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosPromotionCatr":
                    DoPosPromotionCatr((PosPromotionCatr)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosPromotionGoods":
                    DoPosPromotionGoods((PosPromotionGoods)obj);
                    break;
                // This cast uses the PosConfig alias declared at the top, which ties it to the
                // DAL.CSPos type named in this case label. The PosMember case below relies on its
                // alias in the same way.
                case "belbebex.wpos.App.DAL.CSPos.PosConfig":
                    DoPosConfig((PosConfig)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosEmployeer":
                    DoPosEmployeer((PosEmployeer)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosAuthority":
                    DoPosAuthority((PosAuthority)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionBuyGive":
                    DoPosDietPromotionBuyGive((PosDietPromotionBuyGive)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionDiscount":
                    DoPosDietPromotionDiscount((PosDietPromotionDiscount)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionSatisfyReduce":
                    DoPosDietPromotionSatisfyReduce((PosDietPromotionSatisfyReduce)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionSpecial":
                    DoPosDietPromotionSpecial((PosDietPromotionSpecial)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosDietPromotionTotalReduce":
                    DoPosDietPromotionTotalReduce((PosDietPromotionTotalReduce)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosPayment":
                    DoPosPayment((PosPayment)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.Branch":
                    DoBranch((Branch)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosMember":
                    DoPosMember((PosMember)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosMemberGrade":
                    DoPosMemberGrade((PosMemberGrade)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.GiveBackReason":
                    DoGiveBackReason((GiveBackReason)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosMenu":
                    DoPosMenu((PosMenu)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosMenuGoods":
                    DoPosMenuGoods((PosMenuGoods)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosArea":
                    DoPosArea((PosArea)obj);
                    break;
                case "belbebex.wpos.App.DAL.CSPos.PosTable":
                    DoPosTable((PosTable)obj);
                    break;
                // A record of any other type has no handler, so it is dropped without an error or
                // a log entry.
                default:
                    break;
            }
        }

        /// <summary>
        /// Despite its name, this stores nothing and calls no handler. It only wraps the records,
        /// timestamp, table name and first-run flag in a new SyncInfo and queues it in _syncInfos.
        /// </summary>
        public void SyncEmployee(List<object> obj, string timestamp, string tableName, bool isFirst)
        {
            SyncInfo syncInfo = new SyncInfo();
            syncInfo.obj = obj;
            syncInfo.timestamp = timestamp;
            syncInfo.tableName = tableName;
            syncInfo.isFirst = isFirst;
            
            // Entries are not deduplicated, so two calls with the same table name and timestamp
            // queue two separate entries.
            _syncInfos.Add(syncInfo);
        }

    }
}
