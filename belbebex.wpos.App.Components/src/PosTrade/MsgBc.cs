/*
 * Reads unhandled message notifications from the local database and marks them as handled.
 * GetMsgList returns rows with status 0, newest sendtime first. SetMsgStatus moves one row from 0
 * to 1, and the row then drops out of that list. Each method uses its own connection, which is
 * closed and disposed in finally.
 */
using System.Collections.Generic;
using System.Linq;

using DbLinq.Linq;
using DbLinq.Data.Linq;

using System.Data;
using belbebex.wpos.App.Common;
using System;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade
{
    internal class MsgBc
    {
        public MsgBc() { }
        //获取消息列表
        public List<messagenotification> GetMsgList()
        { 
           IDbConnection conn = ReadAllOpt.GetConnectionNew();
           BasicInfor basicinfo = new BasicInfor(conn);
           if (basicinfo.Connection.State == ConnectionState.Closed)
           {
               basicinfo.Connection.Open();
           }
           // The query results are copied into this list; on error the method returns null, not an
           // empty list.
           List<messagenotification> list=new List<messagenotification>();
            try
            {
                List<messagenotification> result = (from oo in basicinfo.messagenotification
                                                    where (oo.status == 0)
                                                    orderby oo.sendtime descending
                                                    select oo).ToList<messagenotification>();
                foreach (messagenotification at in result)
                {
                    list.Add(at);
                }
                return list;
            }
            catch (Exception ex)
            {
                WXLog.Error("查询消息列表时发生错误。", ex);
                return null;
            }
            finally 
            {
                basicinfo.Connection.Close();
                basicinfo.Dispose();
                conn.Dispose();
            }
        }

        //更新消息状态
        public void SetMsgStatus(long MsgId) 
        {
            IDbConnection conn = ReadAllOpt.GetConnectionNew();
            BasicInfor basicinfo = new BasicInfor(conn);
            if (basicinfo.Connection.State == ConnectionState.Closed)
            {
                basicinfo.Connection.Open();
            }
            try
            {
                // Because only status 0 matches, a repeat call for a handled id or an unknown id
                // does nothing, and SubmitChanges has nothing to write.
                messagenotification oo = (from mo in basicinfo.messagenotification
                                          where (mo.id == MsgId && mo.status == 0)
                                      select mo).ToList<messagenotification>().FirstOrDefault();
                if (oo != null)
                {
                    oo.status = 1;
                }
                basicinfo.SubmitChanges();
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers cannot tell whether the status
                // changed.
                WXLog.Error("查询消息列表时发生错误。", ex);
            }
            finally 
            {
                basicinfo.Connection.Close();
                basicinfo.Dispose();
                conn.Dispose();
            }
        }
       
    }
}
