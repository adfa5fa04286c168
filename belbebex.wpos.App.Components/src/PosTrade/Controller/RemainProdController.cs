/*
 * Wraps every call to a RemainProdBC instance so that no exception reaches the caller. A failure
 * becomes an ordinary return value: writes and deletes return false, with message set to "操作异常:"
 * plus the exception text. Reads return null, the count returns 0, the user lookup returns null
 * and the spec lookup returns an empty list.
 */
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.View;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public class RemainProdController
    {
        /// <summary>
        /// Created together with the controller; every method below delegates to this one instance
        /// rather than creating its own.
        /// </summary>
        RemainProdBC rpbc = new RemainProdBC();

        public RemainProdController()
        {
            
        }

        /// <summary>
        /// 添加剩余商品
        /// </summary>
        /// <param name="rpv">剩余商品相关数据</param>
        /// <param name="message">返回的消息</param>
        /// <param name="orderno">杂项单号</param>
        /// <returns></returns>
        public bool RemainProdWrite(RetailListProdView rpv, out string message, out string orderno)
        {
            // Stays false if the business call throws, so the caller sees failure together with
            // the exception text in message.
            bool isSuccess = false;
            try
            {
                isSuccess = rpbc.RemainProdWrite(rpv, out message, out orderno);
            }
            catch (System.Exception exp)
            {
                // Both out parameters must be assigned on every path, so a failed write reports an
                // empty order number instead of leaving it unset.
                message = "操作异常:" + exp.Message;
                orderno = "";
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取剩余商品的数量
        /// </summary>
        /// <returns></returns>
        public int RemainProdCount()
        {
            int count = 0;
            try
            {
                count = rpbc.RemainProdCount();
            }
            catch (System.Exception)
            {
                // A failed count is reported as 0, which looks the same to the caller as having no
                // remaining products.
                count = 0;
            }
            return count;
        }

        /// <summary>
        /// 读取商品的维度，就是主表
        /// </summary>
        /// <returns></returns>
        public List<RSum> RemainProdReadRSum(out string message)
        {
            // Stays null if the call throws, so callers must check for null as well as reading
            // message.
            List<RSum> rsums = null;
            try
            {
                rsums = rpbc.RemainProdReadRSum(out message);
            }
            catch (System.Exception exp)
            {
                message = "操作异常:" + exp.Message;
            }
            return rsums;
        }

        /// <summary>
        /// 读取剩余商品的详细
        /// </summary>
        /// <param name="RnoID">剩余商品的编号</param>
        /// <returns></returns>
        public List<RDetail> RemainProdReadRDetail(string RnoID, out string message)
        {
            // Like the header read, a failure returns null, with message holding the prefixed
            // exception text.
            List<RDetail> rdetails = null;
            try
            {
                rdetails = rpbc.RemainProdReadRDetail(RnoID, out message);
            }
            catch (System.Exception exp)
            {
                message = "操作异常:" + exp.Message;
            }
            return rdetails;
        }

        /// <summary>
        /// 删除剩余商品
        /// </summary>
        /// <param name="RnoID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool DelRemainProd(string RnoID, out string message)
        {
            bool isDel = false;
            try
            {
                isDel = rpbc.DelRemainProd(RnoID,out message);
            }
            catch (System.Exception exp)
            {
                message = "操作异常:" + exp.Message;
            }
            return isDel;
        }

        /// <summary>
        /// 获取KgtUser
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public PosEmployee GetUser(int UserID)
        {
            // Null is returned when the lookup throws; the catch takes any exception and leaves no
            // message for the caller.
            PosEmployee mypos = null;
            try
            {
                mypos = rpbc.GetMilatraUser(UserID);
            }
            catch
            {

            }
            return mypos;
        }

        /// <summary>
        /// 获取商品规格
        /// </summary>
        /// <returns></returns>
        public List<GoodsSpec> GetGoodsSpecs(string id)
        {
            try
            {
                return rpbc.GetGoodsSpecs(id);
            }
            catch
            {
                // An empty list on failure lets callers iterate the result without a null check,
                // but it also hides the error.
                return new List<GoodsSpec>();
            }
        }
    }
}
