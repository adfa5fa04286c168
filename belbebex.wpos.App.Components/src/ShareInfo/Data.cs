/*
 * Declares size limits and the value types that carry shop setup data and order data. INITINFO,
 * ORDERANDDETAILINFOS and SetOutCateringOpen hold only byte arrays marked as by-value arrays, so
 * when marshaled each field becomes a fixed inline block of SizeConst bytes. ORDER, OrderInfo and
 * OrderDetailInfo hold strings, nullables and a List, so they are plain managed records with no
 * fixed unmanaged layout. The constants set the array sizes, so changing one changes the marshaled
 * layout.
 */
using System;
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.ShareInfo
{
    /// <summary>
    /// Has no instance members; it only groups the constants and nested structs, which callers name
    /// as Data.X.
    /// </summary>
    public class Data
    {

            /// <summary>
            /// Byte count of each of INITINFO's twelve 50-byte fields, which together take 12 × 50
            /// = 600 bytes.
            /// </summary>
            public const int MAX_LENGTH_OF_BranchInfo = 50;
            /// <summary>
            /// 1024 × 24 × 1 = 24576, the byte length of ORDERANDDETAILINFOS.order.
            /// </summary>
            public const int MAX_LENGTH_OF_ORDERINFO = 1024*24*1;//订单信息个数
            /// <summary>
            /// Byte length of INITINFO.url and SetOutCateringOpen.isOpen, so a marshaled INITINFO
            /// is 600 + 500 = 1100 bytes.
            /// </summary>
            public const int MAN_LENGTH_OF_Url = 500;//在线门店Url最大长度

            //初始化信息结构
            public struct INITINFO
            {
                /// <summary>
                /// C# structs are sequential by default, so fields are laid out in declaration
                /// order, and reordering or inserting a field shifts every later offset. A new
                /// INITINFO() has null arrays; each must be allocated, and marshaling expects
                /// SizeConst elements.
                /// </summary>
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] isFrist;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] mainType;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] tenantId;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] branchId;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] branchCode;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] branchName;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] shopName;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] tenantCode;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] posId;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] isPrintKs;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] clientId;

                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_BranchInfo)]
                public byte[] clientSecret;

                //门店在线支付
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAN_LENGTH_OF_Url)]
                public byte[] url;

            }
            /// <summary>
            /// 订单信息
            /// </summary>
            public struct ORDERANDDETAILINFOS
            {

                /// <summary>
                /// The struct's only field, so its marshaled size is exactly 24576 bytes.
                /// </summary>
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAX_LENGTH_OF_ORDERINFO)]
                public byte[] order;

            }
            /// <summary>
            /// 订单结构
            /// </summary>
            public struct ORDER
            {
                public int printType;

                /// <summary>
                /// OrderInfo is a struct, so it is stored inline and copied whole whenever an ORDER
                /// is copied.
                /// </summary>
                public Data.OrderInfo orderinfo;

                /// <summary>
                /// Copying an ORDER copies only this List reference, so both copies share one
                /// detail list; in a default ORDER it is null.
                /// </summary>
                public List<Data.OrderDetailInfo> orderdetailinfo;

            }

            /// <summary>
            /// 订单信息
            /// </summary>
            public struct OrderInfo
            {
                public string address;

                /// <summary>
                /// Most dates here are strings, while createat is a DateTime; no format for the
                /// strings is fixed by this type.
                /// </summary>
                public string allocationdate;

                public Nullable<int> amount;

                public string appointmentdate;

                public string arrivedate;

                public Nullable<int> branchid;

                public string branchname;

                public string cashier;

                public string consignee;

                /// <summary>
                /// Non-nullable, so a default OrderInfo holds DateTime.MinValue here instead of no
                /// value.
                /// </summary>
                public DateTime createat;

                public string createby;

                public Nullable<int> createscore;

                /// <summary>
                /// discountamount, giveamount and truncamount default to 0, while receivedamount
                /// and totalamount are nullable and can be absent.
                /// </summary>
                public decimal discountamount;

                public Nullable<int> eatpeople;

                public Nullable<int> eatstatus;

                public decimal giveamount;

                public string id;

                public Nullable<bool> isdeleted;

                public Nullable<bool> isfreeofcharge;

                public Nullable<bool> isrefund;

                public Nullable<bool> isuseprivilege;

                public string lastupdateat;

                public string lastupdateby;

                public Nullable<int> memberinfoid;

                public string mobilephone;

                public string ordercode;

                public Nullable<int> ordermode;

                public Nullable<int> orderstatus;

                public string payat;

                public Nullable<int> paystatus;

                public string poscode;

                public Nullable<decimal> receivedamount;

                public string remark;

                public string tablecode;

                public string tableopenat;

                public Nullable<int> tenantid;

                public Nullable<decimal> totalamount;

                public decimal truncamount;

                public int updatestate;

                public Nullable<int> usescore;
            }

            /// <summary>
            /// 订单明细信息
            /// </summary>
            public struct OrderDetailInfo
            {
                public Nullable<decimal> cashierdiscount;

                /// <summary>
                /// Unlike in OrderInfo, createat and lastupdateat are nullable DateTimes and
                /// createby and lastupdateby are nullable ints, so moving values between the two
                /// structs needs conversions.
                /// </summary>
                public Nullable<System.DateTime> createat;

                public Nullable<int> createby;

                public Nullable<int> goodsinfoid;

                public string goodsinfoname;

                public Nullable<int> goodspackageid;

                public string goodspackagename;

                public int id;

                public Nullable<bool> isdeleted;

                public Nullable<bool> isfreeofcharge;

                /// <summary>
                /// A plain bool, so an unset value reads false, whereas the other flags can be
                /// null.
                /// </summary>
                public bool ispackage;

                public Nullable<bool> isrefund;

                public Nullable<System.DateTime> lastupdateat;

                public Nullable<int> lastupdateby;

                public string ordercode;

                public string orderinfoid;

                public Nullable<decimal> quantity;

                public Nullable<decimal> receivedamount;

                public Nullable<decimal> saleprice;

                public Nullable<decimal> salepriceactual;

                public string size;

                public string taste;

                public Nullable<decimal> totalamount;

                public int updatestate;
            }

            /// <summary>
            /// Its single 500-byte array means it marshals to exactly MAN_LENGTH_OF_Url bytes.
            /// </summary>
            public struct SetOutCateringOpen
            {
                //门店在线支付
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = Data.MAN_LENGTH_OF_Url)]
                public byte[] isOpen;
            }





    }
}
