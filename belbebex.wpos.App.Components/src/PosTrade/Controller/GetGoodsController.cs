/*
 * Fronts the GetGoodsBC business class for order history queries, name lookups, returns and
 * settlement, passing each call's arguments through unchanged and turning any exception into a
 * fallback result. Counts fall back to 0, list reads to null, name lookups to an empty string, and
 * the return and settlement actions to false. Methods with an out message then carry a fixed
 * prefix plus the exception text. Every method uses the one business instance created with the
 * controller.
 */
using System;
using System.Collections.Generic;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    /// <summary>
    /// 流水查询控制类
    /// </summary>
    public class GetGoodsController
    {
        /// <summary>
        /// 调用业务类
        /// </summary>
        private GetGoodsBC ggbc = new GetGoodsBC();

        public GetGoodsController() { }

        /// <summary>
        /// 获取历史订单流水总笔数
        /// </summary>
        /// <returns></returns>
        public int GetHistLsOrderCount()
        {
            try
            {
                return ggbc.GetHistLsOrderCount();
            }
            catch (Exception)
            {
                // A failure looks the same as a real count of zero.
                return 0;
            }
        }

        /// <summary>
        /// 读取面单点击获取消费单流水
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<HistLsOrder> HistLsOrderRead(out string message)
        {
            try
            {
                // On success the message is whatever the business class set.
                return ggbc.HistLsOrderRead(out message);
            }
            catch (Exception e)
            {
                // C# requires the out parameter to be assigned before the catch returns, so the
                // exception text replaces anything written before the throw.
                message = "操作异常:" + e.Message;
                // Callers must test for null, not for an empty list, to detect a failure.
                return null;
            }
        }

        /// <summary>
        /// 读取面单点击获取消费单流水
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<HistLsOrder> HistLsOrderReadByTerm(string term, out string message)
        {
            try
            {
                // Same fallback as HistLsOrderRead: a null list plus a prefixed message.
                return ggbc.HistLsOrderReadByTerm(term, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                return null;
            }
        }


        /// <summary>
        /// 单击交易流水获取消费单细节流水
        /// </summary>
        /// <param name="LsID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public List<HistLsDetail> HistLsDetailRead(string LsID, out string message)
        {
            try
            {
                // LsID is passed through without any check here.
                return ggbc.HistLsDetailRead(LsID, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                return null;
            }
        }

        /// <summary>
        /// 获取商品名称
        /// </summary>
        /// <param name="ProdID"></param>
        /// <returns></returns>
        public String GetProdName(int ProdID, ref String ProdCode)
        {
            try
            {
                // ProdCode is passed by reference, so the business class can fill it along with
                // the returned name.
                return ggbc.GetProdName(ProdID, ref ProdCode);
            }
            catch
            {
                // An empty string marks a failed lookup. ProdCode keeps whatever it held when the
                // call failed, including anything already written to it.
                return "";
            }
        }

        /// <summary>
        /// 获取色码尺码名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public String GetColorSizeName(int ID, string ItemType)
        {
            try
            {
                return ggbc.GetColorSizeName(ID, ItemType);
            }
            catch
            {
                // Same empty-string fallback as GetProdName.
                return "";
            }
        }

        /// <summary>
        /// 获取类别名称
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public String GetClsName(int ID)
        {
            try
            {
                return ggbc.GetClsName(ID);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 退货处理
        /// </summary>
        /// <param name="LsID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool BackHistLsOrder(string LsID, out string message)
        {
            try
            {
                return ggbc.BackHistLsOrder(LsID, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                // False covers both a refused return and an exception; the message tells them
                // apart.
                return false;
            }
        }

        /// <summary>
        /// 交易流水补录处理
        /// </summary>
        /// <param name="LsID"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool SettlementBase(string LsID, out string message)
        {
            try
            {
                return ggbc.SettlementBase(LsID, out message);
            }
            catch (Exception e)
            {
                message = "操作异常:" + e.Message;
                // Same false-plus-message fallback as BackHistLsOrder.
                return false;
            }
        }
    }
}
