/*
 * Passes a customer's reservation fields unchanged to a ReserveGoodsBC created with the
 * controller. Total arrives as a string and is not parsed here. Any exception becomes a false
 * result, with message set to "操作异常:" plus the exception text and an empty order number.
 */
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade.View;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    public class ReserveGoodsController
    {
        ReserveGoodsBC rgbc = new ReserveGoodsBC();

        /// <summary>
        /// 添加预订商品
        /// </summary>
        /// <param name="message">返回的消息</param>
        /// <param name="orderno">杂项单号</param>
        /// <returns></returns>
        public bool ReserveGoodsWrite(string UserCode, string UserName,
            string Address, string Tel, string Memo, string Total, out string message, out string orderno)
        {
            bool isSuccess = false;
            try
            {
                isSuccess = rgbc.ReserveGoodsWrite(UserCode, UserName, Address, Tel,
                    Memo, Total, out message, out orderno);
            }
            catch (System.Exception exp)
            {
                message = "操作异常:" + exp.Message;
                orderno = "";
            }
            return isSuccess;
        }
    }
}
