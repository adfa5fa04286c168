/*
 * Exports this point of sale's printing and option settings, plus its peripheral hardware
 * settings, as one JSON document. The method reads five tables through a single connection and
 * transaction, then maps each row to a JSON object whose values are all strings. After that it
 * appends the in-memory device settings from ServiceLocator.MachineSetting. A failed database read
 * is fatal to the call. A failure while building the document is only logged, and whatever
 * sections were already added are still serialized and returned.
 */
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Collections.Generic;
using System.Linq;
using belbebex.wpos.App.Common.Locator;
using Newtonsoft.Json.Linq;

namespace belbebex.wpos.App.Components.PosConfig
{
    public partial class PosConfigBC
    {
        /// <summary>
        /// Returns the settings document as a string built by PosApi.ObjectToJson. The top-level
        /// keys are posprintplan, posprintplangoods, posprinttag, posconfig, posopt and
        /// MachineSetting, and each holds an array. A table section appears only when that table
        /// yielded at least one row, so a receiver sees a missing key rather than an empty array.
        /// </summary>
        public string getAllParameterConfig()
        {
            // The lists start empty. If the database read throws, the error is logged and passed on
            // to the caller, so no document is built from a partial read.
            List<DAL.CSPos.PosPrintPlan> posprintplancloudList = new List<PosPrintPlan>();
            List<DAL.CSPos.PosPrintPlanGoodr> posprintplanGoodsrCloudList = new List<PosPrintPlanGoodr>();
            List<DAL.CSPos.PosPrintTagConfig> posprintplantagfigcloudList = new List<PosPrintTagConfig>();
            List<DAL.CSPos.PosConfig> posconfigcloudList = new List<DAL.CSPos.PosConfig>();
            List<DAL.CSPos.PosOpt> posoptcloudList = new List<PosOpt>();
            // The connection is opened, read and released entirely inside this block, so the JSON
            // building below works only on the materialized lists and never touches the database.
            using (System.Data.IDbConnection con = ReadAllOpt.GetConnectionNew(0))
            {
                DAL.CSPos.BasicInfor cloud = new DAL.CSPos.BasicInfor(con);
                // The connection is opened only when it is closed, because the transaction on the
                // next step needs an open connection.
                if (cloud.Connection.State == System.Data.ConnectionState.Closed) cloud.Connection.Open();
                try
                {
                    // All five reads run inside one transaction on the same connection.
                    cloud.Transaction = cloud.Connection.BeginTransaction();

                    posprintplancloudList = (from p in cloud.PosPrintPlan select p).ToList<DAL.CSPos.PosPrintPlan>();
                    posprintplanGoodsrCloudList = (from p in cloud.PosPrintPlanGoodr select p).ToList<DAL.CSPos.PosPrintPlanGoodr>();
                    posprintplantagfigcloudList = (from p in cloud.PosPrintTagConfig select p).ToList<DAL.CSPos.PosPrintTagConfig>();
                    posconfigcloudList = (from p in cloud.PosConfig select p).ToList<DAL.CSPos.PosConfig>();
                    // Only options whose Ftype is "0" are exported. Of those, the options named
                    // AuthCard and Secretkey are left out, so neither appears in the posopt
                    // section whatever its value.
                    posoptcloudList = (from p in cloud.PosOpt where p.Ftype == "0" 
                                           && p.OptName != "AuthCard" 
                                           && p.OptName != "Secretkey" select p).ToList<DAL.CSPos.PosOpt>();
                    // Submitting and committing before the lists are used ends the transaction.
                    // The finally block then closes the connection and disposes the context
                    // whether the reads succeeded or threw.
                    cloud.SubmitChanges();
                    cloud.Transaction.Commit();
                }
                catch (Exception er)
                {
                    // The log entry carries the full exception text. The rethrow means the caller
                    // receives the exception instead of a document.
                    WXLog.Error("参数上传：" + er.ToString());
                    throw;
                }
                finally { cloud.Connection.Close(); cloud.Dispose(); con.Dispose(); }
            }

            // MainObj is filled section by section in the order below. If one step throws, the
            // sections already added stay in it and are still returned.
            JObject MainObj = new JObject();
            //POS=======>BELBEBEX
            try
            {
                //POSPRINTPLAN
                JArray posprintplanarr = new JArray();
                // Each print plan becomes one flat object. For example, a row with planname null
                // and printcount 2 yields "plan_name": "" and "printcount": "2", because values
                // are always strings, never JSON nulls or numbers.
                foreach (var printplan in posprintplancloudList)
                {
                    JObject printplanobj = new JObject();

                    // The key names are written out exactly as they appear here, mixing snake_case
                    // and camelCase. Changing the spelling of any key changes the document that
                    // receivers parse.
                    printplanobj.Add("local_id", printplan.localid == null ? "" : printplan.localid.ToString());
                    printplanobj.Add("plan_name", printplan.planname == null ? "" : printplan.planname.ToString());
                    printplanobj.Add("plan_type", printplan.plantype == null ? "" : printplan.plantype.ToString());
                    printplanobj.Add("print_id", printplan.printid == null ? "" : printplan.printid.ToString());
                    printplanobj.Add("paper_type", printplan.papertype == null ? "" : printplan.papertype.ToString());
                    printplanobj.Add("print_type", printplan.printtype == null ? "" : printplan.printtype.ToString());
                    printplanobj.Add("bottom_blank", printplan.bottomblank == null ? "" : printplan.bottomblank.ToString());
                    printplanobj.Add("left_margin", printplan.leftmargin == null ? "" : printplan.leftmargin.ToString());
                    printplanobj.Add("pos_print_id", printplan.posprintid == null ? "" : printplan.posprintid.ToString());
                    printplanobj.Add("is_cancle", printplan.iscancle == null ? "" : printplan.iscancle.ToString());
                    // IsPrintOtherOrder is the one print-plan field converted with ToString
                    // directly, with no null-to-empty substitution around it.
                    printplanobj.Add("IsPrintOtherOrder", printplan.IsPrintOtherOrder.ToString());
                    printplanobj.Add("printcount", printplan.printcount == null ? "" : printplan.printcount.ToString());

                    printplanobj.Add("lableWidth", printplan.lableWidth == null ? "" : printplan.lableWidth.ToString());
                    printplanobj.Add("lableHeight", printplan.lableHeight == null ? "" : printplan.lableHeight.ToString());
                    printplanobj.Add("columnDiatance", printplan.columnDiatance == null ? "" : printplan.columnDiatance.ToString());
                    printplanobj.Add("columnCount", printplan.columnCount == null ? "" : printplan.columnCount.ToString());


                    posprintplanarr.Add(printplanobj);
                }
                // An empty table leaves out the whole key rather than writing an empty array.
                if (posprintplanarr.Count > 0)
                {
                    MainObj.Add("posprintplan", posprintplanarr);
                }

                //POSPRINTPLANGOODS
                JArray posprintplangoodsarr = new JArray();
                // Print-plan goods rows are mapped the same way, with plan_id and new_plan_id
                // written as strings alongside the row's own local_id.
                foreach (var printplangoods in posprintplanGoodsrCloudList)
                {
                    JObject printplangoodsobj = new JObject();

                    printplangoodsobj.Add("local_id", printplangoods.localid == null ? "" : printplangoods.localid.ToString());
                    printplangoodsobj.Add("plan_id", printplangoods.planid == null ? "" : printplangoods.planid.ToString());
                    printplangoodsobj.Add("choose_id", printplangoods.chooseid == null ? "" : printplangoods.chooseid.ToString());
                    printplangoodsobj.Add("id_type", printplangoods.idtype == null ? "" : printplangoods.idtype.ToString());
                    printplangoodsobj.Add("choose_name", printplangoods.choosename == null ? "" : printplangoods.choosename.ToString());
                    printplangoodsobj.Add("new_plan_id", printplangoods.newplanid == null ? "" : printplangoods.newplanid.ToString());
                    printplangoodsobj.Add("printNUM", printplangoods.printNUM == null ? "" : printplangoods.printNUM.ToString());


                    posprintplangoodsarr.Add(printplangoodsobj);
                }
                if (posprintplangoodsarr.Count > 0)
                {
                    MainObj.Add("posprintplangoods", posprintplangoodsarr);
                }

                //POSPRINTTAG
                JArray posprinttagarr = new JArray();
                // Tag layout rows use camelCase keys and a bare "localid", unlike the "local_id"
                // key used by the sections above.
                foreach (var posprinttag in posprintplantagfigcloudList)
                {
                    JObject printtagobj = new JObject();

                    printtagobj.Add("print_plan_id", posprinttag.printplanid == null ? "" : posprinttag.printplanid.ToString());
                    printtagobj.Add("name", posprinttag.name == null ? "" : posprinttag.name.ToString());
                    printtagobj.Add("topDistance", posprinttag.topDistance == null ? "" : posprinttag.topDistance.ToString());
                    printtagobj.Add("leftDistance", posprinttag.leftDistance == null ? "" : posprinttag.leftDistance.ToString());
                    printtagobj.Add("heightM", posprinttag.heightM == null ? "" : posprinttag.heightM.ToString());
                    printtagobj.Add("widthM", posprinttag.widthM == null ? "" : posprinttag.widthM.ToString());
                    printtagobj.Add("size", posprinttag.size == null ? "" : posprinttag.size.ToString());
                    printtagobj.Add("isBold", posprinttag.isBold == null ? "" : posprinttag.isBold.ToString());
                    printtagobj.Add("autoTxt", posprinttag.autoTxt == null ? "" : posprinttag.autoTxt.ToString());
                    printtagobj.Add("localid", posprinttag.localid == null ? "" : posprinttag.localid.ToString());
                    printtagobj.Add("barCode", posprinttag.barCode == null ? "" : posprinttag.barCode.ToString());
                    printtagobj.Add("isBargraph", posprinttag.isBargraph == null ? "" : posprinttag.isBargraph.ToString());
                    printtagobj.Add("isdeleted", posprinttag.isdeleted == null ? "" : posprinttag.isdeleted.ToString());

                    posprinttagarr.Add(printtagobj);
                }
                if (posprinttagarr.Count > 0)
                {
                    MainObj.Add("posprinttag", posprinttagarr);
                }



                //POSCONFIG
                JArray posconfigarr = new JArray();
                // Config rows carry their id and, separately, their local_id. The config value is
                // written as its string form, whatever it holds.
                foreach (var posconfig in posconfigcloudList)
                {
                    JObject configobj = new JObject();

                    // The id is converted without a null check, unlike the other columns in this
                    // section.
                    configobj.Add("id", posconfig.id.ToString());
                    configobj.Add("package_name", posconfig.packagename == null ? "" : posconfig.packagename.ToString());
                    configobj.Add("config", posconfig.config == null ? "" : posconfig.config.ToString());
                    configobj.Add("is_deleted", posconfig.isdeleted == null ? "" : posconfig.isdeleted.ToString());
                    configobj.Add("local_id", posconfig.localid == null ? "" : posconfig.localid.ToString());


                    posconfigarr.Add(configobj);
                }
                if (posconfigarr.Count > 0)
                {
                    MainObj.Add("posconfig", posconfigarr);
                }

                //POSOPT
                JArray posoptarr = new JArray();
                // The loop only sees options that passed the Ftype and name filter applied during
                // the read.
                foreach (var posopt in posoptcloudList)
                {
                    JObject optobj = new JObject();

                    optobj.Add("OptName", posopt.OptName == null ? "" : posopt.OptName.ToString());
                    optobj.Add("OptValue", posopt.OptValue == null ? "" : posopt.OptValue.ToString());
                    optobj.Add("Ftype", posopt.Ftype == null ? "" : posopt.Ftype.ToString());

                    posoptarr.Add(optobj);
                }
                if (posoptarr.Count > 0)
                {
                    MainObj.Add("posopt", posoptarr);
                }

                //MachineSetting
                JArray equipmentlist = new JArray();
                // The device settings come from the running application's
                // ServiceLocator.MachineSetting, not from the database. If that object or one of
                // its device entries is null, the resulting exception lands in the catch below and
                // the document is returned without a MachineSetting section.
                JObject guestDisplayObj = new JObject();
                guestDisplayObj.Add("Name", "GuestDisplayer");
                guestDisplayObj.Add("Type", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Type);
                guestDisplayObj.Add("Port", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Port);
                guestDisplayObj.Add("Baudrate", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.Baudrate);
                guestDisplayObj.Add("DataBit", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.DataBit);
                guestDisplayObj.Add("OddEvenCheck", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.OddEvenCheck);
                guestDisplayObj.Add("StopBit", ServiceLocator.MachineSetting.GuestDisplayer.Parameter.StopBit);
                equipmentlist.Add(guestDisplayObj);

                JObject cashBoxObj = new JObject();
                cashBoxObj.Add("Name", "CashBox");
                cashBoxObj.Add("Type", ServiceLocator.MachineSetting.CashBox.Parameter.Type);
                cashBoxObj.Add("Port", ServiceLocator.MachineSetting.CashBox.Parameter.Port);
                cashBoxObj.Add("Baudrate", ServiceLocator.MachineSetting.CashBox.Parameter.Baudrate);
                cashBoxObj.Add("DataBit", ServiceLocator.MachineSetting.CashBox.Parameter.DataBit);
                cashBoxObj.Add("OddEvenCheck", ServiceLocator.MachineSetting.CashBox.Parameter.OddEvenCheck);
                cashBoxObj.Add("StopBit", ServiceLocator.MachineSetting.CashBox.Parameter.StopBit);
                // Only the cash box adds Delay, OpenCommand and PortAddress beyond the serial
                // parameters shared by every device.
                cashBoxObj.Add("Delay", ServiceLocator.MachineSetting.CashBox.Delay);
                cashBoxObj.Add("OpenCommand", ServiceLocator.MachineSetting.CashBox.OpenCommand);
                cashBoxObj.Add("PortAddress", ServiceLocator.MachineSetting.CashBox.PortAddress);
                equipmentlist.Add(cashBoxObj);

                JObject cardReaderObj = new JObject();
                cardReaderObj.Add("Name", "CardReader");
                cardReaderObj.Add("Type", ServiceLocator.MachineSetting.CardReader.Parameter.Type);
                cardReaderObj.Add("Port", ServiceLocator.MachineSetting.CardReader.Parameter.Port);
                cardReaderObj.Add("Baudrate", ServiceLocator.MachineSetting.CardReader.Parameter.Baudrate);
                cardReaderObj.Add("DataBit", ServiceLocator.MachineSetting.CardReader.Parameter.DataBit);
                cardReaderObj.Add("OddEvenCheck", ServiceLocator.MachineSetting.CardReader.Parameter.OddEvenCheck);
                cardReaderObj.Add("StopBit", ServiceLocator.MachineSetting.CardReader.Parameter.StopBit);
                equipmentlist.Add(cardReaderObj);

                JObject smallTicketPrinterObj = new JObject();
                smallTicketPrinterObj.Add("Name", "SmallTicketPrinter");
                smallTicketPrinterObj.Add("Type", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Type);
                smallTicketPrinterObj.Add("Port", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Port);
                smallTicketPrinterObj.Add("Baudrate", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.Baudrate);
                smallTicketPrinterObj.Add("DataBit", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.DataBit);
                smallTicketPrinterObj.Add("OddEvenCheck", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.OddEvenCheck);
                smallTicketPrinterObj.Add("StopBit", ServiceLocator.MachineSetting.SmallTicketPrinter.Parameter.StopBit);
                // Only the small ticket printer adds EndPrintShopList after its serial parameters.
                smallTicketPrinterObj.Add("EndPrintShopList", ServiceLocator.MachineSetting.SmallTicketPrinter.EndPrintShopList);
                equipmentlist.Add(smallTicketPrinterObj);
                // The array always holds the four device objects added above, so this check passes
                // whenever execution reaches it.
                if (equipmentlist.Count > 0)
                {
                    MainObj.Add("MachineSetting", equipmentlist);
                }
            }
            catch (Exception er)
            {
                // Unlike the read failure above, this exception is logged and swallowed, so the
                // caller still receives a document that may be missing later sections.
                WXLog.Error("参数上传："+er.ToString());
            
            }

            // Serialization is left to PosApi.ObjectToJson, and its result is returned as this
            // method's output. On an empty build it returns an empty object.
            return Components.PosWeb.PosApi.ObjectToJson(MainObj);
        
        }
    }
}
