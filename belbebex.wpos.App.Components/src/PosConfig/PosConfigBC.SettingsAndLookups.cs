/*
 * Each public method opens its own connection via ReadAllOpt.GetConnectionNew(0), wraps it in a
 * BasicInfor data context, runs one query or one insert-or-update, and in a finally block closes
 * the connection and disposes both the context and the connection, so calls share no state and
 * need no set order. Lookups return the matching rows, or null when none match. The save methods
 * update the matching row if one exists and otherwise insert a new one, then call SubmitChanges.
 * Print and screen settings are PosConfig rows keyed by packagename, while the cut degree,
 * auto-cut and desk-number flags are PosOpt rows keyed by OptName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig
{
   public partial class PosConfigBC
    {

       /// <summary>
       /// Returns the PosPrintTagConfig rows whose printplanid equals localid, or null rather than
       /// an empty list when nothing matches, so callers must check for null.
       /// </summary>
       public List<PosPrintTagConfig> checkTagConfig(string localid)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           // The connection is opened only if it is not already open, because opening an open
           // ADO.NET connection throws.
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               var data = bi.PosPrintTagConfig.Where(oo=>oo.printplanid==localid).ToList();
               // An empty result is turned into null here; a list is returned only when it has at
               // least one row.
               if (data != null && data.Count > 0)
               {
                   return data;
               }
               else
               {
                   return null;
               }
           }
           finally
           {
               // The finally block runs whether the query succeeds or throws, so the connection is
               // released on both paths.
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 小票打印配置
       /// </summary>
       public void SavePosConfig(string posConfig)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               // Among the non-deleted rows for "printconfig.pos", the one with the highest id is
               // taken. With duplicates, for example ids 2 and 5, only row 5 is updated and row 2
               // is left as it was.
               var obj = bi.PosConfig.Where(oo => oo.packagename == "printconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).ToList().FirstOrDefault();
               if (obj != null)
               {
                   obj.config = posConfig;
                   bi.SubmitChanges();
               }
               else
               {
                   // The insert path runs only when no live print-config row exists. It stores the
                   // whole config string unchanged, with id 1 and a fresh GUID string as localid.
                   var key = new belbebex.wpos.App.DAL.CSPos.PosConfig();
                   key.localid = Guid.NewGuid().ToString();
                   key.id = 1;
                   key.isdeleted = false;
                   key.config = posConfig;
                   key.packagename = "printconfig.pos";
                   bi.PosConfig.InsertOnSubmit(key);
                   bi.SubmitChanges();
               }
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 屏配置
       /// </summary>
       public void SaveScreenConfig(string posConfig)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               // This works the same way as SavePosConfig but targets the "screenconfig.pos"
               // package, so the print and screen settings never overwrite each other.
               var obj = bi.PosConfig.Where(oo => oo.packagename == "screenconfig.pos" && !Convert.ToBoolean(oo.isdeleted)).OrderByDescending(oo => oo.id).ToList().FirstOrDefault();
               if (obj != null)
               {
                   obj.config = posConfig;
                   bi.SubmitChanges();
               }
               else
               {
                   var key = new belbebex.wpos.App.DAL.CSPos.PosConfig();
                   key.localid = Guid.NewGuid().ToString();
                   key.id = 1;
                   key.isdeleted = false;
                   key.config = posConfig;
                   key.packagename = "screenconfig.pos";
                   bi.PosConfig.InsertOnSubmit(key);
                   bi.SubmitChanges();
               }
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 根据单位Id获取单位
       /// </summary>
       public GoodsUnit GetGoodsUnitById(int unitId)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           // Unlike most methods here, this one opens the connection only when its state is
           // exactly Closed.
           if (bi.Connection.State == System.Data.ConnectionState.Closed)
           {
               bi.Connection.Open();
           }
           try
           {
               // The result is null when no unit has this id.
               return bi.GoodsUnit.Where(oo => oo.id == unitId).ToList().FirstOrDefault();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 根据分类id查询菜品分类
       /// </summary>
       public Category GetCategoryById(int p)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State == System.Data.ConnectionState.Closed)
           {
               bi.Connection.Open();
           }
           try
           {
               // The result is null when no category has this id.
               return bi.Category.Where(oo => oo.id == p).ToList().FirstOrDefault();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 根据goodsId查询多规格
       /// </summary>
       public List<GoodsSpec> GetGoodsSpescByGoodsId(int p)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               // GoodsGoodsSpecr acts as a link table. Each link row with goodsid p is joined to
               // the GoodsSpec with the matching id, so a goods item with no links yields an empty
               // list, and duplicate link rows yield duplicate specs.
               return (from oo in bi.GoodsGoodsSpecr
                          join tt in bi.GoodsSpec
                          on oo.goodsspecid equals tt.id
                          where oo.goodsid == p
                          select tt).ToList();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 保存评卷改版参数
       /// </summary>
       public void SaveCutDegree(int i)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               // The setting is stored under the OptName "CUTDEGREE" as the decimal text of i, so
               // SaveCutDegree(3) writes "3".
               var po = bi.PosOpt.Where(oo => oo.OptName == "CUTDEGREE").ToList().FirstOrDefault();
               if (po != null)
               {
                   po.OptValue = i.ToString();
               }
               else
               {
                   // A new PosOpt row is created only when no "CUTDEGREE" row exists, and it gets
                   // Ftype "0".
                   var key = new PosOpt();
                   key.Ftype = "0";
                   key.OptName = "CUTDEGREE";
                   key.OptValue = i.ToString();
                   bi.PosOpt.InsertOnSubmit(key);
               }
               // A single SubmitChanges call saves either the changed value or the new row.
               bi.SubmitChanges();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
       /// <summary>
       /// 保存是否自动封单参数
       /// </summary>
       public void SaveAutoCut(int i)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               // This follows the same pattern as SaveCutDegree but with the OptName "AUTOCUT".
               // The int is saved as text, so the meaning of each value is left to whoever reads
               // it.
               var po = bi.PosOpt.Where(oo => oo.OptName == "AUTOCUT").ToList().FirstOrDefault();
               if (po != null)
               {
                   po.OptValue = i.ToString();
               }
               else
               {
                   var key = new PosOpt();
                   key.Ftype = "0";
                   key.OptName = "AUTOCUT";
                   key.OptValue = i.ToString();
                   bi.PosOpt.InsertOnSubmit(key);
               }
               bi.SubmitChanges();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       
       }

       /// <summary>
       /// This stores i as text under the OptName "IsNeedDeskNum", updating the existing row or
       /// inserting one with Ftype "0".
       /// </summary>
       public void SaveIsDeskNum(int i)
       {
           var conn = ReadAllOpt.GetConnectionNew(0);
           var bi = new BasicInfor(conn);
           if (bi.Connection.State != System.Data.ConnectionState.Open)
           {
               bi.Connection.Open();
           }
           try
           {
               var po = bi.PosOpt.Where(oo => oo.OptName == "IsNeedDeskNum").ToList().FirstOrDefault();
               if (po != null)
               {
                   po.OptValue = i.ToString();
               }
               else
               {
                   var key = new PosOpt();
                   key.Ftype = "0";
                   key.OptName = "IsNeedDeskNum";
                   key.OptValue = i.ToString();
                   bi.PosOpt.InsertOnSubmit(key);
               }
               // The changes are saved before the finally block disposes the context, because
               // anything not submitted by then is lost.
               bi.SubmitChanges();
           }
           finally
           {
               bi.Connection.Close();
               bi.Dispose();
               conn.Dispose();
           }
       }
    }
}
