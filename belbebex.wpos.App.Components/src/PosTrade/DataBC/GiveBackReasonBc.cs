/*
 * Loads the return reasons of one type that are not flagged as deleted. Each call builds a fresh
 * BasicInfor context over a new connection and opens it if it is closed. The finally block closes
 * and disposes both whether the query succeeds or throws.
 */
using System;
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using DbLinq.Data.Linq;
using System.Data;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosTrade.Controller;


namespace belbebex.wpos.App.Components.PosTrade.DataBC
{
    /// <summary>
    /// 退货原因的数据处理
    /// </summary>
    public class GiveBackReasonBc
    {
        private BasicInfor mybasicMsg;

        public List<GiveBackReason> GetReasonList(int type)
        {
            IDbConnection conntemp = ReadAllOpt.GetConnectionNew(0);
            BasicInfor mybasicMsg = new BasicInfor(conntemp);
            if (mybasicMsg.Connection.State == ConnectionState.Closed)
            {
                mybasicMsg.Connection.Open();
            }
            try
            {
                // ToList runs the query inside the try, while the connection is still open; a
                // deferred query returned here would only execute after the finally block had
                // closed and disposed the context.
                return (from o in mybasicMsg.GiveBackReason
                                   where  o.type == type && Convert.ToBoolean(o.isdeleted) == false
                                   select o).ToList();
            }
            finally
            {
                mybasicMsg.Connection.Close();
                mybasicMsg.Dispose();
                conntemp.Dispose();
            }
        }

    }
}
