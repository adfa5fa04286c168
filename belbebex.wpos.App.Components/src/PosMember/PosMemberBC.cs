/*
 * Reads and writes member data for the POS: member and points-goods lookups, member and grade
 * inserts, VIP trade history rows, and stored-value totals on a cashier shift. Every local
 * database method opens its own connection through ReadAllOpt.GetConnectionNew and wraps it in a
 * BasicInfor context. Each then runs one query or one submit and closes and disposes the context
 * and connection in a finally block, so no context is held between calls. Grade and member-by-text
 * lookups instead call PosApi and map the JSON reply with Newtonsoft JObject, directly or through
 * DowloadBaseDate helpers. Two grade reads use the in-memory CurrReadAllOpt.PosMemberGrades
 * collection rather than the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DbLinq.Data.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.DAL.CSPos;
using static belbebex.wpos.App.Components.PosTrade.CurrUserLogin;
using belbebex.wpos.App.Components.PosWeb;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.POS.PosMember.Controller.Until;
namespace belbebex.wpos.App.Components.PosMember
{
    using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;

    public class PosMemberBC
    {
        #region 查找会员

        /// <summary>
        /// Returns every member whose isdeleted flag is false. ToList runs inside the try, so all
        /// rows are read before the finally block closes the connection.
        /// </summary>
        public List<PosMember> GetPosMembers()
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                // The state check guards the Open call, because opening an ADO.NET connection that
                // is already open throws.
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    var qy = from oo in rectionCRM.PosMember where oo.isdeleted == false select oo;
                    return qy.ToList();
                }
                finally
                {
                    // Cleanup runs in this order whether the query succeeds or throws: close the
                    // connection, dispose the context, then dispose the connection the using block
                    // also owns.
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }

        }

        /// <summary>
        /// 查找会员
        /// </summary>
        /// <param name="num">不为null,则按会员卡号或手机号模糊匹配，不传则按是否删除查找，删除的不返回</param>
        /// <returns></returns>
        public List<PosMember> GetPosMembers(string num)
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    // A non-null num is a substring match on vipcode or phone1, skipping deleted
                    // members. For example, "138" matches phone1 "13812345678". An empty string
                    // matches every member whose vipcode or phone1 is non-null. The null checks
                    // keep Contains from being called on a null column.
                    if (num != null)
                    {
                        var qy = from oo in rectionCRM.PosMember where oo.isdeleted == false && ((oo.vipcode != null && oo.vipcode.Contains(num)) || (oo.phone1 != null && oo.phone1.Contains(num))) select oo;
                        return qy.ToList();
                    }
                    // For null input this delegates to the parameterless overload, which opens a
                    // second connection of its own. The connection opened here is still closed by
                    // this method's finally block.
                    return GetPosMembers();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }
        }
        /// <summary>
        /// 按会员等级查找会员
        /// </summary>
        /// <param name="gradeId"></param>
        /// <returns></returns>
        public List<PosMember> GetPosMembersByGrade(int gradeId)
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try{
                    // Unlike the other member lookups, this query does not filter on isdeleted, so
                    // deleted members of the grade are returned too.
                    var qy = from oo in rectionCRM.PosMember where oo.gradeid == gradeId select oo;
                    return qy.ToList();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Fetches one grade from the remote service by id. It returns null unless the reply's
        /// "success" field is the string "0" and "object" is present and non-empty.
        /// </summary>
        public PosMemberGrade GetPosMemberGrade(int gradeid)
        {
            PosMemberGrade posMemberGrade = new PosMemberGrade();
            string result= PosApi.checkVipType(gradeid);
            JObject res= PosApi.JsonToJobject(result);
            // Success here means "success" equals "0", while the other PosApi calls in this class
            // check that "result" equals "SUCCESS".
            if ("0".Equals((string)res["success"]))
            { 
                // An "object" whose text is empty is treated the same as a missing one.
                JObject obj= (res["object"] !=null && res["object"].ToString()!="")?(JObject)res["object"]:null;
                if (obj != null)
                {
                    // Optional numeric fields follow one pattern: a missing or empty value becomes
                    // 0. For example, "discountRate": "" gives discountrate 0.
                    posMemberGrade.id = (obj["id"] != null && obj["id"].ToString() != "") ? Convert.ToInt32(obj["id"].ToString()) : 0;
                    posMemberGrade.gradename = obj["typeName"].ToString();
                    posMemberGrade.preferentialpolicy = (obj["preferentialPolicy"] != null && obj["preferentialPolicy"].ToString() != "") ? (int)obj["preferentialPolicy"] : 0;
                    // pointsFactor is read twice: here as a decimal into scorerate, and again
                    // below as an int into pointsfactor.
                    posMemberGrade.scorerate = (obj["pointsFactor"] != null && obj["pointsFactor"].ToString() != "") ? System.Convert.ToDecimal(obj["pointsFactor"].ToString()) : 0;
                    posMemberGrade.tosavepoints = (obj["toSavePoints"] != null && obj["toSavePoints"].ToString() != "") ? (int)obj["toSavePoints"] : 0;
                    posMemberGrade.ispackagedisc = (obj["isPackageDisc"] != null && obj["isPackageDisc"].ToString() != "") ? (int)obj["isPackageDisc"] : 0;
                    posMemberGrade.ispromotiondisc = (obj["isPromotionDisc"] != null && obj["isPromotionDisc"].ToString() != "") ? (int)obj["isPromotionDisc"] : 0;
                    posMemberGrade.discountrate = ((obj["discountRate"] != null && obj["discountRate"].ToString() != "") ? (int)obj["discountRate"] : 0);
                    // A missing or empty createAt or lastUpdateAt falls back to
                    // CurrentDateTime.Now rather than a fixed date.
                    posMemberGrade.createat = (obj["createAt"] != null && obj["createAt"].ToString() != "") ? System.Convert.ToDateTime(obj["createAt"].ToString()) : CurrentDateTime.Now;
                    posMemberGrade.lastupdateat = (obj["lastUpdateAt"] != null && obj["lastUpdateAt"].ToString() != "") ? System.Convert.ToDateTime(obj["lastUpdateAt"].ToString()) : CurrentDateTime.Now;
                    posMemberGrade.createby = obj["createBy"].ToString();
                    posMemberGrade.lastupdateby = obj["lastUpdateBy"].ToString();
                    // isdeleted is true only when the field's text equals "true" exactly, since
                    // the comparison is case-sensitive.
                    posMemberGrade.isdeleted = (obj["isDeleted"].ToString().Equals("true") ? 1 : 0) == 1;
                    posMemberGrade.usevipprice = (obj["memPriceUsed"] != null && obj["memPriceUsed"].ToString() != "") ? (int)obj["memPriceUsed"] : 0;
                    posMemberGrade.isonlinedefault = obj["isOnlineDefault"].ToString().Equals("true") ? 1 == 1 : false;
                    posMemberGrade.pointsfactor = (obj["pointsFactor"] != null && obj["pointsFactor"].ToString()!="") ? (int)obj["pointsFactor"] : 0;
                    posMemberGrade.scoreusage = (obj["scoreUsage"] != null && obj["scoreUsage"].ToString()!="") ? (int)obj["scoreUsage"] : 0;
                    // memo carries the remote "deposit" value as text, defaulting to "0" when that
                    // value is absent or empty.
                    posMemberGrade.memo = obj["deposit"]!=null&&obj["deposit"].ToString() !="" ? obj["deposit"].ToString():"0";
                }
                else
                {
                    posMemberGrade = null;
                }
            }
            else { posMemberGrade = null; }
            
            return posMemberGrade;
        }

        /// <summary>
        /// 按等级编号查找会员等级
        /// </summary>
        /// <param name="toString"></param>
        /// <returns></returns>
        public PosMemberGrade GetPosMemberGrade(string toString)
        {
            // Text that cannot be parsed as an int returns null straight away, so the -999
            // starting value is never used in a search.
            int id = -999;
            try
            {
                id = Convert.ToInt32(toString);
            }
            catch (Exception e)
            {
                return null;
            }
            // Searches the cached grade list, not the database or the remote service. For example,
            // "3" returns the grade with id 3 if it is cached, and "abc" returns null.
            var qy = from oo in CurrReadAllOpt.PosMemberGrades where oo.id == id select oo;
            // Returns the first grade with a matching id, or null when none is cached.
            if (qy.ToList().Count > 0)
            {
                return qy.ToList()[0];
            }
            else
            {
                return null;
            }
           
        }
        #endregion

        #region 新增会员

        /// <summary>
        /// The member is saved in a fresh context. An exception from SubmitChanges still reaches
        /// the caller, after the finally block has cleaned up.
        /// </summary>
        public void InsertMember(PosMember posMember)
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try{

                    rectionCRM.PosMember.InsertOnSubmit(posMember);
                    rectionCRM.SubmitChanges();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }

            }
        }

        #endregion

        #region 新增会员等级
        /// <summary>
        /// Follows the same single-submit pattern as InsertMember, for a grade row.
        /// </summary>
        public void InsertMemberGrade(PosMemberGrade posMemberGrade)
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    rectionCRM.PosMemberGrade.InsertOnSubmit(posMemberGrade);
                    rectionCRM.SubmitChanges();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }

            }
        }
        #endregion

        /// <summary>
        /// Loads all grades from the remote service. The result is never null: it is empty when
        /// "result" is not "SUCCESS". If parsing fails partway, the list keeps the grades added
        /// before the failing item.
        /// </summary>
        public List<PosMemberGrade> GetPosMemberGrades()
        {
            List<PosMemberGrade> posMemberGradeList = new List<PosMemberGrade>();
            string result = PosApi.QueryVipTypeList();
            JObject res = PosApi.JsonToJobject(result);
            if ("SUCCESS".Equals((string)res["result"]))
            {
                try
                {
                    JArray data = (JArray)res["data"];
                    posMemberGradeList.Clear();
                    for (int i = 0; i < data.Count; i++)
                    {
                        JObject item = (JObject)data[i];
                        // Each array element is mapped to a PosMemberGrade by
                        // DowloadBaseDate.JsonToType.
                        PosMemberGrade grade = DowloadBaseDate.JsonToType(item);
                        posMemberGradeList.Add(grade);
                    }
                }
                catch (System.Exception ex)
                {
                    // Parse or cast errors are logged and not rethrown, so callers only see a
                    // shorter or empty list.
                    WXLog.Error("会员等级获取失败", ex);
                }
            }
            return posMemberGradeList;
        }

        public List<PosMemberGrade> GetPosMemberGradesfromLocal()
        {
            // Reads the cached grades sorted ascending by gradecode.
            var qy = from oo in CurrReadAllOpt.PosMemberGrades orderby oo.gradecode select oo;
            return qy.ToList();
        }

        public void Save()
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try{

                    // Submits on a context created just above in this same method.
                    rectionCRM.SubmitChanges();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists non-deleted points-redemption goods, sorted by points ascending, so the cheapest
        /// item comes first.
        /// </summary>
        public List<VipPointsGoods> GetVipPointsGoodses()
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    var qy = from oo in rectionCRM.VipPointsGoods where oo.isdeleted == false orderby oo.points select oo;
                    return qy.ToList();
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }
        }

        /// <summary>
        /// Always returns a non-null PosMemberUtil. When the call fails or no member is found, its
        /// posMember, posMemberGrade and posMemberLable fields are left unset.
        /// </summary>
        public PosMemberUtil GetPosMembersbyText(string text)
        {
            PosMemberUtil util = new PosMemberUtil();
            String result = PosApi.FindVipByCondition(text);
            JObject data = PosApi.JsonToJobject(result);
            if ("SUCCESS".Equals((string)data["result"]))
            {
                // A missing or empty "data" value counts as no match. Only the first record of the
                // array is used, even when several members match the text.
                JArray arr = (data["data"]!=null && data["data"].ToString()!="")?(JArray)data["data"]:null;
                if (arr != null && arr.Count > 0)
                {
                    // The same first record feeds both the member mapping and the grade mapping,
                    // so the reply must carry grade fields alongside the member fields.
                    util.posMember = DowloadBaseDate.JsonToPosMember((JObject)arr[0]);
                    util.posMemberGrade = DowloadBaseDate.JsonToMemberType((JObject)arr[0]);
                    JObject item = (JObject)arr[0];
                    // The comma-separated labelName is rejoined with "、". For example, "A,B,C"
                    // becomes "A、B、C". An empty labelName splits into one empty item and gives an
                    // empty label.
                    string[] strArray = item["labelName"].ToString().Split(',');
                    string label="";
                    foreach (string item1 in strArray)
                    {
                        if (string.IsNullOrEmpty(label))
                        {
                            label = item1;
                        }
                        else
                        {
                            label = label + "、"+item1;
                        }
                    }
                    util.posMemberLable = label;
                    if (util != null)
                        return util;
                    else
                    {
                        return util;
                    }
                }
                else
                {
                    return util;
                }
            }

            else
            {
                return util;
            }
        }


        /// <summary>
        /// 插入vip交易信息
        /// </summary>
        /// <param name="viptrade"></param>
        /// <returns></returns>
        public bool InsertVipTrade(VipTradeHistory viptrade)
        {
            // The result becomes true only after SubmitChanges completes. A failed submit throws
            // through the finally block instead of returning false.
            bool retValue = false;
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    rectionCRM.VipTradeHistory.InsertOnSubmit(viptrade);
                    rectionCRM.SubmitChanges();
                    retValue = true;
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }

            }
            return retValue;
        }

        /// <summary>
        /// 累计储值余额
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool AddChuzhiTotal(string sEmpCode, DateTime loginat, decimal num = 0, decimal refundAmount = 0, decimal actualRefundAmount = 0)
        {
            using (var connection = ReadAllOpt.GetConnectionNew())
            {
                var rectionCRM = new BasicInfor(connection);
                if (rectionCRM.Connection.State == System.Data.ConnectionState.Closed) rectionCRM.Connection.Open();
                try
                {
                    bool isOk = false;
                    // Finds the shift row by employee code and exact login time. The cast to
                    // DateTime? matches the nullable loginat column.
                    var qy = from cw in rectionCRM.PosCashierWork
                             where cw.empcode == sEmpCode && cw.loginat == (DateTime?)loginat
                             select cw;
                    // Only the first matching shift is updated if several share the same code and
                    // login time.
                    PosCashierWork cashierWork = qy.ToList().FirstOrDefault();
                    // With no matching shift, nothing is written and the method returns false.
                    if (cashierWork != null)
                    {
                        //储值余额
                        cashierWork.chuzhitotal = (cashierWork.chuzhitotal ?? 0) + num;
                        //退卡金额
                        cashierWork.refundAmount = (cashierWork.refundAmount ?? 0) + refundAmount;
                        //实际退款
                        cashierWork.realityRefundAmount = (cashierWork.realityRefundAmount ?? 0) + actualRefundAmount;
                        // One SubmitChanges writes all three totals together.
                        rectionCRM.SubmitChanges();
                        isOk = true;
                    }
                    return isOk;
                }
                finally
                {
                    rectionCRM.Connection.Close();
                    rectionCRM.Dispose();
                    connection.Dispose();
                }
            }
        }
    }
}
