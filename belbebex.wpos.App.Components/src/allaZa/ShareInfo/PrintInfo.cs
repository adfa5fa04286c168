/*
 * Declares data-only types for an order and its line items as returned by the asynchronous order
 * acceptance query. They have no methods and are filled and read field by field by other code.
 */
using System;

namespace allaZa.ShareInfo
{
    public class PrintInfo
    {
        #region 美团异步接单查询订单结构
        /// <summary>
        /// Works only as a namespace for the two structs below and holds no fields of its own.
        /// </summary>
        public struct ORDERANDDETAILINFOS
        {
            /// <summary>
            /// A single line of an order, tied to its order through orderinfoid, which is a string
            /// like OrderInfo.id.
            /// </summary>
            public struct OrderDetailInfo 
            {
                /// <summary>
                /// Nullable fields stay null when a value is absent, so callers must tell null
                /// apart from zero or false.
                /// </summary>
                public decimal? cashierdiscount;
                public DateTime? createat;
                public int? createby;
                public int? goodsinfoid;
                public string goodsinfoname;
                public int? goodspackageid;
                public string goodspackagename;
                /// <summary>
                /// id, ispackage and updatestate are not nullable and default to 0 or false when
                /// unset.
                /// </summary>
                public int id;
                public bool? isdeleted;
                public bool? isfreeofcharge;
                public bool ispackage;
                public bool? isrefund;
                public DateTime? lastupdateat;
                public int? lastupdateby;
                public string ordercode;
                public string orderinfoid;
                public decimal? quantity;
                public decimal? receivedamount;
                public decimal? saleprice;
                public decimal? salepriceactual;
                public string size;
                public string taste;
                public decimal? totalamount;
                public int updatestate;
            }

            /// <summary>
            /// The order header, holding customer, table, payment and status fields.
            /// </summary>
            public struct OrderInfo
            {
                public string address;
                /// <summary>
                /// Most timestamps here are held as strings, while createat is a DateTime, so parse
                /// them before comparing.
                /// </summary>
                public string allocationdate;
                public int? amount;
                public string appointmentdate;
                public string arrivedate;
                public int? branchid;
                public string branchname;
                public string cashier;
                public string consignee;
                public DateTime createat;
                public string createby;
                public int? createscore;
                /// <summary>
                /// discountamount, giveamount and truncamount are plain decimals and read as 0 when
                /// unset, unlike the nullable amounts.
                /// </summary>
                public decimal discountamount;
                public int? eatpeople;
                public int? eatstatus;
                public decimal giveamount;
                public string id;
                public bool? isdeleted;
                public bool? isfreeofcharge;
                public bool? isrefund;
                public bool? isuseprivilege;
                public string lastupdateat;
                public string lastupdateby;
                public int? memberinfoid;
                public string mobilephone;
                public string ordercode;
                public int? ordermode;
                public int? orderstatus;
                public string payat;
                public int? paystatus;
                public string poscode;
                public decimal? receivedamount;
                public string remark;
                public string tablecode;
                public string tableopenat;
                public int? tenantid;
                public decimal? totalamount;
                public decimal truncamount;
                public int updatestate;
                public int? usescore;
                public string elemeorderstatus;
                public string meituandayseq;
            }
        }  
        #endregion
    }
}
