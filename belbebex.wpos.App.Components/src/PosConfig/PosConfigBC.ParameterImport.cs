/*
 * Restores POS parameter settings from a JSON object whose arrays mirror local tables and device
 * settings. Inside one database transaction it empties the print plan, plan-goods, print tag and
 * config tables, then rebuilds them row by row from the matching arrays. Option rows are matched
 * by name and updated or inserted rather than cleared. For the printconfig.pos package it may also
 * download a logo image. After the commit it copies device entries into the shared
 * ServiceLocator.MachineSetting object and saves them, returning true only when every step
 * finished without an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.Locator;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.SystemSetting;
using System.IO;
namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        /// <summary>
        /// 保存Jdata里的内容到数据库
        /// </summary>
        /// <param name="Jdata"></param>
        /// <returns>成功返回true,否则返回false</returns>
        public bool setAllParameterConfig(JObject Jdata)
        {
            // Stays false unless the end of the try block is reached; every exception path leaves
            // it false.
            bool result = false;
            System.Data.IDbConnection conn = belbebex.wpos.App.Components.PosTrade.ReadAllOpt.GetConnectionNew(0);
            BasicInfor db = new BasicInfor(conn);
            // BeginTransaction below needs an open connection, so the connection is opened here
            // only when it is closed.
            if (db.Connection.State == System.Data.ConnectionState.Closed)
            {
                db.Connection.Open();
            }   
            try
            {
                // All deletes and inserts up to the Commit call run in this transaction, including
                // each per-row SubmitChanges.
                db.Transaction = db.Connection.BeginTransaction();
                #region 先删除相关表的数据
                // Print plans, plan-goods links, tag configs and config packages are wiped
                // completely and rebuilt from the input; PosOpt is not cleared here and is merged
                // by name further down.
                db.PosPrintPlan.DeleteAllOnSubmit(db.PosPrintPlan);
                db.PosPrintPlanGoodr.DeleteAllOnSubmit(db.PosPrintPlanGoodr);
                db.PosPrintTagConfig.DeleteAllOnSubmit(db.PosPrintTagConfig);
                db.PosConfig.DeleteAllOnSubmit(db.PosConfig);
                // Flushes the deletes before any insert is queued, so the rebuilt rows go in after
                // the old ones are gone.
                db.SubmitChanges();
                #endregion
                // An absent key gives an empty array and the loop is skipped; a value that is
                // present but not an array makes the cast throw, and the whole import returns
                // false.
                JArray PosPrintPlan = Jdata["posprintplan"] == null ? new JArray() : (JArray)Jdata["posprintplan"];
                foreach (JToken temp in PosPrintPlan)
                {
                    // Indexing a missing local_id yields null, so ToString throws here before the
                    // defaulting checks below; the outer catch then logs it and the method returns
                    // false.
                    var localid1 = (temp["local_id"]).ToString();
                    var x = db.PosPrintPlan.Where(p => p.localid == localid1).ToList();
                    PosPrintPlan row = new PosPrintPlan();
                    row.localid = temp["local_id"] == null ? "" : (temp["local_id"]).ToString();
                    row.planname = temp["plan_name"] == null ? "" : (temp["plan_name"]).ToString();
                    // Numeric fields follow one rule: a missing or empty value becomes 0, "3"
                    // becomes 3, and a non-numeric string such as "abc" makes Convert.ToInt32
                    // throw, failing the whole import.
                    row.plantype = temp["plan_type"] != null && (temp["plan_type"]).ToString() != "" ? Convert.ToInt32((temp["plan_type"]).ToString()) : 0;
                    row.printid = temp["print_id"] != null && (temp["print_id"]).ToString() != "" ? Convert.ToInt32((temp["print_id"]).ToString()) : 0;
                    row.papertype = temp["papertype"] != null && (temp["papertype"]).ToString() != "" ? Convert.ToInt32((temp["papertype"]).ToString()) : 0;
                    row.printtype = temp["print_type"] != null && (temp["print_type"]).ToString() != "" ? Convert.ToInt32((temp["print_type"]).ToString()) : 0;
                    row.bottomblank = temp["bottom_blank"] != null && (temp["bottom_blank"]).ToString() != "" ? Convert.ToInt32((temp["bottom_blank"]).ToString()) : 0;
                    row.leftmargin = temp["left_margin"] != null && (temp["left_margin"]).ToString() != "" ? Convert.ToInt32((temp["left_margin"]).ToString()) : 0;
                    row.posprintid = temp["pos_print_id"] == null ? "" : (temp["pos_print_id"]).ToString();
                    // Convert.ToBoolean takes "true" or "false" in any letter case; a value such
                    // as "1" throws, while a missing or empty value gives false.
                    row.iscancle = temp["is_cancle"] != null && (temp["is_cancle"]).ToString() != "" ? Convert.ToBoolean((temp["is_cancle"]).ToString()) : false;
                    row.IsPrintOtherOrder = temp["IsPrintOtherOrder"] != null && (temp["IsPrintOtherOrder"]).ToString() != "" ? Convert.ToInt32((temp["IsPrintOtherOrder"]).ToString()) : 0;
                    row.printcount = temp["printcount"] != null && (temp["printcount"]).ToString() != "" ? Convert.ToInt32((temp["printcount"]).ToString()) : 0;
                    row.lableWidth = temp["lableWidth"] != null && (temp["lableWidth"]).ToString() != "" ? Convert.ToInt32((temp["lableWidth"]).ToString()) : 0;
                    row.lableHeight = temp["lableHeight"] != null && (temp["lableHeight"]).ToString() != "" ? Convert.ToInt32((temp["lableHeight"]).ToString()) : 0;
                    row.columnDiatance = temp["columnDiatance"] != null && (temp["columnDiatance"]).ToString() != "" ? Convert.ToInt32((temp["columnDiatance"]).ToString()) : 0;
                    row.columnCount = temp["columnCount"] != null && (temp["columnCount"]).ToString() != "" ? Convert.ToInt32((temp["columnCount"]).ToString()) : 0;
                    db.PosPrintPlan.InsertOnSubmit(row);
                    // Submitting after each insert writes the row at once within the open
                    // transaction, before the next record is read.
                    db.SubmitChanges();
                }
                // Plan-goods records follow the same missing-to-default rules as the plans;
                // new_plan_id and printNUM are kept as strings, with "" when absent.
                JArray PosPrintPlanGoodr = Jdata["posprintplangoods"] == null ? new JArray() : (JArray)Jdata["posprintplangoods"];
                foreach (JToken temp in PosPrintPlanGoodr)
                {
                    var localid1 = (temp["local_id"]).ToString();
                    var x = db.PosPrintPlanGoodr.Where(p => p.localid == localid1).ToList();
                    PosPrintPlanGoodr row = new PosPrintPlanGoodr();
                    row.localid = temp["local_id"] == null ? "" : (temp["local_id"]).ToString();
                    row.planid = temp["plan_id"] != null && (temp["plan_id"]).ToString() != "" ? Convert.ToInt32((temp["plan_id"]).ToString()) : 0;
                    row.chooseid = temp["choose_id"] != null && (temp["choose_id"]).ToString() != "" ? Convert.ToInt32((temp["choose_id"]).ToString()) : 0;
                    row.idtype = temp["id_type"] != null && (temp["id_type"]).ToString() != "" ? Convert.ToInt32((temp["id_type"]).ToString()) : 0;
                    row.choosename = temp["choose_name"] == null ? "" : (temp["choose_name"]).ToString();
                    row.newplanid = temp["new_plan_id"] == null ? "" : (temp["new_plan_id"]).ToString();
                    // printNUM is stored as text, so unlike the numeric fields above it is never
                    // converted and cannot throw on non-numeric input.
                    row.printNUM = temp["printNUM"] == null ? "" : (temp["printNUM"]).ToString();
                    db.PosPrintPlanGoodr.InsertOnSubmit(row);
                    db.SubmitChanges();
                }
                // Tag records read their key as "localid", not "local_id", so a record carrying
                // only "local_id" throws on the next line.
                JArray PosPrintTag = Jdata["posprinttag"] == null ? new JArray() : (JArray)Jdata["posprinttag"];
                foreach (JToken temp in PosPrintTag)
                {
                    var localid1 = (temp["localid"]).ToString();
                    var x = db.PosPrintTagConfig.Where(p => p.localid == localid1).ToList();
                    PosPrintTagConfig row = new PosPrintTagConfig();
                    // print_plan_id is copied as text; the tag row keeps it as a string even
                    // though the plans' own numeric fields are converted to integers.
                    row.printplanid = temp["print_plan_id"] == null ? "" : (temp["print_plan_id"]).ToString();
                    row.name = temp["name"] == null ? "" : (temp["name"]).ToString();
                    row.topDistance = temp["topDistance"] != null && (temp["topDistance"]).ToString() != "" ? Convert.ToInt32((temp["topDistance"]).ToString()) : 0;
                    row.leftDistance = temp["leftDistance"] != null && (temp["leftDistance"]).ToString() != "" ? Convert.ToInt32((temp["leftDistance"]).ToString()) : 0;
                    row.heightM = temp["heightM"] != null && (temp["heightM"]).ToString() != "" ? Convert.ToInt32((temp["heightM"]).ToString()) : 0;
                    row.widthM = temp["widthM"] != null && (temp["widthM"]).ToString() != "" ? Convert.ToInt32((temp["widthM"]).ToString()) : 0;
                    row.size = temp["size"] != null && (temp["size"]).ToString() != "" ? Convert.ToInt32((temp["size"]).ToString()) : 0;
                    row.isBold = temp["isBold"] != null && (temp["isBold"]).ToString() != "" ? Convert.ToBoolean((temp["isBold"]).ToString()) : false;
                    row.autoTxt = temp["autoTxt"] == null ? "" : (temp["autoTxt"]).ToString();
                    row.localid = temp["localid"] == null ? "" : (temp["localid"]).ToString();
                    row.barCode = temp["barCode"] == null ? "" : (temp["barCode"]).ToString();
                    row.isBargraph = temp["isBargraph"] != null && (temp["isBargraph"]).ToString() != "" ? Convert.ToBoolean((temp["isBargraph"]).ToString()) : false;
                    row.isdeleted = temp["isdeleted"] != null && (temp["isdeleted"]).ToString() != "" ? Convert.ToBoolean((temp["isdeleted"]).ToString()) : false;
                    db.PosPrintTagConfig.InsertOnSubmit(row);
                    db.SubmitChanges();
                }
                // Config packages are keyed by package_name, which must be present or the next
                // line throws.
                JArray PosConfig = Jdata["posconfig"] == null ? new JArray() : (JArray)Jdata["posconfig"];
                foreach (JToken temp in PosConfig)
                {
                    var package_name = (temp["package_name"]).ToString();
                    var x = db.PosConfig.Where(p => p.packagename == package_name).ToList();
                    DAL.CSPos.PosConfig row = new DAL.CSPos.PosConfig();
                    // id only checks for a missing key, so an empty string reaches Convert.ToInt32
                    // and throws, failing the import.
                    row.id = temp["id"] != null ? Convert.ToInt32((temp["id"]).ToString()) : 0;
                    row.packagename = temp["package_name"] == null ? "" : (temp["package_name"]).ToString();
                    // config is stored as the raw JSON text of the package; for printconfig.pos it
                    // is parsed again below.
                    row.config = temp["config"] == null ? "" : (temp["config"]).ToString();
                    row.isdeleted = temp["is_deleted"] != null && (temp["is_deleted"]).ToString() != "" ? Convert.ToBoolean((temp["is_deleted"]).ToString()) : false;
                    row.localid = temp["local_id"] == null ? "" : (temp["local_id"]).ToString();
                    db.PosConfig.InsertOnSubmit(row);
                    db.SubmitChanges();
                    // The name is trimmed and then compared case-sensitively, so " printconfig.pos
                    // " matches but "PrintConfig.pos" does not.
                    if (row.packagename.Trim().Equals("printconfig.pos"))
                    {//打印机配置文件存放
                        // Logo failures are caught here and only logged, so the import continues
                        // and the config row inserted above stays queued for commit.
                        try
                        {
                            JObject conJO = PosApi.JsonToJobject(row.config);
                            // A config without a DriverPrint array gives null here, and the loop
                            // below throws into the inner catch.
                            var conDrivingPrintJA = (JArray)conJO["DriverPrint"];
                            bool logoSaved = false;//是否已保存LOGO图片到文件
                            foreach (var temp1 in conDrivingPrintJA)
                            {
                                // A missing isPrintgLogo flag counts as false. Once one entry has
                                // saved or found the logo, logoSaved makes the remaining entries skip
                                // the download.
                                if (temp1["isPrintgLogo"] != null && (bool)temp1["isPrintgLogo"])
                                {//打印LOGO
                                    // The logo goes to one shared file, so after it has been saved
                                    // once the remaining entries that want it are skipped.
                                    if (logoSaved)
                                        continue;
                                    // Every entry uses the same fixed file name under the data
                                    // directory, so one download serves all printers.
                                    string fileFullName = SystemFilePath.DirData + "\\LOGO.jpg";
                                    // An existing file ends the whole loop, and the present image
                                    // is kept without downloading it again.
                                    if (File.Exists(fileFullName))
                                    {//存在时就退出
                                        logoSaved = true;
                                        break;
                                    }
                                    // The image address is fetched for the logged-in tenant; a
                                    // response without a data object makes the next lines throw
                                    // into the inner catch.
                                    string strResponse = PosApi.GetLogo(CurrUserLogin.PosTenantId);
                                    JObject jsonobject = PosApi.JsonToJobject(strResponse);
                                    JObject jsondata = (JObject)jsonobject["data"];
                                    JObject jsontenant = (JObject)jsondata["tenant"];
                                    // A response with no tenant object, or one with an empty
                                    // imgUrl, leaves logoSaved false and nothing is written.
                                    if (jsontenant != null)
                                    {
                                        string strLogoImgurl = (string)jsontenant["imgUrl"];
                                        if (!string.IsNullOrEmpty(strLogoImgurl))
                                        {//不为空则下载
                                            // logoSaved stays false when the download fails, so a
                                            // later DriverPrint entry with logo printing on will
                                            // try the download again.
                                            if (DownPic(strLogoImgurl, SystemFilePath.DirData))
                                            {
                                                logoSaved = true;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            WXLog.Error("参数备份logo下载问题：" + ex.ToString());
                        }
                    }
                }
                // Options are merged, not replaced: an option whose name already exists has only
                // its value overwritten, and an option with a new name is inserted with its type.
                JArray PosOpt = Jdata["posopt"] == null ? new JArray() : (JArray)Jdata["posopt"];
                foreach (JToken temp in PosOpt)
                {
                    // A record without OptName throws here, even though the insert branch below
                    // would default it to "".
                    var name = (temp["OptName"]).ToString();
                    List<PosOpt> x = db.PosOpt.Where(p => p.OptName == name).ToList();
                    if (x != null && x.Count > 0)
                    {
                        // Only the first row with this name is updated and Ftype is left as it
                        // was; a missing OptValue throws here, while the insert branch turns it
                        // into "".
                        x.FirstOrDefault().OptValue = (temp["OptValue"]).ToString();
                        db.SubmitChanges();
                    }
                    else
                    {
                        PosOpt row = new PosOpt();
                        row.OptValue = temp["OptValue"] == null ? "" : (temp["OptValue"]).ToString();
                        row.OptName = temp["OptName"] == null ? "" : (temp["OptName"]).ToString();
                        row.Ftype = temp["Ftype"] == null ? "" : (temp["Ftype"]).ToString();
                        db.PosOpt.InsertOnSubmit(row);
                        db.SubmitChanges();
                    }

                }
                db.SubmitChanges();
                // Once committed, the database changes stay even if applying the device settings
                // below fails, in which case the method still returns false.
                db.Transaction.Commit();
                SystemSettingBC systemSettingBC = new SystemSettingBC();
                // Device settings are applied only after the commit, so any failure in this part
                // happens after the database changes are already saved.
                JArray MachineSetting = Jdata["MachineSetting"] == null ? new JArray() : (JArray)Jdata["MachineSetting"];
                foreach (JToken temp in MachineSetting)
                {
                    string name = (temp["Name"]).ToString();
                    // Entries whose Name matches none of the cases are skipped without an error.
                    switch (name)
                    {
                        //小票机
                        case "SmallTicketPrinter":
                            // These assignments change the shared in-memory settings at once; each
                            // listed key must be present, or ToString on a missing value throws
                            // and stops the loop part way.
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Type = (temp["Type"]).ToString();
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Port = (temp["Port"]).ToString();
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Baudrate = (temp["Baudrate"]).ToString();
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.DataBit = (temp["DataBit"]).ToString();
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.OddEvenCheck = (temp["OddEvenCheck"]).ToString();
                            ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.StopBit = (temp["StopBit"]).ToString();
                            // The receipt printer also carries EndPrintShopList, which the other
                            // devices do not set.
                            ServiceLocator.MachineSetting.SmallTicketPrinter.EndPrintShopList = (temp["EndPrintShopList"]).ToString();
                            break;
                        //客显
                        case "GuestDisplayer":
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type = (temp["Type"]).ToString();
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port = (temp["Port"]).ToString();
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate = (temp["Baudrate"]).ToString();
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.DataBit = (temp["DataBit"]).ToString();
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck = (temp["OddEvenCheck"]).ToString();
                            ServiceLocator.MachineSetting.GuestDisplayer.Parameter.StopBit = (temp["StopBit"]).ToString();
                            break;
                        //钱箱
                        case "CashBox":
                            ServiceLocator.MachineSetting.CashBox.Parameter.Type = (temp["Type"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.Parameter.Port = (temp["Port"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.Parameter.Baudrate = (temp["Baudrate"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.Parameter.DataBit = (temp["DataBit"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.Parameter.OddEvenCheck = (temp["OddEvenCheck"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.Parameter.StopBit = (temp["StopBit"]).ToString();
                            // The cash box takes three fields beyond the serial parameters: Delay,
                            // OpenCommand and PortAddress, all kept as strings.
                            ServiceLocator.MachineSetting.CashBox.Delay = (temp["Delay"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.OpenCommand = (temp["OpenCommand"]).ToString();
                            ServiceLocator.MachineSetting.CashBox.PortAddress = (temp["PortAddress"]).ToString();
                            break;
                        //银行刷卡设备
                        case "CardReader":
                            ServiceLocator.MachineSetting.CardReader.Parameter.Type = (temp["Type"]).ToString();
                            ServiceLocator.MachineSetting.CardReader.Parameter.Port = (temp["Port"]).ToString();
                            ServiceLocator.MachineSetting.CardReader.Parameter.Baudrate = (temp["Baudrate"]).ToString();
                            ServiceLocator.MachineSetting.CardReader.Parameter.DataBit = (temp["DataBit"]).ToString();
                            ServiceLocator.MachineSetting.CardReader.Parameter.OddEvenCheck = (temp["OddEvenCheck"]).ToString();
                            ServiceLocator.MachineSetting.CardReader.Parameter.StopBit = (temp["StopBit"]).ToString();
                            break;
                    }
                }
                // The in-memory settings are saved only after every entry has been applied; if the
                // loop throws, the earlier changes stay in memory but are not saved.
                systemSettingBC.SaveMachineSettingConfig();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                // The full exception text is logged, and the caller sees only the false result.
                WXLog.Error("参数保存：" + ex.ToString());
            }
            finally
            {
                // Runs on both success and failure, closing and disposing the data context and
                // then the connection it was built on.
                db.Connection.Close();
                db.Dispose();
                conn.Dispose();
            }
            return result;
        }
    }
}
