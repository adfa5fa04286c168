/*
 * Loads the color or size items linked to one group by joining ColorSizeItem to ColorSizeGT on the
 * item code. GetColorItem matches type "0" and GetSizeItem matches type "1" in both tables. Each
 * call opens its own connection and closes it before returning. On success it returns the list and
 * sets the out message to empty. On failure it returns null with the exception text.
 */
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace belbebex.wpos.App.Components.PosTrade
{ 
    public  class ColorSizeBC
    {     

        public ColorSizeBC()
        {
            
        }

        /// <summary>
        /// 颜色分组
        /// </summary>
       
        public List<ColorSizeItem>  GetColorItem( int GrpID  ,out  string _message)
        {
            int GrpIDColor = GrpID;
            // A new connection is created per call and opened only if it is still closed.
            using (IDbConnection maincon = ReadAllOpt.GetConnectionNew(0))
            using (BasicInfor dc = new BasicInfor(maincon))
            { if (dc.Connection.State == ConnectionState.Closed) dc.Connection.Open();
        try
                {                          
                   // ItemCode must equal the text form of ItemID exactly for a row to join.
                   var colore= from a in dc.ColorSizeItem
                    join b in dc.ColorSizeGT on a.ItemCode equals b.ItemID.ToString()
                    where b.GTType=="0" && b.GrpID==GrpIDColor && a.ItemType=="0"
                    select  a;

                   _message = "";
                
                  // ToList runs the query here, while the connection is still open, so the list is
                  // complete before the finally block closes it.
                  return colore.ToList();
            }
            catch (Exception ex)
            {
                _message = ex.Message;
                // Callers must check for null and read _message rather than expect an empty list.
                return null;
            }
            finally
            {
                // This runs on both the success and failure paths.
                dc.Connection.Close();
                dc.Dispose();
                maincon.Dispose();
            }
            }
        }

        /// <summary>
        /// 尺码分组
        /// </summary>
       
        public List<ColorSizeItem> GetSizeItem(int GrpID,out  string _message)
        {
            int GrpIDSize = GrpID;
            using (IDbConnection maincon = ReadAllOpt.GetConnectionNew(0))
            using (BasicInfor dc = new BasicInfor(maincon))
            { if (dc.Connection.State == ConnectionState.Closed) dc.Connection.Open();
        try
                {
                    var siteItem = from a in dc.ColorSizeItem
                                   join b in dc.ColorSizeGT on a.ItemCode equals b.ItemID.ToString()
                                   where b.GTType == "1" && b.GrpID == GrpIDSize && a.ItemType == "1"
                                   select a;
                
              _message = "";
                    
                    return siteItem.ToList();


                }
                catch (Exception ex)
                {
                    _message = ex.Message;
                    return null;
                }
                finally
                {
                    dc.Connection.Close();
                    dc.Dispose();
                    maincon.Dispose();
                }
            }
        }

    }
}
