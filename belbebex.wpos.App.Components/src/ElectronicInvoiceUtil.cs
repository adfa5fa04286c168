/*
 * Keeps process-wide state for an electronic invoicing service in static members: the base
 * address, merchant credentials and tax rate, device details, a nonce, and cached request and
 * response objects. Endpoint URLs are built on each read by appending a fixed name to
 * ElectronicInvoicePath, so changing that field moves every endpoint at once. VanstoreSignKey
 * signs a string the caller has already built, using ElectronicInvoiceKey, so the key must be set
 * before signing. Because everything is static, all callers share one set of values, and a later
 * assignment replaces what an earlier caller stored.
 */
using Newtonsoft.Json;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 税控盘工具类
    /// </summary>
    public static class ElectronicInvoiceUtil
    {
        #region 属性
        //电子发票路径
         public static string ElectronicInvoicePath = "https://invoice.example/jskp/";
        //是否打印二维码
        public static bool isprintQr=true;
        //商户编号
        public static string ElectronicInvoiceSn;
        //商户税率
        public static string taxrate;
        //订单号
        public static string orderNo = "";
        //商户key
        public static string ElectronicInvoiceKey;
        //随机数
        private static string nonce_str;
        //金额
        public static string amount;
        //设备IMEI号
        public static string ElectronicInvoiceImei = "YOUR_DEVICE_IMEI";
        //app版本
        public static string App_version = "1.0.1";
        //厂商信息
        public static string Manufacturer = "Vanstone";
        //设备型号
        public static string Device_type = "A90";
        /// <summary>
        /// 32位随机数
        /// </summary>
        public static string Nonce_str
        { get
            {
                // The nonce is created once and then reused, so every read returns the same value
                // until it is set again. Setting it to null or empty makes the next read generate
                // a fresh one through GetNewNonce_str.
                if (string.IsNullOrEmpty(nonce_str))
                {
                    nonce_str=GetNewNonce_str();
                }
                    return ElectronicInvoiceUtil.nonce_str;
            }
            set
            {
                nonce_str = value;
            }
        }

        //税控盘信息返回
        private static GetInvoiceParamsClass invoiceParamsObject;
        /// <summary>
        /// There is no lazy creation here, so this returns null until a caller assigns it.
        /// </summary>
        public static GetInvoiceParamsClass InvoiceParamsObject
        {
            get
            {
                return ElectronicInvoiceUtil.invoiceParamsObject;
            }
            set
            {
                ElectronicInvoiceUtil.invoiceParamsObject = value;
            }
        }
        //获取发票链接返回
        private static GetSpInvoiceClass spInvoiceObject=null;
        public static GetSpInvoiceClass SpInvoiceObject
        {
            get
            {
                // Reads never return null: if the field is empty or was set to null, an empty
                // GetSpInvoiceClass is created and kept.
                if(spInvoiceObject==null)
                {
                    spInvoiceObject = new GetSpInvoiceClass();
                }
                return spInvoiceObject;
            }
            set
            {
                spInvoiceObject = value;
            }
        }
        //开票接口
        private static ApplyElecInvoiceClass applyElecInvoiceObject;
        public static ApplyElecInvoiceClass ApplyElecInvoiceObject
        {
            get
            {
                // A null field is replaced by an empty request object, so callers can fill its
                // fields without creating it first.
                if(applyElecInvoiceObject==null)
            {
                applyElecInvoiceObject=new ApplyElecInvoiceClass();
            }
                return applyElecInvoiceObject;
            }
            set { applyElecInvoiceObject = value; }
        }

        //开票接口返回
        private static GetSpInvoiceClass applyElecInvoiceRetrunObject;
        public static GetSpInvoiceClass ApplyElecInvoiceRetrunObject
        {
            get
            {
                // This is a separate instance from SpInvoiceObject although both use
                // GetSpInvoiceClass, so the link response and the issuing response do not
                // overwrite each other.
                if (applyElecInvoiceRetrunObject == null)
                {
                    applyElecInvoiceRetrunObject = new GetSpInvoiceClass();
                }
                return applyElecInvoiceRetrunObject;
            }
            set
            {
                applyElecInvoiceRetrunObject = value;
            }
        }
        //进销存同步返回数据
        private static GoodsReturnClass goodsReturnObject;
        public static GoodsReturnClass GoodsReturnObject
        {
            get
            {
                if (goodsReturnObject == null)
                {
                    // Loads on first read by parsing the result of PosApi.GetGoodsInfo and storing
                    // it through the setter. If the parsed result is null, the field stays null
                    // and the next read fetches again.
                    GoodsReturnObject =PosApi.JsonToObject<GoodsReturnClass>(PosApi.GetGoodsInfo());
                }
                return goodsReturnObject;
            }
            set
            {
                goodsReturnObject = value;
            }
        }

        private static List<InvoiceGoodClass> goodlist;
        /// <summary>
        /// Has no default value, so it is null until assigned. Its item type InvoiceGoodClass
        /// differs from the InvoiceGood items in GoodsReturnObject, and nothing here converts
        /// between them.
        /// </summary>
        public static List<InvoiceGoodClass> InvoiceGoodlist
        {
            get
            {
                return goodlist;
            }
            set
            {
                  goodlist = value;
            }
        }
        /// <summary>
        /// 获取税控盘信息
        /// </summary>
        public static string InvoiceParamsUrl
        {
            get
            { 
                // ElectronicInvoicePath ends with a slash, so the endpoint name is appended
                // directly.
                return ElectronicInvoicePath+"getInvoiceParams.do";
            }
        }
        /// <summary>
        /// 获取二维码链接
        /// </summary>
        public static string SpInvoiceUrlUrl
        {
            get
            {
                return ElectronicInvoicePath + "getSpInvoiceUrl.do";
            }
        }
        /// <summary>
        /// 开票接口
        /// </summary>
        public static string ApplyElecInvoice
        {
            get
            {
                return ElectronicInvoicePath + "applyElecInvoice.do";
            }
        }
        /// <summary>
        /// 商品同步接口
        /// </summary>
        public static string GetGoodsInfoUrl
        {
            get
            {
                return ElectronicInvoicePath + "getGoodsInfo.do";
            }
        }
        /// <summary>
        /// 模糊查询接口
        /// </summary>
        public static string FuzzyQueryUrl
        {
            get
            {
                return ElectronicInvoicePath + "fuzzyQuery.do";
            }
        }
        #endregion
        #region
        /// <summary>
        /// MD5加签（税控盘）
        /// </summary>
        public static string VanstoreSignKey(string resStrJson)
        {
            // The key is appended to the string exactly as given, so the caller decides field
            // order. For input a=1&b=2 and key K, the hashed text is a=1&b=2&key=K. A null key
            // adds just &key=, because C# concatenation treats null as empty.
            resStrJson += ("&key=" + ElectronicInvoiceKey);
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] CalcBytes = Encoding.UTF8.GetBytes(resStrJson);
                byte[] result = md5.ComputeHash(CalcBytes);
                string sign = null;
                // Each byte is formatted with "x2", so bytes below 0x10 keep a leading zero;
                // for example 0x0A becomes "0a", and the result is always 32
                // characters.
                for (int i = 0; i < result.Length; i++)
                    sign += result[i].ToString("x2");
                return sign;
            }
            catch (Exception ex)
            {
                throw ex;
            }
         }
        #endregion
        #region
        /// <summary>
        /// 税控盘初始化
        /// </summary>
        public static void IniElectronicInvoice()
        {
            // Resets the device fields to the same values as their initializers, undoing any
            // change made since startup; all other static fields are left untouched.
            ElectronicInvoiceUtil.App_version = "1.0.1";
            ElectronicInvoiceUtil.Manufacturer = "Vanstone";
            ElectronicInvoiceUtil.Device_type = "A90";
        }
        #endregion
        #region
        public static string GetNewNonce_str()
        {
            // The N format gives 32 lowercase hexadecimal digits with no hyphens.
            return Guid.NewGuid().ToString("N");
        }
        #endregion
    }
    /// <summary>
    /// When read with Newtonsoft.Json, JSON keys map to these public fields by name, unknown keys
    /// are ignored by default, and missing keys leave a field null.
    /// </summary>
    public class GetInvoiceParamsClass
    {
        public string code;
        public string msg;
        public string nonce_str;
        public string taxpayer;
        public string taxcode;
        public string taxid;
        public string token;
        public string open_type;
        public string bussAddr;
        public string phone;
        public string bankCcount;

    }
    //获取二维码链接返回数据
    public class GetSpInvoiceClass
    {
        public string code;
        public string msg;
        public string nonce_str;
        public string url;
    }

    /// <summary>
    /// Every field is a string except amount, which is a long and so holds only whole numbers.
    /// </summary>
    public class ApplyElecInvoiceClass
    {
        public string goods_no;
        public string goods_unit_price;
        public string goods_count;
        public string order_no;
        public long amount;
    }


    public class GoodsReturnClass
        {
            public string code;
            public string msg;
            public string nonce_str;
            public string goods_version;
            /// <summary>
            /// Items use camelCase names such as goodsName, unlike the snake_case fields of
            /// InvoiceGoodClass.
            /// </summary>
            public List<InvoiceGood> goods_info;
        }
        public class InvoiceGood
        {
            public string goodsName;
           public string goodsNo;
            public string goods_unit_price;
            //税率
            public string goodsCess;
        }
        public class InvoiceGoodClass
        {
            public string taxrate;
             public string goods_name;
            public string goods_no;
            public string goods_unit_price;
            /// <summary>
            /// goods_count is a long here but a string in ApplyElecInvoiceClass.
            /// </summary>
            public long goods_count;
        }

}
