using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components
{
    public class RquestJsonClass
    {
        public string Method;
        public DateTime requestTime;

        /// <summary>
        /// Typed as Object, so whatever shape is assigned is serialized as-is; the receiver must
        /// know the shape from Method.
        /// </summary>
        public Object ParaList;

        public String sub_pos_code;

        public String remark;

        public int vipId;

    }

    public class ChangeTableClass
    {
        public int oldTableId;                //原始桌台
        
        public String tableCode;
        public String tableName;               //餐桌名称
        public int tableId;              //餐桌Id


        public String posSaleOrderId;               //订单Id  
    }

    public class ReturnJsonClass
    {
        public String result;

        /// <summary>
        /// Starts as an empty dictionary, so a deserialized response that omits this field still
        /// leaves a usable instance rather than null.
        /// </summary>
        public Dictionary<String, List<Object>> datas = new Dictionary<String, List<Object>>();

        public Boolean newData;

        public String message;

        public String returntime;
    }

    public class CurrTable
    {    
        public string posSaleOrdercode;            //订单号
        /// <summary>
        /// A new CurrTable starts with empty table, guest count and desk number values;
        /// callers that build one set the fields they need.
        /// </summary>
        public int tableId;                //餐桌Id

        public int peopleAmount;         //就餐人数

        /// <summary>
        /// 餐号
        /// </summary>
        public String deskNo;
    }

    public class PrePrintClass
    {
        public int tableId;           //餐台ID
        
        public String posSaleOrderId; //订单ID
        
        public String posSaleCode;    //订单号

    }
    public class UploadHaveChoseClass
    {
        public CurrTable table;         //桌台

        /// <summary>
        /// Starts empty, so an upload with no chosen items serializes as an empty list rather than
        /// null.
        /// </summary>
        public List<RetailProdInfo> retailProdList = new List<RetailProdInfo>();     //零售商品列表

    }

    public class UploadCashClass
    {
        public PosSale Pos_Sale;       //订单主表

        public List<PosSaleDetail> Pos_Sale_DetailList;      //订单商品列表

        public List<PosSalePayment> Pos_Sale_PaymentList;   //订单支付列表
    }

    public class RenewClass
    {
        public string sale_code;       //订单号
        public List<PosSaleOrderDetail> Pos_Sale_Order_DetailList;      //订单商品列表
    }

    /// <summary>
    /// 按表请求新数据：该表的更新时间起点和取的行的范围（startcount 到 endcount）
    /// </summary>
    public class RequestTableClass
    {
        public DateTime updatetime;
        public int startcount;
        public int endcount;
    }

    /// <summary>
    /// 获取taken的请求：isnew 为 true 时先向云端重新获取
    /// </summary>
    public class TakenClass
    {
        public bool isnew;
    }
}
