/*
 * Loads the POS keyboard shortcuts stored in the UserShortCut table, converts them to ShortCutUtil
 * objects and exposes one field per known function. The constructor reads the whole table once
 * into userShortCutlist and then points each named field at the entry with the matching Name,
 * leaving it null when no row has that name. Conflict checks run against that cached list, while
 * saving writes straight to the database and does not refresh the list. Each database method opens
 * its own connection and closes and disposes it in a finally block, so no connection is shared
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.Configurations;
using belbebex.wpos.App.DTO;
using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components
{
    public class ShortCutList
    {

        #region 快捷键属性

        /// <summary>
        /// Cache filled once in the constructor; every ShortCutUtil field below refers to an
        /// element of this list, so the list must be built before any of them are looked up.
        /// </summary>
        public List<ShortCutUtil> userShortCutlist;

        public ShortCutUtil qiehuanshouyinShortCut; //切换到收银功能组快捷键
        public ShortCutUtil suopingShortCut;   //锁屏快捷键
        public ShortCutUtil jiaobanShortCut;  //交班快捷键
        public ShortCutUtil qiehuandaodingdanShortCut; //切换到订单功能快捷键
        public ShortCutUtil qiehuanzhizhangdanShortCut; //切换到账单快捷键
        public ShortCutUtil qiehuanzhishezhiShortCut;  //切换到设置快捷键
        public ShortCutUtil qiehuanzhibaobiaoShortCut;  //切换到报表快捷键
        public ShortCutUtil qiehuanzhiguqingShortCut;  //切换到估清快捷键
        public ShortCutUtil qingkongShortCut; //清空快捷键
        public ShortCutUtil guadanqudanShortCut;  //挂单取单快捷键
        public ShortCutUtil maluruShortCut; //码录入快捷键
        public ShortCutUtil jiezhangShortCut; //结帐快捷键
        public ShortCutUtil tuihuoShortCut; //退货快捷键
        public ShortCutUtil kaiqianxiangShortCut; //开钱箱快捷键
        public ShortCutUtil shujugengxinShortCut; //数据更新快捷键
        public ShortCutUtil zhengdanbeizhuShortCut;  ///整单备注快捷键
        public ShortCutUtil caipinshanchuShortCut;    ////菜品删除快捷键
        public ShortCutUtil caipinzengsongShortCut;  ///菜品赠送快捷键
        public ShortCutUtil huiyuantuikaShortCut;  //会员退卡快捷键
        public ShortCutUtil diancanshuliangjiaShortCut;  //点餐数量加快捷键
        public ShortCutUtil diancanshuliangjianShortCut;  //点餐数量减快捷键
        public ShortCutUtil luruxiugaishuliangShortCut;//录入修改数量 快捷键
        public ShortCutUtil gaijiaShortCut;  //改价快捷键
        public ShortCutUtil danpinzhekouShortCut;  ///单品折扣快捷键
        public ShortCutUtil zhengdanyouhuiShortCut;  ///整单优惠快捷键
        public ShortCutUtil zhengdanzhekouShortCut;  ///整单折扣键
        public ShortCutUtil xianjinzhifuShortCut;  //现金支付快捷键
        public ShortCutUtil chuzhizhifuShortCut;  //储值支付快捷键
        public ShortCutUtil zhifubaoShortCut; //支付宝快捷键
        public ShortCutUtil weixinzhifuShortCut;  //微信支付快捷键
        public ShortCutUtil qiehuandaokawuShortCut;  ///切换到卡务快捷键
        public ShortCutUtil kawuxinzenghuiyuanShortCut; ///卡务新增会员快捷键
        public ShortCutUtil kawuhuiyuantingyongShortCut; ///卡务会员停用快捷键
        public ShortCutUtil kawujifentiaozhengShortCut; ///卡务积分调整快捷键
        public ShortCutUtil kawuchuzhichaxunShortCut; ///卡务储值查询快捷键
        public ShortCutUtil huizhifuShortCut; ///卡务会员支付快捷键





        #endregion


        #region 构造方法


        public ShortCutList()
        {
            // This must run first: each GetShortCutUtil call below searches userShortCutlist, and
            // would fail on a null list.
            userShortCutlist = ConvertUserShortCutToShortCutUtil(GetUserShortCutList());

            qiehuanshouyinShortCut = this.GetShortCutUtil("qiehuanshouyin");
            suopingShortCut = this.GetShortCutUtil("suoping");
            jiaobanShortCut = this.GetShortCutUtil("jiaoban");
            qiehuandaodingdanShortCut = this.GetShortCutUtil("qiehuandaodingdan");
            qiehuanzhizhangdanShortCut = this.GetShortCutUtil("qiehuanzhizhangdan");
            qiehuanzhishezhiShortCut = this.GetShortCutUtil("qiehuanzhishezhi");
            qiehuanzhibaobiaoShortCut = this.GetShortCutUtil("qiehuanzhibaobiao");
            qiehuanzhiguqingShortCut = this.GetShortCutUtil("qiehuanzhiguqing");
            qingkongShortCut = this.GetShortCutUtil("qingkong");
            guadanqudanShortCut = this.GetShortCutUtil("guadanqudan");
            maluruShortCut = this.GetShortCutUtil("maluru");
            jiezhangShortCut = this.GetShortCutUtil("jiezhang");
            tuihuoShortCut = this.GetShortCutUtil("tuihuo");
            kaiqianxiangShortCut = this.GetShortCutUtil("kaiqianxiang");
            shujugengxinShortCut = this.GetShortCutUtil("shujugengxin");
            zhengdanbeizhuShortCut = this.GetShortCutUtil("zhengdanbeizhu");
            caipinshanchuShortCut = this.GetShortCutUtil("caipinshanchu");
            caipinzengsongShortCut = this.GetShortCutUtil("caipinzengsong");
            huiyuantuikaShortCut = this.GetShortCutUtil("huiyuantuika");
            diancanshuliangjiaShortCut = this.GetShortCutUtil("diancanshuliangjia");
            diancanshuliangjianShortCut = this.GetShortCutUtil("diancanshuliangjian");
            luruxiugaishuliangShortCut = this.GetShortCutUtil("luruxiugaishuliang");
            gaijiaShortCut = this.GetShortCutUtil("gaijia");
            danpinzhekouShortCut = this.GetShortCutUtil("danpinzhekou");
            zhengdanyouhuiShortCut = this.GetShortCutUtil("zhengdanyouhui");
            zhengdanzhekouShortCut = this.GetShortCutUtil("zhengdanzhekou");
            xianjinzhifuShortCut = this.GetShortCutUtil("xianjinzhifu");
            chuzhizhifuShortCut = this.GetShortCutUtil("chuzhizhifu");
            zhifubaoShortCut = this.GetShortCutUtil("zhifubao");
            weixinzhifuShortCut = this.GetShortCutUtil("weixinzhifu");

            qiehuandaokawuShortCut = this.GetShortCutUtil("qiehuandaokawu");
            kawuxinzenghuiyuanShortCut = this.GetShortCutUtil("kawuxinzenghuiyuan");
            kawuhuiyuantingyongShortCut = this.GetShortCutUtil("kawuhuiyuantingyong");
            kawujifentiaozhengShortCut = this.GetShortCutUtil("kawujifentiaozheng");
            kawuchuzhichaxunShortCut = this.GetShortCutUtil("kawuchuzhichaxun");
            huizhifuShortCut = this.GetShortCutUtil("huizhifu");

        }

        #endregion

        #region 方法
        /// <summary>
        /// Finds a stored row by its cutName, not by name. The whole table is loaded with ToList
        /// before filtering, so the match is done in memory. Returns null when nothing matches or
        /// when the query throws.
        /// </summary>
        private UserShortCut GetUserShortCutBycutName(string cutName)
        {
            UserShortCut userShortCut;
            System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(ConfigurationEntity.UserProfile.isrealCS);
            BasicInfor basicInfor = new BasicInfor(conn);
            // A connection handed back already open is used as is; otherwise it is opened here,
            // and in both cases it is closed in the finally block.
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                basicInfor.Connection.Open();
            }
            try
            {
                userShortCut = basicInfor.UserShortCut.ToList().Where(oo => oo.cutName == cutName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                userShortCut = null;
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                conn.Dispose();
            }
            return userShortCut;
        }

        /// <summary>
        /// Reads every UserShortCut row. Unlike the other database methods it passes 0 to
        /// GetConnectionNew instead of the profile's isrealCS value. Any exception is swallowed, so
        /// the caller gets an empty list rather than an error.
        /// </summary>
        private static List<UserShortCut> GetUserShortCutList()
        {
            List<UserShortCut> shortcutlist = new List<UserShortCut>();
            System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0);
            BasicInfor basicInfor = new BasicInfor(conn);
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                basicInfor.Connection.Open();
            }
            try
            {
                shortcutlist = basicInfor.UserShortCut.Select(oo => oo).ToList<UserShortCut>();
            }
            catch (Exception ex)
            {

            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                conn.Dispose();
            }

            return shortcutlist;
        }

        /// <summary>
        /// Inserts or updates the row whose name matches shortcut.name. Returns true when the row
        /// was written or already held the same key text, and false on a key clash with another
        /// name or on any exception. The in-memory userShortCutlist is not updated here.
        /// </summary>
        public bool SaveUserShortCut(UserShortCut shortcut)
        {
            bool result = false;
            System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(ConfigurationEntity.UserProfile.isrealCS);
            BasicInfor basicInfor = new BasicInfor(conn);
            if (basicInfor.Connection.State == System.Data.ConnectionState.Closed)
            {
                basicInfor.Connection.Open();
            }

            try
            {
                // If a row under another name already holds this key text, the method saves
                // nothing and reports failure.
                if (basicInfor.UserShortCut.Where(oo => oo.keyString == shortcut.keyString && oo.name != shortcut.name).Count() > 0)
                {
                    // Returning inside try still runs the finally block, so the connection is
                    // closed on this path too.
                    return false;
                }
                // The lookup is by name, so each function keeps a single row and a second save for
                // the same name updates it rather than adding a duplicate.
                var s = basicInfor.UserShortCut.ToList().Where(oo => oo.name == shortcut.name).FirstOrDefault();
                if (s == null)
                {
                    basicInfor.UserShortCut.InsertOnSubmit(shortcut);
                }
                else
                {
                    if (s.keyString.Equals(shortcut.keyString))
                    {
                        // Nothing changed, so the method reports success without calling
                        // SubmitChanges.
                        return true;
                    }
                    if (shortcut != null)
                    {
                        shortcut.id = System.Guid.NewGuid().ToString();
                    }
                    // The new values are copied onto the row the context already tracks, so
                    // SubmitChanges writes them as an update to that row.
                    s.isBaseKey = shortcut.isBaseKey;
                    s.baseKey = shortcut.baseKey;
                    s.keyValue = shortcut.keyValue;
                    s.keyCode = shortcut.keyCode;
                    s.keyString = shortcut.keyString;
                    s.cutName = shortcut.cutName;
                    s.createat = shortcut.createat;
                    s.name = shortcut.name;
                }
                basicInfor.SubmitChanges();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
            }
            finally
            {
                basicInfor.Connection.Close();
                basicInfor.Dispose();
                conn.Dispose();
            }
            return result;
        }



        /// <summary>
        /// Reads the keyboard state table and checks the Caps Lock entry, Windows virtual key 0x14,
        /// which is index 20.
        /// </summary>
        public static bool CapsLockStatus
        {

            get
            {

                byte[] k = new byte[256];

                GetKeyboardState(k);

                return k[20] == 1;

            }

        }

        [DllImport("user32.dll")]

        public static extern int GetKeyboardState(byte[] pbKeyState);


        /// <summary>
        /// Turns key text into a key code. A single character gives its character code, so "a"
        /// gives 97 and "A" gives 65. "+" and "-" are mapped to the numeric keypad add and subtract
        /// virtual keys. "F1" to "F12", in any case, give the Windows virtual keys 0x70 to 0x7B, so
        /// "f10" gives 0x79. Any other text, including an empty string, gives 0.
        /// </summary>
        public int GetKeyValueByStr(string str)
        {
            int result = 0;

            if (str.Length == 1)
            {
                char ch = System.Convert.ToChar(str);
                // The implicit char to int conversion stores the UTF-16 code of the character.
                result = ch ;
                if (str == "+")
                {
                    result = 0x6b;
                }
                if (str == "-")
                {
                    result = 0x6d;
                }
            }
            else
            {
                switch (str.ToUpper())
                {
                    case "F1": result = 0x70; break;
                    case "F2": result = 0x71; break;
                    case "F3": result = 0x72; break;
                    case "F4": result = 0x73; break;
                    case "F5": result = 0x74; break;
                    case "F6": result = 0x75; break;
                    case "F7": result = 0x76; break;
                    case "F8": result = 0x77; break;
                    case "F9": result = 0x78; break;
                    case "F10": result = 0x79; break;
                    case "F11": result = 0x7a; break;
                    case "F12": result = 0x7b; break;
                }
            }
            return result;

        }

        /// <summary>
        /// Copies each stored row into a ShortCutUtil in table order; the Name set here is what
        /// GetShortCutUtil and CheckShortCut match on.
        /// </summary>
        private List<ShortCutUtil> ConvertUserShortCutToShortCutUtil(List<UserShortCut> list)
        {
            List<ShortCutUtil> shortcutUtillist = new List<ShortCutUtil>();
            ShortCutUtil sc;
            foreach (UserShortCut u in list)
            {
                sc = new ShortCutUtil();
                sc.Id = Convert.ToInt16(u.id);
                sc.Name = u.name;
                sc.CutName = u.cutName;
                // isBaseKey is compared with true, so a null value counts as false.
                sc.IsBaseKey = u.isBaseKey == true ? true : false;
                sc.KeyValue = u.keyValue.Value;
                sc.KeyString = u.keyString;
                if (sc.IsBaseKey)
                {
                    // BaseKey is parsed only for combination keys and keeps its default otherwise.
                    sc.BaseKey = sc.GetBaseKey(u.baseKey);
                }
                try
                {
                    // A createat value that cannot be converted is ignored, leaving Create_at at
                    // its default instead of stopping the whole load.
                    sc.Create_at = Convert.ToDateTime(u.createat);
                }
                catch (Exception)
                { }
                shortcutUtillist.Add(sc);
            }

            return shortcutUtillist;
        }

        /// <summary>
        /// Returns the first cached entry with this Name, or null; the constructor uses it to fill
        /// the named fields.
        /// </summary>
        private ShortCutUtil GetShortCutUtil(string name)
        {
            return this.userShortCutlist.Where(u => u.Name == name).FirstOrDefault();
        }

        /// <summary>
        /// Same search as GetShortCutUtil, for callers outside the class; it only sees the data
        /// loaded when the object was constructed.
        /// </summary>
        public ShortCutUtil GetShortCutUtilByName(string name)
        {
            return this.userShortCutlist.Where(u => u.Name == name).FirstOrDefault();
        }


        /// <summary>
        /// Returns true when another cached shortcut already uses keytext within the group that the
        /// id falls into. An id outside the listed ranges, for example 50, leaves result at 0, so
        /// no conflict is reported.
        /// </summary>
        public bool CheckShortCut(string name, int id, string keytext)
        {
            int result = 0;
            // Ids up to 8, and id 101, clash with a shortcut of any other name that has the same
            // key text.
            if (id <= 8 || id == 101)
            {
                result = this.userShortCutlist.Where(u => u.Name != name && u.KeyString == keytext).Count();
            }
            else if (id <= 24)
            {
                // Ids 9 to 24 clash only with entries whose Id is 24 or lower. For example, id 12
                // with "F5" clashes with an entry with Id 20 and "F5", but not with one with Id
                // 27.
                result = this.userShortCutlist.Where(u => (u.Name != name && u.KeyString == keytext && u.Id <= 24) || id == 101).Count();
            }
            else if (id <= 31)
            {
                // Ids 25 to 31 clash with entries with Id 8 or lower or Id 25 to 31. For example,
                // id 27 with "F5" clashes with an entry with Id 3, but not with one with Id 12.
                result = this.userShortCutlist.Where(u => u.Name != name && u.KeyString == keytext && (!((u.Id <= 24 || u.Id > 31) && (u.Id > 8)) || id == 101)).Count();
            }

            else if (id >= 201 && id <= 209)
            {
                // Ids 201 to 209 clash with entries with Id 8 or lower or Id 201 to 209, so these
                // keys may reuse key text held in the 9 to 31 range.
                result = this.userShortCutlist.Where(u => u.Name != name && u.KeyString == keytext && (!((u.Id < 201 || u.Id > 209) && (u.Id > 8)) || id == 101)).Count();
            }
            return result > 0 ? true : false;
        }
        #endregion
    }
}
